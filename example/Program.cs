using System;
using System.IO;
using Rennelor;

namespace Example
{
	/// <summary>
	/// Loads the content file named on the command line and lists each case's bundles.
	/// </summary>
	static class Program
	{
		static void Main( string[] args )
		{
			MainController.Instance.LoadCMSData( File.ReadAllText( args[ 0 ] ) );

			foreach ( var caseDef in MainController.Instance.CMSData.CasesData.Values )
			{
				caseDef.LogDependencies();
				Console.WriteLine( "All assets cached: {0}", caseDef.AllAssetsCached() );
			}
		}
	}
}
