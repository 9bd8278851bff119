/*
 * Dialogue character bundle definition with a name, the portrait ids that
 * DialogueEntry.PortraitIndex selects from, and an inactive sprite id. Its placeholder URI comes
 * from "placeholder_character".
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;

namespace CMS
{
	public class DialogueCharactersData : Dictionary< string, DialogueCharacter > { }


	[CMSKey( "dialogue_characters" )]
	public class DialogueCharacter : AssetBundleDefinition
	{
		[CMSField( "name" )]
		public string Name
		{
			get; private set;
		}


		[CMSField( "portrait_ids" )]
		public string[] PortraitIds
		{
			get; private set;
		}

		[CMSField( "sprite_id_inactive" )]
		public string SpriteIdInactive
		{
			get; private set;
		}


		protected override string GetPlaceholderUri()
		{
			return MainController.Instance.CMSData.PlaceholderBundlesData[ "placeholder_character" ].GetAssetBundleUri();
		}
	}
}
