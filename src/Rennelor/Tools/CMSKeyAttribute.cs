using System;

namespace Rennelor.Tools
{
	/// <summary>
	/// Names the content section whose entries become instances of the class.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class )]
	public class CMSKeyAttribute : Attribute
	{
		public CMSKeyAttribute( string key )
		{
			Key = key;
		}


		public string Key
		{
			get; private set;
		}
	}
}
