/*
 * Builds and runs one board-game session on a map of four areas, each owned by a force, driven by
 * server results. createChessGame loads and rotates the map, colours the areas starting from the
 * local force, opens the HUD, creates one ChessPlayer per entry and enters the current round.
 * Server results then arrive through getThrowNumFromGameSer, playerCtrlChange, moveChess, goHome,
 * chessPlayerWin and chessGameEnd, which update round state and start piece animations.
 * updateChessGame advances all of this each frame: click input, the round countdown, the
 * dice-number animation, the single active piece animation and the quick-mode glide to the end
 * grid. m_is_destroy gates per-frame work from creation until destroyChessGame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LudoProto;

namespace JALMEDEX
{
    public sealed class ChessGameMng : Singleton<ChessGameMng>
    {
        /// <summary>
        /// Kept only so it can be passed to the analytics calls at start, finish and failure.
        /// </summary>
        private EPlayingChessWay m_playWay;
        /// <summary>
        /// Room settings; its m_playChessMode selects the quick-mode branches for gates, carry
        /// jumps and win handling.
        /// </summary>
        private LudoProto.RoomInfoSt m_room_info;
        private LudoProto.EChessboardState m_chessboard_state;
        /// <summary>
        /// Force whose round it is; it is the key into m_chessPlayers for countdown, HUD and
        /// achievement updates, so it must always name a created player.
        /// </summary>
        private LudoProto.EChessForce m_cur_roundForce;
        /// <summary>
        /// One player per force, filled by _createChessPlayer with Add and emptied by
        /// destroyChessGame.
        /// </summary>
        private Dictionary<LudoProto.EChessForce, ChessPlayer> m_chessPlayers = new Dictionary<LudoProto.EChessForce, ChessPlayer>();
        /// <summary>
        /// Full length of the current countdown, set only through setCdTime; m_cur_time / m_cd_time
        /// gives the HUD fill ratio from 1 down to 0.
        /// </summary>
        private float m_cd_time;
        /// <summary>
        /// Decides whether entering a round starts a dice throw or offers movable pieces.
        /// </summary>
        private LudoProto.ECtrlType m_cur_ctrlType;
        /// <summary>
        /// Per force, a 1-based frame index into PointAniSpList while the dice animates; after the
        /// roll it holds the rolled number, which throwNum passes back to the HUD.
        /// </summary>
        private Dictionary<LudoProto.EChessForce, int> m_ani_nums = new Dictionary<LudoProto.EChessForce, int>();
        /// <summary>
        /// Per force, true while the dice-number animation should advance each frame.
        /// </summary>
        private Dictionary<LudoProto.EChessForce, bool> m_aninum_actions = new Dictionary<LudoProto.EChessForce, bool>();
        private LudoProto.EChessForce m_local_chessForce;
        private GameObject m_prefab;
        private Map m_map;
        /// <summary>
        /// Pieces the server said may move in this step; input does nothing while this is empty.
        /// </summary>
        private List<ChessPiece> m_ctrl_chesspieces = new List<ChessPiece>();
        /// <summary>
        /// Seconds left in the countdown; updateCurrentCtrlForceRound stops at 0.
        /// </summary>
        private float m_cur_time;
        /// <summary>
        /// Set once a move request is sent, so further clicks are ignored until moveChess clears
        /// it.
        /// </summary>
        private bool m_wait_move;
        /// <summary>
        /// The one piece being animated; null means no animation runs. A new animation replaces it,
        /// so callers run endShow first.
        /// </summary>
        private ChessPiece m_cur_chess;
        /// <summary>
        /// Which animation phase _updateShow runs for m_cur_chess.
        /// </summary>
        private EMoveChessShow m_mc_show;
        /// <summary>
        /// Final grid of a take-off or multi-step move; the piece is snapped and registered there
        /// when the animation ends.
        /// </summary>
        private Lattice m_target_grid;
        /// <summary>
        /// Seconds left in a straight-line flight, shared by take-off and being sent home.
        /// </summary>
        private float m_launch_time;
        private Vector3 m_launch_dir;
        private float m_launch_speed;
        /// <summary>
        /// Grid the current single step of a move heads to.
        /// </summary>
        private Lattice m_move_target;
        /// <summary>
        /// Seconds left in the current step.
        /// </summary>
        private float m_move_time;
        /// <summary>
        /// Velocity of the current step, not a unit vector: distance divided by the step time.
        /// </summary>
        private Vector3 m_move_dir;
        /// <summary>
        /// Steps still to go after the current one; at 0 the next arrival ends the move.
        /// </summary>
        private int m_move_num;
        /// <summary>
        /// Length of every step; also used to restart m_move_time and to compute the step progress
        /// for scaling.
        /// </summary>
        private float m_moveone_time;
        /// <summary>
        /// How many players have been ranked so far; the next winner gets this value plus one.
        /// </summary>
        private int m_ranking_num;
        /// <summary>
        /// Images whose fill drains to zero in _updateEndRoundShow; the property hands out this
        /// same list, so other code can add to it.
        /// </summary>
        private List<Image> m_image_cdList = new List<Image>();
        /// <summary>
        /// Starts true so updates, throws and statistics do nothing before createChessGame
        /// finishes.
        /// </summary>
        private bool m_is_destroy = true;
        private bool m_is_dlg = false;
        /// <summary>
        /// Local pieces greyed out during a move choice, restored to white in moveChess.
        /// </summary>
        private List<ChessPiece> m_noctrl_chesspieces = new List<ChessPiece>();
        /// <summary>
        /// Quick-mode pieces gliding to their end grid, advanced by updateMoveToEndChess.
        /// </summary>
        private List<ChessMoveToEndPro> m_moveToEndChessList = new List<ChessMoveToEndPro>();

        public ChessGameMng()
        { }

        /// <summary>
        /// Returns the live list, not a copy, so entries added here are drained by
        /// _updateEndRoundShow.
        /// </summary>
        public List<Image> att_image_cdList
        {
            get { return m_image_cdList; }
        }

        public bool att_is_destroy
        {
            get { return m_is_destroy; }
        }

        public bool att_is_dlg
        {
            get { return m_is_dlg; }
            set { m_is_dlg = value; }
        }

        public EChessForce att_local_chessForce
        {
            get { return m_local_chessForce; }
        }

        public Dictionary<LudoProto.EChessForce, ChessPlayer> att_chessPlayers
        {
            get { return m_chessPlayers; }
        }

        public Map att_map
        {
            get { return m_map; }
        }

        /// <summary>
        /// Applies the rankings already present in a sync message, so finish markers show again
        /// when a game is built from server state.
        /// </summary>
        private void _winPlayerRankShow(LudoProto.PlayChessSyncInfoSt info)
        {
            // No ranked players leaves m_ranking_num at its reset value of 0.
            if (info.m_rankPlayeridList.Count <= 0)
            {
                return;
            }

            /* 设置玩家获胜名次 */
            List<long> rankPlayeridList = info.m_rankPlayeridList;
            List<LudoProto.PlayChessPlayerInfoSt> playChessInfoList = info.m_playChessInfoList;

            // Later winners continue from here; with two ranked IDs the next chessPlayerWin gives
            // rank 3.
            m_ranking_num = rankPlayeridList.Count;
            
            // The index in the server list is the rank minus one: the first ID gets rank 1, the
            // second rank 2.
            for (int i = 0; i < rankPlayeridList.Count; ++i)
            {
                // Players are matched by player ID because the ranking list carries IDs, not
                // forces.
                foreach (var cplayer in m_chessPlayers)
                {
                    if (rankPlayeridList[i] == cplayer.Value.att_player_info.m_playerID)
                    {
                        ChessPlayer cp = cplayer.Value;
                        int ranking = i + 1;
                        cp.att_ranking = ranking;

                        SpriteRenderer ms = cp.att_belonged_area.m_airport.m_completed_spr;
                        if (ms != null)
                        {
                            // Ranks beyond the number of ranking sprites hide the marker instead
                            // of indexing past the list.
                            if (ranking > SpriteManager.Instance.SettlementRanking.Count)
                            {
                                ms.gameObject.SetActive(false);
                            }
                            else
                            {
                                ms.gameObject.SetActive(true);
                                // Rank 1 uses sprite index 0.
                                ms.sprite = SpriteManager.Instance.SettlementRanking[ranking - 1];
                            }
                        }           
                    }
                }
            }           
        }

        /// <summary>
        /// colorss and huds are indexed by force number, as filled in createChessGame, so the
        /// colour and HUD slot follow the force, not the order of the list.
        /// </summary>
        private void _createChessPlayer(LudoProto.PlayChessSyncInfoSt info,
            EColorType selColor, int[] colorss, int[] huds)
        {
            for (int i = 0; i < info.m_playChessInfoList.Count; ++i)
            {
                LudoProto.PlayChessPlayerInfoSt playerInfo = info.m_playChessInfoList[i];

                int forseNum = (int)playerInfo.m_force;
                // The area index equals the force number, matching the map's area list order.
                Area area = m_map.m_areaList[forseNum];
                EColorType colorType = (EColorType)colorss[forseNum];
                int hudNum = huds[forseNum];
                bool isLocalPlayer = playerInfo.m_force == m_local_chessForce ? true : false;

                ChessPlayer player = new ChessPlayer(playerInfo, area,
                    colorType, hudNum, isLocalPlayer, info.m_playChessInfoList.Count);

                // Dictionary.Add throws on a key that is already present, so a force must appear
                // once, and destroyChessGame must clear these maps before another createChessGame.
                m_chessPlayers.Add(playerInfo.m_force, player);
                                
                // Frame index 1 is the first dice sprite, since the sprite index used is the frame
                // minus one.
                m_ani_nums.Add(playerInfo.m_force, 1);
                m_aninum_actions.Add(playerInfo.m_force, false);

                /* 快速模式处理大门 */
                if (m_room_info.m_playChessMode == LudoProto.EPlayChessMode.e_classic_quick_pcm)
                {
                    area.att_path_isOpen = playerInfo.m_isOpenGate;
                    area.m_NoEntry.gameObject.SetActive(!playerInfo.m_isOpenGate);
                }
                else
                {
                    // Outside quick mode gates are never shown.
                    area.m_NoEntry.gameObject.SetActive(false);
                }
            }
        }

        /* 创建玩家Hud界面 */
        private void _createHud(int stNum, int ndNum)
        {
            // The HUD must be open and initialised before players are created and before setCdTime
            // queries it.
            Window<WndSingleModeHud>.Instance.Open(EUIcanvas.e_ui_canvas_front);

            Window<WndSingleModeHud>.Instance.NwInit(stNum, ndNum);

            Window<WndSingleModeHud>.Instance.showTeach();
        }

        /* 制棋盘棋牌游戏 */
        public void createChessGame(EPlayingChessWay playWay, LudoProto.PlayChessSyncInfoSt info,
            EColorType selColor, int stNum, int ndNum)
        {
            // Builds a full game from a server sync message. The call order below matters: HUD
            // before players, players before ranking and round entry, and m_is_destroy cleared
            // last so per-frame updates start only on a complete game.
            m_playWay = playWay;

            m_room_info = info.m_roomInfo;
            m_chessboard_state = info.m_chessboardState;
            m_cur_roundForce = info.m_currentRoundForce;
            m_cur_ctrlType = info.m_currentCtrlType;

            // The local force is the entry whose player ID equals Global.PlayerId; if none
            // matches, the field keeps its previous value.
            for (int i = 0; i < info.m_playChessInfoList.Count; ++i)
            {
                LudoProto.PlayChessPlayerInfoSt player = info.m_playChessInfoList[i];
                if (player.m_playerInfo.m_playerID == Global.PlayerId)
                {
                    m_local_chessForce = player.m_force;
                    break;
                }
            }

            /* 调整棋盘 */
            string mapStr = "Map_01";
            MapProperty mpp = PropertyManager.Instance.getMapProperty(mapStr);
            string mapPath = MapProperty.PrefabPath + mpp.att_prefab;
            // The map name is fixed here; its prefab path comes from the map property table.
            m_prefab = ResourceManager.Instance.LoadGameObject(mapPath) as GameObject;

            GameObject obj = Object.Instantiate(m_prefab);
            m_map = obj.GetComponent<Map>();
            // The rotation is chosen by the local force, so each local player sees the board from
            // the same side.
            float rot = Global.MapFourMapNodeRotates[(int)m_local_chessForce];
            Transform mapTransform = Helper.Find(m_map.transform, "Map");
            mapTransform.localRotation = Quaternion.AngleAxis(rot, Vector3.forward);

            // The completion text is given the same angle so it stays upright on the rotated
            // board.
            m_map.initCompletedText(rot);
                        
            /* 先关闭大门Sprite */
            for (int i = 0; i < m_map.m_areaList.Count; ++i)
            {
                // Every gate starts hidden; _createChessPlayer shows only those still closed in
                // quick mode.
                m_map.m_areaList[i].m_NoEntry.gameObject.SetActive(false);
            }
            
            /* 设置棋子颜色 */
            int forse = (int)m_local_chessForce;
            // Colour walk start: the local force takes the colour the player selected.
            int selColors = (int)selColor;
            int hud = 0;
            int[] colorsss = new int[4];
            int[] huds = new int[4];

            // Walks all four areas from the local force, advancing force and colour together and
            // wrapping 3 to 0. With local force 2 and colour 1: area 2 gets colour 1 and HUD 0,
            // area 3 colour 2 and HUD 1, area 0 colour 3 and HUD 2, area 1 colour 0 and HUD 3. The
            // local player always gets HUD slot 0.
            for (int i = 0; i < 4; ++i)
            {
                m_map.m_areaList[forse].m_animator.runtimeAnimatorController =
                  SpriteManager.Instance.MapColorController[selColors];
                           
                m_map.m_areaList[forse].m_airport_sr_1.color =
                    Global.AirportSr1Color[selColors];
                m_map.m_areaList[forse].m_airport_sr_2.color =
                    Global.AirportSr2Color[selColors];

                for (int pos = 0; pos < m_map.m_areaList[forse].m_pos_sr_list.Count; ++pos)
                {
                    m_map.m_areaList[forse].m_pos_sr_list[pos].color =
                        Global.AirportPosColor[selColors];
                }
                for (int grid = 0; grid < m_map.m_areaList[forse].m_grid_sr_list.Count; ++grid)
                {
                    m_map.m_areaList[forse].m_grid_sr_list[grid].color =
                        Global.GridColor[selColors];
                }

                // Recorded per force so _createChessPlayer can give each player its area colour
                // and HUD slot.
                colorsss[forse] = selColors;
                huds[forse] = hud;

                forse += 1;
                if (forse > 3)
                {
                    forse = 0;
                }

                selColors += 1;
                if (selColors > 3)
                {
                    selColors = 0;
                }

                hud += 1;
            }

            /* 设置参数 */
            m_cur_time = 0.0f;
            // Resets all animation and move state so nothing left from a previous game is animated
            // or clicked.
            m_ctrl_chesspieces.Clear();
            m_wait_move = false;
            m_cur_chess = null;
            m_mc_show = EMoveChessShow.e_mc_idle;
            m_target_grid = null;
            m_launch_time = 0.0f;
            m_launch_dir = Vector3.zero;
            m_launch_speed = 0.0f;
            m_move_target = null;
            m_move_time = 0.0f;
            m_move_dir = Vector3.zero;
            m_move_num = 0;
            // Ranks restart at 0; _winPlayerRankShow may raise it from the sync message.
            m_ranking_num = 0;

            /* 创建各玩家Hud界面 */
            _createHud(stNum, ndNum);
            
            /* 创建对弈玩家 */
            _createChessPlayer(info, selColor, colorsss, huds);
            
            /* 打开玩家得分Hud界面 */
            Window<WndSingleModeHud>.Instance.Show();

            /* 设置玩家获胜名次 */
            _winPlayerRankShow(info);

            /* 进入当前回合逻辑 */
            setCdTime(info.m_cdTime);
            // setCdTime runs first because round entry divides by m_cd_time. No chess list is
            // passed, so a move-choice round at start offers no pieces.
            enterCurrentCtrlForceRound();

            /* 游戏开始打点统计 */
            Helper.DotLevelNetEvent(playWay, info.m_roomInfo.m_playChessMode,
                m_chessPlayers.Count, Helper.EDotLevelType.e_startLvel);
            Helper.DotPlayChessBeginEvent();
            Helper.DotItemEvent(playWay, info.m_roomInfo.m_playChessMode, (int)info.m_roomInfo.m_roundCoin);
            m_is_destroy = false;
            m_is_dlg = false;
            // -1 is Unity's SleepTimeout.NeverSleep, keeping the screen awake during play;
            // destroyChessGame sets it back.
            Screen.sleepTimeout = -1;
        }

        /* 销毁棋盘飞棋游戏 */
        public void destroyChessGame()
        {
            // Returns early if already torn down, so repeated calls are harmless.
            if (m_is_destroy)
            {
                return;
            }

            m_moveToEndChessList.Clear();

            foreach (var cp in m_chessPlayers)
            {
                // Each player releases its own objects before the dictionaries are cleared.
                cp.Value.destroy();
            }
            
            if (m_map != null)
            {
                GameObject.Destroy(m_map.gameObject);
                m_map = null;
            }

            m_chessPlayers.Clear();

            m_ani_nums.Clear();
            m_aninum_actions.Clear();
            m_image_cdList.Clear();

            m_prefab = null;
            // From here updates, throws and statistics return early until the next
            // createChessGame.
            m_is_destroy = true;
            m_is_dlg = false;
            // -2 is Unity's SleepTimeout.SystemSetting, handing screen sleep back to the device
            // setting.
            Screen.sleepTimeout = -2;
        }

        /* 更新结束回合显示 */
        private void _updateEndRoundShow(float fTick)
        {

            // Walks backwards so removing a finished image does not skip the next one.
            for (int i = m_image_cdList.Count - 1; i >= 0; --i)
            {
                // Fill drops by the frame time, so a full image (1.0) empties in one second.
                m_image_cdList[i].fillAmount -= fTick;
                if (m_image_cdList[i].fillAmount <= 0.0f)
                {
                    m_image_cdList[i].fillAmount = 0.0f;
                    m_image_cdList.Remove(m_image_cdList[i]);
                }
            }
        }

        /// <summary>
        /// Per-frame entry point: click handling first, then countdown and animations, then the
        /// end-of-round fills.
        /// </summary>
        public void updateChessGame(float fTick)
        {
            if (m_is_destroy)
            {
                return;
            }

            input();

            /* 更新当前回合所处阶段 */
            updateCurrentCtrlForceRound(fTick);

            /* 更新结束回合显示 */
            _updateEndRoundShow(fTick);
        }

        /* 进入当前回合的一个控制方的玩家 */
        private void enterCurrentCtrlForceRound(List<LudoProto.ChessSt> chessList = null)
        {
            // Starts the phase named by m_cur_ctrlType for m_cur_roundForce; chessList is only
            // used for move choices.
            ChessPlayer currentCtrlPlayer = m_chessPlayers[m_cur_roundForce];
            switch (m_cur_ctrlType)
            {
                case LudoProto.ECtrlType.e_none_ct:
                    break;
                case LudoProto.ECtrlType.e_throwDice_ct:
                    /* 处理Area动画 */
                    currentCtrlPlayer.att_belonged_area.m_animator.Play("AirportFlashing");

                    // The countdown restarts full, so startRound receives a fill of 1.
                    m_cur_time = m_cd_time;
                    Window<WndSingleModeHud>.Instance.startRound(currentCtrlPlayer.att_hud_index,
                        m_cur_time / m_cd_time, (m_local_chessForce == m_cur_roundForce) ? true : false);

                    /* 成就统计 */
                    {
                        // Counts this player's throw phases; _takeOff reads 1 as the first round
                        // for the first-take-off achievement.
                        ++currentCtrlPlayer.att_rounds;
                        if (m_cur_roundForce == m_local_chessForce)
                        {
                            // The per-round counters hold what this player did since its previous
                            // throw phase; only the local player's are reported, but every
                            // player's are reset.
                            AchievementMng.Instance.completeAchi_ContinuityTackOff(
                                currentCtrlPlayer.att_oneround_tackoff);
                            AchievementMng.Instance.completeAchi_ContinuityEat(
                                currentCtrlPlayer.att_oneround_eat);
                            AchievementMng.Instance.completeAchi_ContinuityBeEat(
                                currentCtrlPlayer.att_oneround_beeat);
                            AchievementMng.Instance.completeAchi_ContinuityEnterEnd(
                                currentCtrlPlayer.att_oneround_enterend);
                        }
                        currentCtrlPlayer.att_oneround_tackoff = 0;
                        currentCtrlPlayer.att_oneround_eat = 0;
                        currentCtrlPlayer.att_oneround_beeat = 0;
                        currentCtrlPlayer.att_oneround_enterend = 0;
                    }
                    break;
                case LudoProto.ECtrlType.e_moveChess_ct:
                    // A move choice also restarts the countdown and refreshes the HUD fill.
                    m_cur_time = m_cd_time;

                    Window<WndSingleModeHud>.Instance.updateCd(currentCtrlPlayer.att_hud_index, m_cur_time / m_cd_time);
                    if (chessList != null)
                    {
                        if (chessList.Count <= 0)
                        {
                            Debug.Log("棋子为空");
                        }
                        else
                        {
                            // Shows the lucky effect for a 6, unless this is the third or later 6
                            // in a row as counted in getThrowNumFromGameSer.
                            if (currentCtrlPlayer.att_cur_diceNum == 6 && currentCtrlPlayer.att_six_num < 3)
                            {
                                Window<WndSingleModeHud>.Instance.playLucky(currentCtrlPlayer.att_hud_index);
                            }

                            // Drops the previous choice before filling the list with the pieces
                            // the server allows.
                            m_ctrl_chesspieces.Clear();

                            for (int i = 0; i < chessList.Count; ++i)
                            {
                                EChessForce force = chessList[i].m_force;
                                EChessSerialNum num = chessList[i].m_chessSerialNum;
                                // Each allowed piece is found by its force and serial number, so
                                // the list may name any force's pieces.
                                ChessPiece piece = m_chessPlayers[force].att_chessPieces[num];
                                piece.beginOperate(m_local_chessForce, chessList);
                                m_ctrl_chesspieces.Add(piece);
                            }

                            // 灰色
                            if (m_cur_roundForce == m_local_chessForce)
                            {
                                m_noctrl_chesspieces.Clear();
                                ChessPlayer chessPlayer = m_chessPlayers[m_local_chessForce];
                                foreach (var chess in chessPlayer.att_chessPieces)
                                {
                                    if (!m_ctrl_chesspieces.Contains(chess.Value))
                                    {
                                        // Pieces with no grid and pieces already on an end grid
                                        // keep their colour; the rest turn 40 percent grey until
                                        // moveChess restores them.
                                        if (chess.Value.att_hold_grid != null)
                                        {
                                            if (chess.Value.att_hold_grid.att_type != EGridType.e_gt_end)
                                            {
                                                chess.Value.att_sprite.color = new Color(0.4f, 0.4f, 0.4f);
                                                m_noctrl_chesspieces.Add(chess.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Advances the animation of m_cur_chess by fTick. When a phase ends it snaps the piece to
        /// its destination at z -10 and resets the phase state to idle. endShow calls it with fTick
        /// 0 to finish at once.
        /// </summary>
        private void _updateShow(float fTick)
        {
            if (m_cur_chess == null)
            {
                return;
            }

            switch(m_mc_show)
            {
                case EMoveChessShow.e_mc_idle:
                    break;
                case EMoveChessShow.e_mc_tackoff:
                    // The flight ends on time, not distance: the last frame may overshoot, so the
                    // piece is snapped exactly onto the target grid.
                    if (m_launch_time <= 0.0f)
                    {
                        m_cur_chess.att_obj.transform.position =
                            new Vector3(m_target_grid.transform.position.x,
                            m_target_grid.transform.position.y, -10.0f);
                        // The piece is registered with the grid only on arrival; _move and _goHome
                        // removed it from its old grid when the animation began.
                        m_target_grid.addChessNet(m_cur_chess);
                        m_cur_chess.att_hold_grid = m_target_grid;

                        m_cur_chess = null;
                        m_mc_show = EMoveChessShow.e_mc_idle;
                        m_target_grid = null;
                        m_launch_time = 0.0f;
                        m_launch_dir = Vector3.zero;
                        m_launch_speed = 0.0f;
                    }
                    else
                    {
                        // Straight-line flight: unit direction times speed times frame time.
                        m_cur_chess.att_obj.transform.position = m_cur_chess.att_obj.transform.position +
                            m_launch_dir * m_launch_speed * fTick;
                        m_launch_time -= fTick;
                    }
                    break;
                case EMoveChessShow.e_mc_move:
                    // A step is over; either the whole move ends or the next step begins.
                    if (m_move_time <= 0.0f)
                    {
                        // No steps left, so this arrival ends the move. With stepNum 3, _move sets
                        // m_move_num to 2, the first two arrivals take the other branch (2 to 1, 1
                        // to 0), and the third lands here.
                        if (m_move_num <= 0)
                        {
                            // The end snaps to m_target_grid from the server, not to the last step
                            // target, so the server's position is final.
                            m_cur_chess.att_obj.transform.position =
                                new Vector3(m_target_grid.transform.position.x,
                                    m_target_grid.transform.position.y, -10.0f);
                            m_cur_chess.att_obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                            m_cur_chess.att_move_effect.SetActive(false);
                            m_target_grid.addChessNet(m_cur_chess);
                            m_cur_chess.att_hold_grid = m_target_grid;

                            // Reaching an end grid counts toward the current round player's
                            // per-round total.
                            if (m_target_grid is LatticeEnd)
                            {
                                ChessPlayer cplayer = m_chessPlayers[m_cur_roundForce];
                                ++cplayer.att_oneround_enterend;
                            }

                            m_cur_chess = null;
                            m_mc_show = EMoveChessShow.e_mc_idle;
                            m_target_grid = null;
                            m_move_target = null;
                            m_move_time = 0.0f;
                            m_move_dir = Vector3.zero;
                            m_move_num = 0;
                            m_moveone_time = 0.0f;
                        }
                        else
                        {
                            // Snaps to the reached step grid so errors from frame-time steps do
                            // not build up.
                            m_cur_chess.att_obj.transform.position =
                                new Vector3(m_move_target.transform.position.x,
                                    m_move_target.transform.position.y, -10.0f);
                            m_cur_chess.att_obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                            /* 快速模式移动过滤 */
                            if (m_room_info.m_playChessMode == LudoProto.EPlayChessMode.e_classic_quick_pcm)
                            {
                                // In quick mode the piece jumps through its own area's carry grid
                                // only while that area's gate is open; a closed gate makes it walk
                                // on to the next grid.
                                if (m_move_target.att_type == EGridType.e_gt_carry && 
                                    m_move_target.m_owner == m_cur_chess.att_owner.att_belonged_area)
                                {
                                    if (m_cur_chess.att_owner.att_belonged_area.att_path_isOpen)
                                    {
                                        LatticeCarry grid = m_move_target as LatticeCarry;
                                        m_move_target = grid.m_carry_grid;
                                    }
                                    else
                                    {
                                        m_move_target = m_move_target.m_next_grid;
                                    }
                                }
                                else
                                {
                                    m_move_target = m_move_target.m_next_grid;
                                }
                            }
                            else
                            {
                                // Outside quick mode the piece's own carry grid always jumps to
                                // its linked grid; every other grid leads to its next grid.
                                if (m_move_target.att_type == EGridType.e_gt_carry && 
                                    m_move_target.m_owner == m_cur_chess.att_owner.att_belonged_area)
                                {
                                    LatticeCarry grid = m_move_target as LatticeCarry;
                                    m_move_target = grid.m_carry_grid;
                                }
                                else
                                {
                                    m_move_target = m_move_target.m_next_grid;
                                }
                            }

                            // Each step gets the same length, so the velocity differs with
                            // distance. Example: a 1.5 unit step over 0.2 s gives 7.5 units per
                            // second.
                            m_move_time = m_moveone_time;
                            /* 移动声音 */
                            Helper.PlayAudio("sound_yidong", 1);

                            Vector3 dir = new Vector3(m_move_target.transform.position.x,
                                m_move_target.transform.position.y, -10.0f) - 
                                new Vector3(m_cur_chess.att_obj.transform.position.x,
                                m_cur_chess.att_obj.transform.position.y, -10.0f);
                            m_move_dir = dir.normalized * (dir.magnitude / m_move_time);
                            --m_move_num;
                        }
                    }
                    else
                    {
                        // Inside a step the piece moves by velocity times frame time.
                        m_cur_chess.att_obj.transform.position = m_cur_chess.att_obj.transform.position +
                          m_move_dir * fTick;

                        Vector3 b_zero = new Vector3(0.0f, 1.0f, 1.0f);
                        Vector3 b_one = new Vector3(0.5f, 1.6f, 1.0f);
                        Vector3 b_two = new Vector3(1.0f, 1.0f, 1.0f);
                        // Progress of the step from 0 to 1. Example: with 0.2 s per step and 0.05
                        // s left, it is 0.75.
                        float percentage = (m_moveone_time - m_move_time) / m_moveone_time;
                        Vector3 change = Helper.BezierCurve(b_zero, b_one, b_two, percentage);
                        // Only the y value of the curve is used, as an equal x and y scale; the
                        // scale is set back to 1 at each arrival.
                        m_cur_chess.att_obj.transform.localScale = new Vector3(change.y, change.y, 1.0f);

                        m_move_time -= fTick;
                    }
                    break;
                case EMoveChessShow.e_mc_beattack:
                    // Sent home: when the time is up the piece is snapped onto its base position;
                    // no grid takes it.
                    if (m_launch_time <= 0.0f)
                    {
                        /* 大本营 */
                        m_cur_chess.att_obj.transform.position =
                             new Vector3(m_cur_chess.att_pos_obj.transform.position.x,
                             m_cur_chess.att_pos_obj.transform.position.y, -10.0f);
                        
                        m_cur_chess = null;
                        m_mc_show = EMoveChessShow.e_mc_idle;
                        m_target_grid = null;
                        m_launch_time = 0.0f;
                        m_launch_dir = Vector3.zero;
                        m_launch_speed = 0.0f;
                    }
                    else
                    {
                        m_cur_chess.att_obj.transform.position = m_cur_chess.att_obj.transform.position +
                            m_launch_dir * m_launch_speed * fTick;
                        m_launch_time -= fTick;
                    }
                    break;
            }
        }

        /* 更新当前回合所处阶段 */
        public void updateCurrentCtrlForceRound(float fTick)
        {
            // Ticks the countdown into the current player's HUD image, animates any rolling dice,
            // then advances the piece animations.
            ChessPlayer currentCtrlPlayer = m_chessPlayers[m_cur_roundForce];
            if (m_cur_time > 0.0f)
            {
                m_cur_time -= fTick;

                // Clamped at 0, so the fill never goes negative and the countdown stops on later
                // frames.
                if (m_cur_time <= 0.0f)
                {
                    m_cur_time = 0.0f;
                }

                Window<WndSingleModeHud>.Instance.att_imageCds[
                    currentCtrlPlayer.att_hud_index].fillAmount = m_cur_time / m_cd_time;
            }

            // Advances one dice frame per call for each rolling force, so the animation speed
            // follows the frame rate.
            foreach (var action in m_aninum_actions)
            {
                if (action.Value)
                {
                    // Past the last sprite the index wraps to 1. With 6 sprites the frames run 1
                    // to 6, then 1 again.
                    if (m_ani_nums[action.Key] > SpriteManager.Instance.PointAniSpList.Count)
                    {
                        m_ani_nums[action.Key] = 1;
                    }

                    ChessPlayer cplayer = m_chessPlayers[action.Key];

                    Window<WndSingleModeHud>.Instance.att_image_nums[cplayer.att_hud_index].sprite =
                        SpriteManager.Instance.PointAniSpList[m_ani_nums[action.Key] - 1];
                    ++m_ani_nums[action.Key];
                }
            }
            
            _updateShow(fTick);

            /* 更新滑翔到终点棋子表现 */
            updateMoveToEndChess(fTick);
        }

        /* 离开当前回合的一个控制方的玩家 */
        public void exitCurrentCtrlForceRound()
        {
            // Ends the outgoing player's round: the area stops flashing and its run of sixes is
            // cleared.
            ChessPlayer currentCtrlPlayer = m_chessPlayers[m_cur_roundForce];
            currentCtrlPlayer.att_belonged_area.m_animator.Play("Idle");
            currentCtrlPlayer.att_six_num = 0;

            // The HUD round end is delayed 0.1 s and skipped if the window is gone or the round
            // has come back to the same force by then. The player travels in the parameter array.
            Singleton<TimerManager>.Instance.AddTimer(0.1f, false, 0, 
                (object[] param) =>
            {
                ChessPlayer cplayer = param[0] as ChessPlayer;

                if (cplayer != null && Window<WndSingleModeHud>.Exist &&
                    m_cur_roundForce != cplayer.att_force)
                {
                    Window<WndSingleModeHud>.Instance.endRound(cplayer.att_hud_index);
                }
            }, new object[] { currentCtrlPlayer });
        }

        /// <summary>
        /// Finishes the running animation at once by zeroing its time and running one zero-length
        /// update, so the piece is on its grid before a new animation takes over m_cur_chess.
        /// </summary>
        private void endShow()
        {
            if (m_cur_chess != null)
            {
                switch (m_mc_show)
                {
                    case EMoveChessShow.e_mc_idle:
                        break;
                    case EMoveChessShow.e_mc_tackoff:
                        m_launch_time = 0.0f;
                        _updateShow(0.0f);
                        break;
                    case EMoveChessShow.e_mc_move:
                        m_move_time = 0.0f;
                        // Zeroing the remaining steps as well makes the move snap straight to the
                        // final grid instead of stepping on.
                        m_move_num = 0;
                        _updateShow(0.0f);
                        break;
                    case EMoveChessShow.e_mc_beattack:
                        m_launch_time = 0.0f;
                        _updateShow(0.0f);
                        break;
                }
            }
        }

        /// <summary>
        /// Sends a dice request for the local player. The HUD receives the last frame or rolled
        /// number as the starting face.
        /// </summary>
        public void throwNum()
        {
            if (m_is_destroy)
            {
                return;
            }

            ChessPlayer cplayer = m_chessPlayers[m_local_chessForce];
            int num = m_ani_nums[m_local_chessForce];
            Window<WndSingleModeHud>.Instance.clickThrowBtn(cplayer.att_hud_index, num);

            GameNetwork.Instance.throwDiceGameSer();
        }

        /* 作弊扔数 */
        public void throwNumCheat(int cheatNum)
        {
            // Same as throwNum, but asks the server for the given number.
            if (m_is_destroy)
            {
                return;
            }

            ChessPlayer cplayer = m_chessPlayers[m_local_chessForce];
            int num = m_ani_nums[m_local_chessForce];
            Window<WndSingleModeHud>.Instance.clickThrowBtn(cplayer.att_hud_index, num);

            GameNetwork.Instance.throwDiceCheatGameSer(cheatNum);
        }

        /// <summary>
        /// Records a server dice result and starts that force's number animation; a timer stops it
        /// after 0.525 s and shows the result.
        /// </summary>
        public void getThrowNumFromGameSer(EChessForce force, int num)
        {
            ChessPlayer cplayer = m_chessPlayers[force];
            cplayer.att_cur_diceNum = num;
            // A 6 extends the run of sixes and any other number resets it to 0. The local
            // achievement fires when the run reaches exactly 2.
            if (num == 6)
            {                
                ++cplayer.att_six_num;
                if (force == m_local_chessForce)
                {
                    if (cplayer.att_six_num == 2)
                    {
                        AchievementMng.Instance.completeAchi_ContinuityTwiSix();
                    }
                }
            }
            else
            {
                cplayer.att_six_num = 0;
            }

            // Frame 1 restarts the animation cycle in updateCurrentCtrlForceRound.
            m_ani_nums[force] = 1;
            m_aninum_actions[force] = true;

            Singleton<TimerManager>.Instance.AddTimer(0.525f, false, 0, 
                (object[] param) =>
            {
                // The game may have been destroyed within 0.525 s, and the dictionaries are then
                // empty.
                if (m_is_destroy)
                {
                    return;
                }
                EChessForce f = (EChessForce)param[0];
                int n = (int)param[1];
                // After the animation the field holds the rolled number, not a frame index.
                m_ani_nums[f] = n;

                m_aninum_actions[force] = false;

                ChessPlayer cplayer2 = m_chessPlayers[f];
                Window<WndSingleModeHud>.Instance.exitThrowDice(cplayer2.att_hud_index, n);
            }, new object[] { force, num });
        }

        /// <summary>
        /// Applies a control change from the server. The round is exited only when the force
        /// changes, so a throw followed by a move for the same force stays one round.
        /// </summary>
        public void playerCtrlChange(LudoProto.PlayerCtrlChangeGameSerRes res)
        {
            if (res.m_currentRoundForce != m_cur_roundForce)
            {
                exitCurrentCtrlForceRound();
            }

            m_cur_roundForce = res.m_currentRoundForce;
            m_cur_ctrlType = res.m_ctrlType;
            // Set before entering the round because setCdTime checks the HUD of the new round
            // force.
            setCdTime(res.m_cdTime);
            enterCurrentCtrlForceRound(res.m_moveableChessList);
        }

        /* 棋子起飞表现 */
        public void _takeOff(ChessPlayer cplayer, ChessPiece cpiece,
            ChessPositionSt endPos, float time)
        {
            // Starts a flight from the hangar to the server's end grid over the given time, and
            // records take-off statistics.
            cpiece.action(true);

            float x = cpiece.att_obj.transform.position.x;
            float y = cpiece.att_obj.transform.position.y;
            cpiece.att_obj.transform.position = new Vector3(x, y, -10.0f);
            // The end position names an area by force number and a grid index inside that area.
            m_target_grid = m_map.m_areaList[(int)endPos.m_chessboardForce].m_grid_list[endPos.m_gridid];

            Vector3 dir = new Vector3(m_target_grid.transform.position.x,
                m_target_grid.transform.position.y, -10.0f) -
                cpiece.att_obj.transform.position;

            m_launch_time = time;
            // Speed is distance over time. Example: 4 units in 0.5 s gives 8 units per second.
            m_launch_speed = dir.magnitude / m_launch_time;
            m_launch_dir = dir.normalized;
            m_mc_show = EMoveChessShow.e_mc_tackoff;

            m_cur_chess = cpiece;

            cplayer.att_oneround_tackoff++;
            
            if (cplayer.att_force == m_local_chessForce)
            {
                // Counts as a first take-off only during the local player's first throw phase.
                if (cplayer.att_rounds == 1)
                {
                    AchievementMng.Instance.completeAchi_FirstTackOff();
                }
            }
        }

        /// <summary>
        /// Starts a step-by-step move of stepNum steps, each lasting time, from the piece's current
        /// grid. The piece must hold a grid here.
        /// </summary>
        public void _move(ChessPlayer cplayer, ChessPiece cpiece,
            ChessPositionSt endPos, int stepNum, float time)
        {
            float x = cpiece.att_obj.transform.position.x;
            float y = cpiece.att_obj.transform.position.y;
            cpiece.att_obj.transform.position = new Vector3(x, y, -10.0f);

            m_target_grid = m_map.m_areaList[(int)endPos.m_chessboardForce].m_grid_list[endPos.m_gridid];
            // The first step follows the same carry rule as the later steps in _updateShow, but
            // without the quick-mode gate check.
            if (cpiece.att_hold_grid.att_type == EGridType.e_gt_carry && 
                cpiece.att_hold_grid.m_owner == cplayer.att_belonged_area)
            {
                LatticeCarry grid = cpiece.att_hold_grid as LatticeCarry;
                m_move_target = grid.m_carry_grid;
            }
            else
            {
                m_move_target = cpiece.att_hold_grid.m_next_grid;
            }

            m_move_time = time;
            m_moveone_time = time;

            /* 移动声音 */
            Helper.PlayAudio("sound_yidong", 1);

            // The first step starts from the grid centre, not from the piece's drawn position.
            Vector3 dir = new Vector3(m_move_target.transform.position.x,
                m_move_target.transform.position.y, -10.0f) -
                new Vector3(cpiece.att_hold_grid.transform.position.x,
                cpiece.att_hold_grid.transform.position.y, -10.0f);
            m_move_dir = dir.normalized * (dir.magnitude / m_move_time);
            
            // The piece leaves its grid now; _updateShow registers it at the final grid on
            // arrival.
            cpiece.att_hold_grid.removeChessNet(cpiece);
            cpiece.att_hold_grid = null;

            m_mc_show = EMoveChessShow.e_mc_move;
            // The first step is already set up here, so stepNum - 1 steps remain.
            m_move_num = stepNum - 1;

            cpiece.att_move_effect.SetActive(true);

            m_cur_chess = cpiece;
        }

        /// <summary>
        /// Applies a server move: finishes any running animation, closes the current choice,
        /// updates the piece's recorded position and starts the take-off or step animation.
        /// </summary>
        public void moveChess(LudoProto.MoveChessSt st)
        {
            // Finishes the previous animation first, since only one piece animates at a time.
            endShow();

            if (m_ctrl_chesspieces.Count > 0)
            {
                for (int i = 0; i < m_ctrl_chesspieces.Count; ++i)
                {
                    // Every piece offered for choice leaves its choice state, whichever piece was
                    // moved.
                    m_ctrl_chesspieces[i].endOperate();
                }

                m_ctrl_chesspieces.Clear();
            }
            // 灰色
            if (m_noctrl_chesspieces.Count > 0)
            {
                for (int i = 0; i < m_noctrl_chesspieces.Count; i++)
                {
                    m_noctrl_chesspieces[i].att_sprite.color = Color.white;
                }
                m_noctrl_chesspieces.Clear();
            }

            EChessForce force = st.m_chess.m_force;
            EChessSerialNum serial = st.m_chess.m_chessSerialNum;
            ChessPositionSt aoPos = st.m_chess.m_pos;
            ChessPlayer cplayer = m_chessPlayers[force];
            ChessPiece cpiece = m_chessPlayers[force].att_chessPieces[serial];
            // The recorded area and grid ID take the end value at once; the drawn piece arrives
            // later.
            cpiece.att_area = st.m_endPos.m_chessboardForce;
            cpiece.att_gridid = st.m_endPos.m_gridid;
            // A piece without a start position is in the hangar and takes off instead of walking.
            if (aoPos == null)
            {                
                _takeOff(cplayer, cpiece, st.m_endPos, st.m_cdTime);
            }
            else
            {                
                // The server time is split over the steps. Example: 1.2 s and 4 steps give 0.3 s
                // per step.
                _move(cplayer, cpiece, st.m_endPos, st.m_moveStepCount, st.m_cdTime / st.m_moveStepCount);
            }

            setCdTime(st.m_cdTime);
            // The countdown restarts for this animation and the HUD fill goes back to full.
            m_cur_time = m_cd_time;
            Window<WndSingleModeHud>.Instance.updateCd(m_chessPlayers[force].att_hud_index, m_cur_time / m_cd_time);

            // Clears the wait set in input, so clicks work again on the next choice.
            m_wait_move = false;
        }

        /// <summary>
        /// Flies a captured piece back to its base position over time. It needs a current grid for
        /// the hit effect and for the removal.
        /// </summary>
        private void _goHome(ChessPiece cpiece, float time)
        {
            cpiece.action(false);

            float x = cpiece.att_obj.transform.position.x;
            float y = cpiece.att_obj.transform.position.y;
            cpiece.att_obj.transform.position = new Vector3(x, y, -10.0f);
            
            Vector3 dir = new Vector3(cpiece.att_pos_obj.transform.position.x,
                cpiece.att_pos_obj.transform.position.y, -10.0f) -
                cpiece.att_obj.transform.position;

            m_launch_time = time;
            m_launch_speed = dir.magnitude / m_launch_time;
            m_launch_dir = dir.normalized;

            //被击打特效
            Vector3 pos = new Vector3(cpiece.att_hold_grid.transform.position.x,
                cpiece.att_hold_grid.transform.position.y, -4);
            Quaternion qua = Quaternion.Euler(new Vector3(-90.0f, 0.0f, 0.0f));
            UEffectManager.Instance.PlayEffectInWorld("Chess/Glow_caizi", false, pos, qua);

            cpiece.att_hold_grid.removeChessNet(cpiece);
            cpiece.att_hold_grid = null;

            m_mc_show = EMoveChessShow.e_mc_beattack;

            m_cur_chess = cpiece;
        }

        /// <summary>
        /// Applies a capture: the piece of st goes home, the round player gets eat credit and the
        /// captured player is-eaten credit.
        /// </summary>
        public void goHome(LudoProto.ChessSt st, float cdTime)
        {
            endShow();

            EChessForce force = st.m_force;
            EChessSerialNum serial = st.m_chessSerialNum;
            ChessPiece cpiece = m_chessPlayers[force].att_chessPieces[serial];
            // A piece at home is recorded in its own force's area with grid ID -1.
            cpiece.att_area = cpiece.att_force;
            cpiece.att_gridid = -1;
            _goHome(cpiece, cdTime);

            setCdTime(cdTime);
            m_cur_time = m_cd_time;
            Window<WndSingleModeHud>.Instance.updateCd(m_chessPlayers[force].att_hud_index, m_cur_time / m_cd_time);

            /* 成就预统计 */
            {
                // The capture is credited to the force whose round it is.
                ChessPlayer cpWhoBeAtk = m_chessPlayers[m_cur_roundForce];
                ++cpWhoBeAtk.att_oneround_eat;
                ++cpWhoBeAtk.att_onegame_eat;

                if (m_room_info.m_playChessMode == EPlayChessMode.e_classic_quick_pcm)
                {
                    // In quick mode a first capture opens the capturing player's gate and hides
                    // its sprite, which lets later moves use the carry jump.
                    if (!cpWhoBeAtk.att_belonged_area.att_path_isOpen)
                    {
                        cpWhoBeAtk.att_belonged_area.att_path_isOpen = true;
                        cpWhoBeAtk.att_belonged_area.m_NoEntry.gameObject.SetActive(false);
                    }
                }
            }

            {
                ChessPlayer cpWhoBeAtked = m_chessPlayers[force];
                ++cpWhoBeAtked.att_oneround_beeat;
                ++cpWhoBeAtked.att_onegame_beeat;
            }

            // The local eat count rises only when the capture happens on the local player's round.
            if (m_cur_roundForce == m_local_chessForce)
            {
                //击杀棋子个数+1
                PlayerDataManager.Instance.addEatChessnum();
            }
        }

        /* 当回合内棋子抵达终点，游戏结束，给结算 */
        public void chessPlayerWin(EChessForce winForce, LudoProto.PlayerWinRes res)
        {
            // Assigns the next rank to winForce, shows its finish marker and, for the local
            // player, runs settlement and achievements.
            int ranking = ++m_ranking_num;

            if (m_room_info.m_playChessMode == EPlayChessMode.e_classic_quick_pcm)
            {
                // In quick mode with more than two players, the first two finishers glide their
                // remaining pieces to the end. Example: with four players ranks 1 and 2 glide,
                // rank 3 does not.
                if (m_chessPlayers.Count > 2)
                {
                    if (m_ranking_num < 3)
                    {
                        quickModePlayerWin(winForce);
                    }
                }
            }

            ChessPlayer cplayer = m_chessPlayers[winForce];
            cplayer.att_ranking = ranking;

            SpriteRenderer ms = cplayer.att_belonged_area.m_airport.m_completed_spr;
            if (ms != null)
            {
                // Same marker rule as _winPlayerRankShow: ranks beyond the sprite count are
                // hidden.
                if (ranking > SpriteManager.Instance.SettlementRanking.Count)
                {
                    ms.gameObject.SetActive(false);
                }
                else
                {
                    ms.gameObject.SetActive(true);
                    ms.sprite = SpriteManager.Instance.SettlementRanking[ranking - 1];
                }
            }
            if (winForce == m_local_chessForce)
            {
                Singleton<PlayerDataManager>.Instance.SetCanLookAdToSpin(1);
                /* 结算 */
                Singleton<PlayerDataManager>.Instance.settlement(res);
                // Marks the local player as settled so chessGameEnd does not settle again.
                m_chessPlayers[m_local_chessForce].att_is_settlement = true;

                // The single-result window opens only for the first two finishers of a game with
                // more than two players.
                if (m_chessPlayers.Count > 2)
                {
                    if (m_ranking_num < 3)
                    {                        
                        Window<WndSettlementOne>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                        Window<WndSettlementOne>.Instance.setInfo(
                                Singleton<PlayerDataManager>.Instance.getLevel(),
                                Singleton<PlayerDataManager>.Instance.getExp(),
                                (int)res.m_accountInfo.m_winCoin,
                                (int)res.m_accountInfo.m_addLadderAccum);
                    }
                }

                /* 成就统计 */
                {
                    // The rank is passed zero-based, as chessGameEnd passes its index.
                    AchievementMng.Instance.completeAchi_Perfect(m_chessPlayers.Count, ranking - 1);
                    if (ranking == 1)
                    {
                        AchievementMng.Instance.completeAchi_MatchingRankingFirst(1);
                    }
                }

                /* 统计 */
                MyUmengMng.Instance.AnalyticsBonus((int)res.m_accountInfo.m_winCoin, DotConfig.GetCoinSource_2);

                /* 游戏一边结束打点统计 */
                Helper.DotLevelNetEvent(m_playWay, m_room_info.m_playChessMode,
                    m_chessPlayers.Count, Helper.EDotLevelType.e_finishLvel);
            }
        }

        /* 弹出结算窗口 */
        public void chessGameEnd(List<LudoProto.AccountInfoSt> infoList)
        {
            // Opens the final results. infoList is read in rank order: index i is rank i + 1.
            bool iswin = false;
            int level = 1;
            int exp = 0;
            int winnum = 0;
            int rankingnum = 0;

            int uselocal = 0;

            ItemSettlementData[] datas = new ItemSettlementData[infoList.Count];
            
            for (int i = 0; i < infoList.Count; ++i)
            {
                ChessPlayer cplayer = m_chessPlayers[infoList[i].m_force];
                bool isWin = false;
                // With more than two entries the first two win; otherwise only the first.
                if (infoList.Count > 2)
                {
                    isWin = (i == 0 || i == 1) ? true : false;                        
                }
                else
                {
                    isWin = (i == 0) ? true : false;                        
                }
                datas[i] = new ItemSettlementData(isWin, cplayer.att_force == m_local_chessForce,
                   i + 1, (int)cplayer.att_player_info.m_portraitid, cplayer.att_player_info.m_nickname,
                   cplayer.att_player_info.m_playerID, (infoList[i].m_extCoin_killedKing > 0),
                   (infoList[i].m_extCoin_beKilledKing > 0));

                if (cplayer.att_force == m_local_chessForce)
                {
                    // Remembers the local player's row for the results window.
                    uselocal = i;
                }

                if (infoList[i].m_force == m_local_chessForce)
                {
                    if(infoList.Count > 2)
                    {
                        iswin = (i == 0 || i == 1) ? true : false;                        
                    }
                    else
                    {
                        iswin = (i == 0) ? true : false;                        
                    }
                    /* 结算 */
                    if (m_chessPlayers[m_local_chessForce].att_is_settlement)
                    {
                        level = Singleton<PlayerDataManager>.Instance.getLevel();
                        exp = Singleton<PlayerDataManager>.Instance.getExp();
                    }
                    else
                    {
                        LudoProto.PlayerWinRes res = new LudoProto.PlayerWinRes();
                        res.m_accountInfo = new AccountInfoSt();

                        res.m_accountInfo.m_winCoin = infoList[i].m_winCoin;
                        res.m_accountInfo.m_addExp = infoList[i].m_addExp;

                        Singleton<PlayerDataManager>.Instance.SetCanLookAdToSpin(1);
                        Singleton<PlayerDataManager>.Instance.settlement(res);

                        m_chessPlayers[m_local_chessForce].att_is_settlement = true;

                        level = Singleton<PlayerDataManager>.Instance.getLevel();
                        exp = Singleton<PlayerDataManager>.Instance.getExp();

                        /* 成就统计 */
                        {
                            // Same achievements as in chessPlayerWin, using the zero-based index
                            // as the rank.
                            AchievementMng.Instance.completeAchi_Perfect(m_chessPlayers.Count, i);
                            if (i == 0)
                            {
                                AchievementMng.Instance.completeAchi_MatchingRankingFirst(1);
                            }
                        }
                    }

                    winnum = (int)infoList[i].m_winCoin;
                    rankingnum = (int)infoList[i].m_addLadderAccum;

                }
            }            

            // The window is chosen by the number of players created, not by the length of
            // infoList.
            if (m_chessPlayers.Count <= 2)
            {
                Window<WndSettlementTwo>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                Window<WndSettlementTwo>.Instance.init(iswin, level, exp, winnum,
               rankingnum, datas, uselocal);
                Window<WndSettlementTwo>.Instance.hideReplayAndShare();
            }
            else
            {
                Window<WndSettlementFour>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                Window<WndSettlementFour>.Instance.init(iswin, level, exp, winnum,
                    rankingnum, datas, uselocal);
                Window<WndSettlementFour>.Instance.hideReplayAndShare();
            }

            GameNetwork.Instance.returnCenterSer();

            /* 游戏结束打点统计 */
            Helper.DotPlayChessFinishEvent();
            Helper.DotLevelNetEvent(m_playWay, m_room_info.m_playChessMode,
                    m_chessPlayers.Count, Helper.EDotLevelType.e_finishLvel);
        }

        /* 快速模式处理玩家获胜后的步骤 */
        private void quickModePlayerWin(EChessForce winForce)
        {
            ChessPlayer cplayer = m_chessPlayers[winForce];
            Dictionary<EChessSerialNum, ChessPiece> list = cplayer.att_chessPieces;

            foreach (var pair in list)
            {
                ChessPiece cpiece = pair.Value;
                if (cpiece.att_hold_grid != null &&
                    cpiece.att_hold_grid is LatticeEnd)
                {
                    continue;
                }

                ChessMoveToEndPro proPlayer = new ChessMoveToEndPro();
                proPlayer.m_chess = cpiece;
                proPlayer.m_time = 0.4f;
                proPlayer.m_chess.att_obj.transform.position =
                           new Vector3(cpiece.att_obj.transform.position.x,
                           cpiece.att_obj.transform.position.y, -10.0f);

                Vector3 dir = new Vector3(cpiece.att_owner.att_belonged_area.m_end_grid.transform.position.x,
                    cpiece.att_owner.att_belonged_area.m_end_grid.transform.position.y, -10.0f) -
                    proPlayer.m_chess.att_obj.transform.position;                
                // Velocity covers the distance in 0.4 s. Example: 2 units give 5 units per second.
                proPlayer.m_dir = dir.normalized * (dir.magnitude / 0.4f);

                if(cpiece.att_hold_grid != null)
                {
                    cpiece.att_hold_grid.removeChessNet(cpiece);
                    cpiece.att_hold_grid = null;
                }
                
                m_moveToEndChessList.Add(proPlayer);
            }
        }

        /* 更新滑翔到终点棋子表现 */
        private void updateMoveToEndChess(float fTick)
        {
            // Moves gliding pieces and collects those whose time ran out during this call; pieces
            // already finished are skipped.
            List<ChessMoveToEndPro> enumPlayer = new List<ChessMoveToEndPro>();
            for (int i = 0; i < m_moveToEndChessList.Count; ++i)
            {
                ChessMoveToEndPro pro = m_moveToEndChessList[i];
                if (pro.m_time > 0.0f)
                {
                    pro.m_time -= fTick;
                    // At time zero the piece is snapped exactly onto its end grid.
                    if (pro.m_time <= 0.0f)
                    {
                        Lattice l = pro.m_chess.att_owner.att_belonged_area.m_end_grid;
                        pro.m_chess.att_obj.transform.position =
                            new Vector3(l.transform.position.x, l.transform.position.y, -10.0f);

                        enumPlayer.Add(pro);
                    }
                    else
                    {
                        pro.m_chess.att_obj.transform.position +=
                            pro.m_dir * fTick;
                    }
                }
            }

            // The pieces are handed to the end grid in one batch only when every entry finished in
            // this same call. All entries start with 0.4 s and are added by one quickModePlayerWin
            // call, and they all share one owner, so the first entry's end grid serves them all.
            if (enumPlayer.Count > 0 && enumPlayer.Count == m_moveToEndChessList.Count)
            {
                LatticeEnd lattice = 
                    (enumPlayer[0].m_chess.att_owner.att_belonged_area.m_end_grid 
                    as LatticeEnd);
                List<ChessPiece> chessList = new List<ChessPiece>();
                for (int i = 0; i < enumPlayer.Count; ++i)
                {
                    chessList.Add(enumPlayer[i].m_chess);
                }

                lattice.allAddChessNet(chessList);

                m_moveToEndChessList.Clear();
            }
        }

        /* 设置回合cd时间 */
        private void setCdTime(float cd)
        {
            // The current round force's HUD decides: when isGuaji is true for its slot, the
            // countdown is 10 s whatever the server sent.
            ChessPlayer currentCtrlPlayer = m_chessPlayers[m_cur_roundForce];
            if (Window<WndSingleModeHud>.Instance.isGuaji(currentCtrlPlayer.att_hud_index))
            {
                m_cd_time = 10.0f;
            }
            else
            {
                m_cd_time = cd;
            }
        }

        /* 玩家操作飞机输入监测 */
        public void input()
        {
            // Clicks are handled only while a choice is open and no move request is pending.
            if (m_ctrl_chesspieces.Count <= 0)
            {
                return;
            }

            if(m_wait_move)
            {
                return;
            }

            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = UIManager.Instance.GameCamera.ScreenPointToRay(Input.mousePosition);

                RaycastHit hit;
                // Raycast takes a bit mask, not a layer index. Layer 8, for example, gives mask
                // 256.
                int chessLayer = LayerMask.NameToLayer("Chess");
                chessLayer = 1 << chessLayer;
                if (Physics.Raycast(ray, out hit, 1000.0f, chessLayer))
                {
                    for (int i = 0; i < m_ctrl_chesspieces.Count; ++i)
                    {
                        // A direct click must hit a piece in the choice list that can be operated;
                        // the request names it by force and serial number.
                        if (m_ctrl_chesspieces[i].att_is_operate && 
                            hit.transform.gameObject == m_ctrl_chesspieces[i].att_obj)
                        {
                            GameNetwork.Instance.moveChessGameSer(m_ctrl_chesspieces[i].att_force,
                                m_ctrl_chesspieces[i].att_num);

                            /* 本地也处理等待操作 */
                            m_wait_move = true;

                            return;
                        }
                    }
                }

                int hangarLayer = LayerMask.NameToLayer("Hangar");
                hangarLayer = 1 << hangarLayer;
                if (Physics.Raycast(ray, out hit, 1000.0f, hangarLayer))
                {
                    // A click on the local player's hangar moves the first offered piece whose
                    // att_is_action is false.
                    if (hit.transform.gameObject == m_chessPlayers[m_local_chessForce].
                        att_belonged_area.m_hangar)
                    {
                        for (int i = 0; i < m_ctrl_chesspieces.Count; ++i)
                        {
                            if (!m_ctrl_chesspieces[i].att_is_action)
                            {
                                GameNetwork.Instance.moveChessGameSer(m_ctrl_chesspieces[i].att_force,
                                    m_ctrl_chesspieces[i].att_num);

                                /* 本地也处理等待操作 */
                                m_wait_move = true;

                                return;
                            }
                        }
                    }
                }
            }
        }

        /* 一局游戏结束统计 */
        public void onegameAchiStatistics()
        {
            if (m_is_destroy)
            {
                return;
            }

            int eatnum = m_chessPlayers[m_local_chessForce].att_onegame_eat;
            int beeatnum = m_chessPlayers[m_local_chessForce].att_onegame_beeat;

            AchievementMng.Instance.completeAchi_OneGameEat(eatnum);
            AchievementMng.Instance.completeAchi_OneGameBeEat(beeatnum);
        }

        /// <summary>
        /// Reports the game as not finished to analytics, using the mode and player count of the
        /// current game.
        /// </summary>
        public void noCompleteDot()
        {
            Helper.DotLevelNetEvent(m_playWay, m_room_info.m_playChessMode,
                    m_chessPlayers.Count, Helper.EDotLevelType.e_failLvel);
        }
    }
}
