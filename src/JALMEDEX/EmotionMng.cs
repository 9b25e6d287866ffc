/*
 * Singleton that creates emoji objects and moves each one through appear, self-hold, fly,
 * other-hold and die states. createEmotion loads a prefab by index and wraps the new instance.
 * update advances every emoji by the frame time. Dead emoji are queued in m_deleteList and
 * destroyed at the start of the next update, so m_emotionList is never changed while it is being
 * iterated. Destroy flushes the queue and then destroys whatever remains.
 */
using System.Collections.Generic;
using UnityEngine;
using LudoProto;
using System.Text;

namespace JALMEDEX
{
    public sealed class EmotionMng : Singleton<EmotionMng>
    {
        public static float m_appear_time = 0.7f;       //出现时间
        public static float m_appear_dis = 1f;    //出现位置相对与发送玩家位置的发送玩家方向的距离

        public static float m_selfhold_time = 1f;    //自身停顿时间

        public static float m_otherhold_time = 1f;   //目标停顿时间

        public static float m_fly_speed = 20f;           //飞行速度

        /// <summary>
        /// Live emoji, in creation order.
        /// </summary>
        private List<Emotion> m_emotionList = new List<Emotion>();

        /// <summary>
        /// Emoji reached the die state last update; emptied at the start of the next one.
        /// </summary>
        private List<Emotion> m_deleteList = new List<Emotion>();

        public EmotionMng()
        {
         
        }
        public void Init()
        {

        }
        /// <summary>
        /// Clears pending deletions first, so the second loop destroys each remaining object once.
        /// </summary>
        public void Destroy()
        {
            for (int i = 0; i < m_deleteList.Count; ++i)
            {
                UnityEngine.Object.Destroy(m_deleteList[i].att_go);
                m_emotionList.Remove(m_deleteList[i]);
            }
            m_deleteList.Clear();

            for (int i = 0; i < m_emotionList.Count; ++i)
            {
                UnityEngine.Object.Destroy(m_emotionList[i].att_go);
            }
            m_emotionList.Clear();
        }

        /// <summary>
        /// fTick is the elapsed time since the previous call. A finished emoji spends one update in
        /// die before being queued, and is destroyed on the update after that.
        /// </summary>
        public void update(float fTick)
        {
            if (m_deleteList.Count > 0)
            {
                for (int i = 0; i < m_deleteList.Count; ++i)
                {
                    UnityEngine.Object.Destroy(m_deleteList[i].att_go);
                    m_emotionList.Remove(m_deleteList[i]);
                }
                m_deleteList.Clear();
            }

            for(int i = 0; i < m_emotionList.Count; ++i)
            {
                Emotion emotion = m_emotionList[i];
                switch(emotion.att_state)
                {
                    case EmotionState.e_ems_appear:
                        {
                            emotion.att_time += fTick;
                            emotion.att_go.transform.position += emotion.att_dir * fTick;

                            // Arrival snaps to start + 1 unit along the appear direction at full
                            // scale, which removes frame-step overshoot.
                            if (emotion.att_time >= m_appear_time)
                            {
                                emotion.att_time = m_appear_time;

                                emotion.att_go.transform.localScale = new Vector3(1f, 1f, 1f);
                                emotion.att_go.transform.position = emotion.att_start_pos + emotion.att_dir.normalized * m_appear_dis;
                                emotion.att_state = EmotionState.e_ems_selfhold;
                                emotion.att_time = 0f;
                            }
                            else
                            {
                                // Scale grows linearly; for example, at 0.35 s of 0.7 the scale is
                                // 0.5.
                                float scale = emotion.att_time / m_appear_time;
                                emotion.att_go.transform.localScale = new Vector3(scale, scale, 1f);
                            }
                        }
                        break;
                    case EmotionState.e_ems_selfhold:
                        {
                            emotion.att_time += fTick;

                            // After 1 s the fly velocity is aimed at the target at 20 units/s, and
                            // att_time becomes the travel time. For example, 10 units gives 0.5 s.
                            if(emotion.att_time >= m_selfhold_time)
                            {
                                emotion.att_state = EmotionState.e_ems_fly;
                                Vector3 dir = emotion.att_end_pos - emotion.att_go.transform.position;
                                emotion.att_dir = dir.normalized * m_fly_speed;
                                emotion.att_time = dir.magnitude / m_fly_speed;

                            }
                        }
                        break;
                    case EmotionState.e_ems_fly:
                        {
                            // The fly phase counts down rather than up; on arrival the emoji snaps
                            // onto the target.
                            emotion.att_time -= fTick;
                            emotion.att_go.transform.position += emotion.att_dir * fTick;

                            if(emotion.att_time <= 0f)
                            {
                                emotion.att_go.transform.position = emotion.att_end_pos;
                                emotion.att_state = EmotionState.e_ems_otherhold;
                                emotion.att_time = 0f;
                            }
                        }
                        break;
                    case EmotionState.e_ems_otherhold:
                        {
                            emotion.att_time += fTick;
                            if(emotion.att_time >= m_otherhold_time)
                            {
                                emotion.att_state = EmotionState.e_ems_die;
                                emotion.att_time = 0f;
                            }
                        }
                        break;
                    case EmotionState.e_ems_die:
                        {
                            m_deleteList.Add(emotion);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// imojiIndex must be a valid index into Global.EmotionPrefabs. A prefab that fails to load
        /// is logged as an error, and no emoji is created.
        /// </summary>
        public void createEmotion(int imojiIndex, Vector3 sPos, Vector3 ePos, bool isUp)
        {          
            string prefabPath = Global.EmotionPrefabs[imojiIndex];
            GameObject obj = Singleton<ResourceManager>.Instance.LoadGameObject(prefabPath) as GameObject;
            if(obj == null)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendFormat("the name \"{0}\" of emotion is not exist!!!", prefabPath);
                Singleton<LogManager>.Instance.Log(builder.ToString(), LogManager.ELogType.ELT_Error);
                return;
            }
            GameObject go = GameObject.Instantiate<GameObject>(obj);
            Emotion emotion = new Emotion(go, sPos, ePos, isUp);
            m_emotionList.Add(emotion);
        }
    }
}
