/*
 * Codex bundle definition listing image ids, with its placeholder URI taken from
 * "placeholder_codex". Case adds it as a dependency of minigame elements.
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;

namespace CMS
{
	public class CodexDefinitionData : Dictionary< string, CodexDefinition > { }


	[CMSKey( "codex_definition" )]
	public class CodexDefinition : AssetBundleDefinition
	{
		[CMSField( "image_ids" )]
		public string[] ImageIds
		{
			get; private set;
		}

		protected override string GetPlaceholderUri()
		{
			return MainController.Instance.CMSData.PlaceholderBundlesData[ "placeholder_codex" ].GetAssetBundleUri();
		}
	}
}
