/*
 * Describes one case loaded from CMS data: its ordered flow of case elements, its hidden object
 * scene order and its bonus scenes. DetermineCaseAssetBundleDependencies walks the case itself,
 * its flow and its scene order to collect the asset bundle definitions they reference, with one
 * entry per key. TouchBundleCache, AllAssetsCached and LogDependencies all work from that list.
 * ValidateData checks the flow for repeated or unknown elements, for clues that are awarded and
 * resolved in unequal sets, and for the beast identification count. It reports each problem with a
 * Unity error log and keeps going, so one run lists every issue.
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;
using UnityEngine;

namespace CMS
{
	/// <summary>
	/// Lookup of cases by id, indexed this way by CaseUtils.
	/// </summary>
	public class CasesData : Dictionary< string, Case > { }


	/// <summary>
	/// Bound to the CMS "cases" key. As an AssetBundleDefinition the case has its own bundle, which
	/// is always the first entry added to its dependency set.
	/// </summary>
	[CMSKey( "cases" )]
	public class Case : AssetBundleDefinition
	{
		[CMSField( "case_display_name" )]
		public string DisplayName
		{
			get; private set;
		}


		[CMSField( "placeholder" )]
		[CMSDefault( false )]
		public bool Placeholder
		{
			get; private set;
		}


		/// <summary>
		/// Each scene and its Location are added as bundle dependencies of the case.
		/// </summary>
		[CMSReference]
		[CMSField( "hidden_object_scene_order" )]
		public HiddenObjectSceneDefinition[] HiddenObjectSceneOrder
		{
			get; private set;
		}


		/// <summary>
		/// Ordered case elements. ValidateData expects their ids to be unique and every element
		/// dependency to name one of them.
		/// </summary>
		[CMSReference]
		[CMSField( "case_sequence" )]
		public CaseElement[] CaseFlow
		{
			get; private set;
		}


		/// <summary>
		/// Read by CaseUtils.GetAllBonusSceneDefinitions, which unwraps each entry's
		/// BonusSceneDefinition.
		/// </summary>
		[CMSField( "bonus_scenes" )]
		public HiddenObjectBonusScene[] BonusScenes
		{
			get; private set;
		}


		/// <summary>
		/// Uses the bundle URI of the "placeholder_case" entry in the global
		/// PlaceholderBundlesData.
		/// </summary>
		protected override string GetPlaceholderUri()
		{
			return MainController.Instance.CMSData.PlaceholderBundlesData[ "placeholder_case" ].GetAssetBundleUri();
		}


		/// <summary>
		/// Bundles that are not cached at their cache version are skipped, so this call downloads
		/// nothing. Cached ones are marked as used so Unity's cache treats them as recently
		/// accessed.
		/// </summary>
		public void TouchBundleCache()
		{
			List< AssetBundleDefinition > dependencies = DetermineCaseAssetBundleDependencies();

			foreach ( var dependency in dependencies )
			{
				string assetBundleUri = dependency.GetAssetBundleUri();
				int assetBundleCacheVersion = dependency.GetAssetBundleCacheVersion();

				// MarkAsUsed is only reached for a URI and version pair that is already cached.
				if ( Caching.IsVersionCached( assetBundleUri, assetBundleCacheVersion ) )
				{
					Caching.MarkAsUsed( assetBundleUri, assetBundleCacheVersion );
				}
			}
		}


		/// <summary>
		/// Returns true when each dependency is either in streaming assets or already cached. It
		/// stops at the first bundle that is neither and returns false.
		/// </summary>
		public bool AllAssetsCached()
		{
			bool anyAssetMissing = false;
			List< AssetBundleDefinition > dependencies = DetermineCaseAssetBundleDependencies();

			for ( int i = 0, count = dependencies.Count; i < count; i++ )
			{
				if ( !dependencies[ i ].IsBundleInStreamingAssets() &&
				     !dependencies[ i ].IsBundleCached() )
				{
					anyAssetMissing = true;
					break;
				}
			}

			return !anyAssetMissing;
		}


		/// <summary>
		/// Keying by bundle path makes a bundle referenced from several places appear once. For
		/// example, a character who stands in three dialogues yields one entry. The case itself is
		/// always added first, so the result is never empty.
		/// </summary>
		public List< AssetBundleDefinition > DetermineCaseAssetBundleDependencies()
		{
			var allDependentBundles = new Dictionary< string, AssetBundleDefinition >();

			AddBundleToDictionary( allDependentBundles, this );

			foreach ( var caseElement in CaseFlow )
			{
				// For beast identification actions, each BeastEntry contributes its Beast bundle.
				if ( caseElement.CaseAction.BeastIdentificationDefinition != null )
				{
					BeastEntry[] beasts = caseElement.CaseAction.BeastIdentificationDefinition.Beasts;
					for ( int k = 0, count = beasts.Length; k < count; k++ )
					{
						AddBundleToDictionary( allDependentBundles, beasts[k].Beast );
					}
				}

				// Gathers up to three dialogues per element: the intro, the action's own
				// DialogueData whenever ActionType is Dialogue, and the outro.
				var dialogueList = new List< Dialogue >();
				if ( caseElement.IntroDialogue != null )
				{
					dialogueList.Add( caseElement.IntroDialogue );
				}

				if ( caseElement.CaseAction.ActionType == CaseAction.SceneType.Dialogue )
				{
					dialogueList.Add( caseElement.CaseAction.DialogueData );
				}

				if ( caseElement.OutroDialogue != null )
				{
					dialogueList.Add( caseElement.OutroDialogue );
				}

				for ( var j = 0; j < dialogueList.Count; j++ )
				{
					// Iterate characters
					foreach ( var characterPosition in dialogueList[j].CharacterPositionArray )
					{
						AddBundleToDictionary( allDependentBundles, characterPosition.Character );
					}

					// Iterate locations
					AddBundleToDictionary( allDependentBundles, dialogueList[j].Location );
				}

				// Only the Codex, Jigsaw and Rub definitions that are set are added. Each one is
				// optional.
				if ( caseElement.CaseAction.ActionType == CaseAction.SceneType.Minigame )
				{
					var typeDefinitions = caseElement.CaseAction.MinigameDefinition.TypeDefinitions;

					if ( typeDefinitions.CodexDefinition != null )
					{
						AddBundleToDictionary( allDependentBundles, typeDefinitions.CodexDefinition );
					}

					if ( typeDefinitions.JigsawSceneDefinition != null )
					{
						AddBundleToDictionary( allDependentBundles, typeDefinitions.JigsawSceneDefinition );
					}

					if ( typeDefinitions.RubSceneDefinition != null )
					{
						AddBundleToDictionary( allDependentBundles, typeDefinitions.RubSceneDefinition );
					}
				}
			}


			// Every scene in the order contributes both its own bundle and its Location's bundle.
			foreach ( var hiddenObjectScene in HiddenObjectSceneOrder )
			{
				AddBundleToDictionary( allDependentBundles, hiddenObjectScene );
				AddBundleToDictionary( allDependentBundles, hiddenObjectScene.Location );
			}


			// Dictionary does not specify enumeration order, so callers that need an order sort
			// the list themselves, as LogDependencies does.
			return new List< AssetBundleDefinition >( allDependentBundles.Values );
		}


		/// <summary>
		/// A later definition with the same key replaces the earlier one. A definition with no Path
		/// is keyed by its runtime type, so an empty-path CodexDefinition goes under
		/// "Placeholder_CMS.CodexDefinition", and all pathless definitions of one type collapse
		/// into one entry.
		/// </summary>
		void AddBundleToDictionary( Dictionary< string, AssetBundleDefinition > dictionary, AssetBundleDefinition def )
		{
			if ( !string.IsNullOrEmpty( def.Path ) )
			{
				dictionary[ def.Path ] = def;
			}
			else
			{
				dictionary[ "Placeholder_" + def.GetType() ] = def;
			}
		}


		public void LogDependencies()
		{
			var allAssetBundleDependencies = DetermineCaseAssetBundleDependencies();

			Debug.Log( "\n\n" );
			Debug.LogFormat( "Case {0} Asset Bundle Dependencies\n==================================", Id );

			// Sorting by full type name groups bundles of the same type together. Order within a
			// group is not fixed, because List.Sort is unstable.
			allAssetBundleDependencies.Sort( ( a, b ) => string.Compare( a.GetType().ToString(), b.GetType().ToString() ) );
			foreach ( var def in allAssetBundleDependencies )
			{
				// Each line shows type, then id, then the path, or "Placeholder Bundle" when the
				// path is empty.
				Debug.LogFormat( "{1}: {0}\n{2}", def.Id, def.GetType(), !string.IsNullOrEmpty( def.Path ) ? def.Path : "Placeholder Bundle" );
			}
		}


		/// <summary>
		/// Validation only logs errors and never throws. The loops below must run in this order,
		/// because later checks read sets built by earlier ones.
		/// </summary>
		public override void ValidateData()
		{
			// Both maps go from clue id to a readable description of the first element that
			// awarded or resolved that clue. They feed the duplicate messages and the final
			// two-way cross-check.
			var awardedClueSources = new Dictionary<string, string>();
			var resolvedClueSources = new Dictionary<string, string>();

			// Must end at exactly 1, otherwise an error is logged.
			var numBeastIdentifications = 0;

            // Validate flow doesnt contain repeated elements
            var allCaseFlowIds = new HashSet<string>();
            // This pass has to finish before the dependency check below. If it did not, a
            // dependency on an element further down the flow would be reported as missing.
            foreach (var caseElement in CaseFlow)
            {
                if (!allCaseFlowIds.Contains(caseElement.Id))
                {
                    allCaseFlowIds.Add(caseElement.Id);
                }
                else
                {
                    Debug.LogErrorFormat( "CMS VALIDATION: Case flow contains case element '{0}' more than once", caseElement.Id );
                }
            }


            foreach ( var caseElement in CaseFlow )
			{
                // Have unavoidable tasks that have a cost?
                if (caseElement.CaseAction.TriggerAutomatically && caseElement.StarsRequired > 0)
                {
                    Debug.LogErrorFormat( "CMS VALIDATION: Automatically triggering case element '{0}' has an associated cost, this will not be charged", caseElement.Id );
                }

                // Validate that all dependencies exist within this case
                foreach ( var dependentCaseElement in caseElement.Dependencies )
				{
					if ( !allCaseFlowIds.Contains( dependentCaseElement.Id ) )
					{
						Debug.LogErrorFormat( "CMS VALIDATION: case element '{0}' has dependency '{1}' which does not exist in the case flow", caseElement.Id, dependentCaseElement.Id );
					}
				}


				// For hidden object actions, each awarded clue must also appear in the scene
				// definition's clue list. Awarding a clue the scene does not list logs one error
				// for that clue.
				if ( caseElement.CaseAction.HiddenObjectSceneDefinition != null )
                {
                    var awardedClues = caseElement.CaseAction.Clues;

                    if ( awardedClues != null && awardedClues.Length > 0 )
                    {
                        for (int i = 0, awardedCluesLength = awardedClues.Length; i < awardedCluesLength; i++)
                        {
                            var awardedClueId = awardedClues[i].Id;
                            bool hasFoundClueInHOS = false;

                            foreach (var hiddenObjectSceneClue in caseElement.CaseAction.HiddenObjectSceneDefinition.Clues)
                            {
                                if (hiddenObjectSceneClue.Clue.Id == awardedClueId)
                                {
                                    hasFoundClueInHOS = true;
                                    break;
                                }
                            }

                            if (!hasFoundClueInHOS)
                            {
                                Debug.LogErrorFormat(
                                    "CMS VALIDATION: Hidden Object Case Element '{0}' awards clue '{1}' but it is not referenced in the hidden object scene items defintion '{2}'",
                                    caseElement.Id, awardedClueId, caseElement.CaseAction.HiddenObjectSceneDefinition.Id);
                            }
                        }
                    }
                }


				// Resolution sources are chosen by priority: analysis, then minigame, then a
				// dialogue's ClueToResolve, then autoresolving clues. Only the first branch that
				// matches counts, so an element with both an analysis and autoresolve clues
				// records only the analysis.
				string resolvedClueId = null;
				string resolvedClueSource = null;
				var elementResolvedClueSources = new Dictionary<string, string>();
				if ( caseElement.CaseAction.AnalysisDefinition != null )
				{
					resolvedClueId = caseElement.CaseAction.AnalysisDefinition.ClueToAnalyse.Id;
					resolvedClueSource = "Resolved by Analysis Definition: " + caseElement.CaseAction.AnalysisDefinition.Id;
					elementResolvedClueSources.Add( resolvedClueId, resolvedClueSource );
				}
				else if ( caseElement.CaseAction.MinigameDefinition != null )
				{
					resolvedClueId = caseElement.CaseAction.MinigameDefinition.ClueResolved.Id;
					resolvedClueSource = "Resolved by Minigame Definition: " + caseElement.CaseAction.MinigameDefinition.Id;
					elementResolvedClueSources.Add( resolvedClueId, resolvedClueSource );
				}
				else if ( caseElement.CaseAction.ClueToResolve != null && caseElement.CaseAction.ActionType == CaseAction.SceneType.Dialogue )
				{
					resolvedClueId = caseElement.CaseAction.ClueToResolve.Id;
					resolvedClueSource = "Resolved by Case Element: " + caseElement.Id;
					elementResolvedClueSources.Add( resolvedClueId, resolvedClueSource );
				}
				else if ( caseElement.CaseAction.Clues != null && caseElement.CaseAction.Clues.Length > 0 )
				{
					// The indexer is used here instead of Add, so a clue listed twice in one
					// element does not throw. It just overwrites the same source text.
					foreach ( var clue in caseElement.CaseAction.Clues )
					{
						if ( clue.Autoresolve )
						{
							elementResolvedClueSources[ clue.Id ] = "Autoresolved on obtaining in case element: " + caseElement.Id;
						}
					}
				}
			
				// Merges into the case-wide map. A clue already resolved by an earlier element
				// logs an error and keeps its first source.
				if ( elementResolvedClueSources.Count > 0 )
				{
					foreach ( var clueId in elementResolvedClueSources.Keys )
					{
						if ( resolvedClueSources.ContainsKey( clueId ) )
						{
							Debug.LogErrorFormat( "CMS VALIDATION: Case '{0}' resolves clue '{1}' more than once\n{2}\n{3}", Id, clueId, resolvedClueSources[ clueId ], elementResolvedClueSources[ clueId ] );
						}
						else
						{
							resolvedClueSources.Add( clueId, elementResolvedClueSources[ clueId ] );
						}
					}
				}


				// Every element's Clues count as awarded, whatever its action type. An autoresolve
				// clue therefore counts as both awarded and resolved by the same element.
				var clues = caseElement.CaseAction.Clues;
				var caseElementSource = "Awarded by Case Element: " + caseElement.Id;
				if ( clues != null && clues.Length > 0 )
				{
					foreach ( var clue in clues )
					{
						var clueId = clue.Id;

						if ( awardedClueSources.ContainsKey( clueId ) )
						{
							Debug.LogErrorFormat( "CMS VALIDATION: Case '{0}' awards clue '{1}' more than once\n{2}\n{3}", Id, clueId, awardedClueSources[ clueId ], caseElementSource );
						}
						else
						{
							awardedClueSources.Add( clueId, caseElementSource );
						}
					}
				}

				// Counts beast identification elements for the exactly-one check after the loop.
				if ( caseElement.CaseAction.ActionType == CaseAction.SceneType.BeastIdentification )
				{
					++numBeastIdentifications;
				}
			}


			// Both zero and two or more beast identification elements log an error.
			if ( numBeastIdentifications != 1 )
			{
				Debug.LogErrorFormat( "CMS VALIDATION: Case '{0}' obtains '{1}' beast identification elements, it should only contain one", Id, numBeastIdentifications );
			}


			// Together with the next loop, this requires the awarded and resolved sets to match
			// exactly. Flow order is not considered, so resolving a clue before awarding it is not
			// flagged.
			foreach ( var clueId in awardedClueSources.Keys )
			{
				if ( !resolvedClueSources.ContainsKey( clueId ) )
				{
					Debug.LogErrorFormat( "CMS VALIDATION: Case '{0}' obtains clue '{1}' but does not resolve it\n{2}", Id, clueId, awardedClueSources[ clueId ] );
				}
			}

			foreach ( var clueId in resolvedClueSources.Keys )
			{
				if ( !awardedClueSources.ContainsKey( clueId ) )
				{
					Debug.LogErrorFormat( "CMS VALIDATION: Case '{0}' resolves clue '{1}' without awarding it\n{2}", Id, clueId, resolvedClueSources[ clueId ] );
				}
			}
		}
	}
}
