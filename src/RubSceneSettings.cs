/*
 * Global rubbing tuning from "rub_scene_settings": an integer percentage to uncover and a min/max
 * range for alpha drained per second.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey(RubSceneSettings.CMS_KEY)]
	public class RubSceneSettings : CMSDataGroup {

		public const string CMS_KEY = "rub_scene_settings";

		[CMSField("percentage_to_uncover")]
		public int percentageToUncover;
		[CMSField("min_alpha_drain_per_second")]
		public float minAlphaDrainPerSecond;
		[CMSField("max_alpha_drain_per_second")]
		public float maxAlphaDrainPerSecond;
	}
}
