// Stand-in for the game's servers: the central server (login, players, friends, mail, rooms, matching,
// rankings) and the game server (the online board game), both roles on one loopback port. Frames are
// those of src/ClientTcp (MsgFrame), messages the LudoProto classes; an HTTP GET on the same port gets a blank
// picture (the robot portraits). State lives in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ClientTcp;
using LudoProto;
using ProtoBuf;

namespace LudoServer
{
    /// <summary>
    /// One known player: the record sent to clients, and its connection while online.
    /// </summary>
    public class Player
    {
        public PlayerInfoSt m_info;
        public EUserType m_type;
        public Session m_session;
        public HashSet<long> m_friends = new HashSet<long>();
        public Room m_room;
        public Game m_game;
        /// <summary>
        /// The result of a game that ended while the player was away, sent at the next login.
        /// </summary>
        public string m_pending;
    }

    /// <summary>
    /// One client connection; m_player is set by login (central role) or by entering a game (game role).
    /// </summary>
    public class Session
    {
        public TcpClient m_tcp;
        public NetworkStream m_stream;
        public Player m_player;
        public Game m_game;

        /// <summary>
        /// Sends a message under its own type id; a null m_returnInfo goes out as "".
        /// </summary>
        public void send(object msg)
        {
            var info = msg.GetType().GetProperty("m_returnInfo");
            if (info != null && info.GetValue(msg) == null)
            {
                info.SetValue(msg, "");
            }
            short type = (short)(MsgType)msg.GetType().GetProperty("m_typeID").GetValue(msg);
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.NonGeneric.Serialize(ms, msg);
                try
                {
                    m_stream.Write(MsgFrame.encode(type, ms.ToArray()));
                }
                catch (Exception)
                {
                    m_tcp.Close();
                }
            }
        }
    }

    public partial class Server
    {
        private readonly object m_lock = new object();
        private readonly Dictionary<MsgType, Action<Session, byte[]>> m_handlers = new Dictionary<MsgType, Action<Session, byte[]>>();
        private readonly List<Session> m_sessions = new List<Session>();
        private readonly List<Player> m_players = new List<Player>();
        private readonly long[] m_localCounts = new long[2];
        private static readonly byte[] s_png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
        private TcpListener m_listener;
        private long m_nextId = 10001;
        private readonly Random m_rnd = new Random();
        private volatile bool m_stopped;

        /// <summary>
        /// The bound port (the free one chosen when Start was given 0).
        /// </summary>
        public int Port { get; private set; }

        public Server()
        {
            on<HeartbeatReq>((s, q) => s.send(new HeartbeatRes { m_code = q.m_code, m_time = q.m_time }));
            on<RegisterReq>(register);
            on<LoginReq>(login);
            on<LogoutReq>(logout);
            on<ModifyPlayerAttributeReq>(modifyAttribute);
            on<LocalPlayerCountNoticeReq>(localCount);
            roomHandlers();
            gameHandlers();
            friendHandlers();
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 = a free port) and returns the bound port.
        /// </summary>
        public int Start(int port)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
            m_listener.Start();
            Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            new Thread(accept) { IsBackground = true, Name = "LudoServer" }.Start();
            new Thread(tick) { IsBackground = true, Name = "LudoServerTimers" }.Start();
            return Port;
        }

        public void Stop()
        {
            m_stopped = true;
            m_listener.Stop();
            lock (m_lock)
            {
                foreach (Session s in m_sessions.ToArray())
                {
                    s.m_tcp.Close();
                }
            }
        }

        public static void Main(string[] args)
        {
            Server server = new Server();
            server.Start(args.Length > 0 ? int.Parse(args[0]) : 9080);
            Console.WriteLine("Ludo server stand-in on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        private void on<T>(Action<Session, T> handler) where T : new()
        {
            MsgType type = (MsgType)typeof(T).GetProperty("m_typeID").GetValue(new T());
            m_handlers[type] = (s, bs) => handler(s, Serializer.Deserialize<T>(new MemoryStream(bs)));
        }

        private void accept()
        {
            try
            {
                while (true)
                {
                    TcpClient tcp = m_listener.AcceptTcpClient();
                    tcp.NoDelay = true;
                    Session s = new Session { m_tcp = tcp, m_stream = tcp.GetStream() };
                    lock (m_lock)
                    {
                        m_sessions.Add(s);
                    }
                    new Thread(() => serve(s)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the timers: robots join waiting matches, and each game's next step comes when due.
        /// </summary>
        private void tick()
        {
            while (!m_stopped)
            {
                Thread.Sleep(20);
                lock (m_lock)
                {
                    fillMatches(DateTime.UtcNow);
                    foreach (Game g in m_games.ToArray())
                    {
                        while (g.m_next != null && DateTime.UtcNow >= g.m_due)
                        {
                            Action next = g.m_next;
                            g.m_next = null;
                            try
                            {
                                next();
                            }
                            catch (Exception e)
                            {
                                Console.Error.WriteLine("server: game " + g.m_id + ": " + e);
                            }
                        }
                    }
                }
            }
        }

        private void serve(Session s)
        {
            MsgFrameReader reader = new MsgFrameReader();
            List<MsgTypeByteStream> frames = new List<MsgTypeByteStream>();
            byte[] buf = new byte[8192];
            try
            {
                int n = s.m_stream.Read(buf, 0, buf.Length);
                if (n >= 4 && buf[0] == 'G' && buf[1] == 'E' && buf[2] == 'T' && buf[3] == ' ')
                {
                    // An HTTP request (the robot portraits): every path gets the same blank picture.
                    s.m_stream.Write(System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: image/png\r\nContent-Length: "
                        + s_png.Length + "\r\nConnection: close\r\n\r\n"));
                    s.m_stream.Write(s_png);
                    n = 0;
                }
                for (; n > 0; n = s.m_stream.Read(buf, 0, buf.Length))
                {
                    reader.feed(buf, n, frames);
                    lock (m_lock)
                    {
                        foreach (MsgTypeByteStream f in frames)
                        {
                            dispatch(s, f);
                        }
                    }
                    frames.Clear();
                }
            }
            catch (Exception)
            {
            }
            s.m_tcp.Close();
            lock (m_lock)
            {
                m_sessions.Remove(s);
                unbind(s);
            }
        }

        private void dispatch(Session s, MsgTypeByteStream f)
        {
            Action<Session, byte[]> handler;
            if (!m_handlers.TryGetValue((MsgType)f.m_shTypeID, out handler))
            {
                Console.Error.WriteLine("server: no answer for " + (MsgType)f.m_shTypeID);
                return;
            }
            try
            {
                handler(s, f.m_bsStream);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("server: " + (MsgType)f.m_shTypeID + ": " + e.Message);
            }
        }

        /// <summary>
        /// The session's player goes offline: out of its room, its match and its seat, and its friends are told.
        /// </summary>
        private void unbind(Session s)
        {
            Player p = s.m_player;
            s.m_player = null;
            leaveGame(s);
            if (p != null && p.m_session == s)
            {
                p.m_session = null;
                leaveRoom(p);
                leaveMatch(p);
                placed(p);
            }
        }

        /// <summary>
        /// The player is online on this session, at the game role when g is set.
        /// </summary>
        private void bind(Session s, Player p, Game g = null)
        {
            unbind(s);
            if (p.m_session != null)
            {
                p.m_session.m_player = null;
                leaveGame(p.m_session);
            }
            p.m_session = s;
            s.m_player = p;
            s.m_game = g;
            placed(p);
        }

        private static EPlayerPlacement placement(Player p)
        {
            return p.m_session == null ? EPlayerPlacement.e_offline
                : p.m_session.m_game != null ? EPlayerPlacement.e_atGameSer : EPlayerPlacement.e_atCenterSer;
        }

        /// <summary>
        /// Tells the player's online friends where it is now.
        /// </summary>
        private void placed(Player p)
        {
            foreach (long id in p.m_friends)
            {
                push(findId(id), new FriendOnlineStateNoteRes { m_friendPlayerInfo = p.m_info, m_friendPlacement = placement(p) });
            }
        }

        private static void push(Player p, object msg)
        {
            if (p != null && p.m_session != null)
            {
                p.m_session.send(msg);
            }
        }

        private Player find(Predicate<Player> match)
        {
            return m_players.Find(match);
        }

        private Player newPlayer(string name, EUserType type, string fbid, string fbName)
        {
            long id = m_nextId++;
            Player p = new Player { m_type = type };
            p.m_info = new PlayerInfoSt
            {
                m_playerID = id, m_name = name, m_fbid = fbid, m_nickname = fbName != "" ? fbName : "Guest" + id,
                m_nickname_fb = fbName, m_coin = 5000, m_level = 1
            };
            m_players.Add(p);
            return p;
        }

        private void register(Session s, RegisterReq q)
        {
            bool known = find(p => p.m_type == EUserType.e_Guest && p.m_info.m_name == q.m_name) != null;
            if (!known)
            {
                newPlayer(q.m_name, EUserType.e_Guest, "", "");
            }
            s.send(new RegisterRes { m_returnValue = known ? 302 : 0 });
        }

        /// <summary>
        /// A guest logs in by name (102 when unknown: the client then registers); a Facebook user by fbid,
        /// its record made on the first login.
        /// </summary>
        private void login(Session s, LoginReq q)
        {
            Player p;
            if (q.m_userType == EUserType.e_FBUser)
            {
                p = find(x => x.m_type == EUserType.e_FBUser && x.m_info.m_fbid == q.m_fbid)
                    ?? newPlayer(q.m_name, EUserType.e_FBUser, q.m_fbid ?? "", q.m_nickname_fb ?? "");
            }
            else
            {
                p = find(x => x.m_type == EUserType.e_Guest && x.m_info.m_name == q.m_name);
            }
            if (p == null)
            {
                s.send(new LoginRes { m_returnValue = 102, m_returnInfo = "not registered" });
                return;
            }
            if (p.m_type == EUserType.e_FBUser && !string.IsNullOrEmpty(q.m_nickname_fb))
            {
                p.m_info.m_nickname_fb = q.m_nickname_fb;
            }
            bind(s, p);
            s.send(new LoginRes { m_playerInfoSt = p.m_info, m_userType = p.m_type, m_fbid = p.m_info.m_fbid, m_extid = q.m_extid });
            s.send(countNotice());
            Seat seat = p.m_game == null ? null : p.m_game.seat(p);
            if (seat != null && !seat.m_declined)
            {
                s.send(new ContinuePlayChessNoticeRes { m_roomid = p.m_game.m_id });
            }
            if (p.m_pending != null)
            {
                s.send(new OfflineAccountInfoRes { m_infoStr = p.m_pending });
                p.m_pending = null;
            }
        }

        private void logout(Session s, LogoutReq q)
        {
            unbind(s);
            s.send(new LogoutRes());
        }

        private void modifyAttribute(Session s, ModifyPlayerAttributeReq q)
        {
            if (s.m_player == null)
            {
                s.send(new ModifyPlayerAttributeRes { m_returnValue = 1, m_returnInfo = "not logged in" });
                return;
            }
            PlayerInfoSt info = s.m_player.m_info;
            info.m_nickname = string.IsNullOrEmpty(q.m_nickname) ? info.m_nickname : q.m_nickname;
            info.m_countryid = q.m_countryid;
            info.m_portraitid = q.m_portraitid;
            info.m_coin += q.m_accumCoin;
            info.m_exp += q.m_accumExp;
            s.send(new ModifyPlayerAttributeRes { m_playerInfo = info });
        }

        /// <summary>
        /// Play type 1 counts games against the computer, 2 local multiplayer games.
        /// </summary>
        private void localCount(Session s, LocalPlayerCountNoticeReq q)
        {
            if (q.m_playType == 1 || q.m_playType == 2)
            {
                m_localCounts[q.m_playType - 1] = Math.Max(0, m_localCounts[q.m_playType - 1] + q.m_changePlayerCount);
            }
            s.send(new LocalPlayerCountNoticeRes());
            PlayerCountNoticeRes notice = countNotice();
            foreach (Player p in m_players)
            {
                if (p.m_session != null)
                {
                    p.m_session.send(notice);
                }
            }
        }

        private PlayerCountNoticeRes countNotice()
        {
            return new PlayerCountNoticeRes
            {
                m_singleComputePlayerCount = m_localCounts[0], m_multiplateSameDevicePlayerCount = m_localCounts[1],
                m_matchPlayerCount = matchCount(), m_invitePlayerCount = inviteCount()
            };
        }

        /// <summary>
        /// Players waiting in a match or playing a matched game.
        /// </summary>
        private long matchCount()
        {
            long n = 0;
            m_matches.ForEach(m => n += m.m_players.Count);
            m_games.ForEach(g => n += g.m_matching ? g.humans() : 0);
            return n;
        }

        /// <summary>
        /// Players in a friend room or playing a game started from one.
        /// </summary>
        private long inviteCount()
        {
            long n = 0;
            m_rooms.ForEach(r => n += r.m_players.Count);
            m_games.ForEach(g => n += g.m_matching ? 0 : g.humans());
            return n;
        }
    }
}
