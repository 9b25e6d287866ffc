// Stand-in for the central server's friend rooms (code, invite, join, start) and its matching queue,
// which fills the seats still empty after a wait with robots.
using System;
using System.Collections.Generic;
using LudoProto;

namespace LudoServer
{
    /// <summary>
    /// A friend room; the first player is its owner.
    /// </summary>
    public class Room
    {
        public long m_id;
        public RoomInfoSt m_info;
        public List<Player> m_players = new List<Player>();
    }

    /// <summary>
    /// Players waiting for a game of one player count, mode and stake.
    /// </summary>
    public class Match
    {
        public int m_count;
        public RoomInfoSt m_info;
        public List<Player> m_players = new List<Player>();
        public DateTime m_fill;
    }

    public partial class Server
    {
        /// <summary>
        /// Seconds a match waits for players before robots take the empty seats.
        /// </summary>
        public float MatchWait = 5f;

        private readonly List<Room> m_rooms = new List<Room>();
        private readonly List<Match> m_matches = new List<Match>();

        private void roomHandlers()
        {
            on<CreateRoomReq>((s, q) =>
            {
                s.send(new CreateRoomRes { m_returnValue = s.m_player == null ? 1 : 0 });
                createRoom(s.m_player, q.m_createRoomInfo);
            });
            on<InviteReq>(invite);
            on<FindRoomReq>((s, q) =>
            {
                Room r = openRoom(q.m_roomid);
                s.send(r == null ? new FindRoomRes { m_returnValue = 1, m_returnInfo = "no such room" }
                    : new FindRoomRes { m_roomid = r.m_id, m_roomInfo = r.m_info });
            });
            on<JoinRoomReq>((s, q) =>
            {
                Room r = openRoom(q.m_roomid);
                s.send(new JoinRoomRes { m_returnValue = r == null || s.m_player == null ? 1 : 0 });
                if (r != null && s.m_player != null && s.m_player.m_room != r)
                {
                    leaveRoom(s.m_player);
                    enterRoom(s.m_player, r);
                }
            });
            on<LeaveRoomReq>((s, q) =>
            {
                leaveRoom(s.m_player);
                s.send(new LeaveRoomRes());
            });
            on<StartPlayChessReq>(startRoom);
            on<EnterMatchReq>(enterMatch);
            on<LeaveMatchReq>((s, q) =>
            {
                leaveMatch(s.m_player);
                s.send(new LeaveMatchRes());
            });
        }

        private long newCode()
        {
            long id;
            do
            {
                id = m_rnd.Next(100000, 1000000);
            }
            while (m_rooms.Exists(r => r.m_id == id) || m_games.Exists(g => g.m_id == id));
            return id;
        }

        private Room openRoom(long id)
        {
            return m_rooms.Find(r => r.m_id == id && r.m_players.Count < 4);
        }

        private void createRoom(Player p, RoomInfoSt info)
        {
            if (p != null)
            {
                leaveRoom(p);
                enterRoom(p, new Room { m_id = newCode(), m_info = info ?? new RoomInfoSt() });
            }
        }

        private void enterRoom(Player p, Room r)
        {
            if (!m_rooms.Contains(r))
            {
                m_rooms.Add(r);
            }
            r.m_players.Add(p);
            p.m_room = r;
            updateRoom(r);
        }

        /// <summary>
        /// Every member gets the room's code, stake and players, the owner first.
        /// </summary>
        private void updateRoom(Room r)
        {
            EnterAndUpdateRoomRes res = new EnterAndUpdateRoomRes { m_roomid = r.m_id, m_roomInfo = r.m_info, m_roomOwnerPlayerid = r.m_players[0].m_info.m_playerID };
            r.m_players.ForEach(x => res.m_joinPlayerInfoList.Add(x.m_info));
            r.m_players.ForEach(x => push(x, res));
        }

        private void leaveRoom(Player p)
        {
            Room r = p == null ? null : p.m_room;
            if (r == null)
            {
                return;
            }
            p.m_room = null;
            r.m_players.Remove(p);
            if (r.m_players.Count == 0)
            {
                m_rooms.Remove(r);
            }
            else
            {
                updateRoom(r);
            }
        }

        /// <summary>
        /// Room 0 first creates a room. An online target gets the invitation at once (5 when it is in another
        /// room or game), an offline one as mail.
        /// </summary>
        private void invite(Session s, InviteReq q)
        {
            Player p = s.m_player;
            if (p == null)
            {
                s.send(new InviteRes { m_returnValue = 1, m_returnInfo = "not logged in" });
                return;
            }
            if (q.m_roomid == 0 || p.m_room == null)
            {
                createRoom(p, q.m_createRoomInfo);
            }
            Room r = p.m_room;
            Player t = q.m_targetPlayerid != 0 ? findId(q.m_targetPlayerid)
                : string.IsNullOrEmpty(q.m_targetFbid) ? null : find(x => x.m_info.m_fbid == q.m_targetFbid);
            if (t == null || t == p)
            {
                s.send(new InviteRes { m_returnValue = 1, m_returnInfo = "no such player" });
            }
            else if (t.m_room != null && t.m_room != r || t.m_session != null && t.m_session.m_game != null)
            {
                s.send(new InviteRes { m_returnValue = 5, m_returnInfo = "in another room" });
            }
            else
            {
                s.send(new InviteRes());
                if (t.m_session != null)
                {
                    push(t, new InviteNoteRes { m_inviterPlayerInfo = p.m_info, m_roomid = r.m_id, m_roomInfo = r.m_info });
                }
                else
                {
                    mail(p, t, EMailType.e_invite, r.m_id);
                }
            }
        }

        private void startRoom(Session s, StartPlayChessReq q)
        {
            Room r = s.m_player == null ? null : s.m_player.m_room;
            if (r == null || r.m_players[0] != s.m_player || r.m_players.Count < 2)
            {
                s.send(new StartPlayChessRes { m_returnValue = 1, m_returnInfo = "only the owner starts, with 2 players or more" });
                return;
            }
            s.send(new StartPlayChessRes());
            m_rooms.Remove(r);
            r.m_players.ForEach(x => x.m_room = null);
            startGame(r.m_id, r.m_info, r.m_players, false);
        }

        private void enterMatch(Session s, EnterMatchReq q)
        {
            Player p = s.m_player;
            if (p == null)
            {
                s.send(new EnterMatchRes { m_returnValue = 1, m_returnInfo = "not logged in" });
                return;
            }
            leaveMatch(p);
            int count = Math.Clamp(q.m_playerCount, 2, 4);
            Match m = m_matches.Find(x => x.m_count == count && x.m_info.m_playChessMode == q.m_playChessMode && x.m_info.m_roundCoin == q.m_enterRoomCoin);
            if (m == null)
            {
                m = new Match { m_count = count, m_info = new RoomInfoSt { m_roundCoin = q.m_enterRoomCoin, m_playChessMode = q.m_playChessMode },
                    m_fill = DateTime.UtcNow.AddSeconds(MatchWait) };
                m_matches.Add(m);
            }
            m.m_players.Add(p);
            s.send(new EnterMatchRes());
            matched(m);
        }

        /// <summary>
        /// Tells the waiting players who is in; a full match starts its game.
        /// </summary>
        private void matched(Match m)
        {
            MatchSuccessRes res = new MatchSuccessRes();
            m.m_players.ForEach(x => res.m_joinPlayerInfoList.Add(x.m_info));
            m.m_players.ForEach(x => push(x, res));
            if (m.m_players.Count >= m.m_count)
            {
                m_matches.Remove(m);
                startGame(newCode(), m.m_info, m.m_players, true);
            }
        }

        private void leaveMatch(Player p)
        {
            Match m = m_matches.Find(x => x.m_players.Contains(p));
            if (m != null)
            {
                m.m_players.Remove(p);
                if (m.m_players.Count == 0)
                {
                    m_matches.Remove(m);
                }
            }
        }

        /// <summary>
        /// Robots take the seats still empty when the wait is over.
        /// </summary>
        private void fillMatches(DateTime now)
        {
            foreach (Match m in m_matches.FindAll(x => now >= x.m_fill))
            {
                while (m.m_players.Count < m.m_count)
                {
                    long id = m_nextId++;
                    int portrait = 101 + m_rnd.Next(20);
                    m.m_players.Add(new Player
                    {
                        m_info = new PlayerInfoSt
                        {
                            m_playerID = id, m_name = "robot" + id, m_nickname = "Robot" + id % 1000, m_portraitid = portrait, m_isRobert = true,
                            m_coin = 5000 + m_rnd.Next(100000), m_exp = m_rnd.Next(3000), m_level = 1, m_countryid = m_rnd.Next(10), m_fbid = "", m_nickname_fb = ""
                        }
                    });
                }
                matched(m);
            }
        }
    }
}
