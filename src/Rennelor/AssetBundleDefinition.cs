using System.IO;
using Rennelor.Tools;
using UnityEngine;

namespace Rennelor
{
	/// <summary>
	/// A definition whose assets come in a bundle; without a path it uses its type's placeholder
	/// bundle.
	/// </summary>
	public abstract class AssetBundleDefinition : CMSDataGroup
	{
		[CMSField( "path" )]
		[CMSDefault( null )]
		public string Path
		{
			get; private set;
		}


		[CMSField( "version" )]
		[CMSDefault( 0 )]
		int CacheVersion
		{
			get; set;
		}


		public string GetAssetBundleUri()
		{
			return string.IsNullOrEmpty( Path ) ? GetPlaceholderUri() : Path;
		}


		public int GetAssetBundleCacheVersion()
		{
			return CacheVersion;
		}


		public bool IsBundleInStreamingAssets()
		{
			return !string.IsNullOrEmpty( Path ) && File.Exists( System.IO.Path.Combine( Application.streamingAssetsPath, Path ) );
		}


		public bool IsBundleCached()
		{
			return Caching.IsVersionCached( GetAssetBundleUri(), GetAssetBundleCacheVersion() );
		}


		protected abstract string GetPlaceholderUri();
	}
}
