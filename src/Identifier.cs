/*
 * Entries of the identifiers section; each keeps only its id.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "identifiers" )]
	public class Identifier : CMSDataGroup
	{
	}
}
