/*
 * Dialogue data: each dialogue has a location, the side each character stands on, and ordered
 * entries spoken by characters at a given portrait index. Dialogue.ValidateData checks each
 * entry's portrait index against its character's portraits. DialogueDataUtils finds a character's
 * side and gathers identifiers from one dialogue or from all the dialogues of a case element.
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;
using UnityEngine;

namespace CMS
{
	public class DialogueData : Dictionary< string, Dialogue > { }


	[CMSKey( "dialogue" )]
	public class Dialogue : CMSDataGroup
	{
		
		/// <summary>
		/// Case adds this location as a bundle dependency for every dialogue it visits.
		/// </summary>
		[CMSReference]
		[CMSField( "location" )]
		public Location Location
		{
			get; private set;
		}


		/// <summary>
		/// Case adds each listed character as a bundle dependency. GetPositionForCharacter searches
		/// this array.
		/// </summary>
		[CMSField( "character_positioning" )]
		public CharacterPositionDefinition[] CharacterPositionArray
		{
			get; private set;
		}


		[CMSReference]
		[CMSField( "dialogue" )]
		public DialogueEntry[] DialogueArray
		{
			get; private set;
		}


		[CMSDefault( MusicPlayer.MusicType.DialogueMusicNeutral )]
		[CMSField( "music" )]
		public MusicPlayer.MusicType Music
		{
			get; private set;
		}


		/// <summary>
		/// Checks only that each index is below the speaker's portrait count. A character with 3
		/// portraits accepts indices 0 to 2, and index 3 logs an error.
		/// </summary>
		public override void ValidateData()
		{
			foreach ( var entry in DialogueArray )
			{
				var numPortraits = entry.Character.PortraitIds.Length;

				if ( entry.PortraitIndex >= numPortraits )
				{
					Debug.LogErrorFormat( "CMS VALIDATION: Dialogue entry '{0}' contains a portrait index that does not exist in dialogue '{1}'", entry.Id, Id );
				}
			}
		}
	}

	public class CharacterPositionDefinition : CMSDataCollection
	{
		public enum Position
		{
			Left,
			Right
		}


		[CMSField( "character" )]
		[CMSReference]
		public DialogueCharacter Character
		{
			get; private set;
		}


		[CMSField( "position" )]
		public Position CharacterPosition
		{
			get; private set;
		}
	}

	public class DialogueEntryData : Dictionary< string, DialogueEntry > { }


	[CMSKey( "dialogue_entries" )]
	public class DialogueEntry : CMSDataGroup
	{
		public enum ActionTypes
		{
			None,
			Enter,
			Exit
		}


		[CMSReference]
		[CMSField( "character" )]
		public DialogueCharacter Character
		{
			get; private set;
		}


		[CMSDefault( false )]
		[CMSField( "offscreen_speaker" )]
		public bool OffScreenSpeaker
		{
			get; private set;
		}


		/// <summary>
		/// Index into the speaking character's PortraitIds.
		/// </summary>
		[CMSField( "portrait_index" )]
		public int PortraitIndex
		{
			get; private set;
		}
		

		[CMSField( "override_name" )]
		public string OverrideName
		{
			get; private set;
		}


		[CMSField( "text" )]
		public string Text
		{
			get; private set;
		}


		[CMSField( "witch_text" )]
		public string WitchText
		{
			get; private set;
		}


		[CMSField( "action" )]
		public ActionTypes ActionType
		{
			get; private set;
		}


		/// <summary>
		/// Optional. GetIdentifiersFromDialogue collects it only when it is set.
		/// </summary>
		[CMSField( "identifier" )]
		[CMSReference]
		public Identifier Identifier
		{
			get; private set;
		}
	}

	public static class DialogueDataUtils
	{
		/// <summary>
		/// Matches on character Id and returns the first match. A character missing from the array
		/// gets Left.
		/// </summary>
		public static CharacterPositionDefinition.Position GetPositionForCharacter(CharacterPositionDefinition[] characterPositionArray, DialogueCharacter character)
		{
			for (int i = 0, characterPositionArrayLength = characterPositionArray.Length; i < characterPositionArrayLength; i++)
			{
				var characterPosition = characterPositionArray[i];
				if (characterPosition.Character.Id == character.Id)
				{
					return characterPosition.CharacterPosition;
				}
			}

			return CharacterPositionDefinition.Position.Left;
		}

		/// <summary>
		/// Keeps entry order and skips entries whose Identifier is null.
		/// </summary>
		public static Identifier[] GetIdentifiersFromDialogue(Dialogue dialogue)
		{
			var identifierList = new List< Identifier >();

			foreach ( var entry in dialogue.DialogueArray )
			{
				if ( entry.Identifier != null )
				{
					identifierList.Add( entry.Identifier );
				}
			}

			return identifierList.ToArray();
		}

		/// <summary>
		/// Concatenates identifiers in the order intro, outro, then the action's own dialogue when
		/// ActionType is Dialogue.
		/// </summary>
		public static Identifier[] GetIdentifiersFromCaseElement(CaseElement caseElement)
		{
			var identifierList = new List<Identifier>();

			if (caseElement.IntroDialogue != null)
			{
				identifierList.AddRange(GetIdentifiersFromDialogue(caseElement.IntroDialogue));
			}

			if (caseElement.OutroDialogue != null)
			{
				identifierList.AddRange(GetIdentifiersFromDialogue(caseElement.OutroDialogue));
			}

			if (caseElement.CaseAction.ActionType == CaseAction.SceneType.Dialogue)
			{
			    identifierList.AddRange(GetIdentifiersFromDialogue(caseElement.CaseAction.DialogueData));
			}

			return identifierList.ToArray();
		}
	}
}
