/*
 * Checks what a case derives from loaded content: its bundle dependencies and their log, and
 * whether each bundle is shipped or cached. It also covers the CaseUtils scene and index lookups
 * and the case settings. The tests create and delete the Cache and StreamingAssets folders under
 * the working folder.
 */
using System;
using System.IO;
using System.Linq;
using CMS;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class CaseTests
	{
		/// <summary>
		/// xUnit builds a new instance per test, so each test starts from unpatched content rather
		/// than another test's patch.
		/// </summary>
		public CaseTests()
		{
			Content.Load();
		}


		static Case Case1
		{
			get { return Content.Data.CasesData[ "case_1" ]; }
		}


		[Fact]
		public void DependenciesListEachPathOnceAndOnePlaceholderForEachType()
		{
			// Entries without a path show as placeholder plus their type name, so the sorted list
			// proves one placeholder per type and no path listed twice.
			var dependencies = Case1.DetermineCaseAssetBundleDependencies()
				.Select( dependency => dependency.Path ?? "placeholder " + dependency.GetType().Name ).OrderBy( name => name );

			Assert.Equal( new[]
			{
				"beasts/hound", "cases/case_1", "characters/inspector", "locations/hall",
				"placeholder CodexDefinition", "placeholder DialogueCharacter", "placeholder HiddenObjectSceneDefinition", "placeholder Location",
				"scenes/puzzle", "scenes/smudge", "scenes/study"
			}, dependencies );
			// maid's URI comes out as the placeholder bundle path placeholders/character.
			Assert.Equal( "placeholders/character", Content.Data.DialogueCharactersData[ "maid" ].GetAssetBundleUri() );
		}


		[Fact]
		public void LogDependenciesPrintsThemSortedByType()
		{
			var output = new StringWriter();
			var standardOutput = Console.Out;
			Console.SetOut( output );
			try
			{
				Case1.LogDependencies();
			}
			finally
			{
				Console.SetOut( standardOutput );
			}

			// Keeps lines that start with a type name such as CMS.Location, and takes the text
			// before the first colon.
			var types = output.ToString().Split( '\n' ).Where( line => line.StartsWith( "CMS." ) ).Select( line => line.Split( ':' )[ 0 ] ).ToList();
			Assert.Equal( 11, types.Count );
			Assert.Equal( types.OrderBy( type => type, StringComparer.Ordinal ), types );
			Assert.Contains( "CMS.Location: attic\nPlaceholder Bundle", output.ToString().Replace( "\r", "" ) );
		}


		[Fact]
		public void AllAssetsCachedOnlyWhenEveryBundleIsShippedOrCachedAndTouchMarksTheCachedOnes()
		{
			var dependencies = Case1.DetermineCaseAssetBundleDependencies();
			// Marks placeholder-backed bundles as cached by creating Cache/<escaped
			// uri>.<version>, the file Caching.IsVersionCached looks for. Their times are set back
			// to 2000 so a later touch shows.
			var cached = dependencies.Where( dependency => dependency.Path == null )
				.Select( dependency => Path.Combine( "Cache", Uri.EscapeDataString( dependency.GetAssetBundleUri() ) + "." + dependency.GetAssetBundleCacheVersion() ) ).ToList();
			Directory.CreateDirectory( "Cache" );
			try
			{
				foreach ( var file in cached )
				{
					File.WriteAllText( file, "" );
					File.SetLastWriteTimeUtc( file, new DateTime( 2000, 1, 1 ) );
				}
				// Still false, because bundles that have a path are neither under StreamingAssets
				// nor cached.
				Assert.False( Case1.AllAssetsCached() );

				foreach ( var shipped in dependencies.Where( dependency => dependency.Path != null ).Select( dependency => Path.Combine( Application.streamingAssetsPath, dependency.Path ) ) )
				{
					Directory.CreateDirectory( Path.GetDirectoryName( shipped ) );
					File.WriteAllText( shipped, "" );
				}
				// Now every bundle with a path exists under StreamingAssets and every placeholder
				// is cached.
				Assert.True( Case1.AllAssetsCached() );

				Case1.TouchBundleCache();
				Assert.All( cached, file => Assert.True( File.GetLastWriteTimeUtc( file ).Year > 2000 ) );

				// Removing one cache file turns the result false again.
				File.Delete( cached[ 0 ] );
				Assert.False( Case1.AllAssetsCached() );
			}
			finally
			{
				// Removes both folders even when an assertion fails.
				Directory.Delete( "Cache", true );
				if ( Directory.Exists( Application.streamingAssetsPath ) )
				{
					Directory.Delete( Application.streamingAssetsPath, true );
				}
			}
		}


		[Fact]
		public void CaseUtilsFindScenesBonusScenesAndCaseIndex()
		{
			Assert.Equal( new[] { "study", "study" }, CaseUtils.GetAllHiddenObjectSceneDefinitionsFromCaseFlow( "case_1" ).Select( scene => scene.Id ) );
			Assert.Equal( new[] { "study" }, CaseUtils.GetAllHiddenObjectSceneDefinitions( Case1, false ).Select( scene => scene.Id ) );
			Assert.Equal( new[] { "bonus" }, CaseUtils.GetAllBonusSceneDefinitions( "case_1" ).Select( scene => scene.Id ) );
			Assert.Equal( 0, CaseUtils.GetCaseIndexFromCaseId( Content.Data.CaseSettings.CaseSequence, "case_1" ) );
			// An id absent from the case sequence gives -1.
			Assert.Equal( -1, CaseUtils.GetCaseIndexFromCaseId( Content.Data.CaseSettings.CaseSequence, "case_9" ) );
		}


		[Fact]
		public void ComingSoonPositionAndTasks()
		{
			var position = Content.Data.CaseSettings.MapComingSoonPosition;
			Assert.Equal( new[] { 1.5f, 2.5f, 0f }, new[] { position.x, position.y, position.z } );
			Assert.Equal( new[] { true, true, true, true, false, false }, Case1.CaseFlow.Select( element => element.CaseAction.IsTask ) );
		}
	}
}
