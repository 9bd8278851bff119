/*
 * Two global dialogue values, read from "text_speed" and "tap_prompt_delay".
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "dialogue_settings" )]
	public class DialogueSettings : CMSDataGroup
	{
		[CMSField( "text_speed" )]
		public float TextSpeed
		{
			get; private set;
		}


		[CMSField( "tap_prompt_delay" )]
		public float TapPromptDelay
		{
			get; private set;
		}
	}
}
