/*
 * One shared instance holding a DisableTutorial flag, which is off until set.
 */
using Rennelor;

namespace Unicorn
{
	public class Cheats : MonoBehaviourSingleton< Cheats >
	{
		public bool DisableTutorial;
	}
}
