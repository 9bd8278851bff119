/*
 * Static helpers that pull hidden object scene definitions, bonus scene definitions or a case
 * index out of case data. The overloads that take a string id fetch the case from the global CMS
 * CasesData and delegate to the overloads that take a Case.
 */
using System.Collections.Generic;
using Rennelor;

namespace CMS
{
	public class CaseUtils
	{
		public static List<HiddenObjectSceneDefinition> GetAllHiddenObjectSceneDefinitionsFromCaseFlow(string caseId, bool returnDuplicates = true)
		{
			Case currentCase = MainController.Instance.CMSData.CasesData[caseId];
			return GetAllHiddenObjectSceneDefinitions(currentCase, returnDuplicates);
		}

		/// <summary>
		/// Walks CaseFlow in order and collects each action's HiddenObjectSceneDefinition. When
		/// returnDuplicates is false, a definition whose Id is already in the list is skipped, so a
		/// scene used by three elements appears once, at its first position.
		/// </summary>
		public static List<HiddenObjectSceneDefinition> GetAllHiddenObjectSceneDefinitions(Case currentCase, bool returnDuplicates = true)
		{
			List<HiddenObjectSceneDefinition> listHiddenObjectDefinitions = new List<HiddenObjectSceneDefinition>();

			for (int i = 0; i < currentCase.CaseFlow.Length; i++)
			{
				var caseElement = currentCase.CaseFlow[i];
				var hiddenObjectDef = caseElement.CaseAction.HiddenObjectSceneDefinition;
				if (hiddenObjectDef != null)
				{
					if (returnDuplicates) {
						listHiddenObjectDefinitions.Add (hiddenObjectDef);
					} else if (!HOSDefinitionDuplicated (hiddenObjectDef.Id, listHiddenObjectDefinitions)){
						listHiddenObjectDefinitions.Add (hiddenObjectDef);
					}
				}
			}

			return listHiddenObjectDefinitions;
		}

		/// <summary>
		/// Linear scan comparing by Id, so removing duplicates costs time proportional to the
		/// square of the list length.
		/// </summary>
		static bool HOSDefinitionDuplicated(string definitionId, List<HiddenObjectSceneDefinition> listToCheckAgainst)
		{
			for (int i = 0; i < listToCheckAgainst.Count; i++)
			{
				if (definitionId.Equals (listToCheckAgainst[i].Id))
				{
					return true;
				}
			}

			return false;
		}

		public static List<HiddenObjectSceneBonusDefinition> GetAllBonusSceneDefinitions(string caseId)
		{
			Case currentCase = MainController.Instance.CMSData.CasesData[caseId];
			return GetAllBonusSceneDefinitions(currentCase);
		}

		/// <summary>
		/// One entry per bonus scene, in BonusScenes order.
		/// </summary>
		public static List<HiddenObjectSceneBonusDefinition> GetAllBonusSceneDefinitions(Case currentCase)
		{
			List<HiddenObjectSceneBonusDefinition> listHiddenObjectDefinitions = new List<HiddenObjectSceneBonusDefinition>();

			foreach (var bonusScene in currentCase.BonusScenes)
			{
				listHiddenObjectDefinitions.Add(bonusScene.BonusSceneDefinition);
			}

			return listHiddenObjectDefinitions;
		}

		/// <summary>
		/// There is no early exit, so with repeated ids the last match wins. For ids [a, b, a],
		/// searching for a returns 2. Returns -1 when the id is absent.
		/// </summary>
		public static int GetCaseIndexFromCaseId(Case[] caseSequence, string caseId)
		{
			int index = -1;

			for (int i = 0, caseSequenceLength = caseSequence.Length; i < caseSequenceLength; i++)
			{
				if (caseSequence[i].Id == caseId)
				{
					index = i;
				}
			}

			return index;
		}
	}
}
