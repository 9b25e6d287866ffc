/*
 * Holds one call's id and eight lines of text from a JSON record; Deserialize copies the id and
 * entries Talk1 to Talk8 into a fixed array the properties expose, with id 0 and null slots until
 * then.
 */
using LitJson;

namespace JALMEDEX
{
    /// <summary>
    /// 本地化通话内容文件
    /// </summary>
    public sealed class LocalTalkPro : IProperty
    {
        /// <summary>
        /// 通话id
        /// </summary>
        private int m_id = 0;

        /// <summary>
        /// 内容数组
        /// </summary>
        private string[] m_talk_arrays = new string[8];

        public int att_id
        {
            get { return m_id; }
        }

        /// <summary>
        /// Returns the stored array itself rather than a copy, so a caller's element changes are
        /// seen here.
        /// </summary>
        public string[] att_talk_arrays
        {
            get { return m_talk_arrays; }
        }

        public string DebugName { get { return string.Empty; } }

        public void Deserialize(JsonData jd)
        {
            m_id = Helper.GetIntByJson(jd["Id"]);
            // Key TalkN goes to index N-1, e.g. "Talk3" to index 2; repeat calls overwrite the
            // same array.
            m_talk_arrays[0] = Helper.GetStringByJson(jd["Talk1"]);
            m_talk_arrays[1] = Helper.GetStringByJson(jd["Talk2"]);
            m_talk_arrays[2] = Helper.GetStringByJson(jd["Talk3"]);
            m_talk_arrays[3] = Helper.GetStringByJson(jd["Talk4"]);
            m_talk_arrays[4] = Helper.GetStringByJson(jd["Talk5"]);
            m_talk_arrays[5] = Helper.GetStringByJson(jd["Talk6"]);
            m_talk_arrays[6] = Helper.GetStringByJson(jd["Talk7"]);
            m_talk_arrays[7] = Helper.GetStringByJson(jd["Talk8"]);
        }

        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WriteObjectEnd();

            return writer;
        }
    }
}
