/*
 * Exercises helpers over loaded content: dialogue positions and identifiers, potion drops filtered
 * by what a User knows, jigsaw connections, spot-the-difference settings, tips, tutorial selection
 * and shop product ids. Tests that change shared static state put it back in finally blocks.
 */
using System.Linq;
using CMS;
using Rennelor;
using Unicorn;
using Unicorn.SceneManager;
using Xunit;

namespace Tests
{
	public class UtilsTests
	{
		/// <summary>
		/// Reloads unpatched content before each test.
		/// </summary>
		public UtilsTests()
		{
			Content.Load();
		}


		[Fact]
		public void DialogueGivesPositionsAndIdentifiers()
		{
			var talk = Content.Data.DialogueData[ "talk" ];
			Assert.Equal( CharacterPositionDefinition.Position.Right, DialogueDataUtils.GetPositionForCharacter( talk.CharacterPositionArray, Content.Data.DialogueCharactersData[ "maid" ] ) );
			Assert.Equal( CharacterPositionDefinition.Position.Left, DialogueDataUtils.GetPositionForCharacter( talk.CharacterPositionArray, Content.Data.DialogueCharactersData[ "butler" ] ) );
			Assert.Equal( new[] { "met_maid" }, DialogueDataUtils.GetIdentifiersFromDialogue( talk ).Select( identifier => identifier.Id ) );
			Assert.Equal( new[] { "case_closed", "met_maid" }, DialogueDataUtils.GetIdentifiersFromCaseElement( Content.Data.CasesData[ "case_1" ].CaseFlow[ 0 ] ).Select( identifier => identifier.Id ) );
		}


		[Fact]
		public void PotionDropsOnlyIngredientsTheUserKnows()
		{
			var droprate = Content.Data.DroprateDefinitionData[ "default" ];
			var user = new User();
			// A new User knows no ingredients, so nothing drops.
			Assert.Null( DroprateDefinitionUtils.GetPotionIngredientFromDroprateDefinition( droprate, user ) );

			user.KnownPotionIngredients.Add( droprate.PotionDropProbabilities[ 0 ].PotionIngredient );
			// Twenty draws guard against randomness: with only herb known, every draw must be
			// herb.
			for ( int i = 0; i < 20; i++ )
			{
				Assert.Equal( "herb", DroprateDefinitionUtils.GetPotionIngredientFromDroprateDefinition( droprate, user ).Id );
			}
		}


		[Fact]
		public void JigsawConnectionsFollowTheFirstSet()
		{
			var pieces = Content.Data.JigsawPieceDefinitionData;
			// Compares a piece's connections with a mask piece: a links to p2 but not to p3.
			Assert.True( JigsawPieceUtils.ArePiecesConnected( pieces[ "a" ], Content.Data.JigsawMaskPieceData[ "p2" ] ) );
			Assert.False( JigsawPieceUtils.ArePiecesConnected( pieces[ "a" ], Content.Data.JigsawMaskPieceData[ "p3" ] ) );
			// Holder checks take groups of pieces on each side; b and c together connect to a,
			// while a alone does not reach c.
			Assert.True( JigsawPieceUtils.AreHoldersConnected( new[] { pieces[ "b" ], pieces[ "c" ] }, new[] { pieces[ "a" ] } ) );
			Assert.False( JigsawPieceUtils.AreHoldersConnected( new[] { pieces[ "a" ] }, new[] { pieces[ "c" ] } ) );
		}


		[Fact]
		public void SpotTheDifferenceReadsByStarsAndLevel()
		{
			var settings = Content.Data.SpotTheDifferenceSettings;
			// A fractional star count of 2.7 still maps to 5 differences.
			Assert.Equal( 5, SpotTheDifferenceSettingsUtils.GetNumberOfDifferences( settings, 2.7f ) );
			Assert.Equal( 10f, SpotTheDifferenceSettingsUtils.GetMultiplierCooldown( settings, 1 ) );
		}


		[Fact]
		public void TipsGivesEveryTip()
		{
			Assert.Equal( new[] { "Look closely.", "Use hints." }, Content.Data.TipData.GetTips().OrderBy( tip => tip ) );
		}


		[Fact]
		public void TutorialIsShownInItsSceneWindowAndOnlyOnce()
		{
			var tutorials = Content.Data.TutorialData;
			var caseDef = Content.Data.CasesData[ "case_1" ];
			var user = new User();
			var completed = new System.Collections.Generic.HashSet< string >();
			// The set is stored by reference, so later Add calls on completed change what the user
			// reports as completed.
			user.CompletedCaseElements[ "case_1" ] = completed;

			Assert.Null( TutorialUtils.GetCurrentTutorial( tutorials, SceneName.Minigame, user, caseDef ) );
			Assert.Equal( "first", TutorialUtils.GetCurrentTutorial( tutorials, SceneName.HiddenObject, user, caseDef ).Id );
			// Ending tutorials for flow element 1 marks first as viewed, so it is no longer
			// offered.
			TutorialUtils.CheckForTutorialsToEnd( caseDef.CaseFlow[ 1 ], user, tutorials );
			Assert.True( user.IsTutorialSequenceViewed( "first" ) );
			Assert.Null( TutorialUtils.GetCurrentTutorial( tutorials, SceneName.HiddenObject, user, caseDef ) );
			// Completing talk makes second current, and completing search then clears it.
			completed.Add( "talk" );
			Assert.Equal( "second", TutorialUtils.GetCurrentTutorial( tutorials, SceneName.HiddenObject, user, caseDef ).Id );
			completed.Add( "search" );
			Assert.Null( TutorialUtils.GetCurrentTutorial( tutorials, SceneName.HiddenObject, user, caseDef ) );

			// repeat is still offered after being marked viewed.
			user.TutorialSequenceViewed( "repeat" );
			Assert.Equal( "repeat", TutorialUtils.GetCurrentTutorial( tutorials, SceneName.Analysis, user, caseDef ).Id );
			Assert.Equal( "upgrades", TutorialUtils.GetCurrentTutorial( tutorials, SceneName.CompleteCase, user, caseDef ).Id );
			user.PurchasedUpgrades.Add( "any" );
			// Any purchased upgrade id, here any, hides the upgrades tutorial.
			Assert.Null( TutorialUtils.GetCurrentTutorial( tutorials, SceneName.CompleteCase, user, caseDef ) );

			// Cheats.Instance is a shared singleton, so the flag is reset in finally to leave
			// other tests unaffected.
			Cheats.Instance.DisableTutorial = true;
			try
			{
				Assert.Null( TutorialUtils.GetCurrentTutorial( tutorials, SceneName.Analysis, user, caseDef ) );
			}
			finally
			{
				Cheats.Instance.DisableTutorial = false;
			}
		}


		[Fact]
		public void ProductIdIsTheLiveAndroidIdUnlessInternalIAP()
		{
			var offer = Content.Data.ShopExternalOfferData[ "starter" ];
			Assert.Equal( "android.live", offer.ProductId );
			// Config.InternalIAP is static and shared across tests, hence the restore in finally;
			// Content turns off parallel test runs.
			Config.InternalIAP = true;
			try
			{
				Assert.Equal( "android.sandbox", offer.ProductId );
			}
			finally
			{
				Config.InternalIAP = false;
			}
		}
	}
}
