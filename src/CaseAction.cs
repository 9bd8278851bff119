/*
 * Defines what a single case step does: a SceneType plus optional references to the definition
 * that scene uses. Case and CaseUtils read these fields to find bundles, clues and hidden object
 * scenes.
 */
using Rennelor.Tools;

namespace CMS
{
	public class CaseAction : CMSDataCollection
	{
		public enum SceneType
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


		[CMSField("scene_type")]
		public SceneType ActionType
		{
			get; private set;
		}


		[CMSDefault(false)]
		[CMSField("is_chapter_transition")]
		public bool IsChapterTransition
		{
			get; private set;
		}


		[CMSDefault(false)]
		[CMSField("trigger_automatically")]
		public bool TriggerAutomatically
		{
			get; private set;
		}


		[CMSDefault(null)]
		[CMSField("dialogue_definition")]
		[CMSReference]
		public Dialogue DialogueData
		{
			get; private set;
		}


		[CMSReference]
		[CMSDefault(null)]
		[CMSField("hidden_object_definition")]
		public HiddenObjectSceneDefinition HiddenObjectSceneDefinition
		{
			get; private set;
		}


		/// <summary>
		/// Case.ValidateData treats all of these as awarded. Those with Autoresolve also count as
		/// resolved, unless this action has an analysis, minigame or dialogue resolution.
		/// </summary>
		[CMSReference]
		[CMSField("clues")]
		[CMSDefault(null)]
		public Clue[] Clues
		{
			get; private set;
		}


		/// <summary>
		/// Counts as a resolution only when ActionType is Dialogue and neither an analysis nor a
		/// minigame definition is set.
		/// </summary>
		[CMSReference]
		[CMSField("clue_to_resolve")]
		[CMSDefault(null)]
		public Clue ClueToResolve
		{
			get; private set;
		}

		[CMSField("analysis_definition")]
		[CMSDefault(null)]
		[CMSReference]
		public AnalysisDefinition AnalysisDefinition
		{
			get; private set;
		}


		[CMSReference]
		[CMSDefault(null)]
		[CMSField("minigame_definition")]
		public MinigameDefinition MinigameDefinition
		{
			get; private set;
		}


		[CMSField("beast_identification_definition")]
		[CMSDefault(null)]
		[CMSReference]
		public BeastIdentificationSceneDefinition BeastIdentificationDefinition
		{
			get; private set;
		}

		/// <summary>
		/// True only when the action is neither a chapter transition nor auto-triggered.
		/// </summary>
		public bool IsTask => !IsChapterTransition && !TriggerAutomatically;
	}
}
