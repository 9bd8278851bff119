/*
 * Decides whether jigsaw pieces connect by matching a piece's connection ids against a mask
 * piece's id, then applies that test to every pair drawn from two sets.
 */
namespace CMS {
	public class JigsawPieceUtils {
		public static bool ArePiecesConnected(JigsawPieceDefinition jigsawPieceDefinition, JigsawMaskPiece jigsawMaskPiece) {
			for (int i = 0; i < jigsawPieceDefinition.Connections.Length; i++) {
				if (jigsawPieceDefinition.Connections[i].Id == jigsawMaskPiece.Id)
					return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// This test runs one way: only set A's connections are checked against set B's mask
		/// pieces. It stops at the first match, and an empty set gives false.
		/// </summary>
		public static bool AreHoldersConnected(JigsawPieceDefinition[] jigsawSetA, JigsawPieceDefinition[] jigsawSetB) {
			for (int i = 0; i < jigsawSetA.Length; i++) {
				for (int j = 0; j < jigsawSetB.Length; j++) {
					if (ArePiecesConnected(jigsawSetA[i], jigsawSetB[j].MaskPiece))
						return true;
				}
			}

			return false;
		}
	}
}
