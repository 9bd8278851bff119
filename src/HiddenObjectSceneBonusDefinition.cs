/*
 * Entries of hidden_object_scene_bonus_definition keep their id; any content fields are ignored.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "hidden_object_scene_bonus_definition" )]
	public class HiddenObjectSceneBonusDefinition : CMSDataGroup
	{
	}
}
