/*
 * Index helpers that read SpotTheDifferenceSettings arrays by star count and by one-based level.
 */
namespace CMS
{
	public class SpotTheDifferenceSettingsUtils
	{
		/// <summary>
		/// The float is truncated to an index, so 2.7 stars reads NumberOfDifferences[2]; an index
		/// past the array end throws.
		/// </summary>
		public static int GetNumberOfDifferences(SpotTheDifferenceSettings settings, float numStars)
		{
			return settings.NumberOfDifferences[(int)numStars];
		}

		/// <summary>
		/// Level is one-based: level 1 reads MultiplierTimes[0], and level 0 throws.
		/// </summary>
		public static float GetMultiplierCooldown(SpotTheDifferenceSettings settings, int level)
		{
            return settings.MultiplierTimes[level - 1];
		}
	}
}
