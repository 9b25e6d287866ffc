/*
 * One board square, linked to its neighbours and owning area, that stacks the pieces standing on
 * it. It keeps two separate lists: Chess pieces, which can capture on arrival, and networked
 * ChessPiece entries, which only stack. Every add or remove re-lays out the whole list. A single
 * piece sits centred 0.05 above the square at z -4. Several pieces shrink by 0.9^(n-1), spread
 * along x and take decreasing z in list order. Subclasses change att_type, which decides whether
 * captures happen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LudoProto;

namespace JALMEDEX
{
    public class Lattice : MonoBehaviour
    {
        //格子下标
        public int m_index;

        //下一个地格子
        public Lattice m_next_grid;

        //上一个地格子
        public Lattice m_last_grid;

        //所在机场
        public Area m_owner;

        //棋子列表
        protected List<Chess> m_chess_list = new List<Chess>();

        protected List<ChessPiece> m_chesspiece_list = new List<ChessPiece>();

        /// <summary>
        /// Overridden by subclasses. Captures in addChess happen only for the plain and carry
        /// types.
        /// </summary>
        public virtual EGridType att_type
        {
            get
            {
                return EGridType.e_gt_lattice;
            }
        }
        public List<Chess> att_chess_list
        {
            get
            {
                return m_chess_list;
            }
        }
        
        /// <summary>
        /// Ignores null and duplicates. On a capturing square, a piece from a different owner
        /// removes only the first occupant and notifies both owners. After the new piece is added,
        /// the square is re-laid out and a capture effect plays at the square.
        /// </summary>
        public virtual void addChess(Chess chess)
        {
            if (chess == null)
            {
                return;
            }
            if (m_chess_list.Contains(chess))
            {
                return;
            }

            bool isAttack = false;

            if (att_type == EGridType.e_gt_lattice || att_type == EGridType.e_gt_carry)
            {
                if (m_chess_list.Count > 0 && m_chess_list[0].att_owner != chess.att_owner)
                {
                    chess.att_owner.attack();
                    m_chess_list[0].att_owner.beAttack(chess.att_owner, m_chess_list[0]);
                    m_chess_list.RemoveAt(0);
                    isAttack = true;
                }
            }

            chess.att_state = EChessState.e_cs_active;
            m_chess_list.Add(chess);
            setPosAndScale();

            if(isAttack)
            {
                Vector3 pos = new Vector3(this.transform.position.x, this.transform.position.y, -4f);
                Quaternion quaternion = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
                Singleton<UEffectManager>.Instance.PlayEffectInWorld("Chess/Glow_caizi", false, pos, quaternion, false, 1f, true);
            }
        }

        /// <summary>
        /// The removed piece is reset to full scale at the square centre at z -10; the pieces that
        /// remain are re-laid out.
        /// </summary>
        public virtual void removeChess(Chess chess)
        {
            if (chess == null)
            {
                return;
            }
            m_chess_list.Remove(chess);
            chess.att_scale = 1f;
            chess.att_obj.transform.position = new Vector3(this.transform.position.x, 
                this.transform.position.y, -10f);
            setPosAndScale();
        }

        /// <summary>
        /// Example with two pieces: scale 0.9 and dis_x = (0.45 - 0.333) * 0.5 ≈ 0.0585. The first
        /// piece sits at x - 0.0585 with z -4 and the last at x + 0.0585 with z -4.1. With three
        /// pieces, the scale is 0.81 and dis_x ≈ 0.075. The middle piece lands on x with z -4.1,
        /// and the last has z -4.2.
        /// </summary>
        private void setPosAndScale()
        {
            if (m_chess_list.Count <= 0)
            {
                return;
            }

            if (m_chess_list.Count == 1)
            {
                m_chess_list[0].att_scale = 1f;
                m_chess_list[0].att_obj.transform.position = new Vector3(this.transform.position.x, 
                    this.transform.position.y + 0.05f, -4f);
            }
            else
            {
                float newScale = Mathf.Pow(0.9f, m_chess_list.Count - 1);

                float dis_x = (0.45f - 0.37f * newScale) * 0.5f;
                float pos_y = this.transform.position.y + 0.05f;
                float pos_z = -4f;
                float pos_x = this.transform.position.x - dis_x;

                m_chess_list[0].att_scale = newScale;
                m_chess_list[0].att_obj.transform.position = new Vector3(pos_x, pos_y, pos_z);

                pos_z = -4f + -0.1f * (m_chess_list.Count - 1);
                pos_x = this.transform.position.x + dis_x;
                m_chess_list[m_chess_list.Count - 1].att_scale = newScale;
                m_chess_list[m_chess_list.Count - 1].att_obj.transform.position = new Vector3(pos_x, pos_y, pos_z);

                // The divisor is Count - 1, so the pieces are evenly spaced between the first and
                // the last.
                float dis = (m_chess_list[m_chess_list.Count - 1].att_obj.transform.position.x - m_chess_list[0].att_obj.transform.position.x) /
                    (m_chess_list.Count - 2 + 1);
                int index = 1;

                if(m_chess_list.Count > 2)
                {
                    for (int i = 1; i < m_chess_list.Count - 1; ++i)
                    {
                        pos_z = -4f + -0.1f * i;
                        pos_x = m_chess_list[0].att_obj.transform.position.x + dis * index;
                        m_chess_list[i].att_scale = newScale;
                        m_chess_list[i].att_obj.transform.position = new Vector3(pos_x, pos_y, pos_z);
                        index++;
                    }
                }
            }
        }



        /// <summary>
        /// Networked variant: ignores null and duplicates, performs no capture and re-lays out the
        /// list.
        /// </summary>
        public virtual void addChessNet(ChessPiece chess)
        {
            if (chess == null)
            {
                return;
            }

            if (m_chesspiece_list.Contains(chess))
            {
                return;
            }

            m_chesspiece_list.Add(chess);
            setPosAndScaleNet();
        }

        public virtual void removeChessNet(ChessPiece chess)
        {
            if (chess == null)
            {
                return;
            }
            m_chesspiece_list.Remove(chess);
            chess.att_scale = 1f;
            chess.att_obj.transform.position = new Vector3(this.transform.position.x,
                this.transform.position.y, -10f);
            setPosAndScaleNet();
        }

        /// <summary>
        /// Same layout as setPosAndScale, applied to the ChessPiece list.
        /// </summary>
        private void setPosAndScaleNet()
        {
            if (m_chesspiece_list.Count <= 0)
            {
                return;
            }

            if (m_chesspiece_list.Count == 1)
            {
                m_chesspiece_list[0].att_scale = 1f;
                m_chesspiece_list[0].att_obj.transform.position = new Vector3(this.transform.position.x, 
                    this.transform.position.y + 0.05f, -4f);
            }
            else
            {
                float newScale = Mathf.Pow(0.9f, m_chesspiece_list.Count - 1);

                float dis_x = (0.45f - 0.37f * newScale) * 0.5f;
                float pos_y = this.transform.position.y + 0.05f;
                float pos_z = -4f;
                float pos_x = this.transform.position.x - dis_x;

                m_chesspiece_list[0].att_scale = newScale;
                m_chesspiece_list[0].att_obj.transform.position = new Vector3(pos_x, pos_y, pos_z);

                pos_z = -4f + -0.1f * (m_chesspiece_list.Count - 1);
                pos_x = this.transform.position.x + dis_x;
                m_chesspiece_list[m_chesspiece_list.Count - 1].att_scale = newScale;
                m_chesspiece_list[m_chesspiece_list.Count - 1].att_obj.transform.position = new Vector3(pos_x, pos_y, pos_z);

                float dis = (m_chesspiece_list[m_chesspiece_list.Count - 1].att_obj.transform.position.x -
                    m_chesspiece_list[0].att_obj.transform.position.x) / (m_chesspiece_list.Count - 2 + 1);
                int index = 1;

                if (m_chesspiece_list.Count > 2)
                {
                    for (int i = 1; i < m_chesspiece_list.Count - 1; ++i)
                    {
                        pos_z = -4f + -0.1f * i;
                        pos_x = m_chesspiece_list[0].att_obj.transform.position.x + dis * index;
                        m_chesspiece_list[i].att_scale = newScale;
                        m_chesspiece_list[i].att_obj.transform.position = new Vector3(pos_x, pos_y, pos_z);
                        index++;
                    }
                }
            }
        }
    }
}
