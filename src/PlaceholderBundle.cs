using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;

namespace CMS
{
	public class PlaceholderBundlesData : Dictionary< string, PlaceholderBundle > { }


	/// <summary>
	/// The bundle that stands in for definitions of one type that have no bundle of their own.
	/// </summary>
	[CMSKey( "placeholder_bundles" )]
	public class PlaceholderBundle : AssetBundleDefinition
	{
		protected override string GetPlaceholderUri()
		{
			return null;
		}
	}
}
