using Rennelor.Tools;

namespace CMS
{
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
