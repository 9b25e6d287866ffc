/*
 * Models the finishing cell of the board, where arriving pieces are placed on preset anchor points
 * chosen by how many pieces are present. Local play goes through addChess, which marks the piece
 * completed and lays out the group; ownerComplete then checks whether every piece of that owner
 * has finished. When an owner finishes, it takes the next ranking from MapManager and shows the
 * ranking sprite; in the two single-player four-map modes a Player is paid coins and experience;
 * then gameOver is called. Networked play goes through addChessNet and allAddChessNet, which keep
 * a separate ChessPiece list and only lay out pieces and play effects.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALMEDEX
{
    public class LatticeEnd : Lattice
    {
        /// <summary>
        /// Anchor objects for one to four pieces; each list is read by index, so the list for n
        /// pieces must hold at least n anchors in piece order.
        /// </summary>
        [SerializeField]
        private List<GameObject> m_one_pointList;
        [SerializeField]
        private List<GameObject> m_two_pointList;
        [SerializeField]
        private List<GameObject> m_three_pointList;
        [SerializeField]
        private List<GameObject> m_four_pointList;
 
        public LatticeEnd() :base ()
        {

        }

        public override EGridType att_type
        {
            get
            {
                return EGridType.e_gt_end;
            }
        }

        /// <summary>
        /// Picks the anchor list matching the current piece count and copies each anchor's world
        /// position and its localScale x onto the piece at the same index. For example, with three
        /// pieces, piece 2 goes to m_three_pointList[2]. With zero pieces the loop does nothing.
        /// </summary>
        private void setChessPosAndScale()
        {
            List<GameObject> pointList = new List<GameObject>();
            switch (m_chess_list.Count)
            {
                case 1:
                    pointList = m_one_pointList;
                    break;
                case 2:
                    pointList = m_two_pointList;
                    break;
                case 3:
                    pointList = m_three_pointList;
                    break;
                case 4:
                    pointList = m_four_pointList;
                    break;
            }
            for (int i = 0; i < m_chess_list.Count; ++i)
            {
                m_chess_list[i].att_scale = pointList[i].transform.localScale.x;
                m_chess_list[i].att_obj.transform.position = pointList[i].transform.position;
            }
        }
 
        private void ownerComplete(Chess chess)
        {
            if(chess == null)
            {
                return;
            }
            Unit kOwner = chess.att_owner;
            if (kOwner == null)
            {
                return;
            }
            List<Chess> kChessList = kOwner.att_chess_list;
            // An owner with an empty piece list counts as complete, since the loop never runs and
            // nothing clears the flag.
            bool bComplete = true;
            for(int i = 0; i < kChessList.Count; ++i)
            {
                if (kChessList[i].att_state != EChessState.e_cs_completed )
                {
                    bComplete = false;
                    break;
                }
            }
            kOwner.att_is_completed = bComplete;
            if (bComplete)
            {
                Helper.PlayAudio("sound_shengli", 1);
                Helper.playTalk(kOwner.att_head_id, (int)DotConfig.EDongHuaType.TypeFinish, kOwner.att_hud_index);
                // The shared counter is incremented before use, so the first finisher gets rank 1
                // and the sprite at index 0, the second gets rank 2 and index 1, and so on.
                int nRanking = ++MapManager.Instance.att_ranking_num;
                kOwner.att_ranking = nRanking;
                SpriteRenderer render = kOwner.att_belonged_area.m_airport.m_completed_spr;
                if (render != null)
                {
                    render.gameObject.SetActive(true);
                    render.sprite = SpriteManager.Instance.SettlementRanking[nRanking - 1];
                }
                if (Global.GameMode == EGameMode.e_mapfour_single_two ||
                    Global.GameMode == EGameMode.e_mapfour_single_four)
                {
                    if (kOwner is Player)
                    {
                        switch (Global.GameMode)
                        {
                            // In the two-player mode only first place pays, using the first coin
                            // entry, and no settlement window is opened here.
                            case EGameMode.e_mapfour_single_two:
                                if (kOwner.att_ranking == 1)
                                {
                                    PlayerDataManager.Instance.addCoin(Global.CombatComputerGetCoin[0]);
                                    PlayerDataManager.Instance.addExp(Global.CombatComputerGetExp);
                                    MyUmengMng.Instance.AnalyticsBonus(Global.CombatComputerGetCoin[0], DotConfig.GetCoinSource_2);
                                }
                                break;
                            // In the four-player mode first and second place pay the first and
                            // second coin entries. The awards are added before the settlement
                            // window reads level and experience, so it shows the updated values.
                            case EGameMode.e_mapfour_single_four:
                                if (kOwner.att_ranking == 1)
                                {
                                    PlayerDataManager.Instance.addCoin(Global.CombatComputerGetCoin[0]);
                                    PlayerDataManager.Instance.addExp(Global.CombatComputerGetExp);

                                    Window<WndSettlementOne>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                                    Window<WndSettlementOne>.Instance.setInfo(PlayerDataManager.Instance.getLevel(), PlayerDataManager.Instance.getExp(), Global.CombatComputerGetCoin[0], 0);
                                    MyUmengMng.Instance.AnalyticsBonus(Global.CombatComputerGetCoin[0], DotConfig.GetCoinSource_2);
                                }
                                else if (kOwner.att_ranking == 2)
                                {
                                    PlayerDataManager.Instance.addCoin(Global.CombatComputerGetCoin[1]);
                                    PlayerDataManager.Instance.addExp(Global.CombatComputerGetExp);

                                    Window<WndSettlementOne>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                                    Window<WndSettlementOne>.Instance.setInfo(PlayerDataManager.Instance.getLevel(), PlayerDataManager.Instance.getExp(), Global.CombatComputerGetCoin[1], 0);
                                    MyUmengMng.Instance.AnalyticsBonus(Global.CombatComputerGetCoin[1], DotConfig.GetCoinSource_2);
                                }
                                break;
                        }
                    }
                }
                // Reached each time an owner finishes, after that owner's ranking and rewards are
                // set.
                MapManager.Instance.gameOver();
            }
        }

        public override void addChess(Chess chess)
        {
            // Rejecting a piece already on this cell keeps the state change, ranking and rewards
            // from running twice for one arrival.
            if (m_chess_list.Contains(chess))
            {
                return;
            }
            base.addChess(chess);
            // State is set before ownerComplete so this piece counts toward its owner finishing.
            chess.att_state = EChessState.e_cs_completed;
            // Layout follows the base call, so it sees the list as the base call leaves it.
            setChessPosAndScale();
            ownerComplete(chess);
        
            Helper.PlayAudio("sound_zongdian", 1);
            if (chess.att_owner is Player)
            {
                Helper.playEnterEndFx();
            }

            Helper.VibrateShack(140);

            Unit kOwner = chess.att_owner;
            // The move talk line plays even when ownerComplete has just played the finish line.
            Helper.playTalk(kOwner.att_head_id, (int)DotConfig.EDongHuaType.TypeMove, kOwner.att_hud_index);
        }
        public override void removeChess(Chess chess)
        {
            base.removeChess(chess);
        }        

        /// <summary>
        /// Same layout rule as setChessPosAndScale, applied to the networked ChessPiece list.
        /// </summary>
        private void setChessPosAndScaleNet()
        {
            List<GameObject> pointList = new List<GameObject>();
            switch (m_chesspiece_list.Count)
            {
                case 1:
                    pointList = m_one_pointList;
                    break;
                case 2:
                    pointList = m_two_pointList;
                    break;
                case 3:
                    pointList = m_three_pointList;
                    break;
                case 4:
                    pointList = m_four_pointList;
                    break;
            }
            for (int i = 0; i < m_chesspiece_list.Count; ++i)
            {
                m_chesspiece_list[i].att_scale = pointList[i].transform.localScale.x;
                m_chesspiece_list[i].att_obj.transform.position = pointList[i].transform.position;
            }
        }
       
        public override void addChessNet(ChessPiece chess)
        {
            if (chess == null)
            {
                return;
            }
  
            // Duplicate arrivals are ignored, so sound, effect and vibration play once per piece.
            if (m_chesspiece_list.Contains(chess))
            {
                return;
            }          
            // Adds directly instead of calling the base method, and does no state, ranking or
            // reward work.
            m_chesspiece_list.Add(chess);
            setChessPosAndScaleNet();
         
            Helper.PlayAudio("sound_zongdian", 1);
            // The finish effect plays only for pieces whose owner's force matches the local side.
            if (chess.att_owner.att_force == Singleton<ChessGameMng>.Instance.att_local_chessForce)
            {
                Helper.playEnterEndFx();
            }

            Helper.VibrateShack(140);
        }      
        public override void removeChessNet(ChessPiece chess)
        {
            base.removeChessNet(chess);
        }
 

        /// <summary>
        /// Places a batch of pieces on this cell and sets each one's held grid to this cell, even
        /// if it was already listed. The layout runs once at the end, and no sound or effect plays.
        /// </summary>
        public void allAddChessNet(List<ChessPiece> chesslist)
        {
            for (int i = 0; i < chesslist.Count; ++i)
            {
                chesslist[i].att_hold_grid = this;
                if (!m_chesspiece_list.Contains(chesslist[i]))
                {
                    m_chesspiece_list.Add(chesslist[i]);
                }
            }
            setChessPosAndScaleNet();
        }
        
    }
}
