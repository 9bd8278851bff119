using System;
using System.IO;
using CMS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rennelor;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Tests
{
	/// <summary>
	/// Loads content.json, changed by a patch that is merged over it, through MainController.
	/// </summary>
	static class Content
	{
		public static CMSData Data
		{
			get { return MainController.Instance.CMSData; }
		}


		/// <summary>
		/// Returns what the load wrote to standard error.
		/// </summary>
		public static string Load( string patch = null )
		{
			var content = JObject.Parse( File.ReadAllText( "content.json" ) );
			if ( patch != null )
			{
				content.Merge( JObject.Parse( patch ), new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Merge } );
			}

			var errors = new StringWriter();
			var standardError = Console.Error;
			Console.SetError( errors );
			try
			{
				MainController.Instance.LoadCMSData( content.ToString() );
			}
			finally
			{
				Console.SetError( standardError );
			}
			return errors.ToString();
		}
	}
}
