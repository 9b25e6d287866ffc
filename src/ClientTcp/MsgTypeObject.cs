namespace ClientTcp
{
    /// <summary>
    /// One received frame after deserialization: its type id and the message object.
    /// </summary>
    public class MsgTypeObject
    {
        public short m_shTypeID;
        public object m_kObj;
    }
}
