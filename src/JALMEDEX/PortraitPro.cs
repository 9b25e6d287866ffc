/*
 * Holds one portrait row, an id and an unlock level, read from JSON and exposed read-only;
 * PropertyManager files it under att_id.
 */
using UnityEngine;
using LitJson;

namespace JALMEDEX
{
    public sealed class PortraitPro : IProperty
    {
        private int m_id;
        private int m_unlock_lv;

        public int att_id
        {
            get { return m_id; }
        }

        public int att_unlock_lv
        {
            get { return m_unlock_lv; }
        }

        public string DebugName
        {
            get
            {
                return string.Empty;
            }
        }

        public void Deserialize(JsonData jd)
        {
            m_id = Helper.GetIntByJson(jd["ID"]);
            // The JSON key is spelled UnLockLv, with a capital L in the middle.
            m_unlock_lv = Helper.GetIntByJson(jd["UnLockLv"]);
        }

        /// <summary>
        /// Writes an empty object; neither field is written.
        /// </summary>
        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WriteObjectEnd();
            return writer;
        }

    }
}
