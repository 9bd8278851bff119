/*
 * A minigame entry resolves one Clue and carries a nested MinigameTypeDefinitions record. That
 * record's three scene references default to null when left out, so content gives only the ones it
 * needs.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "minigame_definition" )]
	public class MinigameDefinition : CMSDataGroup
	{
		[CMSReference]
		[CMSField( "clue_resolved" )]
		public Clue ClueResolved
		{
			get; private set;
		}


		/// <summary>
		/// Not a reference: the field holds a JSON object that is filled in place, and its errors
		/// are reported under the minigame's entry id.
		/// </summary>
		[CMSField( "type_definitions" )]
		public MinigameTypeDefinitions TypeDefinitions
		{
			get; private set;
		}
	}


	/// <summary>
	/// The scene the minigame plays; only the one of its type is set.
	/// </summary>
	public class MinigameTypeDefinitions : CMSDataCollection
	{
		[CMSReference]
		[CMSDefault( null )]
		[CMSField( "codex_definition" )]
		public CodexDefinition CodexDefinition
		{
			get; private set;
		}


		[CMSReference]
		[CMSDefault( null )]
		[CMSField( "jigsaw_scene_definition" )]
		public JigsawSceneDefinition JigsawSceneDefinition
		{
			get; private set;
		}


		[CMSReference]
		[CMSDefault( null )]
		[CMSField( "rub_scene_definition" )]
		public RubSceneDefinition RubSceneDefinition
		{
			get; private set;
		}
	}
}
