/*
 * Holds the scene references for one board area: its index, airport, start and end squares, route
 * squares, sprites and hangar. It also keeps a path-open flag, which is private and read or
 * written only through att_path_isOpen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LudoProto;

namespace JALMEDEX
{
    public class Area : MonoBehaviour
    {
        //索引
        public int m_index;

        //机场
        public Airport m_airport;

        //起始点
        public Lattice m_start_grid;

        //终点
        public Lattice m_end_grid;

        //动画
        public Animator m_animator;

        //各格子
        public List<Lattice> m_grid_list;

        //机场图片(缩放)
        public SpriteRenderer m_airport_sr_1;

        //机场图片(自由翻转)
        public SpriteRenderer m_airport_sr_2;

        //机场位置图片
        public List<SpriteRenderer> m_pos_sr_list;

        //路线格子图片
        public List<SpriteRenderer> m_grid_sr_list;

        //NoEntry图片
        public SpriteRenderer m_NoEntry;

        //路线是否开启
        private bool m_path_isOpen;

        //机库
        public GameObject m_hangar;

        /// <summary>
        /// A plain accessor: setting it only stores the flag and changes no sprite, including
        /// m_NoEntry.
        /// </summary>
        public bool att_path_isOpen
        {
            get
            {
                return m_path_isOpen;
            }
            set
            {
                m_path_isOpen = value;
            }
        }
    }
}
