/*
 * Square variant that reports e_gt_carry, which the base addChess treats like a plain square for
 * captures. It adds a link to a further square. Its overrides call the base methods, and addChess
 * sets the active state again after the base call.
 */
using UnityEngine;

namespace JALMEDEX
{
    public class LatticeCarry : Lattice
    { 
        //下一个飞函格子
        public Lattice m_carry_grid;

        public override EGridType att_type
        {
            get
            {
                return EGridType.e_gt_carry;
            }
        }

        public override void addChess(Chess chess)
        {
            base.addChess(chess);
            chess.att_state = EChessState.e_cs_active;
        }

        public override void removeChess(Chess chess)
        {
            base.removeChess(chess);
        }

        public override void addChessNet(ChessPiece chess)
        {
            base.addChessNet(chess);
        }

        public override void removeChessNet(ChessPiece chess)
        {
            base.removeChessNet(chess);
        }
    }
}
