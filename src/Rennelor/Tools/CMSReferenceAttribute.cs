using System;

namespace Rennelor.Tools
{
	/// <summary>
	/// The field holds ids of entries of the member's class, and the member gets those entries.
	/// </summary>
	[AttributeUsage( AttributeTargets.Field | AttributeTargets.Property )]
	public class CMSReferenceAttribute : Attribute
	{
	}
}
