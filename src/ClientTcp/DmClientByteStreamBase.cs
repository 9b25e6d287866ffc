/*
 * Runs one TCP link per connection attempt. startClient makes a Link and a reader thread that
 * connects, starts a writer thread fed by the Link's send queue, and cuts received bytes into
 * frames with MsgFrameReader. The background threads only enqueue events tagged with their Link.
 * Update drains those events on the main thread and drops any whose Link is no longer m_link, so a
 * replaced or stopped link never reports connect, frames or close. sendMsg queues frames only
 * after Update has handled the connect event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace ClientTcp
{
    /// <summary>
    /// One TCP link to a server. Connect, read and write run on background threads; connect, close
    /// and every received frame reach the subclass on the main thread from Update.
    /// </summary>
    public abstract class DmClientByteStreamBase : MonoBehaviour
    {
        /// <summary>
        /// One connection attempt. Events of a link that is no longer current are dropped.
        /// </summary>
        private class Link
        {
            public TcpClient m_tcp = new TcpClient();
            public BlockingCollection<byte[]> m_send = new BlockingCollection<byte[]>();

            /// <summary>
            /// Completing the send queue ends the writer thread's consuming loop, and closing the
            /// TcpClient makes a pending Read on the reader thread fail into its catch, so both
            /// threads finish.
            /// </summary>
            public void close()
            {
                m_send.CompleteAdding();
                m_tcp.Close();
            }
        }

        private enum EEvent { e_connect, e_frame, e_close }

        /// <summary>
        /// Filled by the background threads and drained only by Update; the link in each entry lets
        /// Update tell stale events from current ones.
        /// </summary>
        private readonly ConcurrentQueue<(Link link, EEvent ev, MsgTypeByteStream msg)> m_events = new ConcurrentQueue<(Link, EEvent, MsgTypeByteStream)>();
        private Link m_link;
        private bool m_connected;

        public bool isConnected()
        {
            return m_connected;
        }

        /// <summary>
        /// A pending or open link is dropped silently and a new attempt starts.
        /// </summary>
        public void startClient(string ip, int port)
        {
            if (m_link != null)
            {
                m_link.close();
            }
            Link link = m_link = new Link();
            // The new link counts as connected only once Update handles its e_connect event.
            m_connected = false;
            new Thread(() => run(link, ip, port)) { IsBackground = true, Name = "ClientTcp" }.Start();
        }

        /// <summary>
        /// Closes at once and calls onClosePass before returning; nothing happens when already closed.
        /// </summary>
        public void stopClient()
        {
            Link link = m_link;
            if (link == null)
            {
                return;
            }
            // Clearing m_link first makes Update skip the e_close that the reader thread enqueues
            // later, so onClosePass runs once, here.
            m_link = null;
            m_connected = false;
            link.close();
            onClosePass();
        }

        public virtual void sendMsg(byte[] msg, short typeID)
        {
            if (!m_connected)
            {
                return;
            }
            try
            {
                // Add throws InvalidOperationException once the queue has been completed, as when
                // the reader thread closed the link before Update saw its e_close; the frame is
                // then dropped.
                m_link.m_send.Add(MsgFrame.encode(typeID, msg));
            }
            catch (InvalidOperationException)
            {
            }
        }

        protected virtual void onConnectPass()
        {
        }

        protected virtual void onClosePass()
        {
        }

        protected virtual void msgProcessPass(MsgTypeByteStream msgbs)
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void Update()
        {
            while (m_events.TryDequeue(out var e))
            {
                // Discards events from a link replaced by startClient or cleared by stopClient,
                // OnDestroy or an earlier e_close.
                if (e.link != m_link)
                {
                    continue;
                }
                switch (e.ev)
                {
                    case EEvent.e_connect:
                        m_connected = true;
                        onConnectPass();
                        break;
                    case EEvent.e_frame:
                        msgProcessPass(e.msg);
                        break;
                    case EEvent.e_close:
                        m_link = null;
                        m_connected = false;
                        onClosePass();
                        break;
                }
            }
        }

        protected virtual void OnDestroy()
        {
            if (m_link != null)
            {
                m_link.close();
            }
            m_link = null;
            m_connected = false;
        }

        private void run(Link link, string ip, int port)
        {
            try
            {
                link.m_tcp.NoDelay = true;
                link.m_tcp.Connect(ip, port);
                NetworkStream stream = link.m_tcp.GetStream();
                m_events.Enqueue((link, EEvent.e_connect, null));
                new Thread(() => write(link, stream)) { IsBackground = true, Name = "ClientTcpSend" }.Start();

                MsgFrameReader reader = new MsgFrameReader();
                List<MsgTypeByteStream> frames = new List<MsgTypeByteStream>();
                byte[] buf = new byte[8192];
                int n;
                // Read returns 0 when the server closes its side, which ends the loop; a read
                // error, or a bad frame length thrown by MsgFrameReader, goes to the catch below.
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    reader.feed(buf, n, frames);
                    foreach (MsgTypeByteStream f in frames)
                    {
                        m_events.Enqueue((link, EEvent.e_frame, f));
                    }
                    frames.Clear();
                }
            }
            catch (Exception)
            {
            }
            // However the connection ends (failed Connect, end of stream or exception), the link
            // is closed and e_close queued, so Update learns of every end.
            link.close();
            m_events.Enqueue((link, EEvent.e_close, null));
        }

        private static void write(Link link, NetworkStream stream)
        {
            try
            {
                // Blocks until sendMsg adds a frame, and ends when close completes the queue.
                foreach (byte[] bs in link.m_send.GetConsumingEnumerable())
                {
                    stream.Write(bs, 0, bs.Length);
                }
            }
            catch (Exception)
            {
            }
            link.m_tcp.Close();
        }
    }
}
