/*
 * Entries of hidden_object_scene_items; their content fields go unread.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "hidden_object_scene_items" )]
	public class HiddenObjectSceneItems : CMSDataGroup
	{
	}
}
