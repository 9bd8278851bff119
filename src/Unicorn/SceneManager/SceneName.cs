/*
 * Scene kinds passed to TutorialUtils.GetCurrentTutorial to pick a tutorial.
 */
namespace Unicorn.SceneManager
{
	public enum SceneName
	{
		Dialogue,
		HiddenObject,
		Analysis,
		Minigame,
		BeastIdentification,
		BeastQuests,
		HiddenObjectSceneSelection,
		CompleteCase
	}
}
