/*
 * Wraps a board piece's GameObject together with its state, owning Unit, occupied Lattice and step
 * counters. The constructor places the object at posObj's x and y on a fixed z. It appends
 * "#index" to the object's name, finds the "Sprite" and "Trail" children, and starts the piece
 * inactive with its collider disabled. beginOperate and endOperate are a pair: begin lowers z by
 * 2, plays "Beat" and enables the collider, and end undoes each of these. Calls must alternate, or
 * z drifts by 2 on each unmatched call. setInGrid restores state and steps from an SCCchessInfo
 * and registers the piece with a Lattice, which getAreaIndex and getGridIndex then read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// 棋子
    /// </summary>
    public class Chess
    {
        int m_index;
        GameObject m_obj;
        EChessState m_state;
        Unit m_owner;
        Lattice m_hold_grid;
        bool m_is_operate;
        Animator m_animator;
        GameObject m_pos_obj;
        /// <summary>
        /// Holds the step value given at construction so that reductionStep can reset m_step_num to
        /// it later.
        /// </summary>
        int m_step_allNum = 0;
        int m_step_num = 0;
        BoxCollider m_collider;
        GameObject m_move_effect;         //前进、退后的特效
        float m_scale = 1f;
        SpriteRenderer m_sprite;          //棋子的皮肤控制

        public Chess(Unit owner, GameObject obj, GameObject posObj, int index, int step, float scale)
        {
            m_owner = owner;
            m_index = index;

            m_step_allNum = step;
            m_step_num = step; 

            m_pos_obj = posObj;
            m_obj = obj;
            m_obj.transform.position = new Vector3(m_pos_obj.transform.position.x, m_pos_obj.transform.position.y, -4f);
            m_obj.name = m_obj.name + "#" + index;

            m_sprite = Helper.Find(m_obj.transform, "Sprite", false).GetComponent<SpriteRenderer>();
            // The scale argument sizes only the Sprite child. m_scale, which starts at 1, sizes
            // the root object through att_scale, so the two scales combine.
            m_sprite.transform.localScale = new Vector3(scale, scale, 1);
            m_state = EChessState.e_cs_notactive;
            m_is_operate = false;
            m_animator = m_obj.GetComponent<Animator>();
            m_collider = m_obj.GetComponent<BoxCollider>();
            m_collider.enabled = false;
            m_collider.size = Global.ChessCollisionSizeDefault;
            m_move_effect = Helper.Find(m_obj.transform, "Trail", false).gameObject;
            m_move_effect.SetActive(false);
        }

        public EChessState att_state
        {
            set { m_state = value; }
            get { return m_state; }
        }

        public GameObject att_obj
        {
            get { return m_obj; }
        }

        public Unit att_owner
        {
            get { return m_owner; }
        }

        public Lattice att_hold_grid
        {
            set
            {
                m_hold_grid = value;
            }
            get { return m_hold_grid; }
        }

        public bool att_is_operate
        {
            set { m_is_operate = value; }
            get { return m_is_operate; }
        }


        public int att_step_num
        {
            get
            {
                return m_step_num;
            }
            set
            {
                m_step_num = value;
            }
        }

        public float att_scale
        {
            get
            {
                return m_scale;
            }
            set
            {
                m_scale = value;
                // The setter rescales the root at once, and endOperate reapplies this value.
                m_obj.transform.localScale = new Vector3(m_scale, m_scale, 1f);
            }
        }

        public GameObject att_pos_obj
        {
            get { return m_pos_obj; }
            set { m_pos_obj = value; }
        }


        public GameObject att_move_effect
        {
            get { return m_move_effect; }
        }

        public SpriteRenderer att_sprite
        {
            get { return m_sprite; }
        }


        public void Destroy()
        {
            if (m_obj != null)
            {
                UnityEngine.Object.Destroy(m_obj);
                m_obj = null;
            }
        }

        public void beginOperate()
        {

            m_is_operate = true;
            m_animator.enabled = true;
            m_animator.Play("Beat");
            m_collider.enabled = true;
            // Lowers z by 2; endOperate adds the 2 back.
            m_obj.transform.position = new Vector3(m_obj.transform.position.x, m_obj.transform.position.y, m_obj.transform.position.z - 2);
            // The larger collider is considered only for a piece that sits on a lattice. Any other
            // piece in the owner's att_opChess_list whose xy distance is within
            // ChessCollisionRadius keeps the default size. The piece skips itself, since its own
            // distance would be 0.
            if (m_hold_grid != null)
            {
                List<Chess> chess_list = m_owner.att_opChess_list;
                Vector2 p_src = new Vector2(m_obj.transform.position.x, m_obj.transform.position.y);
                for (int i = 0; i < chess_list.Count; i++)
                {
                    if (chess_list[i] == this)
                    {
                        continue;
                    }

                    Vector2 p_dst = new Vector2(chess_list[i].m_obj.transform.position.x, chess_list[i].m_obj.transform.position.y);
                    float dis = (p_src - p_dst).magnitude;
                    if (dis <= Global.ChessCollisionRadius)
                    {
                        return;
                    }
                }

                m_collider.size = Global.ChessCollisionSizeBig;
            }
        }

        public void endOperate()
        {
            m_is_operate = false;
            m_animator.enabled = false;
            // Resets the root scale to m_scale, replacing whatever scale the Beat animation left.
            m_obj.transform.localScale = new Vector3(m_scale, m_scale, 1);
            m_collider.enabled = false;
            // Restores the default collider size, since beginOperate may have enlarged it.
            m_collider.size = Global.ChessCollisionSizeDefault;
            m_obj.transform.position = new Vector3(m_obj.transform.position.x, m_obj.transform.position.y, m_obj.transform.position.z + 2);
        }

        public void reductionStep()
        {
            m_step_num = m_step_allNum;
        }

        /// <summary>
        /// Uses the area that owns the occupied lattice. A piece with no lattice falls back to its
        /// owner's belonged area.
        /// </summary>
        public int getAreaIndex()
        {
            if (m_hold_grid != null)
            {
                return m_hold_grid.m_owner.m_index;
            }
            return m_owner.att_belonged_area.m_index;
        }

        /// <summary>
        /// Returns -1 when the piece holds no lattice.
        /// </summary>
        public int getGridIndex()
        {
            if (m_hold_grid == null)
            {
                return -1;
            }

            return m_hold_grid.m_index;
        }

        /// <summary>
        /// State and step count are copied from info before the piece is added to grid. Nothing
        /// here detaches it from a previously held lattice.
        /// </summary>
        public void setInGrid(Lattice grid, SCCchessInfo info)
        {
            m_state = info.m_state;
            m_step_num = info.m_step;
            grid.addChess(this);
            m_hold_grid = grid;
        }

    }
}
