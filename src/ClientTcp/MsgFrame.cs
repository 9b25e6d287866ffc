using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;

namespace ClientTcp
{
    /// <summary>
    /// The frame on the TCP stream: int32 length of what follows, int16 type id (both big-endian),
    /// then the protobuf payload. Shared by the client and the server stand-in.
    /// </summary>
    public static class MsgFrame
    {
        public static byte[] encode(short typeID, byte[] payload)
        {
            int n = payload == null ? 0 : payload.Length;
            byte[] bs = new byte[6 + n];
            BinaryPrimitives.WriteInt32BigEndian(bs, n + 2);
            BinaryPrimitives.WriteInt16BigEndian(bs.AsSpan(4), typeID);
            if (n > 0)
            {
                Buffer.BlockCopy(payload, 0, bs, 6, n);
            }
            return bs;
        }
    }

    /// <summary>
    /// Collects the bytes of a stream as they are read and cuts them into whole frames, however the
    /// reads split or join them.
    /// </summary>
    public class MsgFrameReader
    {
        private byte[] m_buf = new byte[4096];
        private int m_count;

        public void feed(byte[] data, int count, List<MsgTypeByteStream> frames)
        {
            if (m_count + count > m_buf.Length)
            {
                Array.Resize(ref m_buf, Math.Max(m_buf.Length * 2, m_count + count));
            }
            Buffer.BlockCopy(data, 0, m_buf, m_count, count);
            m_count += count;

            int pos = 0;
            while (m_count - pos >= 4)
            {
                int len = BinaryPrimitives.ReadInt32BigEndian(m_buf.AsSpan(pos));
                if (len < 2)
                {
                    throw new InvalidDataException("bad frame length " + len);
                }
                if (m_count - pos - 4 < len)
                {
                    break;
                }
                MsgTypeByteStream msg = new MsgTypeByteStream();
                msg.m_shTypeID = BinaryPrimitives.ReadInt16BigEndian(m_buf.AsSpan(pos + 4));
                msg.m_bsStream = m_buf.AsSpan(pos + 6, len - 2).ToArray();
                frames.Add(msg);
                pos += 4 + len;
            }
            Buffer.BlockCopy(m_buf, pos, m_buf, 0, m_count - pos);
            m_count -= pos;
        }
    }
}
