/*
 * Runs online flows through HostRun against an in-process Server and checks the printed windows
 * and the host log's sent and received message types. The Server uses short match, turn and
 * auto-play times. Login and Match are script prefixes: the first brings a guest to the main menu,
 * the second on into a quick match. Scripted is a small loopback game server that answers login
 * and room entry from fixed data and lets a test push messages. The last test uses it to check the
 * piece positions and the settlement the client draws from those messages.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using ClientTcp;
using LudoProto;
using LudoServer;
using Xunit;

namespace LudoTests
{
    // Online jobs through host/ against the server stand-in in-process (real time), and the client's handling of
    // scripted game-server messages.
    public class OnlineTests
    {
        /// <summary>
        /// Guest login, then Button_Ok dismisses the dialog that follows; every online test begins
        /// its script with this.
        /// </summary>
        const string Login = "wait 3;click Button_GuestLogin;click Button_GuestConfirm;wait 3;click Button_Ok;wait 0.5;";
        /// <summary>
        /// Continues from Login into network mode's quick match and presses play, leaving the
        /// client matching.
        /// </summary>
        const string Match = Login + "click Button_NetworkModel;wait 1;click Button_Quick;wait 1;click Button_Play;wait 1.5;";

        static Server NewServer(out string address)
        {
            // Short MatchWait, TurnTime and AutoTime keep matching, turns and auto-play moves
            // within the few seconds the scripts wait. Single tests change one value after
            // creation. Start(0) returns the chosen port.
            Server server = new Server { MatchWait = 0.5f, TurnTime = 4f, AutoTime = 0.3f };
            address = "127.0.0.1:" + server.Start(0);
            return server;
        }

        // Plays with auto-play until a settlement window shows; returns that show.
        static string PlayOut(HostRun host, int seconds)
        {
            // Auto-play is switched on once, then one show is taken per waited second. seconds
            // caps the polls, so 150 gives at most 151 shows, and the last one is returned even
            // without a settlement.
            string s = host.Send("click Button_Guaji;wait 1;show");
            for (int i = 0; i < seconds && !s.Contains("window WndSettlement"); i++)
            {
                s = host.Send("wait 1;show");
            }
            return s;
        }

        [Fact]
        public void FriendRoomIsCreatedJoinedByCodeAndStarted()
        {
            Server server = NewServer(out string address);
            using (HostRun a = new HostRun(), b = new HostRun())
            {
                a.Start(address);
                b.Start(address);
                string room = a.Send(Login + "click Button_FriendBattle;wait 1;click Button_CreateRoom;wait 1;show");
                // The room code is read from the creator's show as six digits; an empty result
                // means no code was shown.
                string code = Regex.Match(room, @"Text_Code = (\d{6})").Groups[1].Value;
                Assert.NotEqual("", code);
                string joined = b.Send(Login + "click Button_FriendBattle;wait 1;click Button_JoinPage;type Input_Name " + code + ";click Button_JoinRoom;wait 1.5;show");
                Assert.Contains("text Text_Code = " + code, joined);
                // Only the creator gets the start button. The joiner's show must lack it, while
                // the creator's next show has it once the second player is in.
                Assert.DoesNotContain("Button_StartGame", joined);
                Assert.Contains("button Button_StartGame", a.Send("wait 0.2;show"));
                Assert.Contains("window WndSingleModeHud", a.Send("click Button_StartGame;wait 1;show"));
                Assert.Contains("window WndSingleModeHud", b.Send("wait 0.5;show"));
            }
            server.Stop();
        }

        [Fact]
        public void MatchingFillsTheSeatWithARobotAndEntersTheGame()
        {
            Server server = NewServer(out string address);
            using (HostRun host = new HostRun())
            {
                host.Start(address);
                string seek = host.Send(Match + "show");
                Assert.Contains("window WndMatchingSeek", seek);
                // With one human player, the matching window fills seat 1 with a robot name. After
                // the match wait, the HUD lists that robot as player 2.
                Assert.Matches(@"text Text_Player#1 = Robot\d+", seek);
                string game = host.Send("wait 3.5;show");
                Assert.Contains("window WndSingleModeHud", game);
                Assert.Matches(@"text Text_Id#2 = Robot\d+", game);
            }
            server.Stop();
        }

        // A matched quick game against a robot with auto-play on: its end settles the coins.
        [Fact]
        public void OnlineGameWithAutoPlayRunsToTheSettlement()
        {
            Server server = NewServer(out string address);
            // Lowered for this game only, so auto-play moves come faster than the default 0.3.
            server.AutoTime = 0.05f;
            using (HostRun host = new HostRun())
            {
                host.Start(address);
                host.Send(Match + "wait 4");
                string end = PlayOut(host, 150);
                Assert.Contains("window WndSettlementTwo", end);
                // The expected home coins follow the outcome: a settlement showing Text_Coin = 100
                // means 5200 at home, anything else means 5000.
                string coin = end.Contains("text Text_Coin = 100") ? "5200" : "5000";
                Assert.Contains("text Text_Coin = " + coin, host.Send("click Button_Home;wait 2;show"));
                host.Stop();
                Assert.Contains("start hosting successfully", host.Log);
                Assert.Contains("recv msg : e_PlayChessEndGameSer", host.Log);
                Assert.DoesNotContain("Exception", host.Log);
            }
            server.Stop();
        }

        [Fact]
        public void ChatAndEmojiReachTheRoom()
        {
            Server server = NewServer(out string address);
            using (HostRun host = new HostRun())
            {
                host.Start(address);
                host.Send(Match + "wait 4");
                // Opens the talk panel and picks phrase 3, which must show as Don't Run! in
                // Text_Talk#0. It then opens the gift panel and sends emotion 2; the log must show
                // that emoji coming back from the server.
                string s = host.Send("click Button_talk#0;wait 0.3;click Button_Talk#3;wait 0.5;click Button_gift#2;wait 0.3;click Button_Emotion#2;wait 0.5;show");
                Assert.Contains("text Text_Talk#0 = Don't Run!", s);
                host.Stop();
                Assert.Contains("recv msg : e_SendEmoji", host.Log);
                Assert.DoesNotContain("Exception", host.Log);
            }
            server.Stop();
        }

        // Auto-play throws and moves for the player until it is cancelled.
        [Fact]
        public void AutoPlayMovesForThePlayer()
        {
            Server server = NewServer(out string address);
            // The long turn time keeps turns from ending by timeout during the five seconds, so
            // the throws seen in the log come from auto-play.
            server.TurnTime = 60f;
            using (HostRun host = new HostRun())
            {
                host.Start(address);
                // Auto-play is switched on, left for five seconds, then switched off; the log
                // shows this as e_StartDlg followed by e_CancelDlg.
                host.Send(Match + "wait 4;click Button_Guaji;wait 5;click Button_Guaji;wait 0.5");
                host.Stop();
                Assert.Contains("recv msg : e_StartDlg", host.Log);
                Assert.Contains("recv msg : e_CancelDlg", host.Log);
                // The client sends no throw itself: every throw is received from the server, and
                // more than four must arrive.
                Assert.DoesNotContain("send msg : e_ThrowDiceGameSer", host.Log);
                Assert.True(Regex.Matches(host.Log, "recv msg : e_ThrowDiceGameSer").Count > 4);
            }
            server.Stop();
        }

        // Leaving a matched game: the prompt to return comes at once, and yes in the same run returns the player to
        // the game; the prompt comes again when the player leaves and starts the game anew.
        [Fact]
        public void LeavingAGameThenAnsweringTheReturnPrompt()
        {
            Server server = NewServer(out string address);
            using (HostRun host = new HostRun())
            {
                host.Start(address);
                host.Send(Match + "wait 4");
                // Closes the game, confirms leaving, then waits on the main menu.
                const string leave = "click Button_Close;wait 0.3;click Button_Ok;wait 3;show";
                string left = host.Send(leave);
                Assert.Contains("window WndMain", left);
                // The \\n here is a backslash and an n, as the show prints the line break in the
                // tip text.
                Assert.Contains("text Text_Tips = You are playing in another room\\nReturn to the room", left);
                string back = host.Send("click Button_Ok;wait 4;show");
                Assert.Contains("window WndSingleModeHud", back);
                // Returning to the game must leave no occlusion window over the HUD.
                Assert.DoesNotContain("window WndOcclusion", back);
                Assert.Contains("Return to the room", host.Send(leave));
                host.Stop();
                Assert.DoesNotContain("Exception", host.Log);
                // A fresh run against the same server still gets the prompt, so the player's room
                // outlives the client run.
                host.Start(address);
                Assert.Contains("Return to the room", host.Send("wait 3;click Button_Friends;wait 3;show"));
                Assert.Contains("window WndSingleModeHud", host.Send("click Button_Ok;wait 3;show"));
            }
            server.Stop();
        }

        // A game server scripted by the test: login, then the pushes the test sends.
        private sealed class Scripted : IDisposable
        {
            /// <summary>
            /// Port 0 picks a free loopback port, which Start returns.
            /// </summary>
            private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// The last accepted connection; each new one replaces it. After the client is sent to
            /// a game server at this same port, Push therefore reaches that newer connection.
            /// </summary>
            private Session m_session;
            /// <summary>
            /// Sent back as the room state in reply to e_EnteRoomGameSer, so it must be set before
            /// the client enters the room.
            /// </summary>
            public PlayChessSyncInfoSt m_sync;
            /// <summary>
            /// Player 7 is the client's own player: the login, attribute and room replies all carry
            /// it, and the room reply names 7 as self.
            /// </summary>
            public readonly PlayerInfoSt m_me = Player(7, "Me");

            public static PlayerInfoSt Player(long id, string name)
            {
                return new PlayerInfoSt { m_playerID = id, m_name = name, m_nickname = name, m_fbid = "", m_nickname_fb = "", m_coin = 5000, m_level = 1 };
            }

            public int Start()
            {
                m_listener.Start();
                // Accept loop on a background thread, starting one Serve thread per connection.
                // Stopping the listener in Dispose makes the accept throw, and the empty catch
                // ends the loop.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            TcpClient tcp = m_listener.AcceptTcpClient();
                            Session s = new Session { m_tcp = tcp, m_stream = tcp.GetStream() };
                            m_session = s;
                            new Thread(() => Serve(s)) { IsBackground = true }.Start();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
                return ((IPEndPoint)m_listener.LocalEndpoint).Port;
            }

            private void Serve(Session s)
            {
                MsgFrameReader reader = new MsgFrameReader();
                var frames = new System.Collections.Generic.List<MsgTypeByteStream>();
                byte[] buf = new byte[8192];
                try
                {
                    // Reads until the peer closes, where Read returns 0, or the stream throws.
                    // frames is cleared after each batch so each frame is answered once, while
                    // bytes of an unfinished frame stay in the reader.
                    for (int n; (n = s.m_stream.Read(buf, 0, buf.Length)) > 0; frames.Clear())
                    {
                        reader.feed(buf, n, frames);
                        foreach (MsgTypeByteStream f in frames)
                        {
                            // Answers only these five request types; any other frame gets no
                            // reply.
                            switch ((MsgType)f.m_shTypeID)
                            {
                                case MsgType.e_Heartbeat: s.send(new HeartbeatRes()); break;
                                case MsgType.e_Register: s.send(new RegisterRes()); break;
                                case MsgType.e_Login: s.send(new LoginRes { m_playerInfoSt = m_me }); break;
                                case MsgType.e_ModifyPlayerAttribute: s.send(new ModifyPlayerAttributeRes { m_playerInfo = m_me }); break;
                                case MsgType.e_EnteRoomGameSer: s.send(new EnteRoomGameSerRes { m_selfPlayerid = 7, m_playChessSyncInfo = m_sync }); break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            public void Push(object msg)
            {
                // Sends on the most recently accepted session, not on a chosen one.
                m_session.send(msg);
            }

            public void Dispose()
            {
                m_listener.Stop();
                // Closing the last session's socket ends its Serve read; earlier sessions are not
                // kept.
                m_session?.m_tcp.Close();
            }
        }

        static ChessSt Piece(int force, int serial, int area = -1, int grid = 0)
        {
            // An area below zero gives a piece with a null m_pos; otherwise the piece stands on
            // grid of board area area.
            return new ChessSt { m_force = (EChessForce)force, m_chessSerialNum = (EChessSerialNum)serial,
                m_pos = area < 0 ? null : new ChessPositionSt { m_chessboardForce = (EChessForce)area, m_gridid = grid } };
        }

        static string At(string piece, string pos)
        {
            // Prefix of a world-object line in a show, holding the piece's x and y; the trailing
            // comma ends the match before the third coordinate.
            return "world Chess_" + piece + " layer=Chess pos=(" + pos + ",";
        }

        // Red (the player) on Area_0 G9 moves 2 to G11 and captures the yellow piece there, then wins the game.
        [Fact]
        public void ClientShowsAMoveACaptureAndTheEndFromServerMessages()
        {
            using (Scripted game = new Scripted())
            using (HostRun host = new HostRun())
            {
                int port = game.Start();
                var sync = new PlayChessSyncInfoSt { m_roomInfo = new RoomInfoSt { m_roundCoin = 100 }, m_currentCtrlType = ECtrlType.e_none_ct, m_cdTime = 10 };
                // Only forces 0 and 2: red for player 7 and yellow for player 8, each with four
                // pieces. Only serial 0 of each is on board area 0, red at grid 9 and yellow at
                // grid 11.
                for (int f = 0; f < 4; f += 2)
                {
                    var p = new PlayChessPlayerInfoSt { m_playerInfo = f == 0 ? game.m_me : Scripted.Player(8, "Other"), m_force = (EChessForce)f };
                    for (int i = 0; i < 4; i++)
                    {
                        p.m_chessList.Add(Piece(f, i, i == 0 ? 0 : -1, f == 0 ? 9 : 11));
                    }
                    sync.m_playChessInfoList.Add(p);
                }
                game.m_sync = sync;
                host.Start("127.0.0.1:" + port);
                host.Send(Login);
                // Points the client at a game on this same server, so it connects again and its
                // room entry gets m_sync back.
                game.Push(new EnterPlayChessNoteRes { m_roomid = 1, m_gameSerIp = "127.0.0.1", m_gameSerPort = port });
                string start = host.Send("wait 1;show");
                Assert.Contains(At("Red#e_serial_0", "-0.6,-2.95"), start);
                Assert.Contains(At("Yellow#e_serial_0", "-0.6,-1.75"), start);

                // Red serial 0 moves 2 steps, from G9 to G11, onto the yellow piece's square: x
                // goes from -0.6 to -0.54, and y from -2.95 to -1.75, yellow's former y.
                game.Push(new MoveChessRes { m_moveChess = new MoveChessSt { m_chess = Piece(0, 0, 0, 9), m_moveStepCount = 2, m_endPos = new ChessPositionSt { m_gridid = 11 }, m_cdTime = 0.4f } });
                Assert.Contains(At("Red#e_serial_0", "-0.54,-1.75"), host.Send("wait 1;show"));

                // The captured yellow piece is sent home, which the client shows at (2.22, 2.22).
                game.Push(new GoHomeRes { m_chess = Piece(2, 0, 0, 11), m_cdTime = 0.4f });
                Assert.Contains(At("Yellow#e_serial_0", "2.22,2.22"), host.Send("wait 1;show"));

                // A win for the player, then the end-of-game accounts. The first account has no
                // force set and wins 100; force 2 loses 100. The two-player settlement shows them
                // as Win in slot 0 and Lose in slot 1.
                game.Push(new PlayerWinRes { m_accountInfo = new AccountInfoSt { m_winCoin = 100, m_addExp = 45 } });
                game.Push(new PlayChessEndGameSerRes { m_accountInfo = { new AccountInfoSt { m_winCoin = 100, m_addExp = 45 },
                    new AccountInfoSt { m_force = EChessForce.e_force_2, m_winCoin = -100, m_addExp = 15 } } });
                string end = host.Send("wait 2;show");
                Assert.Contains("window WndSettlementTwo", end);
                Assert.Contains("text Text_Win#0 = Win", end);
                Assert.Contains("text Text_Lose#1 = Lose", end);
                host.Stop();
                Assert.DoesNotContain("Exception", host.Log);
            }
        }
    }
}
