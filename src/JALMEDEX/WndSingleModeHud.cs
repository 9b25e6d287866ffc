/*
 * Drives the in-game board HUD for a four-seat Ludo match and shows each seat's portrait, name,
 * dice box, rolled number, turn arrow, cooldown ring, chat bubble and idle marker. OnOpen looks up
 * every widget by name, using a "#0".."#3" suffix per seat, so it must run before any other method
 * touches the arrays. One of SpInit (local play against computers), MpInit (same-device
 * multiplayer) or NwInit followed by one SetNwHud per seat (online) then lays the seats out.
 * During play, game code calls startRound, updateCd, clickThrowBtn, exitThrowDice and endRound per
 * seat index, and the talk, emotion and idle methods map an EChessForce to its seat through the
 * player's att_hud_index. OnClicked routes button presses to ChessGameMng, GameNetwork, WndTalk,
 * WndEmotion and the player info window.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using LudoProto;
using Spine.Unity;

namespace JALMEDEX
{
    /// <summary>
    /// 棋盘界面
    /// </summary>
    public class WndSingleModeHud : Window<WndSingleModeHud>
    {
        /// <summary>
        /// Collapsed and expanded states of the top reward bar; openTopBar shows exactly one of the
        /// two at a time.
        /// </summary>
        private Image m_image_top1;
        private Image m_image_top2;
        /// <summary>
        /// Reward amounts shown in the top bar, written only through setRewardShow.
        /// </summary>
        private Image m_image_top3;
        private Text m_text_win1;
        private Text m_text_win2;

        /// <summary>
        /// All per-seat arrays below hold four entries, where seat index i matches the "#i" suffix
        /// of the widget names looked up in OnOpen.
        /// </summary>
        private Button[] m_button_throws = new Button[4];

        private Image[] m_hudImages = new Image[4];
        /// <summary>
        /// Head portrait id per seat, filled only by MpInit for the seats it lays out; the other
        /// seats keep their previous value.
        /// </summary>
        private int[] m_hudImageIds = new int[4];
        private Image[] m_headImages = new Image[4];
        private Image[] m_image_shaizis = new Image[4];
        private Image[] m_image_nums = new Image[4];
        private Image[] m_image_arrows = new Image[4];
        private SkeletonGraphic[] m_image_luckys = new SkeletonGraphic[4];
        private Text[] m_hudNums = new Text[4];
        private Image[] m_imageCds = new Image[4];
        private Text[] m_hudIds = new Text[4];
        private Image[] m_image_talks = new Image[4];
        private Text[] m_text_talks = new Text[4];
        /// <summary>
        /// Per-seat component on the talk bubble image, bound to that image in OnOpen and given a 2
        /// second time whenever a bubble is shown.
        /// </summary>
        private HudTalkTimer[] m_talk_timer = new HudTalkTimer[4];
        private Text[] m_text_lv = new Text[4];
        private Text[] m_text_coin = new Text[4];
        private Button[] m_button_talk = new Button[4];
        /// <summary>
        /// Talk buttons turned on for local seats by SetNwHud; NwInit empties the list, so it must
        /// run before the SetNwHud calls of a new match.
        /// </summary>
        private List<Button> m_used_btntalks = new List<Button>();
        private Button[] m_button_gift = new Button[4];
        /// <summary>
        /// Gift buttons turned on for remote seats by SetNwHud, emptied by NwInit in the same way
        /// as the talk list.
        /// </summary>
        private List<Button> m_used_btngifts = new List<Button>();
        private Text[] m_text_country = new Text[4];
        private Image[] m_image_country = new Image[4];
        /// <summary>
        /// Screen points where an emotion sent to a seat ends its flight.
        /// </summary>
        private RectTransform[] m_node_endpos = new RectTransform[4];
        private Button m_button_guaji;
        /// <summary>
        /// Idle (guaji) marker per seat, hidden on open and toggled by showGuaji and hideGuaji;
        /// isGuaji reads its active state.
        /// </summary>
        private Image[] m_image_guajis = new Image[4];
        /// <summary>
        /// Container for the fixed-value dice buttons (Button_N1..N6), hidden on open.
        /// </summary>
        private RectTransform m_node_cheat;

        public WndSingleModeHud() { }

        /// <summary>
        /// 资源路径
        /// </summary>
        public override string PrefabName
        {
            get { return "UI/WndSingleModeHud"; }
        }

        /// <summary>
        /// Read-only accessors hand the widget arrays and lists themselves to other game code, so
        /// changes made through them show up directly on this HUD.
        /// </summary>
        public Button[] att_button_throws
        {
            get { return m_button_throws; }
        }
        public int[] att_hudImageIds
        {
            get { return m_hudImageIds; }
        }
        public Image[] att_headImages
        {
            get { return m_headImages; }
        }
        public Image[] att_image_nums
        {
            get { return m_image_nums; }
        }
        public Image[] att_image_arrows
        {
            get { return m_image_arrows; }
        }
        public SkeletonGraphic[] att_image_luckys
        {
            get { return m_image_luckys; }
        }
        public Text[] att_hudNums
        {
            get { return m_hudNums; }
        }
        public Image[] att_imageCds
        {
            get { return m_imageCds; }
        }
        public Text[] att_hudIds
        {
            get { return m_hudIds; }
        }
        public List<Button> att_used_btntalks
        {
            get { return m_used_btntalks; }
        }
        public List<Button> att_used_btngifts
        {
            get { return m_used_btngifts; }
        }
        public Button att_button_guaji
        {
            get { return m_button_guaji; }
        }
        public RectTransform att_node_cheat
        {
            get { return m_node_cheat; }
        }
        protected override void OnOpen()
        {
            // Lookups by name tie this window to the prefab's hierarchy, so renaming a node in the
            // prefab needs the matching string changed here.
            m_node_cheat = GetNode("Node_Cheat");
            m_node_cheat.gameObject.SetActive(false);
            m_image_top1 = GetImage("Image_Top1");
            m_image_top2 = GetImage("Image_Top2");
            m_text_win1 = GetText("Text_Win1");
            m_text_win2 = GetText("Text_Win2");
            m_image_top3 = GetImage("Image_Top3");
            m_image_top3.gameObject.SetActive(false);

            for (int i = 0; i < 4; ++i)
            {
                m_hudImages[i] = GetImage("Image_Hud#" + i);
                m_headImages[i] = GetImage("Image_Head#" + i);
                m_image_shaizis[i] = GetImage("Image_Shaizi#" + i);
                m_hudNums[i] = GetText("Text_Num#" + i);
                m_imageCds[i] = GetImage("Image_Cd#" + i);
                m_hudIds[i] = GetText("Text_Id#" + i);
                m_image_talks[i] = GetImage("Image_Talk#" + i);
                m_text_talks[i] = GetText("Text_Talk#" + i);
                // The HudTalkTimer is read from the talk image's own GameObject and initialised
                // with that image before any bubble can be opened.
                m_talk_timer[i] = m_image_talks[i].GetComponent<HudTalkTimer>();
                m_talk_timer[i].init(m_image_talks[i]);
                m_text_lv[i] = GetText("Text_Lv#" + i);
                m_text_coin[i] = GetText("Text_Coin#" + i);
                m_button_talk[i] = GetButton("Button_talk#" + i);
                m_button_gift[i] = GetButton("Button_gift#" + i);
                m_text_country[i] = GetText("Text_Country#" + i);
                m_image_country[i] = GetImage("Image_Country#" + i);
                m_node_endpos[i] = GetNode("Node_EndPos#" + i);
                m_image_guajis[i] = GetImage("Image_Guaji#" + i);
                m_image_guajis[i].gameObject.SetActive(false);
                m_button_throws[i] = GetButton("Button_Throw#" + i);
                m_image_nums[i] = GetImage("Image_Num#" + i);
                m_image_arrows[i] = GetImage("Image_Arrow#" + i);
                m_image_luckys[i] = GetSpine("Spine_Lucky#" + i);
            }
            m_button_guaji = GetButton("Button_Guaji");
            //受影响太大，取消入口
            m_button_guaji.gameObject.SetActive(false);
            // Start with the top bar collapsed and every talk bubble closed, whatever the prefab
            // saved.
            openTopBar(false);

            closeTalkBox();
            // The talk and emotion windows are opened together with this HUD and closed again in
            // OnClose, so their showTalk and showEmotion calls below have a live window.
            Window<WndTalk>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndEmotion>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);

        }

        protected override void OnClose()
        {
            Window<WndTalk>.Instance.Close();
            Window<WndEmotion>.Instance.Close();
        }

        protected override void OnClicked(GameObject go)
        {
            // Dispatch is by GameObject name, so each case string has to match a button name in
            // the prefab.
            switch (go.name)
            {
                // Close either ends straight away when the match object is already destroyed, or
                // asks for confirmation first.
                case "Button_Close":
                    //棋局销毁了，说明已经结束了，不能显示退出
                    if (Singleton<ChessGameMng>.Instance.att_is_destroy)
                    {
                        Helper.saveCombatComputer();
                    }
                    else
                    {
                        //根据需求要加行为计数
                        Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
				        // On confirmation the client leaves the match, and the halfway exit event
				        // is logged only when the local player has not reached settlement yet.
				        Window<WndTips>.Instance.setNotice("quit the game?", 2, () =>
                        {
                            Singleton<GameNetwork>.Instance.exitPlayingChess();
                            if (!Singleton<ChessGameMng>.Instance.att_chessPlayers[Singleton<ChessGameMng>.Instance.att_local_chessForce].att_is_settlement)
                            {
                                MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.HalfwayOutOfTheGameEventId);
                            }
                        }, null, false);
                    }
                    break;

                // Every seat's throw button runs the same two calls and passes no seat index, so
                // ChessGameMng and MapManager decide whose roll it is.
                case "Button_Throw#0":
                case "Button_Throw#1":
                case "Button_Throw#2":
                case "Button_Throw#3":
                    Singleton<ChessGameMng>.Instance.throwNum();
                    Singleton<MapManager>.Instance.ThrowNum();
                    break;

                case "Button_OpenTop":
                    openTopBar(true);
                    break;

                // Talk and gift buttons pass their seat index to the talk and emotion windows.
                case "Button_talk#0":
                    Window<WndTalk>.Instance.showTalk(0);
                    break;
                case "Button_talk#1":
                    Window<WndTalk>.Instance.showTalk(1);
                    break;
                case "Button_talk#2":

                    Window<WndTalk>.Instance.showTalk(2);
                    break;
                case "Button_talk#3":
                    Window<WndTalk>.Instance.showTalk(3);
                    break;
                case "Button_gift#0":
                    Window<WndEmotion>.Instance.showEmotion(0);
                    break;
                case "Button_gift#1":
                    Window<WndEmotion>.Instance.showEmotion(1);
                    break;
                case "Button_gift#2":
                    Window<WndEmotion>.Instance.showEmotion(2);
                    break;
                case "Button_gift#3":
                    Window<WndEmotion>.Instance.showEmotion(3);
                    break;

                // Head buttons open the info window for the player sitting in that seat; see
                // checkPlayerInfo for which seats respond.
                case "Button_Head#0":
                    checkPlayerInfo(0);
                    break;
                case "Button_Head#1":
                    checkPlayerInfo(1);
                    break;
                case "Button_Head#2":
                    checkPlayerInfo(2);
                    break;
                case "Button_Head#3":
                    checkPlayerInfo(3);
                    break;
                // The idle button toggles on ChessGameMng.att_is_dlg, asking the network to start
                // idling when it is off and to cancel it when it is on.
                case "Button_Guaji":
                    if(!Singleton<ChessGameMng>.Instance.att_is_dlg)
                    {
                        //开始挂机
                        Singleton<GameNetwork>.Instance.startDlg();
                    }
                    else
                    {
                        //取消挂机
                        Singleton<GameNetwork>.Instance.cancelDlg();
                    }
                    break;
                // Buttons N1..N6 pass a fixed dice value of 1 to 6 to ChessGameMng.
                case "Button_N1":
                    Singleton<ChessGameMng>.Instance.throwNumCheat(1);
                    break;
                case "Button_N2":
                    Singleton<ChessGameMng>.Instance.throwNumCheat(2);
                    break;
                case "Button_N3":
                    Singleton<ChessGameMng>.Instance.throwNumCheat(3);
                    break;
                case "Button_N4":
                    Singleton<ChessGameMng>.Instance.throwNumCheat(4);
                    break;
                case "Button_N5":
                    Singleton<ChessGameMng>.Instance.throwNumCheat(5);
                    break;
                case "Button_N6":
                    Singleton<ChessGameMng>.Instance.throwNumCheat(6);
                    break;
            }
        }

        /// <summary>
        /// Turns on the seat's lucky Spine animation if needed, restarts it through
        /// Initialize(true) and plays the lucky sound.
        /// </summary>
        public void playLucky(int index)
        {
            if (!m_image_luckys[index].gameObject.activeSelf)
            {
                m_image_luckys[index].gameObject.SetActive(true);
            }
            m_image_luckys[index].Initialize(true);
            Helper.PlayAudio("sound_lucky", 1);
        }
        /// <summary>
        /// Gives seat i the dice box background with colour index, sets it on both the box image
        /// and the throw button, sizes both to their sprites, moves both to the seat's fixed spot
        /// and recentres the rolled-number image inside it.
        /// </summary>
        private void _setDiceBox(int i, int index)
        {
            m_image_shaizis[i].sprite = SpriteManager.Instance.PointNumBgList[index];
            m_image_shaizis[i].SetNativeSize();
            m_button_throws[i].image.sprite = SpriteManager.Instance.PointNumBgList[index];
            m_button_throws[i].image.SetNativeSize();
            m_image_shaizis[i].transform.localPosition = Global.LocalModeFourBtnPoses[i];
            m_button_throws[i].transform.localPosition = Global.LocalModeFourBtnPoses[i];
            m_image_nums[i].transform.localPosition = Vector3.zero;
        }
        /// <summary>
        /// 四人-单机界面初始化
        /// </summary>
        public void SpInit()
        {
            // Portraits are hidden because local play against computers shows only names.
            for (int i = 0; i < 4; ++i)
            {
                m_headImages[i].gameObject.SetActive(false);
            }

            // Dice colours start at the player's chosen colour and go round the seats, wrapping at
            // four; a choice of 2 gives seats 0..3 the colours 2, 3, 0, 1.
            int index = (int)Global.SingleModeSelColor;
            for (int i = 0; i < m_image_shaizis.Length; ++i)
            {
                _setDiceBox(i, index);
                index++;
				if(index >= m_image_shaizis.Length)
				{
					index = 0;
				}
                m_image_nums[i].gameObject.SetActive(false);
            }

            // Clear any rolled number, turn arrow and lucky animation left over from an earlier
            // match.
            for (int i = 0; i < m_hudNums.Length; ++i)
            {
                m_hudNums[i].text = string.Empty;
                m_image_arrows[i].gameObject.SetActive(false);
                m_image_luckys[i].gameObject.SetActive(false);
            }

			//单机四人有机器角色名称有修改
            if (Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                // Four-player local play names seat 0 "You" and seats 1..3
                // "Computer1".."Computer3", each with the same 30-point font, 150x40 box and a
                // fixed name position per seat.
                m_hudIds[0].text = "You";
                m_hudIds[0].fontSize = 30;
                m_hudIds[0].resizeTextMaxSize = 30;
                m_hudIds[0].rectTransform.sizeDelta = new Vector2(150, 40);
                m_hudIds[0].rectTransform.localPosition = Global.CombatComputerNamePos[0];
                for (int i = 1; i < 4; ++i)
                {
                    m_hudIds[i].text = "Computer" + i;
                    m_hudIds[i].fontSize = 30;
                    m_hudIds[i].resizeTextMaxSize = 30;
                    m_hudIds[i].rectTransform.sizeDelta = new Vector2(150, 40);
                    m_hudIds[i].rectTransform.localPosition = Global.CombatComputerNamePos[i];
                }
            }
            else
            {
                //两人对战，隐藏对位的信息
                m_hudImages[1].gameObject.SetActive(false);
                // Any other mode is treated as two players: seats 1 and 3 are hidden and only
                // seats 0 and 2 get names.
                m_hudImages[3].gameObject.SetActive(false);
                m_hudIds[0].text = "You";
                m_hudIds[0].fontSize = 30;
                m_hudIds[0].resizeTextMaxSize = 30;
                m_hudIds[0].rectTransform.sizeDelta = new Vector2(150, 40);
                m_hudIds[0].rectTransform.localPosition = Global.CombatComputerNamePos[0];
                m_hudIds[2].text = "Computer";
                m_hudIds[2].fontSize = 30;
                m_hudIds[2].resizeTextMaxSize = 30;
                m_hudIds[2].rectTransform.sizeDelta = new Vector2(150, 40);
                m_hudIds[2].rectTransform.localPosition = Global.CombatComputerNamePos[2];
            }
            // Level, coin, talk, gift and country widgets belong to online play and are hidden for
            // local play.
            for (int i = 0; i < 4; ++i)
            {
                m_text_lv[i].gameObject.SetActive(false);
                m_text_coin[i].gameObject.SetActive(false);
                m_button_talk[i].gameObject.SetActive(false);
                m_button_gift[i].gameObject.SetActive(false);
                m_text_country[i].gameObject.SetActive(false);
                m_image_country[i].gameObject.SetActive(false);
            }
			//两人对战-使用低赏启始赏额
            if (Global.GameMode == EGameMode.e_mapfour_single_two)
            {
                // The two-player mode shows the first configured reward with 0 beside it; other
                // modes show the first two configured rewards.
                setRewardShow(Global.CombatComputerGetCoin[0], 0);
            }
            else
            {
                setRewardShow(Global.CombatComputerGetCoin[0], Global.CombatComputerGetCoin[1]);
            }
        }

        /// <summary>
        /// 四人-多人界面初始化
        /// </summary>
        public void MpInit()
        {
            // Lays out the seats by MultiplayerSelNum; counts other than 2, 3 and 4 skip the
            // switch and run only the common steps after it.
            switch (Global.MultiplayerSelNum)
            {
                case 2:
                    m_headImages[0].sprite = SpriteManager.Instance.HeadPortraitList[Singleton<PlayerDataManager>.Instance.att_mp_player1_headId];
                    m_headImages[2].sprite = SpriteManager.Instance.HeadPortraitList[Singleton<PlayerDataManager>.Instance.att_mp_player2_headId];
                    m_hudImageIds[0] = Singleton<PlayerDataManager>.Instance.att_mp_player1_headId;
                    m_hudImageIds[2] = Singleton<PlayerDataManager>.Instance.att_mp_player2_headId;
                    m_headImages[0].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerHeadRotate[0]);
                    m_headImages[2].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerHeadRotate[2]);

                    // Two-player colour pair from att_mp_twoplayer_sel: 0 gives seats 0 and 2 the
                    // colours 0 and 2, any other value gives them colours 3 and 1.
                    if (Singleton<PlayerDataManager>.Instance.att_mp_twoplayer_sel == 0)
                    {
                        _setDiceBox(0, 0);
                        _setDiceBox(2, 2);
                    }
                    else
                    {
                        _setDiceBox(0, 3);
                        _setDiceBox(2, 1);
                    }

                    m_image_nums[0].gameObject.SetActive(false);
                    m_image_nums[2].gameObject.SetActive(false);
                    // Only seats 0 and 2 get a sprite, id and name here, but all four seats have
                    // their rolled number, arrow and lucky animation cleared.
                    for (int i = 0; i < m_hudNums.Length; ++i)
                    {
                        m_hudNums[i].text = string.Empty;
                        m_image_arrows[i].gameObject.SetActive(false);
                        m_image_luckys[i].gameObject.SetActive(false);
                    }
                    m_hudIds[0].text = Singleton<PlayerDataManager>.Instance.att_mp_player1_name;
                    m_hudIds[2].text = Singleton<PlayerDataManager>.Instance.att_mp_player2_name;
                    m_hudImages[1].gameObject.SetActive(false);
                    m_hudImages[3].gameObject.SetActive(false);
                    m_hudIds[0].fontSize = 30;
                    m_hudIds[0].resizeTextMaxSize = 30;
                    m_hudIds[0].rectTransform.sizeDelta = new Vector2(150, 40);
                    m_hudIds[0].rectTransform.localPosition = Global.MultiplayerNamePos[0];
                    m_hudIds[0].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerNameRotate[0]);
                    m_hudIds[2].fontSize = 30;
                    m_hudIds[2].resizeTextMaxSize = 30;
                    m_hudIds[2].rectTransform.sizeDelta = new Vector2(150, 40);
                    m_hudIds[2].rectTransform.localPosition = Global.MultiplayerNamePos[2];
                    m_hudIds[2].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerNameRotate[2]);
                    m_text_talks[0].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerTalkRotate[0]);
                    m_text_talks[2].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerTalkRotate[2]);
                    break;
                case 3:
                    {
                        // Hide every seat first, then turn on only the three seats that have
                        // players.
                        for (int i = 0; i < 4; ++i)
                        {
                            m_hudImages[i].gameObject.SetActive(false);
                            m_hudNums[i].text = string.Empty;
                            _setDiceBox(i, i);
                            m_image_nums[i].gameObject.SetActive(false);
                            m_image_arrows[i].gameObject.SetActive(false);
                            m_image_luckys[i].gameObject.SetActive(false);
                        }
                        int[] headIds = new int[3];
                        string[] names = new string[3];
                        headIds[0] = Singleton<PlayerDataManager>.Instance.att_mp_player1_headId;
                        headIds[1] = Singleton<PlayerDataManager>.Instance.att_mp_player2_headId;
                        headIds[2] = Singleton<PlayerDataManager>.Instance.att_mp_player3_headId;

                        names[0] = Singleton<PlayerDataManager>.Instance.att_mp_player1_name;
                        names[1] = Singleton<PlayerDataManager>.Instance.att_mp_player2_name;
                        names[2] = Singleton<PlayerDataManager>.Instance.att_mp_player3_name;
                        // att_mp_threeplayer_sel maps player i (0..2) to a seat; headIds and names
                        // hold three entries, so the array must not be longer than three. For
                        // example {0, 1, 3} leaves seat 2 hidden and puts player 3 in seat 3.
                        for (int i = 0; i < Singleton<PlayerDataManager>.Instance.att_mp_threeplayer_sel.Length; ++i)
                        {
                            int index = Singleton<PlayerDataManager>.Instance.att_mp_threeplayer_sel[i];
                            m_hudImages[index].gameObject.SetActive(true);
                            m_headImages[index].sprite = SpriteManager.Instance.HeadPortraitList[headIds[i]];
                            m_headImages[index].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerHeadRotate[index]);
                            m_text_talks[index].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerTalkRotate[index]);
                            m_hudImageIds[index] = headIds[i];
                            m_hudIds[index].text = names[i];
                            m_hudIds[index].fontSize = 30;
                            m_hudIds[index].resizeTextMaxSize = 30;
                            m_hudIds[index].rectTransform.sizeDelta = new Vector2(150, 40);
                            m_hudIds[index].rectTransform.localPosition = Global.MultiplayerNamePos[index];
                            m_hudIds[index].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerNameRotate[index]);
                        }
                    }
                    break;
                case 4:
                    // Four players fill the seats in order, player 1 in seat 0 through player 4 in
                    // seat 3, and each seat's dice colour equals its index.
                    m_headImages[0].sprite = SpriteManager.Instance.HeadPortraitList[Singleton<PlayerDataManager>.Instance.att_mp_player1_headId];
                    m_headImages[1].sprite = SpriteManager.Instance.HeadPortraitList[Singleton<PlayerDataManager>.Instance.att_mp_player2_headId];
                    m_headImages[2].sprite = SpriteManager.Instance.HeadPortraitList[Singleton<PlayerDataManager>.Instance.att_mp_player3_headId];
                    m_headImages[3].sprite = SpriteManager.Instance.HeadPortraitList[Singleton<PlayerDataManager>.Instance.att_mp_player4_headId];
                    m_hudImageIds[0] = Singleton<PlayerDataManager>.Instance.att_mp_player1_headId;
                    m_hudImageIds[1] = Singleton<PlayerDataManager>.Instance.att_mp_player2_headId;
                    m_hudImageIds[2] = Singleton<PlayerDataManager>.Instance.att_mp_player3_headId;
                    m_hudImageIds[3] = Singleton<PlayerDataManager>.Instance.att_mp_player4_headId;
                    for (int i = 0; i < 4; ++i)
                    {
                        _setDiceBox(i, i);
                        m_hudNums[i].text = string.Empty;
                        m_image_nums[i].gameObject.SetActive(false);
                        m_image_arrows[i].gameObject.SetActive(false);
                        m_image_luckys[i].gameObject.SetActive(false);
                        m_hudIds[i].fontSize = 30;
                        m_hudIds[i].resizeTextMaxSize = 30;
                        m_hudIds[i].rectTransform.sizeDelta = new Vector2(150, 40);
                        m_hudIds[i].rectTransform.localPosition = Global.MultiplayerNamePos[i];
                        m_hudIds[i].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerNameRotate[i]);
                        m_headImages[i].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerHeadRotate[i]);
                        m_text_talks[i].rectTransform.localRotation = Quaternion.Euler(Global.MultiplayerTalkRotate[i]);
                    }
                    m_hudIds[0].text = Singleton<PlayerDataManager>.Instance.att_mp_player1_name;
                    m_hudIds[1].text = Singleton<PlayerDataManager>.Instance.att_mp_player2_name;
                    m_hudIds[2].text = Singleton<PlayerDataManager>.Instance.att_mp_player3_name;
                    m_hudIds[3].text = Singleton<PlayerDataManager>.Instance.att_mp_player4_name;
                    break;
            }

            // Seats 1 and 2 get the lucky animation turned 180 degrees about the x axis, matching
            // the rotated layout of those seats on this shared screen.
            m_image_luckys[1].rectTransform.localRotation = Quaternion.Euler(new Vector3(180f, 0f, 0f));
            m_image_luckys[2].rectTransform.localRotation = Quaternion.Euler(new Vector3(180f, 0f, 0f));
            // The portrait sprites set above stay on the images while the images are hidden, and
            // m_hudImageIds keeps the ids.
            for (int i = 0; i < 4; ++i)
            {
                m_text_lv[i].gameObject.SetActive(false);
                m_text_coin[i].gameObject.SetActive(false);
                m_button_talk[i].gameObject.SetActive(false);
                m_button_gift[i].gameObject.SetActive(false);
                m_text_country[i].gameObject.SetActive(false);
                m_image_country[i].gameObject.SetActive(false);
                //清空前端头像UI，需要等待后台有另外拷贝头像给这里
                m_headImages[i].gameObject.SetActive(false);
            }
            // Same-device multiplayer shows zero for both rewards.
            setRewardShow(0, 0);
        }

        /// <summary>
        /// 联网界面初始化，出现托管按钮
        /// </summary>
        public void NwInit(int stNum, int ndNum)
        {
            for (int i = 0; i < 4; ++i)
            {
                m_hudImages[i].gameObject.SetActive(false);
                m_button_throws[i].gameObject.SetActive(false);
                m_image_arrows[i].gameObject.SetActive(false);
                m_image_luckys[i].gameObject.SetActive(false);
                m_text_lv[i].gameObject.SetActive(false);
            }
            setRewardShow(stNum, ndNum);

            m_used_btntalks.Clear();
            m_used_btngifts.Clear();

            // The idle button is turned on only here, after OnOpen had hidden it.
            m_button_guaji.gameObject.SetActive(true);
        }

        /// <summary>
        /// Fills one online seat from a PlayerInfoSt and turns that seat on. The local player
        /// copies name and portrait from the main window, portrait ids above 100 go through the
        /// robot portrait helper, and all others go through the shared portrait and nickname helper
        /// using the Facebook fields.
        /// </summary>
        public void SetNwHud(int index, EColorType color, PlayerInfoSt info, bool isLocal)
        {
            m_hudImages[index].gameObject.SetActive(true);
            if (info.m_playerID == Global.PlayerId)
            {
                m_hudIds[index].text = Window<WndMain>.Instance.att_text_name.text;
                m_headImages[index].sprite = Window<WndMain>.Instance.att_image_head.sprite;
            }
            else
            {
                if (info.m_portraitid > 100)
                {
                    m_hudIds[index].text = info.m_nickname;
                    Helper.setRobotPortrait(m_headImages[index], (int)info.m_portraitid);
                }
                else
                {
                    Helper.setPortraitAndNicknameShow(m_hudIds[index], m_headImages[index], info.m_nickname, (int)info.m_portraitid, info.m_fbid, info.m_nickname_fb);
                }
            }
            // Online seats are told apart by tinting the dice box with the seat colour, not by
            // swapping its sprite.
            m_image_shaizis[index].color = Global.MapColors[(int)color];
            m_image_nums[index].gameObject.SetActive(false);
            m_hudNums[index].text = string.Empty;
            //计算经验值等级
            int nLevel = Singleton<PlayerDataManager>.Instance.gradeByExperience((int)info.m_exp);
            m_text_lv[index].text = "LV." + nLevel;
            m_text_coin[index].text = info.m_coin.ToString();
            // Country ids past the end of the name table fall back to entry 0; flags are checked
            // against their own list separately, since the two lengths can differ.
            if (info.m_countryid >= Global.CountryNames.Length)
            {
                m_text_country[index].text = Global.CountryNames[0];
            }
            else
            {
                m_text_country[index].text = Global.CountryNames[info.m_countryid];
            }
            if (info.m_countryid >= SpriteManager.Instance.NationalFlagList.Count)
            {
                m_image_country[index].sprite = SpriteManager.Instance.NationalFlagList[0];
            }
            else
            {
                m_image_country[index].sprite = SpriteManager.Instance.NationalFlagList[(int)info.m_countryid];
            }
            // A local seat gets the talk button and a remote seat gets the gift button, and each
            // is recorded in the matching used list for other code to read.
            if (isLocal)
            {
                m_button_talk[index].gameObject.SetActive(true);
                m_button_gift[index].gameObject.SetActive(false);
                m_used_btntalks.Add(m_button_talk[index]);
            }
            else
            {
                m_button_talk[index].gameObject.SetActive(false);
                m_button_gift[index].gameObject.SetActive(true);
                m_used_btngifts.Add(m_button_gift[index]);
            }
        }

        /// <summary>
        /// 打开顶栏信息显示
        /// </summary>
        private void openTopBar(bool open)
        {
            if (open)
            {
				m_image_top1.gameObject.SetActive(false);
				m_image_top2.gameObject.SetActive(true);
				Singleton<TimerManager>.Instance.AddTimer(5f, false, 0, (object[] param) =>
				{
					if (m_image_top1 != null && m_image_top2 != null)
                    {
                        openTopBar(false);
                    }
                });
            }
            else
            {
				m_image_top1.gameObject.SetActive(true);
				m_image_top2.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Writes both amounts as plain integer text, with no grouping or currency formatting.
        /// </summary>
        private void setRewardShow(int num1,int num2)
        {
            m_text_win1.text = num1.ToString();
            m_text_win2.text = num2.ToString();
        }

        private void closeTalkBox()
        {
            for (int i = 0; i < m_image_talks.Length; ++i)
            {
                m_image_talks[i].gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Shows free text in a seat's bubble and gives the seat's timer 2 seconds. Only the upper
        /// bound of index is checked, so callers must pass 0 or more.
        /// </summary>
        public void openTalkBox(int index,string content)
        {
            if (index >= m_image_talks.Length)
            {
                return;
            }
            m_image_talks[index].gameObject.SetActive(true);
            m_text_talks[index].text = content;
            m_talk_timer[index].setTime(2f);
        }
        /// <summary>
        /// 显示对话消息
        /// </summary>
        public void openTalkBox_Talk(int msgIndex,EChessForce forceFrom)
        {
            // Messages that arrive after the match is destroyed, carry a message index outside
            // Global.TalkTexts, or come from a force not in the player table are dropped silently.
            if (Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                return;
            }

            if (msgIndex < 0 || msgIndex >= Global.TalkTexts.Length)
            {
                return;
            }

            if (!Singleton<ChessGameMng>.Instance.att_chessPlayers.ContainsKey(forceFrom))
            {
                return;
            }

            // The sending force is turned into a seat through att_hud_index, so the bubble appears
            // next to that player's portrait.
            int nIndex = Singleton<ChessGameMng>.Instance.att_chessPlayers[forceFrom].att_hud_index;
            m_image_talks[nIndex].gameObject.SetActive(true);
            m_text_talks[nIndex].text = Global.TalkTexts[msgIndex];
            m_talk_timer[nIndex].setTime(2f);
        }

        /// <summary>
        /// 显示表情消息
        /// </summary>
        public void openTalkBox_Emotion(int imojiIndex, EChessForce forceFrom, EChessForce forceTo)
        {
            // Drops the emotion if the match is destroyed, the emoji index is out of range, or
            // either force is missing from the player table.
            if (Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                return;
            }

            if (imojiIndex < 0 || imojiIndex >= Global.EmotionPrefabs.Length)
            {
                return;
            }

            if (!Singleton<ChessGameMng>.Instance.att_chessPlayers.ContainsKey(forceFrom) || !Singleton<ChessGameMng>.Instance.att_chessPlayers.ContainsKey(forceTo))
            {
                return;
            }

            int nFromIndex = Singleton<ChessGameMng>.Instance.att_chessPlayers[forceFrom].att_hud_index;
            int nToIndex = Singleton<ChessGameMng>.Instance.att_chessPlayers[forceTo].att_hud_index;
            // Senders in seats 0 and 3 get isUp true and all other seats false; EmotionMng uses
            // the flag for the emotion it creates.
            bool isUp = false;
            if (nFromIndex == 0 || nFromIndex == 3)
            {
                isUp = true;
            }
            // The emotion starts at the sender's portrait and ends at the receiver's end node,
            // both in world space.
            Singleton<EmotionMng>.Instance.createEmotion(imojiIndex, m_headImages[nFromIndex].transform.position, m_node_endpos[nToIndex].transform.position, isUp);
        }

        /// <summary>
        /// Opens a seat's turn: shows the number image, sets the cooldown ring to fillAmount, and
        /// only when actionBtn is true shows the throw button, the turn arrow and plays the turn
        /// sound. The arrow is not hidden when actionBtn is false, so clickThrowBtn or
        /// exitThrowDice are what hide it.
        /// </summary>
        public void startRound(int index,float fillAmount,bool actionBtn)
        {
            m_image_nums[index].gameObject.SetActive(true);
            m_imageCds[index].fillAmount = fillAmount;
            m_button_throws[index].gameObject.SetActive(actionBtn);
            if (actionBtn)
            {
                m_image_arrows[index].gameObject.SetActive(true);
            }
            if (actionBtn)
            {
                Helper.PlayAudio("sound_wanjiahuihe", 1);
            }
        }

        /// <summary>
        /// Closes a seat's turn by hiding its number, then hands its cooldown image to
        /// ChessGameMng's list when time remains; the Contains check keeps the same image from
        /// being added twice across turns.
        /// </summary>
        public void endRound(int index)
        {
            m_image_nums[index].gameObject.SetActive(false);
            if (m_imageCds[index].fillAmount > 0)
            {
                //只有剩余时间大于0的时候才加进去
                if (!Singleton<ChessGameMng>.Instance.att_image_cdList.Contains(m_imageCds[index]))
                {
                    Singleton<ChessGameMng>.Instance.att_image_cdList.Add(m_imageCds[index]);
                }
            }
        }

        /// <summary>
        /// Hides the throw button and arrow and sets the rolled face; num runs from 1 to 6 and maps
        /// to PointSpList[num - 1], so a 3 shows sprite 2. The number image stays in whatever state
        /// startRound left it.
        /// </summary>
        public void clickThrowBtn(int index,int num)
        {
            m_button_throws[index].gameObject.SetActive(false);
            m_image_nums[index].sprite = SpriteManager.Instance.PointSpList[num-1];
            m_image_arrows[index].gameObject.SetActive(false);
        }

        /// <summary>
        /// Same as clickThrowBtn but also turns the number image on, for a roll that finishes
        /// without the throw button being pressed.
        /// </summary>
        public void exitThrowDice(int index, int num)
        {
            m_image_nums[index].gameObject.SetActive(true);
            m_image_nums[index].sprite = SpriteManager.Instance.PointSpList[num - 1];
            m_image_arrows[index].gameObject.SetActive(false);
        }

        /// <summary>
        /// Called repeatedly during a turn to shrink the cooldown ring; fillAmount runs from 0
        /// (empty) to 1 (full).
        /// </summary>
        public void updateCd(int index, float fillAmount)
        {
            m_imageCds[index].fillAmount = fillAmount;
        }


        /// <summary>
        /// 显示四个玩家的信息
        /// </summary>
        public void checkPlayerInfo(int index)
        {
            // Searches the player table for the player in this seat and stops at the first match
            // that is not the local force, so clicking one's own portrait or an empty seat opens
            // nothing.
            if (Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                return;
            }
            ChessPlayer player = null;
            foreach (var item in Singleton<ChessGameMng>.Instance.att_chessPlayers)
            {
                if (index == item.Value.att_hud_index)
                {
                    if (item.Value.att_force != Singleton<ChessGameMng>.Instance.att_local_chessForce)
                    {
                        player = item.Value;
                        break;
                    }
                }
            }
            if (player == null)
            {
                return;
            }
            //打开之前做数据的更新
            Window<WndNetPlayerInfo>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
            Window<WndNetPlayerInfo>.Instance.setInfo(player.att_player_info);
            if (!Singleton<PlayerDataManager>.Instance.att_net_teach)
            {
                Window<WndNetPlayerInfo>.Instance.setTeach();
            }
        }

        /// <summary>
        /// Idle marker controls addressed by seat index; isGuaji reports whether the seat's marker
        /// is currently shown.
        /// </summary>
        public void showGuaji(int index)
        {
            m_image_guajis[index].gameObject.SetActive(true);
        }

        public void hideGuaji(int index)
        {
            m_image_guajis[index].gameObject.SetActive(false);
        }

        public bool isGuaji(int index)
        {
            return m_image_guajis[index].gameObject.activeSelf;
        }

        /// <summary>
        /// Force-based overloads look the seat up directly in the player table, so the force must
        /// already be present there.
        /// </summary>
        public void showGuaji(EChessForce force)
        {
            int index = Singleton<ChessGameMng>.Instance.att_chessPlayers[force].att_hud_index;
            m_image_guajis[index].gameObject.SetActive(true);
        }

        public void hideGuaji(EChessForce force)
        {
            int index = Singleton<ChessGameMng>.Instance.att_chessPlayers[force].att_hud_index;
            m_image_guajis[index].gameObject.SetActive(false);
        }

        /// <summary>
        /// 显示首次教学
        /// </summary>
        public void showTeach()
        {
            if (!Singleton<PlayerDataManager>.Instance.att_net_teach)
            {
                m_image_top3.gameObject.SetActive(true);
                Singleton<TimerManager>.Instance.AddTimer(5f, false, 0, (object[] param) =>
                {
                    if (Window<WndSingleModeHud>.Exist && m_image_top3 != null)
                    {
                        m_image_top3.gameObject.SetActive(false);
                    }
                });
            }
        }
    }
}
