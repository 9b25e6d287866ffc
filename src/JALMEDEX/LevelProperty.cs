/*
 * Holds a player's level and experience read from a JSON record; Deserialize fills both fields and
 * the properties return them, each staying 0 until then.
 */
using LitJson;

namespace JALMEDEX
{
    /// <summary>
    /// 玩家等级属性
    /// </summary>
    public sealed class LevelProperty : IProperty
    {
        /// <summary>
        /// 当前等级
        /// </summary>
        private int m_lv = 0;
        /// <summary>
        /// 当前经验
        /// </summary>
        private int m_exp = 0;
        /// <summary>
        /// 当前等级
        /// </summary>
        public int att_lv { get { return m_lv; } }
        /// <summary>
        /// 当前经验
        /// </summary>
        public int att_exp { get { return m_exp; } }

        public string DebugName { get { return string.Empty; } }

        /// <summary>
        /// Reads integers from the "Lv" and "Exp" entries; a repeat call replaces both.
        /// </summary>
        public void Deserialize(JsonData jd)
        {
            m_lv = Helper.GetIntByJson(jd["Lv"]);
            m_exp = Helper.GetIntByJson(jd["Exp"]);
        }
        /// <summary>
        /// Writes an empty object without either value and returns the same writer.
        /// </summary>
        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WriteObjectEnd();

            return writer;
        }
    }
}
