// Stand-in for the central server's friends, mail, player search and ladder rankings, and the friend
// requests between two players of one game.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using LudoProto;

namespace LudoServer
{
    public partial class Server
    {
        private readonly List<MailInfoSt> m_mails = new List<MailInfoSt>();
        private long m_nextMail = 1;

        private void friendHandlers()
        {
            on<SearchPlayerReq>((s, q) =>
            {
                Player t = findId(q.m_playerid);
                s.send(t == null ? new SearchPlayerRes { m_returnValue = 1, m_returnInfo = "no such player" } : new SearchPlayerRes { m_playerInfo = t.m_info });
            });
            on<AddFriendReq>((s, q) =>
            {
                Player p = s.m_player, t = findId(q.m_friendPlayerid);
                if (p == null || t == null || t == p)
                {
                    s.send(new AddFriendRes { m_returnValue = 1, m_returnInfo = "no such player" });
                    return;
                }
                if (p.m_friends.Contains(t.m_info.m_playerID))
                {
                    s.send(new AddFriendRes { m_returnValue = 701, m_returnInfo = "already a friend" });
                    return;
                }
                s.send(new AddFriendRes());
                mail(p, t, EMailType.e_makeFriend, 0);
                push(t, new MakeFriendTimelyNotifyRes { m_friendInfo = new FriendInfoSt { m_playerPlacement = placement(p), m_playerInfo = p.m_info } });
            });
            on<AcceptFriendReq>((s, q) =>
            {
                Player t = findId(q.m_targetFriendPlayerid);
                s.send(new AcceptFriendRes { m_returnValue = befriend(s.m_player, t) ? 0 : 1 });
            });
            on<DelFriendReq>((s, q) =>
            {
                Player t = findId(q.m_friendPlayerid);
                if (s.m_player != null && t != null)
                {
                    s.m_player.m_friends.Remove(t.m_info.m_playerID);
                    t.m_friends.Remove(s.m_player.m_info.m_playerID);
                }
                s.send(new DelFriendRes());
            });
            on<FriendListReq>((s, q) =>
            {
                FriendListRes res = new FriendListRes();
                foreach (long id in s.m_player == null ? new HashSet<long>() : s.m_player.m_friends)
                {
                    Player t = findId(id);
                    res.m_friendInfoList.Add(new FriendInfoSt { m_playerPlacement = placement(t), m_playerInfo = t.m_info });
                }
                if (res.m_friendInfoList.Count == 0)
                {
                    // No friend is a failed request, which makes the client clear its list.
                    res.m_returnValue = 1;
                    res.m_returnInfo = "no friend";
                }
                s.send(res);
            });
            on<MailListReq>((s, q) =>
            {
                MailListRes res = new MailListRes();
                res.m_mailList.AddRange(m_mails.FindAll(m => s.m_player != null && m.m_recvplayerid == s.m_player.m_info.m_playerID));
                s.send(res);
            });
            on<MailDeleteReq>((s, q) =>
            {
                m_mails.RemoveAll(m => m.m_id == q.m_mailid);
                s.send(new MailDeleteRes { m_mailid = q.m_mailid });
            });
            on<PlayerRankingsReq>(rankings);
            on<AddFriendInGameSerReq>((s, q) =>
            {
                Seat x = seatOf(s), t = x == null ? null : s.m_game.m_seats.Find(o => o.m_player.m_info.m_playerID == q.m_targetFriendPlayerid && o != x);
                s.send(new AddFriendInGameSerRes { m_returnValue = t == null ? 1 : 0 });
                t?.m_session?.send(new AddFriendNoticeInGameSerRes
                {
                    m_wantMakeFriendPlayerInfo = new FriendInfoSt { m_playerPlacement = EPlayerPlacement.e_atGameSer, m_playerInfo = x.m_player.m_info }
                });
            });
            on<AcceptFriendInGameSerReq>((s, q) =>
            {
                Seat x = seatOf(s);
                Player t = x == null || !s.m_game.m_seats.Exists(o => o.m_player.m_info.m_playerID == q.m_targetFriendPlayerid) ? null : findId(q.m_targetFriendPlayerid);
                bool ok = befriend(s.m_player, t);
                s.send(new AcceptFriendInGameSerRes { m_returnValue = ok ? 0 : 1 });
                if (ok && t.m_session != null && t.m_session.m_game == s.m_game)
                {
                    t.m_session.send(new AcceptFriendInGameSerRes());
                }
            });
        }

        private Player findId(long id)
        {
            return find(x => x.m_info.m_playerID == id);
        }

        /// <summary>
        /// Makes both friends; their friend-request mails to each other go.
        /// </summary>
        private bool befriend(Player p, Player t)
        {
            if (p == null || t == null || p == t)
            {
                return false;
            }
            long a = p.m_info.m_playerID, b = t.m_info.m_playerID;
            p.m_friends.Add(b);
            t.m_friends.Add(a);
            m_mails.RemoveAll(m => m.m_mailType == EMailType.e_makeFriend && (m.m_sendplayerid == a && m.m_recvplayerid == b || m.m_sendplayerid == b && m.m_recvplayerid == a));
            return true;
        }

        /// <summary>
        /// A friend request or room invitation from one player to another, replacing an earlier one of the same
        /// kind; the content is the sender as the client's mail items read it.
        /// </summary>
        private void mail(Player from, Player to, EMailType type, long roomid)
        {
            PlayerInfoSt i = from.m_info;
            m_mails.RemoveAll(m => m.m_mailType == type && m.m_sendplayerid == i.m_playerID && m.m_recvplayerid == to.m_info.m_playerID);
            m_mails.Add(new MailInfoSt
            {
                m_id = m_nextMail++, m_sendplayerid = i.m_playerID, m_recvplayerid = to.m_info.m_playerID, m_dateStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                m_mailType = type,
                m_mailContent = JsonSerializer.Serialize(new { m_playerid = i.m_playerID, m_portaitid = i.m_portraitid, m_nickname = i.m_nickname ?? "",
                    m_fbid = i.m_fbid ?? "", m_nickname_fb = i.m_nickname_fb ?? "", m_roomid = roomid })
            });
            push(to, new NewMailNoticeRes { m_mailType = type });
        }

        /// <summary>
        /// Known players by ladder score, only the caller and those of the fbid list when one is given; the
        /// caller's rank is in the whole ladder.
        /// </summary>
        private void rankings(Session s, PlayerRankingsReq q)
        {
            List<Player> ladder = m_players.OrderByDescending(p => p.m_info.m_ladderAccum).ThenBy(p => p.m_info.m_playerID).ToList();
            PlayerRankingsRes res = new PlayerRankingsRes { m_selfRank = ladder.IndexOf(s.m_player) + 1 };
            foreach (PlayerInfoSt i in ladder.Select(p => p.m_info).Where(i => q.m_fbidList.Count == 0 || q.m_fbidList.Contains(i.m_fbid) || i == s.m_player?.m_info).Take(100))
            {
                res.m_rankingList.Add(new PlayerInfoRankingSt
                {
                    m_playerID = i.m_playerID, m_fbid = i.m_fbid, m_nickname = i.m_nickname, m_nickname_fb = i.m_nickname_fb,
                    m_portraitid = i.m_portraitid, m_countryid = i.m_countryid, m_ladderAccum = i.m_ladderAccum
                });
            }
            s.send(res);
        }
    }
}
