/*
 * Entries of the potions section, carrying only their id.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "potions" )]
	public class Potion : CMSDataGroup
	{
	}
}
