/*
 * Models a safe-zone cell. In local play, an arriving piece is put into the security state after
 * the base add, the safe-zone sound plays, and the owner's ready talk line is triggered. The
 * networked path only plays the sound after the base add.
 */
using UnityEngine;

namespace JALMEDEX
{
    public class LatticeSafe : Lattice
    {

        public LatticeSafe() : base ()
        {

        }

        public override EGridType att_type
        {
            get
            {
                return EGridType.e_gt_safe;
            }
        }
        public override void addChess(Chess chess)
        {
            base.addChess(chess);
            chess.att_state = EChessState.e_cs_security;
            Helper.PlayAudio("sound_anquanqu", 1);
            Unit kOwner = chess.att_owner;
            Helper.playTalk(kOwner.att_head_id, (int)DotConfig.EDongHuaType.TypeReady, kOwner.att_hud_index);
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
