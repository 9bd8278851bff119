/*
 * Holds the RubSfxType enum, whose only value is Dry.
 */
namespace Unicorn
{
	public class RubScene
	{
		public enum RubSfxType
		{
			Dry
		}
	}
}
