/*
 * Wraps one networked game piece's scene object together with its board state. The constructor
 * places the object either on a route square (when the server info carries a position) or on its
 * airport slot. beginOperate and endOperate switch the piece into and out of its clickable state.
 * Each shifts the object's depth by 2 in opposite directions, so calls must come in pairs.
 * Stacking on a square is handled by Lattice.addChessNet and removeChessNet, which write att_scale
 * and the position.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LudoProto;

namespace JALMEDEX
{
    public class ChessPiece
    {
        //棋子simpleInfo的拥有者
        private ChessPlayer m_owner;

        //棋子阵营（0-3）
        private EChessForce m_force;

        //棋子编号（0-3）
        private EChessSerialNum m_num;

        //棋子当前所待的机场
        private EChessForce m_area;

        //棋子在机场中的位置索引
        private int m_gridid;

        //颜色类型
        private EColorType m_color;

        //棋子对象
        private GameObject m_obj;

        //机场上的位置对象
        private GameObject m_pos_obj;

        //是否出厂
        private bool m_is_action;


        //是否可操作
        private bool m_is_operate;
        private Animator m_animator;
        private BoxCollider m_collider;

        //所在飞机上的格子
        private Lattice m_hold_grid;

        private GameObject m_move_effect;

        private SpriteRenderer m_sprite;

        /// <summary>
        /// Scale applied to the object through att_scale and reapplied by endOperate; stacked
        /// layouts in Lattice set it below 1.
        /// </summary>
        private float m_scale = 1f;

        /// <summary>
        /// obj must carry an Animator and a BoxCollider. posObj is the airport slot used when the
        /// piece is not on the board.
        /// </summary>
        public ChessPiece(ChessPlayer owner, ChessSt info, EColorType color, GameObject obj, GameObject posObj)
        {
            m_owner = owner;
            m_force = info.m_force;
            m_num = info.m_chessSerialNum;
            m_color = color;
            m_obj = obj;
            m_pos_obj = posObj;

            m_is_operate = false;
            m_animator = m_obj.GetComponent<Animator>();
            m_animator.enabled = false;
            m_collider = m_obj.GetComponent<BoxCollider>();
            m_collider.enabled = false;
            m_collider.size = Global.ChessCollisionSizeDefault;
            m_move_effect = Helper.Find(m_obj.transform, "Trail", false).gameObject;
            m_move_effect.SetActive(false);

            m_sprite = Helper.Find(m_obj.transform, "Sprite", false).GetComponent<SpriteRenderer>();
            

            //位置信息存在
            if (info.m_pos != null)
            {
                //小飞机上的棋子
                m_area = info.m_pos.m_chessboardForce;
                m_gridid = info.m_pos.m_gridid;
                m_is_action = true;//小飞机上的棋子都是出厂的

                // m_gridid indexes that area's m_grid_list. The -10 depth is overwritten right
                // away, because addChessNet re-lays out every piece on the square at depth -4 or
                // nearer.
                Lattice grid = ChessGameMng.Instance.att_map.m_areaList[(int)m_area].m_grid_list[m_gridid];
                m_obj.transform.position = new Vector3(grid.transform.position.x, 
                    grid.transform.position.y, -10f);
                // Concat renders the serial number enum as its member name after "#".
                m_obj.name = string.Concat(m_obj.name, "#", m_num);
                grid.addChessNet(this);
                m_hold_grid = grid;
            }
            else
            {
                //机场上的棋子
                m_area = m_force;
                // -1 marks a piece that sits on no route square.
                m_gridid = -1;
                m_is_action = false;
                
                //机场上的棋子
                m_obj.transform.position = new Vector3(m_pos_obj.transform.position.x,
                    m_pos_obj.transform.position.y, -4f);
                m_obj.name = string.Concat(m_obj.name, "#", m_num);
            }
        }

        public ChessPlayer att_owner
        {
            get { return m_owner; }
        }

        public bool att_is_operate
        {
            get
            {
                return m_is_operate;
            }
        }

        public GameObject att_obj
        {
            get
            {
                return m_obj;
            }
        }

        public GameObject att_pos_obj
        {
            get
            {
                return m_pos_obj;
            }
        }

        public EChessForce att_force
        {
            get
            {
                return m_force;
            }
        }
        public EChessSerialNum att_num
        {
            get
            {
                return m_num;
            }
        }
        public Lattice att_hold_grid
        {
            get
            {
                return m_hold_grid;
            }
            set
            {
                m_hold_grid = value;
            }
        }

        public GameObject att_move_effect
        {
            get
            {
                return m_move_effect;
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
                m_obj.transform.localScale = new Vector3(m_scale, m_scale, 1f);
            }
        }

        public EChessForce att_area
        {
            get
            {
                return m_area;
            }
            set
            {
                m_area = value;
            }
        }

        public int att_gridid
        {
            get
            {
                return m_gridid;
            }
            set
            {
                m_gridid = value;
            }
        }

        public bool att_is_action
        {
            get
            {
                return m_is_action;
            }
        }

        public SpriteRenderer att_sprite
        {
            get
            {
                return m_sprite;
            }
        }

        /// <summary>
        /// m_obj is nulled after destruction, so a second call does nothing.
        /// </summary>
        public void destroy()
        {
            if (m_obj != null)
            {
                UnityEngine.Object.Destroy(m_obj);
                m_obj = null;
            }
        }

        /// <summary>
        /// Marks the piece operable and plays its Beat animation for whichever side is acting. The
        /// collider is enabled only when force equals this piece's own force. For a piece on a
        /// square, the collider grows to ChessCollisionSizeBig unless another listed piece lies
        /// within ChessCollisionRadius in the XY plane. Those nearby pieces keep the default size,
        /// so that neighbouring colliders do not overlap.
        /// </summary>
        public void beginOperate(EChessForce force, List<ChessSt> chessList)
        {
            m_is_operate = true;
            //设置可点击状态
            m_animator.enabled = true;
            m_animator.Play("Beat");

            //可点击碰撞体
            if (force == m_force)
            {
                m_collider.enabled = true;
            }

            // Lowers z by 2; endOperate adds it back, so unpaired calls leave the piece at a
            // drifting depth.
            m_obj.transform.position = new Vector3(m_obj.transform.position.x, m_obj.transform.position.y, m_obj.transform.position.z - 2f);

            if (m_hold_grid != null)
            {
                Vector2 point_1 = new Vector2(m_obj.transform.position.x, m_obj.transform.position.y);

                // Each ChessSt is resolved to a live piece through the game manager by force and
                // serial number; this piece itself is skipped.
                for (int i = 0; i < chessList.Count; ++i)
                {
                    EChessForce force_1 = chessList[i].m_force;
                    EChessSerialNum num_1 = chessList[i].m_chessSerialNum;

                    ChessPiece chess_1 =  ChessGameMng.Instance.att_chessPlayers[force_1].att_chessPieces[num_1];
                    if (chess_1 != null && chess_1 != this)
                    {
                        Vector2 point_2 = new Vector2(chess_1.m_obj.transform.position.x, chess_1.m_obj.transform.position.y);
                        float mag = (point_1 - point_2).magnitude;
                        if (mag <= Global.ChessCollisionRadius)
                        {
                            // Returning here leaves the default collider size set by the
                            // constructor or by endOperate.
                            return;
                        }
                    }
                }

                m_collider.size = Global.ChessCollisionSizeBig;
            }

        }

        /// <summary>
        /// Undoes beginOperate. It stops the animator and reapplies m_scale to localScale, restores
        /// the default collider size and moves the piece 2 back in z.
        /// </summary>
        public void endOperate()
        {
            m_is_operate = false;
            m_animator.enabled = false;
            m_obj.transform.localScale = new Vector3(m_scale, m_scale, 1f);
            m_collider.enabled = false;
            m_collider.size = Global.ChessCollisionSizeDefault;
            m_obj.transform.position = new Vector3(m_obj.transform.position.x,
                m_obj.transform.position.y, m_obj.transform.position.z + 2f);
        }

        /// <summary>
        /// Sets the out-of-airport flag that the constructor otherwise derives from whether a
        /// position was given.
        /// </summary>
        public void action(bool b)
        {
            m_is_action = b;
        }
    }
}
