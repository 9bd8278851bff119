/*
 * Holds the rate-app prompt settings read from the "rate_app_settings" CMS group. These cover
 * per-platform enable flags and store links, which game events can trigger a prompt, spacing by
 * sessions and days, a maybe-later cap, and how the dialogue character is drawn. Most values are
 * properties with private setters, so outside code can only read them. The four character layout
 * members are public fields with CMSDefault values, so any holder of the object can change them.
 */
using Rennelor;
using Rennelor.Tools;
using Unicorn;
using UnityEngine;
using CMS;

namespace CMS
{
    /// <summary>
    /// The CMSKey argument is the CMS_KEY constant below, so the attribute and the constant cannot
    /// drift apart.
    /// </summary>
    [CMSKey(RateAppSettings.CMS_KEY)]
    public class RateAppSettings : CMSDataGroup {

        public const string CMS_KEY = "rate_app_settings";

        [CMSField("ios_enabled")]
        public bool IOS_Enabled { get; private set; }

        [CMSField("android_enabled")]
        public bool AndroidEnabled { get; private set; }

        [CMSField("ios_appid")]
        public string IOS_AppID { get; private set; }
        
        [CMSField("android_url")]
        public string AndroidURL { get; private set; }
       
        [CMSField("ios_url")]
        public string IOS_URL { get; private set; }

        [CMSField("app_invite_url")]
        public string AppInviteURL { get; private set; }

        [CMSField("app_image_url")]
        public string AppImageURL { get; private set; }

        [CMSField("trigger_after_case_completion")]
        public bool TriggerAfterCaseCompletion { get; private set; }

        [CMSField("trigger_after_identifying_beast")]
        public bool TriggerAfterBeastIdentification { get; private set; }

        [CMSField("trigger_after_all_stars_in_case")]
        public bool TriggerAfterAllStarsInCase { get; private set; }

        /// <summary>
        /// The property name and the CMS key differ, so search by the key text when tracing where
        /// this flag comes from.
        /// </summary>
        [CMSField("trigger_after_reaching_level")]
        public bool TriggerAfterLevelUp { get; private set; }

        [CMSField("sessions_between_prompts")]
        public int SessionsBetweenPrompts { get; private set; }

        [CMSField("days_between_prompts")]
        public int DaysBetweenPrompts { get; private set; }

        [CMSField("days_until_first_shown")]
        public int DaysUntilFirstShown { get; private set; }

        /// <summary>
        /// The key text is kept exactly as written, including "specfied"; it does not match the
        /// property name.
        /// </summary>
        [CMSField("level_trigger_every_after_specfied_level")]
        public bool TriggerForGreaterThanOrEqualLevel { get; private set; }

        [CMSField("trigger_level")]
        public int TriggerLevel { get; private set; }

        [CMSField("check_later_limit")]
        public bool CheckMaybeLaterLimit { get; private set; }

        [CMSField("maybe_later_limit")]
        public int MaybeLaterLimit { get; private set; }

        /// <summary>
        /// The defaults below apply when the data omits a value: sprite index 0, scale 1.0, no
        /// horizontal flip and zero Z rotation.
        /// </summary>
        [CMSDefault(0), CMSField("character_sprite_index")]
        public int CharacterSpriteIndex;

        [CMSDefault(1.0f), CMSField("character_scale")]
        public float CharacterScale;

        [CMSDefault(false), CMSField("character_flip_horizontally")]
        public bool CharacterFlippedHorizontally;

        [CMSDefault(0.0f), CMSField("character_z_rotation")]
        public float CharacterZRotation;

        /// <summary>
        /// The default is null, so Character can be null when the data names no character.
        /// </summary>
        [CMSDefault(null), CMSReference]
        [CMSField("character")]
        public DialogueCharacter Character { get; private set; }
    }
}
