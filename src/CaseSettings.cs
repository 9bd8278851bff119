/*
 * Global case settings: the ordered case sequence, which CaseUtils.GetCaseIndexFromCaseId
 * searches, and a map position built from two floats.
 */
using Rennelor.Tools;
using UnityEngine;

namespace CMS
{
	[CMSKey( "case_settings" )]
	public class CaseSettings : CMSDataGroup
	{
		[CMSReference]
		[CMSField( "case_sequence" )]
		public Case[] CaseSequence
		{
			get; private set;
		}


		[CMSField( "map_coming_soon_x" )]
		public float MapComingSoonX
		{
			get; private set;
		}


		[CMSField( "map_coming_soon_y" )]
		public float MapComingSoonY
		{
			get; private set;
		}


		/// <summary>
		/// The two-argument Vector3 constructor sets z to 0.
		/// </summary>
		public Vector3 MapComingSoonPosition => new Vector3( MapComingSoonX, MapComingSoonY );
	}
}
