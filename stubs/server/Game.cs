// Stand-in for the game server: one game per started room or match on the board of the client's Map_01
// view, with dice, moves, captures, turns with a countdown, and robots and absent players played
// automatically when their countdown runs out.
using System;
using System.Collections.Generic;
using System.Linq;
using JALMEDEX;
using LudoProto;
using UnityEngine;

namespace LudoServer
{
    /// <summary>
    /// One grid: its area and index in that area's m_grid_list, its kind, the area that owns it, and its links.
    /// </summary>
    public class Cell
    {
        public int m_area, m_id, m_owner;
        public EGridType m_kind;
        public Cell m_next, m_carry;
    }

    /// <summary>
    /// One player of a game; a piece's cell is null while it is at its base.
    /// </summary>
    public class Seat
    {
        public Player m_player;
        public EChessForce m_force;
        public Cell[] m_pieces = new Cell[4];
        public Session m_session;
        public bool m_dlg, m_gate, m_declined;
        public int m_dice, m_sixes, m_rank = -1;

        /// <summary>
        /// Robots, players on auto-play and players not connected are played by the server.
        /// </summary>
        public bool auto
        {
            get { return m_player.m_info.m_isRobert || m_dlg || m_session == null; }
        }
    }

    public class Game
    {
        public long m_id;
        public RoomInfoSt m_info;
        public bool m_matching, m_over;
        public List<Seat> m_seats = new List<Seat>();
        public List<Seat> m_rank = new List<Seat>();
        public int m_turn;
        public ECtrlType m_ctrl;
        public List<int> m_movable = new List<int>();
        public float m_cd;
        /// <summary>
        /// The next step of the game, run by the timer thread at m_due.
        /// </summary>
        public Action m_next;
        public DateTime m_due;

        public Seat cur
        {
            get { return m_seats[m_turn]; }
        }

        public Seat seat(Player p)
        {
            return m_seats.Find(x => x.m_player == p);
        }

        public int humans()
        {
            return m_seats.Count(x => !x.m_player.m_info.m_isRobert);
        }

        public void all(object msg)
        {
            m_seats.ForEach(x => x.m_session?.send(msg));
        }
    }

    public partial class Server
    {
        /// <summary>
        /// Countdown of a player's throw or move, and of robots and players on auto-play (seconds).
        /// </summary>
        public float TurnTime = 15f, AutoTime = 1f;

        private static Cell[] s_start;
        private readonly List<Game> m_games = new List<Game>();

        private void gameHandlers()
        {
            on<EnteRoomGameSerReq>(enterGame);
            on<ThrowDiceGameSerReq>((s, q) =>
            {
                Seat x = seatOf(s);
                if (x == null || x != s.m_game.cur || s.m_game.m_ctrl != ECtrlType.e_throwDice_ct)
                {
                    s.send(new ThrowDiceGameSerRes { m_returnValue = 1, m_returnInfo = "not your throw" });
                    return;
                }
                throwDice(s.m_game, q.m_wantDiceNumTest);
            });
            on<MoveChessReq>((s, q) =>
            {
                Seat x = seatOf(s);
                int i = q.m_chess == null ? -1 : (int)q.m_chess.m_chessSerialNum;
                if (x == null || x != s.m_game.cur || s.m_game.m_ctrl != ECtrlType.e_moveChess_ct || !s.m_game.m_movable.Contains(i))
                {
                    s.send(new MoveChessRes { m_returnValue = 1, m_returnInfo = "not a movable piece" });
                    return;
                }
                move(s.m_game, i);
            });
            on<ExitRoomGameSerReq>((s, q) =>
            {
                leaveGame(s);
                s.send(new ExitRoomGameSerRes());
            });
            on<StartDlgReq>((s, q) => dlg(s, true));
            on<CancelDlgReq>((s, q) => dlg(s, false));
            on<SendMsgReq>((s, q) => toGame(s, new SendMsgRes { m_msgIndex = q.m_msgIndex, m_forceFrom = q.m_forceFrom, m_forceTo = q.m_forceTo }));
            on<SendEmojiReq>((s, q) => toGame(s, new SendEmojiRes { m_imojiIndex = q.m_imojiIndex, m_forceFrom = q.m_forceFrom, m_forceTo = q.m_forceTo }));
            on<ContinuePlayChessConfirmReq>((s, q) =>
            {
                Player p = s.m_player;
                Seat x = p == null || p.m_game == null ? null : p.m_game.seat(p);
                s.send(new ContinuePlayChessConfirmRes { m_returnValue = x == null ? 1 : 0 });
                if (x != null && q.m_isContinuePlayChess)
                {
                    s.send(new EnterPlayChessNoteRes { m_roomid = p.m_game.m_id, m_gameSerIp = "127.0.0.1", m_gameSerPort = Port });
                }
                else if (x != null)
                {
                    x.m_declined = true;
                }
            });
        }

        /// <summary>
        /// Reads the board of the client's view Map/Map_01 through the game's own Map, Area and Lattice
        /// components: each area's m_grid_list and m_start_grid, each grid's kind, links and owner. Once, before
        /// the first server starts.
        /// </summary>
        static Server()
        {
            Map map = ((GameObject)Resources.Load("Map/Map_01", typeof(GameObject))).GetComponent<Map>();
            Dictionary<Lattice, Cell> cells = new Dictionary<Lattice, Cell>();
            for (int a = 0; a < map.m_areaList.Count; a++)
            {
                List<Lattice> grids = map.m_areaList[a].m_grid_list;
                for (int i = 0; i < grids.Count; i++)
                {
                    cells[grids[i]] = new Cell { m_area = a, m_id = i };
                }
            }
            foreach (KeyValuePair<Lattice, Cell> kv in cells)
            {
                Lattice l = kv.Key;
                kv.Value.m_kind = l.att_type;
                kv.Value.m_owner = map.m_areaList.IndexOf(l.m_owner);
                kv.Value.m_next = l.m_next_grid == null ? null : cells[l.m_next_grid];
                LatticeCarry carry = l as LatticeCarry;
                kv.Value.m_carry = carry == null || carry.m_carry_grid == null ? null : cells[carry.m_carry_grid];
            }
            s_start = map.m_areaList.Select(a => cells[a.m_start_grid]).ToArray();
        }

        /// <summary>
        /// Seats the players (2: forces 0 and 2; 3 and 4: 0 up) and names this server as the game server to
        /// each of them; the first turn starts a few seconds later, once they have connected.
        /// </summary>
        private void startGame(long id, RoomInfoSt info, List<Player> players, bool matching)
        {
            Game g = new Game { m_id = id, m_info = info, m_matching = matching };
            for (int i = 0; i < players.Count; i++)
            {
                g.m_seats.Add(new Seat { m_player = players[i], m_force = (EChessForce)(players.Count == 2 ? i * 2 : i),
                    m_gate = info.m_playChessMode != EPlayChessMode.e_classic_quick_pcm });
                players[i].m_game = g;
                push(players[i], new EnterPlayChessNoteRes { m_roomid = id, m_gameSerIp = "127.0.0.1", m_gameSerPort = Port });
            }
            m_games.Add(g);
            at(g, 5f, () => turn(g, 0, false));
        }

        private void enterGame(Session s, EnteRoomGameSerReq q)
        {
            Game g = m_games.Find(x => x.m_id == q.m_roomid);
            Seat me = g == null ? null : g.m_seats.Find(x => x.m_player.m_info.m_playerID == q.m_selfPlayerid && !x.m_player.m_info.m_isRobert);
            if (me == null)
            {
                s.send(new EnteRoomGameSerRes { m_returnValue = 1, m_returnInfo = "no such game", m_selfPlayerid = q.m_selfPlayerid });
                return;
            }
            bind(s, me.m_player, g);
            me.m_session = s;
            me.m_declined = false;
            PlayChessSyncInfoSt info = new PlayChessSyncInfoSt { m_roomInfo = g.m_info, m_currentRoundForce = g.cur.m_force, m_currentCtrlType = g.m_ctrl,
                m_cdTime = Math.Max(1f, (float)(g.m_due - DateTime.UtcNow).TotalSeconds) };
            foreach (Seat x in g.m_seats)
            {
                PlayChessPlayerInfoSt p = new PlayChessPlayerInfoSt { m_playerInfo = x.m_player.m_info, m_force = x.m_force, m_currentDiceNum = x.m_dice, m_isOpenGate = x.m_gate };
                for (int i = 0; i < 4; i++)
                {
                    p.m_chessList.Add(chess(x, i));
                }
                info.m_playChessInfoList.Add(p);
            }
            g.m_rank.ForEach(x => info.m_rankPlayeridList.Add(x.m_player.m_info.m_playerID));
            s.send(new EnteRoomGameSerRes { m_selfPlayerid = q.m_selfPlayerid, m_playChessSyncInfo = info });
            g.m_seats.FindAll(x => x.m_dlg).ForEach(x => s.send(new StartDlgRes { m_playerid = x.m_player.m_info.m_playerID }));
            if (g.m_ctrl == ECtrlType.e_moveChess_ct && g.cur == me)
            {
                s.send(ctrl(g, false));
            }
        }

        private void leaveGame(Session s)
        {
            if (s.m_game != null)
            {
                s.m_game.m_seats.ForEach(x => x.m_session = x.m_session == s ? null : x.m_session);
                s.m_game = null;
            }
        }

        private static Seat seatOf(Session s)
        {
            return s.m_game == null || s.m_game.m_over || s.m_player == null ? null : s.m_game.seat(s.m_player);
        }

        private static void toGame(Session s, object msg)
        {
            if (seatOf(s) != null)
            {
                s.m_game.all(msg);
            }
        }

        private void dlg(Session s, bool on)
        {
            Seat x = seatOf(s);
            if (x == null)
            {
                s.send(on ? new StartDlgRes { m_returnValue = 1 } : (object)new CancelDlgRes { m_returnValue = 1 });
                return;
            }
            long id = x.m_player.m_info.m_playerID;
            x.m_dlg = on;
            s.m_game.all(on ? new StartDlgRes { m_playerid = id } : (object)new CancelDlgRes { m_playerid = id });
            DateTime soon = DateTime.UtcNow.AddSeconds(AutoTime);
            if (on && s.m_game.cur == x && s.m_game.m_due > soon)
            {
                s.m_game.m_due = soon;
            }
        }

        private static void at(Game g, float seconds, Action next)
        {
            g.m_due = DateTime.UtcNow.AddSeconds(seconds);
            g.m_next = next;
        }

        /// <summary>
        /// True when every player declined to return to the game: it then runs to its end without waiting.
        /// </summary>
        private static bool idle(Game g)
        {
            return g.m_seats.TrueForAll(x => x.m_player.m_info.m_isRobert || x.m_declined);
        }

        private float countdown(Game g)
        {
            return idle(g) ? 0 : g.cur.auto ? AutoTime : TurnTime;
        }

        /// <summary>
        /// A pause that lets the clients show a move; shortened with AutoTime.
        /// </summary>
        private float pause(Game g, float seconds)
        {
            return idle(g) ? 0 : seconds * Math.Min(1f, AutoTime);
        }

        private static ChessPositionSt pos(Cell c)
        {
            return c == null ? null : new ChessPositionSt { m_chessboardForce = (EChessForce)c.m_area, m_gridid = c.m_id };
        }

        private static ChessSt chess(Seat x, int i)
        {
            return new ChessSt { m_force = x.m_force, m_chessSerialNum = (EChessSerialNum)i, m_pos = pos(x.m_pieces[i]) };
        }

        private static List<(Seat, int)> piecesOn(Game g, Cell c)
        {
            List<(Seat, int)> list = new List<(Seat, int)>();
            g.m_seats.ForEach(x => { for (int i = 0; i < 4; i++) if (x.m_pieces[i] == c) list.Add((x, i)); });
            return list;
        }

        /// <summary>
        /// Where the piece lands with the seat's dice, as the client moves it: a 6 takes it off onto the start
        /// grid; each step enters the home column at the owner's carry grid (in quick mode once the gate is
        /// open), else the next grid. Null when it would run past the end or onto two opposing pieces.
        /// </summary>
        private static Cell target(Game g, Seat x, int i)
        {
            Cell c = x.m_pieces[i];
            if (c == null)
            {
                return x.m_dice == 6 ? s_start[(int)x.m_force] : null;
            }
            for (int k = 0; k < x.m_dice && c != null; k++)
            {
                c = c.m_kind == EGridType.e_gt_carry && c.m_owner == (int)x.m_force && x.m_gate ? c.m_carry : c.m_next;
            }
            return c == null || (c.m_kind == EGridType.e_gt_lattice || c.m_kind == EGridType.e_gt_carry) && piecesOn(g, c).Count(o => o.Item1 != x) > 1 ? null : c;
        }

        private PlayerCtrlChangeGameSerRes ctrl(Game g, bool again)
        {
            PlayerCtrlChangeGameSerRes res = new PlayerCtrlChangeGameSerRes { m_currentRoundForce = g.cur.m_force, m_ctrlType = g.m_ctrl, m_isRethrowDice = again, m_cdTime = Math.Max(1f, g.m_cd) };
            g.m_movable.ForEach(i => res.m_moveableChessList.Add(chess(g.cur, i)));
            return res;
        }

        private void turn(Game g, int seat, bool again)
        {
            g.m_turn = seat;
            g.m_ctrl = ECtrlType.e_throwDice_ct;
            g.m_movable.Clear();
            g.m_cd = countdown(g);
            g.all(ctrl(g, again));
            at(g, g.m_cd, () => throwDice(g, 0));
        }

        /// <summary>
        /// The same seat throws again after a 6 (not a third one), a capture or a piece home; else the next
        /// seat still playing.
        /// </summary>
        private void next(Game g, bool again)
        {
            int i = g.m_turn;
            if (!again || g.cur.m_rank >= 0)
            {
                do
                {
                    i = (i + 1) % g.m_seats.Count;
                }
                while (g.m_seats[i].m_rank >= 0);
            }
            turn(g, i, i == g.m_turn);
        }

        private void throwDice(Game g, int want)
        {
            Seat x = g.cur;
            x.m_dice = want >= 1 && want <= 6 ? want : m_rnd.Next(1, 7);
            x.m_sixes = x.m_dice == 6 ? x.m_sixes + 1 : 0;
            g.all(new ThrowDiceGameSerRes { m_force = x.m_force, m_diceNum = x.m_dice });
            g.m_movable.Clear();
            for (int i = 0; i < 4 && x.m_sixes < 3; i++)
            {
                if (target(g, x, i) != null)
                {
                    g.m_movable.Add(i);
                }
            }
            if (g.m_movable.Count == 0)
            {
                g.m_ctrl = ECtrlType.e_none_ct;
                bool again = x.m_dice == 6 && x.m_sixes < 3;
                x.m_sixes = again ? x.m_sixes : 0;
                at(g, pause(g, 1f), () => next(g, again));
                return;
            }
            g.m_ctrl = ECtrlType.e_moveChess_ct;
            g.m_cd = countdown(g);
            g.all(ctrl(g, false));
            at(g, g.m_cd, () => move(g, pick(g)));
        }

        /// <summary>
        /// The automatic choice: a piece that captures or gets home, else the first movable one.
        /// </summary>
        private static int pick(Game g)
        {
            foreach (int i in g.m_movable)
            {
                Cell t = target(g, g.cur, i);
                if (t.m_kind == EGridType.e_gt_end || (t.m_kind == EGridType.e_gt_lattice || t.m_kind == EGridType.e_gt_carry) && piecesOn(g, t).Exists(o => o.Item1 != g.cur))
                {
                    return i;
                }
            }
            return g.m_movable[0];
        }

        /// <summary>
        /// Moves a piece at once; the capture (GoHomeRes), the win and the next turn follow once the clients have
        /// shown the move. A lone opposing piece on a plain or carry grid is captured.
        /// </summary>
        private void move(Game g, int i)
        {
            Seat x = g.cur;
            Cell from = x.m_pieces[i], to = target(g, x, i);
            float time = from == null ? 0.5f : x.m_dice * 0.25f;
            g.m_ctrl = ECtrlType.e_none_ct;
            g.m_movable.Clear();
            g.all(new MoveChessRes { m_moveChess = new MoveChessSt { m_chess = chess(x, i), m_moveStepCount = from == null ? 1 : x.m_dice, m_endPos = pos(to), m_cdTime = time } });
            x.m_pieces[i] = to;
            List<(Seat, int)> others = piecesOn(g, to).FindAll(o => o.Item1 != x);
            GoHomeRes hit = null;
            if ((to.m_kind == EGridType.e_gt_lattice || to.m_kind == EGridType.e_gt_carry) && others.Count == 1)
            {
                hit = new GoHomeRes { m_chess = chess(others[0].Item1, others[0].Item2), m_cdTime = 0.5f };
                others[0].Item1.m_pieces[others[0].Item2] = null;
                x.m_gate = true;
            }
            bool quick = g.m_info.m_playChessMode == EPlayChessMode.e_classic_quick_pcm;
            bool won = quick && to.m_kind == EGridType.e_gt_end || x.m_pieces.All(c => c != null && c.m_kind == EGridType.e_gt_end);
            if (won)
            {
                Array.Fill(x.m_pieces, to);
            }
            at(g, pause(g, time), () =>
            {
                if (hit != null)
                {
                    g.all(hit);
                }
                if (won)
                {
                    win(g, x);
                }
                if (!g.m_over)
                {
                    next(g, x.m_dice == 6 || hit != null || to.m_kind == EGridType.e_gt_end);
                }
            });
        }

        /// <summary>
        /// Top half wins (the first two of 3 or 4 players): +stake, 45 exp, 10 ladder points; the others lose
        /// the stake and get 15 exp.
        /// </summary>
        private static AccountInfoSt account(Game g, Seat x)
        {
            bool win = x.m_rank < (g.m_seats.Count > 2 ? 2 : 1);
            long stake = g.m_info.m_roundCoin;
            return new AccountInfoSt { m_force = x.m_force, m_winCoin = win ? stake : -stake, m_addExp = win ? 45 : 15, m_addLadderAccum = win ? 10 : 0 };
        }

        private void win(Game g, Seat x)
        {
            x.m_rank = g.m_rank.Count;
            g.m_rank.Add(x);
            g.all(new PlayerWinRes { m_accountInfo = account(g, x) });
            List<Seat> rest = g.m_seats.FindAll(o => o.m_rank < 0);
            if (rest.Count <= 1)
            {
                rest.ForEach(o => { o.m_rank = g.m_rank.Count; g.m_rank.Add(o); });
                end(g);
            }
        }

        /// <summary>
        /// Sends the ranked accounts, books them on the players' records, and keeps the result of a player who
        /// is away for OfflineAccountInfoRes.
        /// </summary>
        private void end(Game g)
        {
            g.m_over = true;
            g.m_next = null;
            m_games.Remove(g);
            PlayChessEndGameSerRes res = new PlayChessEndGameSerRes();
            string kind = (g.m_info.m_playChessMode == EPlayChessMode.e_classic_quick_pcm ? "_quick" : "_classic") + "_match_" + (g.m_seats.Count > 2 ? 4 : 2);
            foreach (Seat x in g.m_rank)
            {
                AccountInfoSt a = account(g, x);
                res.m_accountInfo.Add(a);
                PlayerInfoSt info = x.m_player.m_info;
                if (info.m_isRobert)
                {
                    continue;
                }
                info.m_coin = Math.Max(0, info.m_coin + a.m_winCoin);
                info.m_exp += a.m_addExp;
                info.m_ladderAccum += a.m_addLadderAccum;
                bump(info, "m_playnum" + kind);
                bump(info, (a.m_winCoin > 0 ? "m_winnum" : "m_losenum") + "_lodo_online");
                if (a.m_winCoin > 0)
                {
                    bump(info, "m_winnum" + kind);
                }
                if (x.m_player.m_game == g)
                {
                    x.m_player.m_game = null;
                }
                if (x.m_session == null)
                {
                    x.m_player.m_pending = System.Text.Json.JsonSerializer.Serialize(new { a.m_winCoin, a.m_addExp, a.m_addLadderAccum, m_force = (int)a.m_force });
                    if (x.m_player.m_session != null)
                    {
                        x.m_player.m_session.send(new OfflineAccountInfoRes { m_infoStr = x.m_player.m_pending });
                        x.m_player.m_pending = null;
                    }
                }
            }
            g.all(res);
        }

        private static void bump(PlayerInfoSt info, string field)
        {
            System.Reflection.PropertyInfo p = typeof(PlayerInfoSt).GetProperty(field);
            p.SetValue(info, (long)p.GetValue(info) + 1);
        }
    }
}
