namespace ClientTcp
{
    /// <summary>
    /// One received frame: its type id and its protobuf payload.
    /// </summary>
    public class MsgTypeByteStream
    {
        public short m_shTypeID;
        public byte[] m_bsStream;
    }
}
