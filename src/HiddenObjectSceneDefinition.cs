/*
 * A hidden object scene is an entry backed by a bundle. It references one Location and lists clue
 * records, each resolving one Clue id. When it has no path of its own, its bundle URI is
 * placeholder_hidden_object's.
 */
using Rennelor;
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "hidden_object_scene_definition" )]
	public class HiddenObjectSceneDefinition : AssetBundleDefinition
	{
		[CMSReference]
		[CMSField( "location" )]
		public Location Location
		{
			get; private set;
		}


		[CMSField( "clues" )]
		public HiddenObjectSceneClue[] Clues
		{
			get; private set;
		}


		protected override string GetPlaceholderUri()
		{
			return MainController.Instance.CMSData.PlaceholderBundlesData[ "placeholder_hidden_object" ].GetAssetBundleUri();
		}
	}


	public class HiddenObjectSceneClue : CMSDataCollection
	{
		[CMSReference]
		[CMSField( "clue" )]
		public Clue Clue
		{
			get; private set;
		}
	}
}
