/*
 * A clue entry from the CMS "clues" key, holding display text and sprite ids. Autoresolve, false
 * by default, makes Case.ValidateData treat the clue as resolved by the element that awards it.
 */
using System.Collections.Generic;
using Rennelor;
using Rennelor.Tools;

namespace CMS
{
	public class ClueData : Dictionary< string, Clue > { }


	[CMSKey( "clues" )]
	public class Clue : CMSDataGroup
	{
		[CMSField( "name" )]
		public string Name
		{
			get; private set;
		}


		[CMSField( "description" )]
		public string Description
		{
			get; private set;
		}


		[CMSField( "sprite_id" )]
		public string SpriteId
		{
			get; private set;
		}


		[CMSField( "sprite_id_large" )]
		public string SpriteIdLarge
		{
			get; private set;
		}


		[CMSField( "autoresolve" )]
		[CMSDefault( false )]
		public bool Autoresolve
		{
			get; private set;
		}
	}
}
