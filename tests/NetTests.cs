using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using ClientTcp;
using LudoProto;
using ProtoBuf;
using UnityEngine;
using Xunit;

namespace LudoTests
{
    public class NetTests
    {
        // The client's base class with its callbacks recorded; Pump calls Update as the engine's frames do.
        private sealed class Probe : DmClientByteStreamBase
        {
            /// <summary>
            /// Callbacks in arrival order; a message is recorded as its type id, a colon and its
            /// body length, so type 5 with a three-byte body reads "5:3".
            /// </summary>
            public readonly List<string> m_events = new List<string>();

            protected override void onConnectPass() { m_events.Add("connect"); }
            protected override void onClosePass() { m_events.Add("close"); }
            protected override void msgProcessPass(MsgTypeByteStream m) { m_events.Add(m.m_shTypeID + ":" + m.m_bsStream.Length); }

            public void Pump(int count, int ms = 5000)
            {
                // count is the total number of recorded events, not the number of new ones, so
                // callers pass the running total they expect. The loop stops at that total or
                // after ms milliseconds, calling Update every 5 ms.
                for (Stopwatch w = Stopwatch.StartNew(); m_events.Count < count && w.ElapsedMilliseconds < ms; Thread.Sleep(5))
                {
                    Update();
                }
            }
        }

        internal static byte[] Frame(MsgType type, object msg)
        {
            MemoryStream ms = new MemoryStream();
            // protobuf-net's non-generic API picks the contract from the runtime type of msg, so
            // any request class can be passed as object.
            Serializer.NonGeneric.Serialize(ms, msg);
            // MsgFrame.encode takes the type id as a short and wraps the serialized body into one
            // frame.
            return MsgFrame.encode((short)type, ms.ToArray());
        }

        // Reads whole frames from the stream into frames until done says so.
        internal static void ReadUntil(NetworkStream s, MsgFrameReader reader, List<MsgTypeByteStream> frames, Func<bool> done)
        {
            byte[] buf = new byte[4096];
            // done is checked before every read, so a condition that is already met reads nothing.
            // Otherwise Read blocks until bytes arrive, and the reader appends each frame it
            // completes while keeping the bytes of an unfinished one for the next call.
            while (!done())
            {
                reader.feed(buf, s.Read(buf, 0, buf.Length), frames);
            }
        }

        [Fact]
        public void FramesAreCutFromSplitAndJoinedReads()
        {
            byte[] a = MsgFrame.encode(5, new byte[] { 1, 2, 3 }), b = MsgFrame.encode(6, null);
            MsgFrameReader reader = new MsgFrameReader();
            List<MsgTypeByteStream> frames = new List<MsgTypeByteStream>();
            // Feeding one byte per call makes the reader hold a partial frame across many calls
            // until the last byte of a arrives.
            foreach (byte x in a)
            {
                reader.feed(new[] { x }, 1, frames);
            }
            byte[] joined = new byte[a.Length + b.Length];
            a.CopyTo(joined, 0);
            b.CopyTo(joined, a.Length);
            // Two frames back to back in one buffer must both come out, so frames ends with 5 from
            // the byte-wise feed, then 5 and 6 from this call.
            reader.feed(joined, joined.Length, frames);
            Assert.Equal(new short[] { 5, 5, 6 }, frames.ConvertAll(f => f.m_shTypeID));
            Assert.Equal(new byte[] { 1, 2, 3 }, frames[0].m_bsStream);
            // A frame encoded with a null body comes back with an empty stream; Assert.Empty would
            // fail on null.
            Assert.Empty(frames[2].m_bsStream);

            // The same over a socket: one frame in two writes, then two frames in one write, then the peer closes.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Probe probe = new GameObject("probe").AddComponent<Probe>();
            probe.startClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                // Disables Nagle so the small split writes below go out as separate sends.
                peer.NoDelay = true;
                NetworkStream s = peer.GetStream();
                probe.Pump(1);
                Assert.True(probe.isConnected());
                probe.sendMsg(new byte[] { 9 }, 7);
                byte[] sent = new byte[7];
                // Read may return fewer bytes than asked for, so the loop keeps filling the rest
                // of the buffer until all seven bytes of the one-byte-body frame are in.
                for (int n = 0; n < sent.Length; n += s.Read(sent, n, sent.Length - n)) { }
                Assert.Equal(MsgFrame.encode(7, new byte[] { 9 }), sent);
                // Cuts frame a after five bytes and sleeps so the client is likely to read the
                // first part alone. The rest of a follows, then both frames in one write, and
                // leaving the using block closes the peer.
                s.Write(a, 0, 5);
                Thread.Sleep(50);
                s.Write(a, 5, a.Length - 5);
                s.Write(joined, 0, joined.Length);
            }
            // Five is the running total: connect, three messages, and the close that follows the
            // peer's shutdown.
            probe.Pump(5);
            listener.Stop();
            Assert.Equal(new[] { "connect", "5:3", "5:3", "6:0", "close" }, probe.m_events);
            Assert.False(probe.isConnected());
        }

        [Fact]
        public void StopClientClosesAtOnceAndNotAgain()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Probe probe = new GameObject("probe").AddComponent<Probe>();
            probe.startClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            using (listener.AcceptTcpClient())
            {
                probe.Pump(1);
                // stopClient reports the close at once, with no Pump, as the next assertion
                // checks.
                probe.stopClient();
                Assert.Equal(new[] { "connect", "close" }, probe.m_events);
                Assert.False(probe.isConnected());
                probe.stopClient();
                // Pump waits for a third event that never comes, so it runs the full 300 ms. The
                // count check below then shows that the second stopClient added no second close.
                probe.Pump(3, 300);
            }
            listener.Stop();
            Assert.Equal(2, probe.m_events.Count);
        }

        [Fact]
        public void FailedConnectCloses()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // With the listener stopped, nothing listens on the port that was just free, so the
            // connect fails.
            listener.Stop();
            Probe probe = new GameObject("probe").AddComponent<Probe>();
            probe.startClient("127.0.0.1", port);
            // The failure is not reported inside startClient; it shows up as a close during a
            // later Update. A stopClient after that adds no further event.
            Assert.False(probe.isConnected());
            probe.Pump(1);
            Assert.Equal(new[] { "close" }, probe.m_events);
            probe.stopClient();
            Assert.Single(probe.m_events);
        }

        // Offline first run, then the later login from the main menu: the offline coins reach the server, and the
        // menu shows the server's coins and counters.
        [Fact]
        public void LoginFromMainMenuSyncsWithServer()
        {
            LudoServer.Server server = new LudoServer.Server();
            int port = server.Start(0);
            try
            {
                using (HostRun host = new HostRun())
                {
                    // Port 1 on loopback leaves the client without a server, so this first run
                    // stays offline. The second show comes after Button_Get#0 raises the first-run
                    // 5000 coins to 5100.
                    string off = host.Run("wait 3;click Button_GuestLogin;click Button_GuestConfirm;wait 1;show;click Button_Get#0;wait 1;show", "127.0.0.1:1");
                    // Splitting on the main window's title puts the first show's text in shows[1]
                    // and the second show's in shows[2].
                    string[] shows = off.Split("window WndMain");
                    Assert.Contains("text Text_ConnectMsg = Disconnected from server", shows[1]);
                    Assert.Contains("text Text_Coin = 5100", shows[2]);

                    // The server already holds this player with 6000 coins, and 3 players against the computer.
                    string id = Regex.Match(File.ReadAllText(host.m_prefs), "\"PlayerId\"\\s*:\\s*\"([^\"]+)\"").Groups[1].Value;
                    // The id is the PlayerId the offline run stored in the prefs file, so the raw
                    // client below acts as that same player.
                    using (TcpClient tcp = new TcpClient("127.0.0.1", port))
                    {
                        NetworkStream s = tcp.GetStream();
                        // All four requests are written before any reply is read; the server
                        // answers them on this one connection.
                        foreach (byte[] f in new[] {
                            Frame(MsgType.e_Register, new RegisterReq { m_name = id }),
                            Frame(MsgType.e_Login, new LoginReq { m_userType = EUserType.e_Guest, m_name = id }),
                            Frame(MsgType.e_ModifyPlayerAttribute, new ModifyPlayerAttributeReq { m_accumCoin = 1000 }),
                            Frame(MsgType.e_LocalPlayerCountNotice, new LocalPlayerCountNoticeReq { m_playType = 1, m_changePlayerCount = 3 }) })
                        {
                            s.Write(f, 0, f.Length);
                        }
                        List<MsgTypeByteStream> frames = new List<MsgTypeByteStream>();
                        // Every reply, the count notice broadcast after the last one too, before the socket closes.
                        ReadUntil(s, new MsgFrameReader(), frames, () => frames.FindAll(f => f.m_shTypeID == (short)MsgType.e_PlayerCountNotice).Count >= 2);
                    }

                    // This run points at the server's real port. The first show is taken while
                    // still connecting, the second after entering through Button_Friends. 6100 is
                    // the server's 6000 plus the 100 gained offline, which the log shows being
                    // sent as e_ModifyPlayerAttribute.
                    string on = host.Run("wait 3;click Button_Friends;show;wait 4;show", "127.0.0.1:" + port);
                    shows = on.Split("window WndMain");
                    Assert.Contains("text Text_ConnectMsg = Connect to server...", shows[1]);
                    Assert.Contains("window WndFriends", shows[2]);
                    Assert.Contains("text Text_Coin = 6100", shows[2]);
                    Assert.Contains("text Text_SingleMode = 3", shows[2]);
                    Assert.Contains("send msg : e_ModifyPlayerAttribute", host.Log);
                }
            }
            finally
            {
                // In finally, so the server is stopped even when an assertion fails.
                server.Stop();
            }
        }

        // First run online: the guest logs in; stopping the server shows the disconnect.
        [Fact]
        public void FirstLoginThenServerStops()
        {
            LudoServer.Server server = new LudoServer.Server();
            int port = server.Start(0);
            using (HostRun host = new HostRun())
            {
                // Start keeps one run going across Send calls, so the server can be stopped
                // between two scripts of the same run.
                host.Start("127.0.0.1:" + port);
                string on = host.Send("wait 3;click Button_GuestLogin;click Button_GuestConfirm;wait 4;show");
                Assert.Contains("text Text_Coin = 5000", on);
                Assert.DoesNotContain("Disconnected", on);
                // The show one second later must report the disconnect caused by stopping the
                // server.
                server.Stop();
                Assert.Contains("text Text_ConnectMsg = Disconnected from server", host.Send("wait 1;show"));
                host.Stop();
                Assert.Contains("recv msg : e_ModifyPlayerAttribute", host.Log);
            }
        }
    }
}
