/*
 * Checks loading end to end through Content.Load. Base content must read back correctly with
 * shared entry objects. Broken patches must fail with a FormatException naming the entry and
 * field. Authoring errors that still load must appear in the standard error text that Content.Load
 * returns.
 */
using System;
using CMS;
using Rennelor;
using Xunit;

namespace Tests
{
	public class LoadTests
	{
		[Fact]
		public void LoadReadsContentBackFromCMSData()
		{
			// An unpatched load writes nothing to standard error, so the base content passes
			// validation.
			Assert.Equal( "", Content.Load() );

			var caseDef = Content.Data.CasesData[ "case_1" ];
			Assert.Equal( "The Manor", caseDef.DisplayName );
			Assert.Equal( CaseAction.SceneType.HiddenObject, caseDef.CaseFlow[ 1 ].CaseAction.ActionType );
			Assert.Equal( 0, caseDef.CaseFlow[ 0 ].StarsRequired );
			Assert.Equal( MusicPlayer.MusicType.DialogueMusicNeutral, Content.Data.DialogueData[ "talk" ].Music );
			// The version field lands in AssetBundleDefinition's private CacheVersion through
			// Fill's walk over base classes.
			Assert.Equal( 3, Content.Data.CodexDefinitionData[ "cipher" ].GetAssetBundleCacheVersion() );
			// The loader hands back one object per entry id, so two flow steps naming the same
			// scene get the identical instance.
			Assert.Same( caseDef.CaseFlow[ 1 ].CaseAction.HiddenObjectSceneDefinition, caseDef.CaseFlow[ 5 ].CaseAction.HiddenObjectSceneDefinition );
			Assert.Same( Content.Data.LocationData[ "hall" ], caseDef.HiddenObjectSceneOrder[ 0 ].Location );
			Assert.Equal( 3, Content.Data.DialogueCharactersData.Count );
			// A settings entry's reference resolves to the very case object stored in CasesData.
			Assert.Same( caseDef, Content.Data.CaseSettings.CaseSequence[ 0 ] );
		}


		/// <summary>
		/// Each patch is merged over content.json, and the expected text is a fragment of the
		/// FormatException message that CMSLoader builds.
		/// </summary>
		[Theory]
		[InlineData( @"{ ""clues"": { ""glove"": { ""name"": """", ""sprite_id"": """", ""sprite_id_large"": """" } } }", "'clues' entry 'glove' leaves out field 'description'" )]
		[InlineData( @"{ ""case_elements"": { ""talk"": { ""dependencies"": [ ""nowhere"" ] } } }", "'case_elements' entry 'talk' field 'dependencies' names 'nowhere'" )]
		[InlineData( @"{ ""gadgets"": { } }", "no class carries the key 'gadgets'" )]
		public void LoadFailsOnContentItCannotFill( string patch, string message )
		{
			// The failure surfaces as FormatException from LoadCMSData rather than as a partial
			// load.
			Assert.Contains( message, Assert.Throws< FormatException >( () => Content.Load( patch ) ).Message );
		}


		/// <summary>
		/// These patches still load; their validation findings go to standard error, which
		/// Content.Load captures and returns as text.
		/// </summary>
		[Theory]
		[InlineData( @"{ ""cases"": { ""case_1"": { ""case_sequence"": [ ""talk"", ""search"", ""analyse"", ""decode"", ""talk"", ""identify"" ] } } }", "Case flow contains case element 'talk' more than once" )]
		[InlineData( @"{ ""case_elements"": { ""analyse"": { ""case_action"": { ""trigger_automatically"": true } } } }", "'analyse' has an associated cost" )]
		[InlineData( @"{ ""case_elements"": { ""decode"": { ""dependencies"": [ ""decode_extra"" ] }, ""decode_extra"": { ""case_action"": { ""scene_type"": ""Dialogue"" }, ""dependencies"": [ ] } } }", "'decode' has dependency 'decode_extra' which does not exist" )]
		[InlineData( @"{ ""hidden_object_scene_definition"": { ""study"": { ""clues"": [ { ""clue"": ""letter"" } ] } } }", "'search' awards clue 'knife' but it is not referenced" )]
		[InlineData( @"{ ""case_elements"": { ""talk"": { ""case_action"": { ""clue_to_resolve"": ""letter"" } } } }", "resolves clue 'letter' more than once" )]
		[InlineData( @"{ ""case_elements"": { ""search_again"": { ""case_action"": { ""clues"": [ ""knife"" ] } } } }", "awards clue 'knife' more than once" )]
		[InlineData( @"{ ""case_elements"": { ""identify"": { ""case_action"": { ""scene_type"": ""CompleteCase"" } } } }", "obtains '0' beast identification elements" )]
		[InlineData( @"{ ""case_elements"": { ""analyse"": { ""case_action"": { ""analysis_definition"": null } } } }", "obtains clue 'letter' but does not resolve it" )]
		[InlineData( @"{ ""case_elements"": { ""search"": { ""case_action"": { ""clues"": [ ""letter"" ] } } } }", "resolves clue 'knife' without awarding it" )]
		[InlineData( @"{ ""dialogue_entries"": { ""e3"": { ""portrait_index"": 1 } } }", "CMS VALIDATION: Dialogue entry 'e3' contains a portrait index that does not exist in dialogue 'outro'" )]
		public void ValidationLogsEachAuthoringError( string patch, string message )
		{
			// Contains lets a patch produce further messages without failing the check.
			Assert.Contains( message, Content.Load( patch ) );
		}
	}
}
