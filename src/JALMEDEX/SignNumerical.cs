using LitJson;

namespace JALMEDEX
{
    /// <summary>
    /// A sign-in day row of the SIGN table: its day id (1 to 7) and coin reward. The state is set
    /// at run time from PlayerPrefs, not read from the table.
    /// </summary>
    public sealed class SignNumerical : IProperty
    {
        private int m_id;
        private int m_reward1;
        private EnumSignState m_state;

        public int att_id
        {
            get { return m_id; }
        }

        public int att_reward1
        {
            get { return m_reward1; }
        }

        public EnumSignState att_state
        {
            get { return m_state; }
            set { m_state = value; }
        }

        public string DebugName
        {
            get { return string.Empty; }
        }

        public void Deserialize(JsonData jd)
        {
            m_id = Helper.GetIntByJson(jd["ID"]);
            m_reward1 = Helper.GetIntByJson(jd["Reward1"]);
        }

        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WriteObjectEnd();
            return writer;
        }
    }
}
