/*
 * A bonus hidden object scene reference plus an integer read from "seals_to_unlock" and exposed as
 * StarsToUnlock.
 */
using Rennelor.Tools;

namespace CMS
{
	public class HiddenObjectBonusScene : CMSDataCollection
	{
		[CMSReference]
		[CMSField( "scene_definition" )]
		public HiddenObjectSceneBonusDefinition BonusSceneDefinition
		{
			get; private set;
		}


		[CMSField( "seals_to_unlock" )]
		public int StarsToUnlock
		{
			get; private set;
		}
	}
}
