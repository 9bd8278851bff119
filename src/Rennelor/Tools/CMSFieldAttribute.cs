/*
 * Names the content field that CMSLoader.Fill reads into the marked property or field.
 */
using System;

namespace Rennelor.Tools
{
	[AttributeUsage( AttributeTargets.Field | AttributeTargets.Property )]
	public class CMSFieldAttribute : Attribute
	{
		public CMSFieldAttribute( string name )
		{
			Name = name;
		}


		public string Name
		{
			get; private set;
		}
	}
}
