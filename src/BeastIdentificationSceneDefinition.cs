/*
 * A beast identification scene lists nested beast records, each holding a beast id that is
 * resolved to a loaded Beast entry.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "beast_identification_scene_definition" )]
	public class BeastIdentificationSceneDefinition : CMSDataGroup
	{
		[CMSField( "beasts" )]
		public BeastEntry[] Beasts
		{
			get; private set;
		}
	}


	public class BeastEntry : CMSDataCollection
	{
		[CMSReference]
		[CMSField( "beast" )]
		public Beast Beast
		{
			get; private set;
		}
	}
}
