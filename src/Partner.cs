/*
 * Partner entries from the partners section, holding nothing beyond their id.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "partners" )]
	public class Partner : CMSDataGroup
	{
	}
}
