/*
 * jigsaw_mask entries, with only the id set by the loader.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "jigsaw_mask" )]
	public class JigsawMask : CMSDataGroup
	{
	}
}
