namespace Rennelor.Tools
{
	/// <summary>
	/// One entry of a content section.
	/// </summary>
	public class CMSDataGroup : CMSDataCollection
	{
		public string Id
		{
			get; internal set;
		}


		/// <summary>
		/// Runs once all content is loaded; reports authoring errors without throwing.
		/// </summary>
		public virtual void ValidateData()
		{
		}
	}
}
