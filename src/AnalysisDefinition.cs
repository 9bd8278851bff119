/*
 * An analysis entry whose clue_to_analyse id resolves to a loaded Clue entry.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "analysis_definition" )]
	public class AnalysisDefinition : CMSDataGroup
	{
		[CMSReference]
		[CMSField( "clue_to_analyse" )]
		public Clue ClueToAnalyse
		{
			get; private set;
		}
	}
}
