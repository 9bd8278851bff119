/*
 * Keeps a player's progress as id sets: viewed tutorial sequences, completed case elements grouped
 * per case, and purchased upgrades. It also lists the potion ingredient entries the player knows.
 * The query methods only read these collections, and adding an id twice to a set changes nothing.
 */
using System.Collections.Generic;
using CMS;

namespace Unicorn
{
	/// <summary>
	/// The player's progress, filled by the game.
	/// </summary>
	public class User
	{
		public HashSet< string > ViewedTutorialSequences = new HashSet< string >();

		/// <summary>
		/// Completed case element ids by case id.
		/// </summary>
		public Dictionary< string, HashSet< string > > CompletedCaseElements = new Dictionary< string, HashSet< string > >();

		public HashSet< string > PurchasedUpgrades = new HashSet< string >();

		public List< PotionIngredient > KnownPotionIngredients = new List< PotionIngredient >();


		public bool IsTutorialSequenceViewed( string tutorialId )
		{
			return ViewedTutorialSequences.Contains( tutorialId );
		}


		public void TutorialSequenceViewed( string tutorialId )
		{
			ViewedTutorialSequences.Add( tutorialId );
		}


		/// <summary>
		/// False when the case has no set yet, so a case never played needs no entry.
		/// </summary>
		public bool HasCompletedCaseElement( Case caseDef, CaseElement caseElement )
		{
			HashSet< string > completed;
			return CompletedCaseElements.TryGetValue( caseDef.Id, out completed ) && completed.Contains( caseElement.Id );
		}


		public bool AnyUpgradePurchased()
		{
			return PurchasedUpgrades.Count > 0;
		}


		/// <summary>
		/// Returns a copy, so changing the array leaves the list untouched.
		/// </summary>
		public PotionIngredient[] BuildKnownPotionIngredients()
		{
			return KnownPotionIngredients.ToArray();
		}
	}
}
