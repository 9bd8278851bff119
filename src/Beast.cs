/*
 * Beast entries whose bundle URI falls back to placeholder_beast's URI when path is empty.
 */
using Rennelor;
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "beasts" )]
	public class Beast : AssetBundleDefinition
	{
		protected override string GetPlaceholderUri()
		{
			return MainController.Instance.CMSData.PlaceholderBundlesData[ "placeholder_beast" ].GetAssetBundleUri();
		}
	}
}
