/*
 * Describes one rubbing scene as an asset-bundle definition read from the "rub_scene_definition"
 * group, and RubSceneDefinitionData maps string ids to these definitions. Its fields set the rub
 * mode, the pixel reduction factor, the brush texture, finger-follow and blast effect names, the
 * rub sound type and the swipe opacity. When a placeholder is needed, its URI comes from the
 * shared placeholder bundle entry.
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;
using Unicorn;
using UnityEngine;

namespace CMS
{
	public class RubSceneDefinitionData : Dictionary<string, RubSceneDefinition>
	{
	}

	[CMSKey(RubSceneDefinition.CMS_KEY)]
	public class RubSceneDefinition : AssetBundleDefinition {

		public const string CMS_KEY = "rub_scene_definition";

        public enum RubTypes
        {
            Off,
            On
        }

        [CMSField("rub_type")]
        
        public RubTypes RubType;

        [CMSField("pixel_reduction_factor")]
        public int PixelReductionFactor;

        [CMSField("paintbrush_texture_name")]
        public string PaintbrushTextureName;

        [CMSField("rub_spell_follow_finger_fx_name")]
        public string MagicFollowFingerFXName;

        [CMSField("substance_clean_follow_finger_fx_name")]
        public string SubstanceFollowFingerFXName;

        [CMSField("substance_blast_fx_name")]
        public string SubstanceBlastFXName;

        /// <summary>
        /// Falls back to RubScene.RubSfxType.Dry when the data gives no sound type.
        /// </summary>
        [CMSField("substance_rub_sound_fx_type"), CMSDefault(RubScene.RubSfxType.Dry)]
        public RubScene.RubSfxType SubstanceRubSoundFXType;

        /// <summary>
        /// Stored as an int percentage; no range check is done here.
        /// </summary>
        [CMSField("swipe_opacity_percentage")]
        public int SwipeOpacityPercentage;

        /// <summary>
        /// Needs MainController.Instance and its CMSData to be set up, with an entry under
        /// "placeholder_rubbing".
        /// </summary>
        protected override string GetPlaceholderUri()
        {
            return MainController.Instance.CMSData.PlaceholderBundlesData["placeholder_rubbing"].GetAssetBundleUri();
        }

    }
}
