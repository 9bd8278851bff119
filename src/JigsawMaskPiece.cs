/*
 * An empty data group for jigsaw mask pieces, plus a string-keyed lookup of them.
 */
using System.Collections.Generic;
using UnityEngine;
using Rennelor;
using Rennelor.Tools;

namespace CMS {
	public class JigsawMaskPieceData : Dictionary<string, JigsawMaskPiece> {}

	[CMSKey("jigsaw_mask_piece")]
	public class JigsawMaskPiece : CMSDataGroup {}
}
