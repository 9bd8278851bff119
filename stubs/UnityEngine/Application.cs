// Stands in for the Unity engine's Application: streaming assets lie in the working folder.
namespace UnityEngine
{
	public static class Application
	{
		public static string streamingAssetsPath
		{
			get { return System.IO.Path.Combine( System.IO.Directory.GetCurrentDirectory(), "StreamingAssets" ); }
		}
	}
}
