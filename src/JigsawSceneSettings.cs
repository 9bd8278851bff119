/*
 * Tuning values for jigsaw scenes, read from the "jigsaw_scene_settings" group: an autofit
 * tolerance and amounts for random piece rotation and for x and y offset.
 */
using Rennelor;
using Rennelor.Tools;

namespace CMS {
	[CMSKey("jigsaw_scene_settings")]
	public class JigsawSceneSettings : CMSDataGroup {
		[CMSField("autofit_tolerance")]
		public float AutofitTolerance { get; private set; }

		[CMSField("random_piece_rotation")]
		public float RandomPieceRotation { get; private set; }

		[CMSField("random_piece_offset_x")]
		public float RandomPieceOffsetX { get; private set; }

		[CMSField("random_piece_offset_y")]
		public float RandomPieceOffsetY { get; private set; }
	}
}
