/*
 * Carries the motion state of one emoji, which EmotionMng advances every frame. The constructor
 * starts it in the appear state at its start position with zero scale and precomputes the appear
 * velocity. Everything else is exposed for the manager to read and modify.
 */
using UnityEngine;
using LudoProto;

namespace JALMEDEX
{
    public class Emotion
    {
        //表情生成阶段0
        private EmotionState m_state;

        //表情obj
        private GameObject m_go;

        //表情开始位置
        private Vector3 m_start_pos;

        //表情目标位置
        private Vector3 m_end_pos;

        //是否朝上
        private bool m_isUp;

        //时间
        private float m_time;

        //移动方向
        private Vector3 m_dir;

        public Emotion(GameObject go, Vector3 spos, Vector3 epos, bool isUp)
        {
            m_state = EmotionState.e_ems_appear;
            m_go = go;
            m_start_pos = spos;
            m_end_pos = epos;
            m_isUp = isUp;
            m_time = 0f;

            // Appear speed is distance over time: 1 / 0.7 ≈ 1.43 units per second, upward when
            // isUp and downward otherwise.
            if(m_isUp)
            {
                m_dir = Vector3.up * (EmotionMng.m_appear_dis / EmotionMng.m_appear_time);
            }
            else
            {
                m_dir = -Vector3.up * (EmotionMng.m_appear_dis / EmotionMng.m_appear_time);
            }

            m_go.transform.position = m_start_pos;
            // Zero scale lets the manager grow the emoji linearly to 1 during the appear phase.
            m_go.transform.localScale = new Vector3(0f, 0f, 1f);
        }

        public EmotionState att_state
        {
            get { return m_state; }
            set { m_state = value; }
        }

        public GameObject att_go
        {
            get { return m_go; }
        }

        public Vector3 att_start_pos
        {
            get { return m_start_pos; }
        }

        public Vector3 att_end_pos
        {
            get { return m_end_pos; }
        }

        public bool att_isUp
        {
            get { return m_isUp; }
        }

        public float att_time
        {
            get { return m_time; }
            set { m_time = value; }
        }
        public Vector3 att_dir
        {
            get { return m_dir; }
            set { m_dir = value; }
        }
    }
}
