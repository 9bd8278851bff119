// Stands in for the Unity engine's bundle cache: one file for each url and version in the
// folder Cache under the working folder.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Caching
	{
		public static bool IsVersionCached( string url, int version )
		{
			return File.Exists( CachedFile( url, version ) );
		}


		public static void MarkAsUsed( string url, int version )
		{
			File.SetLastWriteTimeUtc( CachedFile( url, version ), DateTime.UtcNow );
		}


		static string CachedFile( string url, int version )
		{
			return Path.Combine( Directory.GetCurrentDirectory(), "Cache", Uri.EscapeDataString( url ) + "." + version );
		}
	}
}
