/*
 * Entries of potion_ingredients keep their id; other fields are ignored.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "potion_ingredients" )]
	public class PotionIngredient : CMSDataGroup
	{
	}
}
