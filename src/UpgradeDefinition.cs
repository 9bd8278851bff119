/*
 * Upgrade definitions read from "upgrade_definitions", which SkillTree tiers reference. Each has a
 * name, a description, sprite ids for the purchased and not-yet-purchased states, an int cost and
 * a UpgradeTypeSettings value. The Types enum lists skill, potion recipe and customisation item
 * kinds, and its member names mix casing.
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;
using Unicorn;
using UnityEngine;

namespace CMS
{
    public class UpgradeDefinitionsData : Dictionary<string, UpgradeDefinition> 
	{
	}
		
    [CMSKey(UpgradeDefinition.CMS_KEY)]
    public class UpgradeDefinition : CMSDataGroup
    {
        public enum Types
        {
            Skill,
            potion_recipe,
            customisation_item
        }

        public const string CMS_KEY = "upgrade_definitions";

        [CMSField("name")]
        public string Name;

        [CMSField("description")]
        public string Description;

        [CMSField("purchased_sprite_id")]
        public string PurchasedSpriteID;

        [CMSField("not_yet_purchased_sprite_id")]
        public string NotYetPurchasedSpriteID;

        //  Cost of the upgrade
        [CMSField("cost")]
        public int Cost;

        [CMSField("upgrade_type_settings")]
        public UpgradeTypeSettings TypeSettings;
    }
}
