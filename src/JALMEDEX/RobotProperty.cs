/*
 * Holds one robot row, an id, nickname, portrait id, user id and score, read from JSON and exposed
 * read-only; PropertyManager files it under att_id, which DebugName also returns.
 */
using UnityEngine;
using LitJson;

namespace JALMEDEX
{
    public sealed class RobotProperty : IProperty
    {
        private string m_id;
        private string m_nickname;
        private int m_portraitId;
        private int m_userId;
        private int m_score;

        public string att_id
        {
            get { return m_id; }
        }

        public string att_nickname
        {
            get { return m_nickname; }
        }

        public int att_portraitId
        {
            get { return m_portraitId; }
        }

        public int att_userId
        {
            get { return m_userId; }
        }

        public int att_score
        {
            get { return m_score; }
        }

        public string DebugName
        {
            get { return m_id; }
        }


        /// <summary>
        /// ID is read first and is the key PropertyManager uses, so two rows with one ID stop
        /// loading of the robot table.
        /// </summary>
        public void Deserialize(JsonData jd)
        {
            m_id = Helper.GetStringByJson(jd["ID"]);

            m_nickname = Helper.GetStringByJson(jd["Nickname"]);
            m_portraitId = Helper.GetIntByJson(jd["PortraitId"]);
            m_userId = Helper.GetIntByJson(jd["UserId"]);
            m_score = Helper.GetIntByJson(jd["Score"]);
        }

        /// <summary>
        /// Writes an empty object; none of the five fields are written.
        /// </summary>
        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WriteObjectEnd();
            return writer;
        }
    }
}
