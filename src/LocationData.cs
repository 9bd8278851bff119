/*
 * Locations are asset bundle definitions with a name and a description, and LocationData maps
 * string keys to them. Their placeholder is the URI of the "placeholder_location" bundle.
 */
using System.Collections.Generic;
using UnityEngine;
using Rennelor;
using Rennelor.Tools;

namespace CMS {
	public class LocationData : Dictionary<string, Location> {}

	[CMSKey("locations")]
	public class Location : AssetBundleDefinition {
		[CMSField("name")]
		public string Name { get; private set; }

		[CMSField("description")]
		public string Description { get; private set; }

		protected override string GetPlaceholderUri() {
			return MainController.Instance.CMSData.PlaceholderBundlesData["placeholder_location"].GetAssetBundleUri();
		}
	}
}
