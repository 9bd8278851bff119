/*
 * Jigsaw pieces, collected by id into JigsawPieceDefinitionData; each one references its own mask
 * piece and the mask pieces it connects to.
 */
using System.Collections.Generic;
using Rennelor.Tools;

namespace CMS
{
	public class JigsawPieceDefinitionData : Dictionary< string, JigsawPieceDefinition > { }


	[CMSKey( "jigsaw_piece_definition" )]
	public class JigsawPieceDefinition : CMSDataGroup
	{
		[CMSReference]
		[CMSField( "mask_piece" )]
		public JigsawMaskPiece MaskPiece
		{
			get; private set;
		}


		[CMSReference]
		[CMSField( "connections" )]
		public JigsawMaskPiece[] Connections
		{
			get; private set;
		}
	}
}
