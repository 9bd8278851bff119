/*
 * Spot-the-difference tuning: per-index difference counts, multiplier times and a list of
 * time-bonus tiers. Each tier pairs a seconds-per-item bound with points.
 */
using Rennelor.Tools;

namespace CMS
{
    [CMSKey("spot_the_difference_settings")]
    public class SpotTheDifferenceSettings : CMSDataGroup
    {
        [CMSField("number_of_differences")]
        public int[] NumberOfDifferences { get; private set; }

        [CMSField("multiplier_times")]
        public float[] MultiplierTimes { get; private set; }

        [CMSField("time_bonus")]
        public TimeBonus[] TimeBonusLevels { get; private set; }
    }

    public class TimeBonus : CMSDataCollection
    {
        [CMSField("up_to_seconds_per_item")]
        public float UpToSeconds { get; private set; }

        [CMSField("points")]
        public int Points { get; private set; } 
    }
}
