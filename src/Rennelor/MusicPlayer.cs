/*
 * Holds the MusicType enum, whose only value is DialogueMusicNeutral.
 */
namespace Rennelor
{
	public class MusicPlayer
	{
		public enum MusicType
		{
			DialogueMusicNeutral
		}
	}
}
