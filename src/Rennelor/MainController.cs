using CMS;
using Rennelor.Tools;

namespace Rennelor
{
	public class MainController : MonoBehaviourSingleton< MainController >
	{
		public CMSData CMSData
		{
			get; private set;
		}


		/// <summary>
		/// Throws FormatException when the content has a section that no class carries, leaves out a
		/// field that has no default, or names an id that no entry has.
		/// </summary>
		public void LoadCMSData( string json )
		{
			CMSData = CMSLoader.Load< CMSData >( json );
		}
	}
}
