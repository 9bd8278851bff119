using Rennelor.Tools;

namespace CMS
{
	/// <summary>
	/// One element of a case flow: its action, the dialogues around it, its cost and the elements
	/// that must be completed first.
	/// </summary>
	[CMSKey( "case_elements" )]
	public class CaseElement : CMSDataGroup
	{
		[CMSField( "case_action" )]
		public CaseAction CaseAction
		{
			get; private set;
		}


		[CMSReference]
		[CMSDefault( null )]
		[CMSField( "intro_dialogue" )]
		public Dialogue IntroDialogue
		{
			get; private set;
		}


		[CMSReference]
		[CMSDefault( null )]
		[CMSField( "outro_dialogue" )]
		public Dialogue OutroDialogue
		{
			get; private set;
		}


		[CMSDefault( 0 )]
		[CMSField( "stars_required" )]
		public int StarsRequired
		{
			get; private set;
		}


		[CMSReference]
		[CMSField( "dependencies" )]
		public CaseElement[] Dependencies
		{
			get; private set;
		}
	}
}
