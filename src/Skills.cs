/*
 * Skill entries from "skills". Each pairs one of thirteen bonus types with a float boost
 * multiplier and an int increase value, and SkillData maps string ids to skills. The enum members
 * are written in lower snake case, unlike the other enums shown.
 */
using Rennelor;
using Rennelor.Tools;
using System;
using System.Collections.Generic;

namespace CMS
{
    public class SkillData : Dictionary<string, Skill> 
	{
	}

	[CMSKey(Skill.CMS_KEY)]
	public class Skill : CMSDataGroup
	{
        /// <summary>
        /// The member order sets the underlying int of each value, so inserting a member shifts
        /// every value after it.
        /// </summary>
        public enum Types
		{
            xp_boost,
            energy_cap_increase,
            score_multiplier_cap_increase,
            sc_boost,
            hidden_object_base_score_boost,
            time_bonus_boost,
            hint_bonus_boost,
            hint_speed_boost,
            bonus_ingredient_discovery_chance_boost,
            bonus_sc_discovery_chance_boost,
            timed_object_base_score_boost,
            difference_object_base_score_boost,
            mirrored_object_base_score_boost
		}

		public const string CMS_KEY = "skills";

        [CMSField("bonus_type")]
        public Types Type;

		[CMSField("boost_multiplier")]
		public float BoostMultiplier;

        [CMSField("increase_value")]
        public int IncreaseValue;
	}
}
