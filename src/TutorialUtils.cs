/*
 * Chooses which tutorial to show and marks tutorials as viewed when case elements finish.
 * GetCurrentTutorial scans the tutorials and returns the first that matches the scene, is unlocked
 * by its parent, and fits the case progress window. It also checks the upgrades special case. It
 * calls GetChildCaseElement to find the case element that depends on the tutorial's gating
 * element. CheckForTutorialsToEnd is the write side: it records tutorials as viewed on the user,
 * which later calls to GetCurrentTutorial read back through IsTutorialSequenceViewed.
 */
using Unicorn.SceneManager;
using System.Collections.Generic;
using Unicorn;

namespace CMS
{
	public class TutorialUtils
	{
		public static Tutorial GetCurrentTutorial(TutorialData tutorialData, SceneName sceneName, User user, Case caseDef)
		{
			// The DisableTutorial cheat makes the method return null before any tutorial is
			// checked.
			if (Cheats.Instance.DisableTutorial)
			{
				return null;
			}
		
			// The first match in Values enumeration order wins, so the order of data entries
			// decides between tutorials that qualify together.
			foreach (Tutorial tutorial in tutorialData.Values)
			{
				bool sceneOK = tutorial.SceneName == sceneName;
				bool tutorialCanBeShown;

				// A repeatable tutorial needs only its parent to be viewed. A one-shot tutorial
				// also needs its own id not to be viewed yet.
				if(tutorial.CanBeShownMoreThanOnce)
				{
					tutorialCanBeShown = tutorial.Parent == null || user.IsTutorialSequenceViewed(tutorial.Parent.Id);
				}
				else
				{
					tutorialCanBeShown = (tutorial.Parent == null || user.IsTutorialSequenceViewed(tutorial.Parent.Id)) 
						&& !user.IsTutorialSequenceViewed(tutorial.Id);
				}
				
				bool caseOK = true; // default value in case the tutorial doesn't rely on a caseElement
				// With no case passed in, or no gating element, the case condition stays true.
				if (tutorial.CaseElementParent != null && caseDef != null)
				{
					bool caseParentCompleted = tutorial.CaseElementParent == null 
						|| user.HasCompletedCaseElement(caseDef, tutorial.CaseElementParent);

					bool childCaseElementCompleted = false;
					if(tutorial.CaseElementParent != null)
					{
						CaseElement childCaseElement = GetChildCaseElement(caseDef, tutorial.CaseElementParent);
						childCaseElementCompleted = childCaseElement != null
							&& user.HasCompletedCaseElement(caseDef, childCaseElement);
					}

					// The tutorial shows only between finishing the gating element and finishing
					// the element that depends on it. For example, with A gating and B depending
					// on A: A done and B not done gives true, and both done gives false.
					caseOK = caseParentCompleted 
						&& !childCaseElementCompleted;
				}

				bool upgradeNotPurchased = true;
				// Only the "upgrades" tutorial is hidden once the user has bought any upgrade.
				if(tutorial.Id == TUTORIAL_ID_UPGRADES)
				{
					upgradeNotPurchased = !user.AnyUpgradePurchased();
				}

				if (sceneOK && tutorialCanBeShown && caseOK && upgradeNotPurchased)
				{
					return tutorial;
				}
			}

			return null;
		}
		/// <summary>
		/// Scans CaseFlow in order and returns the first element whose Dependencies include an
		/// element with the same Id. It returns null when caseDef is null or when nothing depends
		/// on that element.
		/// </summary>
		public static CaseElement GetChildCaseElement(Case caseDef, CaseElement caseElement)
		{
			if(caseDef == null)
			{
				return null;
			}

			foreach (CaseElement otherCaseElement in caseDef.CaseFlow)
			{
				foreach(CaseElement dependency in otherCaseElement.Dependencies)
				{
					if(dependency.Id == caseElement.Id)
					{
						return otherCaseElement;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Marks every tutorial whose ending case element has the finished element's Id, so several
		/// can be marked in one call.
		/// </summary>
		public static void CheckForTutorialsToEnd(CaseElement finishedCaseElement, User user, Dictionary<string, Tutorial> tutorialData)
		{
			foreach(KeyValuePair<string, Tutorial> pair in tutorialData)
			{
				Tutorial tutorial = pair.Value;

				if (tutorial.CaseElementThatEndsTutorial != null 
					&& tutorial.CaseElementThatEndsTutorial.Id == finishedCaseElement.Id)
				{
					user.TutorialSequenceViewed(tutorial.Id);
				}
			}
		}

		public const string TUTORIAL_ID_UPGRADES = "upgrades";
	}
}
