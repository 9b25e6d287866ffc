/*
 * Holds one localization entry read from JSON: a key, its English and India text, and a per-line
 * character count for each. Deserialize fills all five fields, which the read-only properties
 * return; the strings stay null and the counts 0 until it runs.
 */
using LitJson;

namespace JALMEDEX
{
    /// <summary>
    /// 本地化文件
    /// </summary>
    public sealed class LocalizationPro : IProperty
    {
        /// <summary>
        /// 本地化key
        /// </summary>
        private string m_key;

        /// <summary>
        /// 英文表达式
        /// </summary>
        private string m_En;

        /// <summary>
        /// 印度文表达式
        /// </summary>
        private string m_India;

        /// <summary>
        /// 英文每行字数
        /// </summary>
        private int m_EnSize = 0;

        /// <summary>
        /// 印度文每行字数
        /// </summary>
        private int m_IndiaSize = 0;

        public string att_key
        {
            get { return m_key; }
        }

        public string att_En
        {
            get { return m_En; }
        }

        public string att_India
        {
            get { return m_India; }
        }

        public int att_EnSize
        {
            get { return m_EnSize; }
        }

        public int att_IndiaSize
        {
            get { return m_IndiaSize; }
        }

        public string DebugName { get { return string.Empty; } }

        /// <summary>
        /// Each field maps to the JSON entry of the same name, e.g. "EnSize" to m_EnSize; a repeat
        /// call replaces every value.
        /// </summary>
        public void Deserialize(JsonData jd)
        {
            m_key = Helper.GetStringByJson(jd["Key"]);
            m_En = Helper.GetStringByJson(jd["En"]);
            m_India = Helper.GetStringByJson(jd["India"]);
            m_EnSize = Helper.GetIntByJson(jd["EnSize"]);
            m_IndiaSize = Helper.GetIntByJson(jd["IndiaSize"]);
        }

        /// <summary>
        /// Writes nothing and hands back the same writer unchanged.
        /// </summary>
        public JsonWriter Serialize(JsonWriter writer)
        {
            return writer;
        }

    }
}
