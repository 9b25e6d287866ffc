/*
 * Models the starting cell. A locally added piece is put into the security state after the base
 * add and the safe-zone sound plays, with no talk line. The networked path only adds the sound.
 */
using UnityEngine;

namespace JALMEDEX
{
    public class LatticeStart : Lattice
    {

        public LatticeStart() : base ()
        {

        }

        public override EGridType att_type
        {
            get
            {
                return EGridType.e_gt_start;
            }
        }

        public override void addChess(Chess chess)
        {
            base.addChess(chess);
            // Uses the same state value that the safe cell assigns.
            chess.att_state = EChessState.e_cs_security;
            Helper.PlayAudio("sound_anquanqu", 1);
        }

        public override void removeChess(Chess chess)
        {
            base.removeChess(chess);
        }

        public override void addChessNet(ChessPiece chess)
        {
            base.addChessNet(chess);
            Helper.PlayAudio("sound_anquanqu", 1);
        }
        public override void removeChessNet(ChessPiece chess)
        {
            base.removeChessNet(chess);
        }
        
    }
}
