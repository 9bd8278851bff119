/*
 * A jigsaw scene is an asset bundle definition that references a jigsaw mask. Its placeholder is
 * the URI of the "placeholder_jigsaw" bundle.
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;

namespace CMS {
	public class JigsawSceneDefinitionData : Dictionary<string, JigsawSceneDefinition> {}

	[CMSKey("jigsaw_scene_definition")]
	public class JigsawSceneDefinition : AssetBundleDefinition {
		[CMSReference]
		[CMSField("jigsaw_mask")]
		public JigsawMask JigsawMask { get; private set; }

		protected override string GetPlaceholderUri() {
			return MainController.Instance.CMSData.PlaceholderBundlesData["placeholder_jigsaw"].GetAssetBundleUri();
		}
	}
}
