/*
 * Holds one achievement's definition, which Deserialize reads from a JSON object, and its progress
 * (state, step, completion time), which other code sets through the writable properties.
 * Deserialize fills only the definition fields, so state, step and completion time keep their
 * defaults until they are set from outside. Serialize writes just an empty JSON object, so none of
 * these values go out through it.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALMEDEX
{
    public sealed class AchievementPro : IProperty
    {
        string m_id;
        EAchieType m_type;
        string m_name;
        string m_describe;
        List<int> m_completionValue_list;
        List<int> m_rewardCoin_list;
        List<int> m_rewardExp_list;
        bool m_isAdd;
        int m_initStep;
        EAchieState m_state;
        int m_step;
        int m_completion_time;
        public string att_id { get { return m_id; } }
        public EAchieType att_type { get { return m_type; } }
        public string att_name { get { return m_name; } }
        public string att_describe { get { return m_describe; } }
        /// <summary>
        /// These getters return the stored list objects themselves, so a caller that edits a
        /// returned list changes this achievement's data.
        /// </summary>
        public List<int> att_completionValue_list { get { return m_completionValue_list; } }
        public List<int> att_rewardCoin_list { get { return m_rewardCoin_list; } }
        public List<int> att_rewardExp_list { get { return m_rewardExp_list; } }
        public bool att_isAdd { get { return m_isAdd; } }
        public int att_initStep { get { return m_initStep; } }
        public EAchieState att_state
        {
            get
            {
                return m_state;
            }
            set 
            {
                m_state = value;
            }
        }
        public int att_step
        {
            get
            {
                return m_step;
            }
            set
            {
                m_step = value;
            }
        }
        public int att_completion_time
        {
            get
            {
                return m_completion_time;
            }
            set
            {
                m_completion_time = value;
            }
        }
        public string DebugName
        {
            get { return m_name; }
        }
        public void Deserialize(JsonData jd)
        {
            this.m_id = Helper.GetStringByJson(jd["ID"]);
            // The integer is cast straight to EAchieType, so a number that matches no named value
            // is still stored as is.
            this.m_type = (EAchieType)Helper.GetIntByJson(jd["Type"]);
            this.m_name = Helper.GetStringByJson(jd["Name"]);
            this.m_describe = Helper.GetStringByJson(jd["Describe"]);
            // The three lists come from parallel JSON arrays; nothing here checks that they have
            // equal lengths.
            this.m_completionValue_list = Helper.GetListIntByJson(jd["CompletionValue"]);
            this.m_rewardCoin_list = Helper.GetListIntByJson(jd["RewardCoin"]);
            this.m_rewardExp_list = Helper.GetListIntByJson(jd["RewardExp"]);
            // IsAdd is stored as an integer: 0 becomes false, and any other number, such as 1 or
            // 2, becomes true.
            this.m_isAdd = Convert.ToBoolean(Helper.GetIntByJson(jd["IsAdd"]));
            this.m_initStep = Helper.GetIntByJson(jd["InitStep"]);
        }
        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WriteObjectEnd();
            return writer;
        }
    }
}
