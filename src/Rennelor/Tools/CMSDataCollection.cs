namespace Rennelor.Tools
{
	/// <summary>
	/// A record nested inside an entry, filled from its fields like the entry itself.
	/// </summary>
	public class CMSDataCollection
	{
	}
}
