/*
 * Main menu window: OnOpen binds its child widgets by name and sets the starting red dots and box
 * countdown from PlayerDataManager, OnShow refreshes coin and level, and OnClicked routes each
 * button by GameObject name to another window while reporting a click type through
 * functionalConcerns. The friends, friend-battle, matching and ranking features share one flow.
 * With no network a WndMsg notice is shown. If Client is already logged in, the target window
 * opens at once. Otherwise a per-feature waiting image is shown and connectCenterSer runs with
 * success and fail callbacks that hide the image, and the success callback also opens the window.
 * Public setters let other code push login state, head, name, country, top-three ranking heads and
 * per-mode player counts into widgets that are only assigned once OnOpen has run.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;



namespace JALMEDEX
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public sealed class WndMain : Window<WndMain>
    {
        /// <summary>
        /// Widget references assigned in OnOpen; they are null before that, and every public setter
        /// except setLoginState (which first checks mWndObject) uses them without a check, so those
        /// setters need the window to have been opened first.
        /// </summary>
        private Text m_text_name;
        private Text m_text_level;
        private Image m_image_head;
        private Image m_image_country;
        private Text m_text_coin;

        private Text m_text_login;                      //显示登录信息

        /// <summary>
        /// One waiting image per online feature (friends, friend battle, network matching,
        /// ranking). Each is shown right before connectCenterSer is called for that feature and
        /// hidden by both its success and its fail callback, and closeTurnAround hides all four at
        /// once.
        /// </summary>
        private Image m_image_friendsMsg;
        private Image m_image_friendBattleMsg;
        private Image m_image_networkMsg;
        private Image m_image_rankingMsg;
        private Image m_image_achievementPoint;         //成就红点
        private Image m_image_turntablePoint;           //转盘红点

        private Image m_image_boxPoint;                 //宝箱红点
        /// <summary>
        /// OnOpen shows this only while the box count is below PlayerDataManager.m_box_maxnum; the
        /// text next to it is formatted once from att_box_cd when the window opens.
        /// </summary>
        private Image m_image_boxCD;                    //宝箱倒计时
        private Text m_text_boxCD;                      //宝箱倒计时


        /// <summary>
        /// Online player counts per mode, written by setFourModePlayerNums.
        /// </summary>
        private Text m_text_singleMode;                 //在线AI玩家数量
        private Text m_text_multiplayerModel;           //在线同屏多人玩家数量
        private Text m_text_friendBattle;               //在线好友对战玩家数量
        private Text m_text_networkModel;               //在线网络匹配玩家数量

        /// <summary>
        /// Always three slots. setFbTopThree fills slot i from ranking entry i and hides slots
        /// beyond the list, and OnOpen looks them up as Image_Trophy#0 through Image_Trophy#2.
        /// </summary>
        private Image[] m_image_Trophys = new Image[3]; //排名前3用户头像

        private Button m_button_fbLogin;                //fb按钮


        public WndMain()
        {

        }
        public override string PrefabName { get { return "UI/WndMain"; } }

        /// <summary>
        /// Getter-only accessors hand out the widget objects themselves, so outside code can toggle
        /// the red dots and the box countdown directly.
        /// </summary>
        public Image att_image_achievementPoint { get { return m_image_achievementPoint;} }

        public Image att_image_turntablePoint { get { return m_image_turntablePoint;} }
        public Image att_image_boxPoint { get { return m_image_boxPoint; }}

        public Image att_image_boxCD { get { return m_image_boxCD;} }
        public Text att_text_boxCD { get { return m_text_boxCD;} }

        /// <summary>
        /// Unlike the other accessors these also have setters, which replace the stored widget
        /// reference rather than its sprite or text; setHeadAndCountry, infoOk, clearFbInfo and the
        /// FB setters then write to whatever was assigned.
        /// </summary>
        public Image att_image_head { get { return m_image_head; } set { m_image_head = value; } }
        public Text att_text_name { get { return m_text_name; } set { m_text_name = value; } }

        public Button att_button_fbLogin { get { return m_button_fbLogin; } }

        /// <summary>
        /// Looks up every widget by child name and sets each one's starting visibility; the waiting
        /// images and trophy slots begin hidden until a connection attempt or ranking data shows
        /// them.
        /// </summary>
        protected override void OnOpen()
        {
            m_text_name = GetText("Text_Name");
            // Only the name is filled from local data here; head and country keep the prefab's
            // sprites until setHeadAndCountry, infoOk or an FB setter runs.
            m_text_name.text = PlayerDataManager.Instance.att_name;

            m_text_level = GetText("Text_Level");
            m_image_head = GetImage("Image_Head");
            m_image_country = GetImage("Image_Country");
            m_text_coin = GetText("Text_Coin");


            m_text_login = GetText("Text_Login");

            m_image_friendsMsg = GetImage("Image_FriendsMsg");
            m_image_friendsMsg.gameObject.SetActive(false);

            m_image_friendBattleMsg = GetImage("Image_FriendBattleMsg");
            m_image_friendBattleMsg.gameObject.SetActive(false);

            m_image_networkMsg = GetImage("Image_NetworkMsg");
            m_image_networkMsg.gameObject.SetActive(false);

            m_image_rankingMsg = GetImage("Image_RankingMsg");
            m_image_rankingMsg.gameObject.SetActive(false);

            m_image_achievementPoint = GetImage("Image_AchievementPoint");
            // Red dots reflect PlayerDataManager only at open time: achievement uses its flag
            // directly, and the turntable dot shows when GetCanLookAdToSpin is above zero, for
            // example 1 after Button_AddSpin.
            m_image_achievementPoint.gameObject.SetActive(PlayerDataManager.Instance.att_achievement_point);

            m_image_turntablePoint = GetImage("Image_TurntablePoint");
            m_image_turntablePoint.gameObject.SetActive(PlayerDataManager.Instance.GetCanLookAdToSpin > 0);


            // The box count drives both markers: with no boxes the dot hides, and the countdown
            // shows while the count is under m_box_maxnum; once the count reaches m_box_maxnum the
            // countdown hides and the dot shows.
            m_image_boxPoint = GetImage("Image_BoxPoint");
            m_image_boxPoint.gameObject.SetActive(PlayerDataManager.Instance.att_box_num > 0);

            m_image_boxCD = GetImage("Image_BoxCD");
            m_image_boxCD.gameObject.SetActive(PlayerDataManager.Instance.att_box_num < PlayerDataManager.m_box_maxnum);

            m_text_boxCD = GetText("Text_BoxCD");
            // Formatted once here; nothing in this window refreshes the countdown text afterwards,
            // so any later update has to go through att_text_boxCD.
            Helper.showTimeFormat(m_text_boxCD, PlayerDataManager.Instance.att_box_cd);


            m_text_singleMode = GetText("Text_SingleMode");
            m_text_multiplayerModel = GetText("Text_MultiplayerModel");
            m_text_friendBattle = GetText("Text_FriendBattle");
            m_text_networkModel = GetText("Text_NetworkModel");

            for(int i = 0; i < m_image_Trophys.Length; ++i)
            {
                m_image_Trophys[i] = GetImage("Image_Trophy#" + i);
                m_image_Trophys[i].gameObject.SetActive(false);

            }

            // Stored in a field that att_button_fbLogin exposes; its clicks still arrive through
            // OnClicked as Button_FbLogin.
            m_button_fbLogin = GetButton("Button_FbLogin");

            // The login text is hidden here, but setLoginState keeps writing to it, so it is
            // current if the object is ever reactivated.
            m_text_login.gameObject.SetActive(false);   // 不展示玩家登录状态信息

        }

        /// <summary>
        /// Coin and level are re-read each time this runs; name, head and country change only
        /// through their own setters, infoOk or clearFbInfo.
        /// </summary>
        protected override void OnShow()
        {
            updateCoinLvShow();
            PlayerDataManager.Instance.facebookTeach();
        }

        /// <summary>
        /// Dispatches on go.name, so a button renamed in the prefab stops reaching its case, and
        /// unmatched names do nothing. Most cases open a feature first and then report an
        /// EClickTypes value to functionalConcerns.
        /// </summary>
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Info":
                    openInfoEditor();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_enter_ui);
                    break;
                case "Button_AddCoin":
                    Helper.hintOfExpectation();
                    break;
                case "Button_SingleMode":
                    openSingleMode();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_single_model);
                    break;
                case "Button_MultiplayerModel":
                    openMultiplayerModel();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_multi_model);
                    break;
                case "Button_FriendBattle":
                    openRoom();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_p2p_model);
                    break;
                case "Button_NetworkModel":
                    // Passing false means a logged-in client goes straight to WndMatching, not
                    // WndMatchingReady.
                    openMatching(false);
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_network_model);
                    break;

                case "Button_Box":
                    openBox();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_get_box);
                    break;
                case "Button_Turntable":
                    // (1) 获取转盘次数, (2) 打开转盘
                    Window<WndSpin>.Instance.Show();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_get_box);
                    break;
                case "Button_Trophy": // 排名榜
                    openRanking();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_ranking_list);
                    break;
                case "Button_Fb":
                    FacebookMessage.Instance.ShareGame();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_share);
                    break;
                case "Button_Score": // 成就
                    Window<WndAchievement>.Instance.Show();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_share);
                    break;
                case "Button_Friends": // 朋友列表
                    openFriends();                    
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_friends_list);
                    break;
                case "Button_Set":
                    Window<WndSetting>.Instance.Show();
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_share);
                    break;
                case "Button_FbLogin":
                    /// 点击以后将会查看玩家的状态：
                    /// 1、已登录：弹板、内容：是否退出    选项：是、否
                    /// 2、未登录：弹板、点击后登录，无所谓直接跳转到fb的登录
                    PlayerDataManager.Instance.completeFacebookTeach();
                    // The tips window is opened before setNotice fills it. The prompt and its
                    // confirm action are chosen from FB.IsLoggedIn at click time, so confirming
                    // either logs out of Facebook or starts a Facebook login.
                    Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                    if (FB.IsLoggedIn)
                    {
                        var strings = "Whether to log out of fb login"; // 是否退出     fb登录
                        Window<WndTips>.Instance.setNotice(strings, 2, () => { FacebookMessage.Instance.FacebookLogout(); });
                    }
                    else
                    {
                        var strings = "Login FB to play games with friends"; // 登录FB与好友玩游戏
                        Window<WndTips>.Instance.setNotice(strings, 2, () => { FacebookMessage.Instance.FacebookLogin(); });
                    }
                    PlayerDataManager.Instance.functionalConcerns(EClickTypes.e_ct_share);

                    break;

                case "Button_Reset":
                    PlayerDataManager.Instance.Reset();
                    break;
				case "Button_LoginTest":
                    // Connects without success or fail callbacks, unlike the feature openers
                    // below.
                    Client.Instance.connectCenterSer();
					break;
                case "Button_MultiAccountTest":
                    break;

                case "Button_NetworkBattle":
                    Helper.StopBgm();
                    Helper.PlayAudio("sound_kaishi", 1);
                    break;

                case "Button_CjTest":
                    Window<WndCjTest>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                    break;
                case "Button_AddSpin":
                    // Sets the ad-spin count to 1; the turntable red dot reads this value only in
                    // OnOpen.
                    PlayerDataManager.Instance.SetCanLookAdToSpin(1);
                    break;
            }
        }

        // 设置连接显示
        public void setLoginState(ELoginState state)
        {
            // Returns until the window's GameObject exists. When it exists but is inactive, the
            // state is also passed to WndMsg, and m_text_login is updated either way.
            if (mWndObject == null){ return; }
            if (!mWndObject.activeSelf)
            {
                Window<WndMsg>.Instance.setLoginMsg(state);
            }

            switch (state)
            {
                case ELoginState.e_not_login:
                    m_text_login.text = "未登录";
                    break;
                case ELoginState.e_logining:
                    m_text_login.text = "正在登录...";
                    break;
                case ELoginState.e_on_login:
                    // Only guest and FB users get a logged-in label; any other user type leaves
                    // the previous text in place, as do states without a case.
                    if (PlayerDataManager.Instance.att_user_type == LudoProto.EUserType.e_Guest)
                    {
                        m_text_login.text = "游客 已登录";
                    }
                    else if (PlayerDataManager.Instance.att_user_type == LudoProto.EUserType.e_FBUser)
                    {
                        m_text_login.text = "FB 已登录";
                    }
                    break;
                case ELoginState.e_register:
                    m_text_login.text = "正在注册...";
                    break;

            }
        }

        // 设置菜单界面的头像、名字、等级、金币
        public void updateCoinLvShow()
        {
            m_text_coin.text = PlayerDataManager.Instance.getCoin().ToString();
            m_text_level.text = PlayerDataManager.Instance.getLevel().ToString();
        }
        // 设置头像和国家
        public void setHeadAndCountry()
        {
            // The Facebook portrait is used only when logged in and already loaded. Otherwise
            // att_head_id indexes HeadPortraitList, so it must be a valid index there, as
            // att_country_id must be for NationalFlagList.
            if(FB.IsLoggedIn && (FacebookMessage.Instance.att_portrait != null))
            {
                m_image_head.sprite = FacebookMessage.Instance.att_portrait;
            }
            else
            {
                m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[PlayerDataManager.Instance.att_head_id];
            }
            m_image_country.sprite = SpriteManager.Instance.NationalFlagList[PlayerDataManager.Instance.att_country_id];
        }

        // 关闭头圈
        public void closeTurnAround()
        {
            // Hides each of the four waiting images that is still active; the activeSelf checks
            // only skip redundant SetActive calls.
            if (m_image_friendsMsg.gameObject.activeSelf)
            {
                m_image_friendsMsg.gameObject.SetActive(false);
            }
            if (m_image_friendBattleMsg.gameObject.activeSelf)
            {
                m_image_friendBattleMsg.gameObject.SetActive(false);
            }
            if (m_image_networkMsg.gameObject.activeSelf)
            {
                m_image_networkMsg.gameObject.SetActive(false);
            }
            if (m_image_rankingMsg.gameObject.activeSelf)
            {
                m_image_rankingMsg.gameObject.SetActive(false);
            }
        }
        private void openBox()
        {
            // With at least one box, WndBox is shown and getCoin is called on it; with none, a
            // tips notice is shown instead.
            if (PlayerDataManager.Instance.att_box_num > 0)
            {
                Window<WndBox>.Instance.Show();
                Window<WndBox>.Instance.getCoin();
            }
            else
            {
                Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                var strings = "Now Ludo legend can get your treasure box"; // 现在可以提取您的宝箱
                Window<WndTips>.Instance.setNotice(strings,1);
            }
        }

        /// <summary>
        /// openInfoEditor passes this to WndInfoEditor as its return action; it only shows this
        /// window again.
        /// </summary>
        private void infoReturn()
        {
            Show();
        }
        /// <summary>
        /// Confirm action for WndInfoEditor: it shows this window, then reloads name and head from
        /// local data only when not logged in to Facebook, so an FB-provided name and portrait are
        /// kept; the country flag is refreshed in both cases.
        /// </summary>
        private void infoOk()
        {
            Show();
            if (!FB.IsLoggedIn)
            {
                m_text_name.text = PlayerDataManager.Instance.att_name;
                m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[PlayerDataManager.Instance.att_head_id];
            }
            m_image_country.sprite = SpriteManager.Instance.NationalFlagList[PlayerDataManager.Instance.att_country_id];
        }
        // 打开编辑器
        void openInfoEditor()
        {
            // The editor is shown before setAction registers infoOk and infoReturn as its confirm
            // and return callbacks.
            Window<WndInfoEditor>.Instance.Show();
            Window<WndInfoEditor>.Instance.setAction(()=>infoOk(), () => infoReturn());
        }

        private void openSingleMode()
        {
            // Maps the stored computer count to a mode: 1 selects the single_two mode and 3 the
            // single_four mode; any other value leaves Global.GameMode at whatever it held before.
            if (PlayerDataManager.Instance.att_cc_computer_num == 1)
            {
                Global.GameMode = EGameMode.e_mapfour_single_two;
            }
            else if (PlayerDataManager.Instance.att_cc_computer_num == 3)
            {
                Global.GameMode = EGameMode.e_mapfour_single_four;
            }

            // The stored integer is cast straight to EColorType; an out-of-range number still
            // casts but matches no named color.
            Global.SingleModeSelColor = (EColorType)PlayerDataManager.Instance.att_cc_select_color;

            Window<WndSingleModeReady>.Instance.Show();
        }
        private void openMultiplayerModel()
        {

            Global.GameMode = EGameMode.e_mapfour_multiplayer;
            // The stored player count is copied into Global before the ready window opens.
            Global.MultiplayerSelNum = PlayerDataManager.Instance.att_mp_player_num;

            Window<WndSingleModeMpReady>.Instance.Show();
        }


        /// <summary>
        /// Success callback for openFriends' connection attempt: it hides the waiting image and
        /// then opens WndFriends, the same window openFriends opens directly when already logged
        /// in.
        /// </summary>
        private void friendSuccessCallback()
        {
            m_image_friendsMsg.gameObject.SetActive(false);

            Window<WndFriends>.Instance.Show();
        }
        /// <summary>
        /// The fail callback only hides the waiting image; no message is shown here.
        /// </summary>
        private void friendFailCallback()
        {
            m_image_friendsMsg.gameObject.SetActive(false);
        }




        /// <summary>
        /// 打开好友列表
        /// </summary>

        private void openFriends()
        {
            // With no network a 2.5-second notice goes to WndMsg and nothing else happens. A
            // logged-in client opens WndFriends at once. Otherwise the waiting image is shown and
            // connectCenterSer ends in friendSuccessCallback or friendFailCallback.
            if(Application.internetReachability == NetworkReachability.NotReachable)
            {
                Window<WndMsg>.Instance.setConnectMsg("Please connect to the network", 2.5f);                   // 请连接网络
            }
            else
            {
                // 如果已经登录，则按钮可以点击
                if (Client.Instance.att_isLogin)
                {
                    Window<WndFriends>.Instance.Show();
                    return;
                }
                // Shown before connecting so it stays visible for the whole attempt; both
                // callbacks hide it.
                m_image_friendsMsg.gameObject.SetActive(true);
                Client.Instance.connectCenterSer(() => friendSuccessCallback(), () => friendFailCallback());
            }
        }
        // 和朋友对战
        private void roomSuccessCallback()
        {
            // Repeats the setup of openRoom's logged-in branch: way, color and deposit index are
            // copied into Global before WndBuildRoom opens, so a change to one path needs the same
            // change in the other.
            Global.PlayingChessWay = EPlayingChessWay.e_pcw_room;
            m_image_friendBattleMsg.gameObject.SetActive(false);

            Global.RoomPlaySelColor = (EColorType)PlayerDataManager.Instance.att_roomplay_sel_color;
            Global.RoomPlayDepositIndex = PlayerDataManager.Instance.att_roomplay_deposit_index;

            Window<WndBuildRoom>.Instance.Show();
            Window<WndBuildRoom>.Instance.setTargetPlayerId(0);
        }
        private void roomFailCallback()
        {
            m_image_friendBattleMsg.gameObject.SetActive(false);
        }
        public void openRoom()
        {
            // Same network check, logged-in shortcut and connect-with-callbacks flow as
            // openFriends, applied to friend battle with roomSuccessCallback and roomFailCallback.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                Window<WndMsg>.Instance.setConnectMsg("Please connect to the network", 2.5f);                    // 请连接网络
            }
            else
            {
                if (Client.Instance.att_isLogin)
                {
                    Global.PlayingChessWay = EPlayingChessWay.e_pcw_room;

                    Global.RoomPlaySelColor = (EColorType)PlayerDataManager.Instance.att_roomplay_sel_color;
                    Global.RoomPlayDepositIndex = PlayerDataManager.Instance.att_roomplay_deposit_index;

                    Window<WndBuildRoom>.Instance.Show();
                    Window<WndBuildRoom>.Instance.setTargetPlayerId(0);
                    return;
                }
                m_image_friendBattleMsg.gameObject.SetActive(true);
                Client.Instance.connectCenterSer(() => roomSuccessCallback(), () => roomFailCallback());
            }
        }
        // 进行一轮匹配
        private void matchingSuccessCallback()
        {
            // Sets the matching way before showing WndMatching, as openMatching's logged-in branch
            // does.
            Global.PlayingChessWay = EPlayingChessWay.e_pcw_matching;

            //	            网络模式的匹配界面头圈匹配要成功才能显示,其他界面不需要头圈时也置灰
            m_image_networkMsg.gameObject.SetActive(false);

            Window<WndMatching>.Instance.Show();
        }
        private void matchingFailCallback()
        {
            m_image_networkMsg.gameObject.SetActive(false);
        }


        /// <summary>
        /// When already logged in, openMatchingReady picks WndMatchingReady on the front canvas
        /// instead of WndMatching. When a connection is needed first, matchingSuccessCallback opens
        /// WndMatching whatever the flag was.
        /// </summary>
        public void openMatching(bool openMatchingReady)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                Window<WndMsg>.Instance.setConnectMsg("Please connect to the network", 2.5f);                   // 请连接网络
            }
            else
            {
                if (Client.Instance.att_isLogin)
                {
                    Global.PlayingChessWay = EPlayingChessWay.e_pcw_matching;
                    if (!openMatchingReady)
                    {
                        Window<WndMatching>.Instance.Show();
                    }
                    else
                    {
                        Window<WndMatchingReady>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                    }
                    
                    return;
                }
                m_image_networkMsg.gameObject.SetActive(true);
                Client.Instance.connectCenterSer(() => matchingSuccessCallback(), () => matchingFailCallback());
            }
        }

        // 查看排名
        private void rankingSuccessCallback()
        {
            m_image_rankingMsg.gameObject.SetActive(false);
            Window<WndRank>.Instance.Show();
        }
        private void rankingFailCallback()
        {
            m_image_rankingMsg.gameObject.SetActive(false);
        }

        /// <summary>
        /// 打开排名榜
        /// </summary>
        private void openRanking()
        {
            // Same flow as openFriends for the ranking window: no network gives a 2.5-second
            // notice, a logged-in client opens WndRank directly, and otherwise the ranking waiting
            // image shows while connectCenterSer runs.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                Window<WndMsg>.Instance.setConnectMsg("Please connect to the network", 2.5f);                    // 请连接网络
            }
            else
            {
                if(Client.Instance.att_isLogin)
                {
                    Window<WndRank>.Instance.Show();
                    return;
                }
                m_image_rankingMsg.gameObject.SetActive(true);
                Client.Instance.connectCenterSer(() => rankingSuccessCallback(), () => rankingFailCallback());
            }
        }


        //清空主界面fb信息
        public void clearFbInfo()
        {
            // Restores the local head and name in place of Facebook data; the country flag is left
            // as it is, and att_head_id must index HeadPortraitList.
            m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[PlayerDataManager.Instance.att_head_id];
            m_text_name.text = PlayerDataManager.Instance.att_name;
        }



        // 显示头像
        public void setFbPortrait(Sprite sp)
        {
            // Replaces only the sprite and keeps no copy, so a later setHeadAndCountry or
            // clearFbInfo overwrites it.
            m_image_head.sprite = sp;
        }
        // 显示名字
        public void setFbName(string name)
        {
            m_text_name.text = name;
        }

        public void setFbTopThree(List<LudoProto.PlayerInfoRankingSt> list)
        {
            // Walks all three slots against the list: with two entries, slots 0 and 1 show and
            // slot 2 hides, and an empty list hides all three. An entry whose fbid equals
            // FacebookMessage's own id reuses the main window's current head sprite; every other
            // entry goes to Helper.setPortraitAndNicknameShow with a null text, so only the image
            // is filled.
            for (int i = 0; i < m_image_Trophys.Length; ++i)
            {
                if (i >= list.Count)
                {
                    m_image_Trophys[i].gameObject.SetActive(false);
                }
                else
                {
                    m_image_Trophys[i].gameObject.SetActive(true);

                    if(list[i].m_fbid == FacebookMessage.Instance.att_id)
                    {
                        m_image_Trophys[i].sprite = Window<WndMain>.Instance.att_image_head.sprite;
                    }
                    else
                    {
                        Helper.setPortraitAndNicknameShow(null, m_image_Trophys[i], list[i].m_nickname, (int)list[i].m_portraitid, list[i].m_fbid, list[i].m_nickname_fb);
                    }
                }
            }
        }



        // 设置模式对应人数
        public void setFourModePlayerNums(LudoProto.PlayerCountNoticeRes res)
        {

            // Each negative count is shown as "0" and any other count as-is: -1 becomes "0", 12
            // becomes "12".
            if (res.m_singleComputePlayerCount < 0)
            {
                m_text_singleMode.text = "0";
            }
            else
            {
                m_text_singleMode.text = res.m_singleComputePlayerCount.ToString();
            }
            if (res.m_multiplateSameDevicePlayerCount < 0)
            {
                m_text_multiplayerModel.text = "0";
            }
            else
            {
                m_text_multiplayerModel.text = res.m_multiplateSameDevicePlayerCount.ToString();
            }
            if (res.m_invitePlayerCount < 0)
            {
                m_text_friendBattle.text = "0";
            }
            else
            {
                m_text_friendBattle.text = res.m_invitePlayerCount.ToString();
            }
            if (res.m_matchPlayerCount < 0)
            {
                m_text_networkModel.text = "0";
            }
            else
            {
                m_text_networkModel.text = res.m_matchPlayerCount.ToString();
            }
        }


    }
}
