/*
 * A skill tree is an ordered array of upgrade tiers, and each tier references its upgrade
 * definitions. Both arrays default to null.
 */
using Rennelor.Tools;
using System.Collections.Generic;

namespace CMS
{
    public class SkillTreeData : Dictionary<string, SkillTree> 
	{
	}

    [CMSKey(SkillTree.CMS_KEY)]
    public class SkillTree : CMSDataGroup
	{
        public const string CMS_KEY = "skill_tree";

        [CMSDefault(null), CMSField("upgrade_tiers")]
        public UpgradeTier[] SkillTreeArray;
	}

	public class UpgradeTier : CMSDataCollection
	{
        [CMSDefault(null), CMSReference, CMSField("upgrades_for_tier")]
        public UpgradeDefinition[] UpgradesForTier;
    }
}
