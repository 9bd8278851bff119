using System;

namespace Rennelor.Tools
{
	/// <summary>
	/// The value a member takes when its entry leaves the field out.
	/// </summary>
	[AttributeUsage( AttributeTargets.Field | AttributeTargets.Property )]
	public class CMSDefaultAttribute : Attribute
	{
		public CMSDefaultAttribute( object value )
		{
			Value = value;
		}


		public object Value
		{
			get; private set;
		}
	}
}
