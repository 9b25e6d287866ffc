/*
 * Holds the local player's state in one singleton and mirrors almost every value to PlayerPrefs as
 * soon as it changes. That state covers profile, coins and experience, match records, settings,
 * mode choices, achievements, the timed box, portraits, tutorials, daily sign-in, level flags and
 * the push flag. Init loads each group in a fixed order and expects PropertyManager's level,
 * achievement and sign tables to be ready. Update drives the box cooldown from frame ticks.
 * Destroy saves the box timer and wipes PlayerPrefs if Reset was called. Coins and experience each
 * have a base part and a pending added part, and the getters sum the two. Several methods also
 * refresh open windows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using Facebook.Unity;

namespace JALMEDEX
{
    /// <summary>
    /// 玩家数据管理.
    /// </summary>
    public sealed class PlayerDataManager : Singleton<PlayerDataManager>
    {
        // 执行数据重置标记.
        private bool m_reset = false;

        // 用户类型.
        private LudoProto.EUserType m_user_type;
        // 用户id.
        private string m_id;
        // 用户faceboookId.
        private string m_facebook_id;
        // 用户名称.
        private string m_name;
        // 用户facebookName.
        private string m_name_fb;
        // 用户头像ID.
        private int m_head_id;
        // 用户地区ID.
        private int m_country_id;
        // 用户金币.
        private int m_coin;
        // 用户等级.
        private int m_lv;
        // 用户经验.
        private int m_exp;
        // 用户积分赛ludo排名
        private int m_rank_ludo;
        // 用户积分赛Facebook排名
        private int m_rank_fb;
        // 加金币.
        private int m_coin_add;
        // 加经验.
        private int m_exp_add;
        // 用户友情点数.
        private int m_fd_num;
        // 玩家总共AI挑战电脑场数
        private int m_combatComputer_allnum;
        // 玩家总共AI挑战电脑胜利场数
        private int m_combatComputer_winnum;
        // 玩家总共吃子数
        private int m_eat_chessnum;
        // 玩家总共加好友数
        private int m_add_friendnum;

        #region Record

        // 玩家总胜率.
        private string[] m_record_totalWinRate = new string[2];
        // 玩家经典.
        private string[] m_record_classic = new string[2];
        // 玩家快速.
        private string[] m_record_quick = new string[2];
        // 逃跑率.
        private string[] m_record_escapeRate = new string[2];
        // 最大连胜数量.
        private string[] m_record_maxContinuityVictory = new string[2];

        #endregion



        #region Settings

        // 当前语言.
        private string m_cur_language;

        // 音效.
        private int m_SettingSound;
        // 音乐.
        private int m_SettingMusic;
        // 可以看广告转转转的次数.
        private int m_CanLookAdToSpin;
        // 可以转转转的次数.
        private int m_CanTurn;
        // 第一次转转转.
        private int m_FirstTurnSpin;

        #endregion



        #region  ModeSel_Data

        // 电脑数量
        private int m_cc_computer_num;
        // 选择颜色
        private int m_cc_select_color;

        // 多人玩家数量.
        private int m_mp_player_num;
        // 玩家1名字
        private string m_mp_player1_name;
        // 玩家2名字
        private string m_mp_player2_name;
        // 玩家3名字
        private string m_mp_player3_name;
        // 玩家4名字
        private string m_mp_player4_name;
        // 玩家5名字
        private string m_mp_player5_name;
        // 玩家6名字
        private string m_mp_player6_name;
        // 玩家1头像ID
        private int m_mp_player1_headId;
        // 玩家2头像ID
        private int m_mp_player2_headId;
        // 玩家3头像ID
        private int m_mp_player3_headId;
        // 玩家4头像ID
        private int m_mp_player4_headId;
        // 玩家5头像ID
        private int m_mp_player5_headId;
        // 玩家6头像ID
        private int m_mp_player6_headId;
        // 选择2人规则
        private int m_mp_twoplayer_sel;
        // 选择3人规则
        private int[] m_mp_threeplayer_sel = new int[3];

        /// 创建房间.
        // 创建房间选择颜色：0、1、2、3——红、黄、蓝、绿
        private int m_roomplay_sel_color;
        // 押金：0为0分
        private int m_roomplay_deposit_index;


        /// 快速匹配.
        // 玩家数量
        private int m_matching_player_num;
        // 选择颜色
        private int m_matching_sel_color;
        // 押金
        private int m_matching_deposit_index;

        #endregion


        #region Achievement

        // 成就小红点.
        private bool m_achievement_point;

        #endregion


        #region Box

        // 宝箱数量.
        private int m_box_num;
        // 宝箱CD.
        private float m_box_cd;
        // 增加宝箱时间.
        private float m_box_addtime;

        // 初始宝箱数量.
        static public readonly int m_box_initnum = 1;
        // 最大宝箱数量.
        static public readonly int m_box_maxnum = 5;
        // 宝箱CD.
        static public readonly int m_box_cdtime = 14400;
        // 每次初始金币礼包
        static public readonly int m_box_initcoin = 200;

        #endregion


        #region Technical teaching

        // 当前机器模式学习步骤
        private int m_cc_teachStep;
        // 机器模式教学步骤最大值
        static public readonly int cc_teachStep_max = 2;
        // 联网教学
        private bool m_net_teach;
        // facebook教学
        private bool m_fb_teach;

        #endregion


        #region Local mode players cache nums

        // 本地模式玩家总数缓存：电脑数
        private int m_cache_combatcomputernums;
        // 本地模式玩家总数缓存：多人玩家数
        private int m_cache_multiplayernums;

        #endregion


        #region 签到

        // 当前签到索引 签到的索引是1到7
        private int m_cursign_index;

        #endregion

        #region 关卡是否完成
        // 关卡是否完成的Map
        private Dictionary<string, int> m_levelIscompletedMap = new Dictionary<string, int>();

        #endregion


        #region 推送标记

        // 推送标记.
        private bool m_open_push;

        #endregion

        #region 埋点-------新功能关注
        // 标记埋点次数
        private int m_functionalConcernsNum; 
        #endregion

        /// <summary>
        /// 初次游戏.
        /// </summary>
        public bool att_is_register
        {
            get {
                // PlayerPrefs stores no bools, so the flag is an int. A missing key reads as 0, so
                // a fresh install reports false until register writes 1.
                return Convert.ToBoolean(PlayerPrefs.GetInt("IsRegister", 0));
            }
        }

        /// <summary>
        /// Only sets the registration flag. Within this class, it is cleared again only by the
        /// PlayerPrefs.DeleteAll that Destroy runs after Reset.
        /// </summary>
        public void register()
        {
            PlayerPrefs.SetInt("IsRegister", 1);
        }

        /// <summary>
        /// 初次游戏.
        /// </summary>
        public bool att_is_first
        {
            get {
                // The default here is 1, the reverse of IsRegister, so a fresh install reports
                // true until completeFirstGame stores 0.
                return Convert.ToBoolean(PlayerPrefs.GetInt("IsFirst", 1));
            }
        }

        /// <summary>
        /// Besides clearing the first-game flag, this persists the current user type, id and
        /// Facebook id so that loadPlayerInfo can restore them on the next launch. It then passes
        /// level 1 to the analytics wrapper.
        /// </summary>
        public void completeFirstGame()
        {
            // Clear the flag before writing the identity keys. All of these writes are separate
            // PlayerPrefs calls, with no grouping between them.
            PlayerPrefs.SetInt("IsFirst", 0);

            PlayerPrefs.SetString("UserType", m_user_type.ToString());
            PlayerPrefs.SetString("PlayerId", m_id);
            PlayerPrefs.SetString("PlayerFacebookId", m_facebook_id);

            MyUmengMng.Instance.AnalyticsLv(1);
        }

        /// <summary>
        /// 玩家总胜率.
        /// </summary>
        public string[] att_record_totalWinRate
        {
            // Returns the live two-element array, not a copy. A caller who writes into it changes
            // the cached record without saving it. Index 0 holds the "wins/played" text and index
            // 1 holds the percentage text.
            get { return m_record_totalWinRate; }
        }

        /// <summary>
        /// 玩家经典.
        /// </summary>
        public string[] att_record_classic
        {
            get { return m_record_classic; }
        }

        /// <summary>
        /// 玩家快速.
        /// </summary>
        public string[] att_record_quick
        {
            get { return m_record_quick; }
        }

        /// <summary>
        /// 逃跑率.
        /// </summary>
        public string[] att_record_escapeRate
        {
            get { return m_record_escapeRate; }
        }

        /// <summary>
        /// 最大连胜数量.
        /// </summary>
        public string[] att_record_maxContinuityVictory
        {
            // For this record, index 0 is a plain number string and index 1 is always "0%", as
            // both setPlayerRecord overloads write it.
            get { return m_record_maxContinuityVictory; }
        }

        /// <summary>
        /// 用户类型.
        /// </summary>
        public LudoProto.EUserType att_user_type
        {
            get { return m_user_type; }
            // Changes memory only. setUserType is the path that also saves the value to
            // PlayerPrefs.
            set { m_user_type = value; }
        }

        /// <summary>
        /// 用户ID.
        /// </summary>
        public string att_id
        {
            get { return m_id; }
            // Memory only. PlayerId is written to PlayerPrefs by completeFirstGame, not here.
            set { m_id = value; }
        }

        /// <summary>
        /// 用户facebookId.
        /// </summary>
        public string att_facebook_id
        {
            get { return m_facebook_id; }
            // Memory only. setFacebookId also persists the value.
            set { m_facebook_id = value; }
        }

        /// <summary>
        /// 用户名称.
        /// </summary>
        public string att_name
        {
            get { return m_name; }
            // Memory only, with no UI refresh. setName saves to PlayerPrefs and may update the
            // main window label.
            set { m_name = value; }
        }

        /// <summary>
        /// 用户facebookName.
        /// </summary>
        public string att_facebook_name
        {
            get { return m_name_fb; }
            set { m_name_fb = value; }
        }

        /// <summary>
        /// 用户头像ID.
        /// </summary>
        public int att_head_id
        {
            get { return m_head_id; }
            // Memory only. setHead persists the value and skips the write when it is unchanged.
            set { m_head_id = value; }
        }

        /// <summary>
        /// 玩家地区ID.
        /// </summary>
        public int att_country_id
        {
            get {return m_country_id;}
            set { m_country_id = value; }
        }

        /// <summary>
        /// 用户积分赛ludo排名.
        /// </summary>
        public int att_rank_ludo
        {
            // Read-only here. The value is loaded in loadPlayerInfo and changed through
            // setRankLudo.
            get {return m_rank_ludo;}
        }

        /// <summary>
        /// 用户积分赛Facebook排名.
        /// </summary>
        public int att_rank_fb
        {
            get {return m_rank_fb;}
        }

        /// <summary>
        /// 用户友情点数.
        /// </summary>
        public int att_fd_num
        {
            get {return m_fd_num;}
            set {m_fd_num = value;}
        }

        /// <summary>
        /// 获得加的金币.
        /// </summary>
        public int att_coin_add
        {
            // Pending coins added by addCoin since the last setCoin. getCoin adds this to the base
            // m_coin to give the displayed total.
            get { return m_coin_add; }
        }

        /// <summary>
        /// 获得加的经验.
        /// </summary>
        public int att_exp_add
        {
            // Pending experience added by addExp since the last setExp. getExp adds it to the base
            // m_exp.
            get { return m_exp_add; }
        }

        /// <summary>
        /// 玩家总共AI挑战电脑场数
        /// </summary>
        public int att_combatComputer_allnum
        {
            // Incremented and saved by addCombatComputerAllnum. There is no setter, so only that
            // method and loading change it.
            get { return m_combatComputer_allnum; }
        }

        /// <summary>
        /// 玩家总共AI挑战电脑胜利场数
        /// </summary>
        public int att_combatComputer_winnum
        {
            get { return m_combatComputer_winnum; }
        }

        /// <summary>
        /// 玩家总共吃子数
        /// </summary>
        public int att_eat_chessnum
        {
            get { return m_eat_chessnum; }
        }

        #region Load/Save For PlayerInfo

        /// <summary>
        /// 载入用户信息.
        /// </summary>
        private void loadPlayerInfo()
        {
            // 用户类型.
            string userType = PlayerPrefs.GetString("UserType");
            // Missing keys fall back to defaults: guest user, 10 friendship points, 5000 coins,
            // level 1, and zero experience, ranks and counters. Record pairs default to "0/0" and
            // "0%".
            if (string.IsNullOrEmpty(userType))
            {
                m_user_type = LudoProto.EUserType.e_Guest;
            }
            else
            {
                // Enum.Parse throws ArgumentException if the stored text is not a member name.
                // setUserType and completeFirstGame write the value with ToString, so a value
                // saved by this class reads back.
                m_user_type = (LudoProto.EUserType)Enum.Parse(typeof(LudoProto.EUserType), userType);
            }

            // 载入用户ID.
            m_id = PlayerPrefs.GetString("PlayerId");

            // 载入用户名称.
            m_name = PlayerPrefs.GetString("PlayerName");

            // 载入用户facebookId.
            m_facebook_id = PlayerPrefs.GetString("PlayerFacebookId");

            // 载入用户facebookName.
            m_name_fb = PlayerPrefs.GetString("PlayerFacebookName");

            // 载入用户头像ID.
            m_head_id = PlayerPrefs.GetInt("PlayerHead");

            // 载入用户地区ID.
            m_country_id = PlayerPrefs.GetInt("PlayerCountry");

            // 载入玩家友情点数.
            m_fd_num = PlayerPrefs.GetInt("PlayerFDNum", 10);

            // 载入玩家金币.
            m_coin = PlayerPrefs.GetInt("PlayerCoin", 5000);

            // 载入玩家等级.
            m_lv = PlayerPrefs.GetInt("PlayerLv", 1);

            // 载入玩家经验.
            m_exp = PlayerPrefs.GetInt("PlayerExp", 0);

            // 载入玩家Ludo总排名
            m_rank_ludo = PlayerPrefs.GetInt("RankLudo", 0);

            // 载入玩家Facebook总排名
            m_rank_fb = PlayerPrefs.GetInt("RankFb", 0);

            // 载入加玩家金币.
            m_coin_add = PlayerPrefs.GetInt("PlayerAddCoin", 0);

            // 载入加玩家经验.
            m_exp_add = PlayerPrefs.GetInt("PlayerAddExp", 0);

            // 载入玩家总共AI挑战电脑场数
            m_combatComputer_allnum = PlayerPrefs.GetInt("CombatComputerAllnum", 0);

            // 载入玩家总共AI挑战电脑胜利场数
            m_combatComputer_winnum = PlayerPrefs.GetInt("CombatComputerWinnum", 0);

            // 载入玩家总共吃子数
            m_eat_chessnum = PlayerPrefs.GetInt("EatChessnum", 0);

            // 载入玩家总共加好友数
            m_add_friendnum = PlayerPrefs.GetInt("AddFriendnum", 0);

            // 载入玩家总胜率.
            m_record_totalWinRate[0] = PlayerPrefs.GetString("Record_TotalWinRate_0", "0/0");
            // The default pair matches the shape setPlayerRecord writes: index 0 is a
            // "wins/played" fraction and index 1 a percentage.
            m_record_totalWinRate[1] = PlayerPrefs.GetString("Record_TotalWinRate_1", "0%");

            // 载入玩家经典.
            m_record_classic[0] = PlayerPrefs.GetString("Record_Classic_0", "0/0");
            m_record_classic[1] = PlayerPrefs.GetString("Record_Classic_1", "0%");

            // 载入玩家快速.
            m_record_quick[0] = PlayerPrefs.GetString("Record_Quick_0", "0/0");
            m_record_quick[1] = PlayerPrefs.GetString("Record_Quick_1", "0%");

            // 载入逃跑率.
            m_record_escapeRate[0] = PlayerPrefs.GetString("Record_EscapeRate_0", "0/0");
            m_record_escapeRate[1] = PlayerPrefs.GetString("Record_EscapeRate_1", "0%");

            // 载入最大连胜数量.
            m_record_maxContinuityVictory[0] = PlayerPrefs.GetString("Record_MaxContinuityVictory_0", "0/0");
            // Slot 0 of the streak record defaults to "0/0" here, although both setPlayerRecord
            // overloads later store a plain number there.
            m_record_maxContinuityVictory[1] = PlayerPrefs.GetString("Record_MaxContinuityVictory_1", "0%");

            // 设定用户ID.
            if (!string.IsNullOrEmpty(m_id) && m_id != SystemInfo.deviceUniqueIdentifier)
            {
                // A stored non-empty id that differs from this device's identifier is replaced in
                // memory by SystemInfo.deviceUniqueIdentifier. An empty stored id stays empty. The
                // replacement is not written back here; completeFirstGame is where PlayerId is
                // persisted.
                m_id = SystemInfo.deviceUniqueIdentifier;
            }
        }

        /// <summary>
        /// 设定用户名称.
        /// </summary>
        public void setName(string name)
        {
            // 如果相同则无需修改.
            if (m_name == name) { return; }

            // 修改用户名字.
            m_name = name;

            // 保存用户名字.
            PlayerPrefs.SetString("PlayerName", m_name);

            // Returns early when the name is unchanged, so no write or UI work happens. The main
            // window label is refreshed only when that window exists and Facebook reports no
            // login; while FB.IsLoggedIn is true the label is left as it is.
            if (Window<WndMain>.Exist && !FB.IsLoggedIn)
            {
                // 更改界面显示
                Window<WndMain>.Instance.att_text_name.text = m_name;
            }
            
        }

        /// <summary>
        /// 设定用户名字.
        /// </summary>
        public void setFbName(string name)
        {
            // Null or empty names are ignored, so both the in-memory and the stored Facebook name
            // keep their previous values.
            if(string.IsNullOrEmpty(name))
                return;
            // 修改用户名字.
            m_name_fb = name;

            // 保存用户名字.
            PlayerPrefs.SetString("PlayerFacebookName", m_name_fb);
        }

        /// <summary>
        /// 设定用户类型.
        /// </summary>
        public void setUserType(LudoProto.EUserType type)
        {
            // 修改用户类型.
            m_user_type = type;
            
            // 保存用户类型.
            PlayerPrefs.SetString("UserType", m_user_type.ToString());
            }

        /// <summary>
        /// 设定用户facebookId.
        /// </summary>
        public void setFacebookId(string id)
        {
            // 修改用户facebookId.
            m_facebook_id = id;

            // 保存用户facebookId.
            PlayerPrefs.SetString("PlayerFacebookId", m_facebook_id);
        }

        /// <summary>
        /// 设定头像.
        /// </summary>
        /// <param name="id"></param>
        public void setHead(int id)
        {
            // 如果相同则无需修改.
            if (m_head_id == id) { return; }

            // 修改用户头像ID.
            m_head_id = id;

            // 保存用户头像ID.
            PlayerPrefs.SetInt("PlayerHead", m_head_id);
        }

        /// <summary>
        /// 设定地区.
        /// </summary>
        public void setCountry(int id)
        {
            // 如果相同则无需修改.
            if (m_country_id == id) { return; }

            // 修改用户地区ID.
            m_country_id = id;

            // 保存用户地区ID.
            PlayerPrefs.SetInt("PlayerCountry", m_country_id);
        }

        /// <summary>
        /// 通过经验获取等级.
        /// </summary>
        public int gradeByExperience(int exp)
        {
            //只有0经验时为1级
            if (exp <= 0)
                return 1;

            // Starts at level 1 and moves up while exp reaches the att_exp of the entry indexed by
            // the current level. For example, if entry 1 needs 100 and entry 2 needs 300, then exp
            // 150 passes 100 and becomes level 2, then fails 300 and returns 2.
            int lv = 1;
            while (exp >= Singleton<PropertyManager>.Instance.att_levelPropertys[lv].att_exp)
            {
                lv++;
                // The level is capped at the table's Count, which is also what isMaxLevel treats
                // as the top. At that point the loop stops instead of indexing past the end.
                if(lv >= Singleton<PropertyManager>.Instance.att_levelPropertys.Count)
                {
                    lv = Singleton<PropertyManager>.Instance.att_levelPropertys.Count;
                    break;
                }
            }

            return lv;
        }

        /// <summary>
        /// 获取金币.
        /// </summary>
        public void setCoin(long coin)
        {
            // The long is narrowed to int. Because the pending part is zeroed, getCoin afterwards
            // returns exactly this value. The coin achievement is checked against the new total.
            m_coin = (int)coin;
            m_coin_add = 0;
            PlayerPrefs.SetInt("PlayerCoin", m_coin);
            PlayerPrefs.SetInt("PlayerAddCoin", m_coin_add);

            // 完成财富成就.
            Singleton<AchievementMng>.Instance.completeAchi_Coin(m_coin);
        }

        /// <summary>
        /// 获取经验.
        /// </summary>
        public void setExp(long exp)
        {
            // Replaces base experience and clears the pending part. It then recomputes the level
            // from scratch with gradeByExperience, so the level can go down as well as up.
            m_exp = (int)exp;
            m_exp_add = 0;
            PlayerPrefs.SetInt("PlayerExp", m_exp);
            PlayerPrefs.SetInt("PlayerAddExp", m_exp_add);

            // 通过经验计算等级.
            m_lv = gradeByExperience(m_exp);
            // The level is saved alongside the experience so that loadPlayerInfo can restore both
            // without recomputing.
            PlayerPrefs.SetInt("PlayerLv", m_lv);

            // 完成等级成就.
            Singleton<AchievementMng>.Instance.completeAchi_Level(m_lv);
        }

        /// <summary>
        /// 获取玩家金币.
        /// </summary>
        public int getCoin()
        {
            // The total is the base plus the pending part. For example, setCoin(1000) followed by
            // addCoin(50) and addCoin(25) returns 1075.
            return m_coin_add + m_coin;
        }

        /// <summary>
        /// 增加玩家金币.
        /// </summary>
        public void addCoin(int coinNum)
        {
            // Zero or negative amounts are ignored, so coins cannot be spent through this method.
            // Lowering the balance goes through setCoin or settlement.
            if (coinNum <= 0)
            {
                return;
            }

            // Only the pending part grows and is saved. The base PlayerCoin key stays as it was
            // until setCoin or settlement writes it.
            m_coin_add += coinNum;

            PlayerPrefs.SetInt("PlayerAddCoin", m_coin_add);

            // 完成财富成就.
            Singleton<AchievementMng>.Instance.completeAchi_Coin(m_coin_add + m_coin);
        }

        /// <summary>
        /// True once the level has reached the level table's Count, the same cap that
        /// gradeByExperience and the addExp loop stop at.
        /// </summary>
        public bool isMaxLevel()
        {
            return m_lv >= Singleton<PropertyManager>.Instance.att_levelPropertys.Count;
        }

        /// <summary>
        /// 获取玩家等级.
        /// </summary>
        public int getLevel()
        {
            // Returns the cached level, which addExp, setExp and settlement keep in step with
            // experience.
            return m_lv;
        }

        /// <summary>
        /// 获取玩家经验值.
        /// </summary>
        public int getExp()
        {
            // Total experience is the base plus the pending part. The level loops in addExp and
            // settlement compare thresholds against this sum.
            return m_exp + m_exp_add;
        }

        /// <summary>
        /// 增加玩家经验值.
        /// </summary>
        public void addExp(int expNum)
        {
            // Zero or negative gains are ignored before any level work.
            if (expNum <= 0)
            {
                return;
            }

            // 加经验.
            int lvindex = m_lv;
            // At or above the top level the gain is dropped entirely, and neither experience nor
            // level is saved.
            if (lvindex >= Singleton<PropertyManager>.Instance.att_levelPropertys.Count)
                return;
            // The threshold for leaving level L is the att_exp of entry L, compared with the total
            // of base and pending experience.
            int exp_upgrade = Singleton<PropertyManager>.Instance.att_levelPropertys[lvindex].att_exp;
            // Worked example: level 3, entry 3 needs 500, entry 4 needs 900, base 400, add 600.
            // The total of 1000 clears 500 (level 4), then clears 900 (level 5). If Count is 5,
            // the index check then breaks with level 5.
            m_exp_add += expNum;
            // 处理等级提升.
            while (m_exp_add + m_exp >= exp_upgrade)
            {
                // 升级.
                m_lv++;

                lvindex = m_lv;
                // Breaking here leaves m_lv equal to Count, the same top value that
                // gradeByExperience caps at, so isMaxLevel becomes true.
                if (lvindex >= Singleton<PropertyManager>.Instance.att_levelPropertys.Count)
                    break;
                exp_upgrade = Singleton<PropertyManager>.Instance.att_levelPropertys[lvindex].att_exp;
            }

            // Only the pending experience and the level are saved. PlayerExp, the base, is left as
            // it was.
            PlayerPrefs.SetInt("PlayerAddExp", m_exp_add);
            PlayerPrefs.SetInt("PlayerLv", m_lv);

            // 完成等级成就.
            Singleton<AchievementMng>.Instance.completeAchi_Level(m_lv);
        }


        /// <summary>
        /// 用户结算.
        /// </summary>
        /// <param name="res"></param>
        public void settlement(LudoProto.PlayerWinRes res)
        {
            // 得到胜利金币奖励.
            m_coin += (int)res.m_accountInfo.m_winCoin;

            // 保存玩家金币.
            PlayerPrefs.SetInt("PlayerCoin", m_coin);

            // Winnings have already been added to the base coins and saved. An experience gain of
            // zero or less skips only the experience part.
            if (res.m_accountInfo.m_addExp <= 0)
                return;

            // 加经验.
            int lvindex = m_lv;
            // At the top level the experience from this result is dropped, but the coins above are
            // kept.
            if (lvindex >= Singleton<PropertyManager>.Instance.att_levelPropertys.Count)
                return;
            int exp_upgrade = Singleton<PropertyManager>.Instance.att_levelPropertys[lvindex].att_exp;
            // Unlike addExp, the match experience goes into the base m_exp. The level loop still
            // compares the combined base and pending total.
            m_exp += (int)res.m_accountInfo.m_addExp;
            // 处理等级提升.
            while (m_exp_add + m_exp >= exp_upgrade)
            {
                // 升级.
                m_lv++;

                lvindex = m_lv;
                if (lvindex >= Singleton<PropertyManager>.Instance.att_levelPropertys.Count)
                    break;
                exp_upgrade = Singleton<PropertyManager>.Instance.att_levelPropertys[lvindex].att_exp;
            }

            // Saves the base experience and the new level. The pending experience key is not
            // touched, because this path did not change it.
            PlayerPrefs.SetInt("PlayerExp", m_exp);
            PlayerPrefs.SetInt("PlayerLv", m_lv);
        }


        /// <summary>
        /// 增加玩家总共AI挑战电脑场数
        /// </summary>
        public void addCombatComputerAllnum()
        {
            // 增加玩家总共AI挑战电脑场数
            ++m_combatComputer_allnum;

            // 保存玩家总共AI挑战电脑场数
            PlayerPrefs.SetInt("CombatComputerAllnum", m_combatComputer_allnum);
        }

        /// <summary>
        /// 增加玩家总共AI挑战电脑胜利场数
        /// </summary>
        public void addCombatComputerWinnum()
        {
            // 完成AI挑战电脑成就.
            Singleton<AchievementMng>.Instance.completeAchi_BeatComputerTimes(1);

            // 增加玩家总共AI挑战电脑胜利场数
            ++m_combatComputer_winnum;

            // 保存玩家总共AI挑战电脑胜利场数
            PlayerPrefs.SetInt("CombatComputerWinnum", m_combatComputer_winnum);
        }

        /// <summary>
        /// 增加玩家总共吃子数
        /// </summary>
        public void addEatChessnum()
        {
            // 完成吃子大师成就.
            Singleton<AchievementMng>.Instance.completeAchi_EatChessTimes(1);

            // 增加玩家总共吃子数
            ++m_eat_chessnum;

            // 保存玩家总共吃子数
            PlayerPrefs.SetInt("EatChessnum", m_eat_chessnum);
        }

        /// <summary>
        /// 增加玩家总共加好友数
        /// </summary>
        public void addFriendnum()
        {
            // 完成社交达人成就.
            Singleton<AchievementMng>.Instance.completeAchi_AddFriendTimes(1);

            // 增加玩家总共加好友数
            ++m_add_friendnum;

            // 保存玩家总共加好友数
            PlayerPrefs.SetInt("AddFriendnum", m_add_friendnum);
        }
        #endregion

        #region Load/Save For PlayerRecord

        /// <summary>
        /// 存储玩家纪录
        /// </summary>
        public void setPlayerRecord(LudoProto.PlayerRecordRes res)
        {
            // Each record copies both text entries from the response, so every array in res must
            // hold at least two elements. Every value is saved as soon as it is copied.
            m_record_totalWinRate[0] = res.m_totalWinRate[0];
            PlayerPrefs.SetString("Record_TotalWinRate_0", m_record_totalWinRate[0]);
            m_record_totalWinRate[1] = res.m_totalWinRate[1];
            PlayerPrefs.SetString("Record_TotalWinRate_1", m_record_totalWinRate[1]);

            m_record_classic[0] = res.m_classic[0];
            PlayerPrefs.SetString("Record_Classic_0", m_record_classic[0]);
            m_record_classic[1] = res.m_classic[1];
            PlayerPrefs.SetString("Record_Classic_1", m_record_classic[1]);

            m_record_quick[0] = res.m_quick[0];
            PlayerPrefs.SetString("Record_Quick_0", m_record_quick[0]);
            m_record_quick[1] = res.m_quick[1];
            PlayerPrefs.SetString("Record_Quick_1", m_record_quick[1]);

            m_record_escapeRate[0] = res.m_escapeRate[0];
            PlayerPrefs.SetString("Record_EscapeRate_0", m_record_escapeRate[0]);
            m_record_escapeRate[1] = res.m_escapeRate[1];
            PlayerPrefs.SetString("Record_EscapeRate_1", m_record_escapeRate[1]);

            // The response carries the streak as a single string, so slot 1 is set to the fixed
            // "0%".
            m_record_maxContinuityVictory[0] = res.m_maxContinuityVictory;
            PlayerPrefs.SetString("Record_MaxContinuityVictory_0", m_record_maxContinuityVictory[0]);
            m_record_maxContinuityVictory[1] = "0%";
            PlayerPrefs.SetString("Record_MaxContinuityVictory_1", m_record_maxContinuityVictory[1]);

            // 取总计胜率里面的数据
            int _playNum, _winNum;
            // The fraction is read back as "wins/played". For example, "12/30" gives 12 wins and
            // 30 games, so the loss achievement gets 18. Convert.ToInt32 throws FormatException if
            // either part is not numeric.
            string[] _totalWinRate_datas = m_record_totalWinRate[0].Split('/');
            _winNum = Convert.ToInt32(_totalWinRate_datas[0]);
            _playNum = Convert.ToInt32(_totalWinRate_datas[1]);

            // 取最大连胜数量
            int _maxWinNum = Convert.ToInt32(m_record_maxContinuityVictory[0]);

            // 完成比赛成就.
            Singleton<AchievementMng>.Instance.completeAchi_MatchingVictory(_winNum);
            // Losses are derived as games minus wins, not read from the response.
            Singleton<AchievementMng>.Instance.completeAchi_MatchingFail(_playNum - _winNum);
            // Convert.ToInt32 on the streak text throws if the server sends a non-numeric string.
            // This call gets the value parsed just above.
            Singleton<AchievementMng>.Instance.completeAchi_MatchingContinuousVictory(_maxWinNum);
        }

        /// <summary>
        /// 存储玩家纪录
        /// </summary>
        public void setPlayerRecord(LudoProto.PlayerInfoSt playerInfo)
        {
            // 总局数=经典匹配4人模式场数+经典匹配2人模式场数+快速匹配4人模式场数+快速匹配2人模式场数
            long playNum = playerInfo.m_playnum_classic_match_4 + playerInfo.m_playnum_classic_match_2 + playerInfo.m_playnum_quick_match_4 + playerInfo.m_playnum_quick_match_2;
            // 胜利局数=经典匹配4人模式获胜场数+经典匹配2人模式获胜场数+快速匹配4人模式获胜场数+快速匹配2人模式获胜场数
            long winNum = playerInfo.m_winnum_classic_match_4 + playerInfo.m_winnum_classic_match_2 + playerInfo.m_winnum_quick_match_4 + playerInfo.m_winnum_quick_match_2;

            // 经典总局数=经典匹配4人模式场数+经典匹配2人模式场数
            long classic_playNum = playerInfo.m_playnum_classic_match_4 + playerInfo.m_playnum_classic_match_2;
            // 经典胜利局数=经典匹配4人模式获胜场数+经典匹配2人模式获胜场数
            long classic_winNum = playerInfo.m_winnum_classic_match_4 + playerInfo.m_winnum_classic_match_2;

            // 快速总局数=快速匹配4人模式场数+快速匹配2人模式场数
            long quick_playNum = playerInfo.m_playnum_quick_match_4 + playerInfo.m_playnum_quick_match_2;
            // 快速胜利局数=快速匹配4人模式获胜场数+快速匹配2人模式获胜场数
            long quick_winNum = playerInfo.m_winnum_quick_match_4 + playerInfo.m_winnum_quick_match_2;

            // 逃跑局数
            long escape_num = playerInfo.m_escapenum_match;

            // 最大连胜数量
            long maxContinuousVictory = playerInfo.m_maxwinnum_continue_match;

            //------------------------------------分界线----------------------------------

            // 玩家总胜率
            string total_result = winNum + "/" + playNum;
            // Every rate below follows the same rule. Zero games gives "0%". Otherwise the float
            // percentage is formatted, "%" is appended, and if that text is longer than four
            // characters it keeps the first four characters and adds "%" again.
            string total_rate = string.Empty;
            // The guard keeps the division from running with zero games.
            if (playNum <= 0)
            {
                total_rate = "0%";
            }
            else
            {
                // Examples: 1 of 3 gives "33.33333%", which is longer than 4 and becomes "33.3%".
                // 1 of 2 gives "50%" and is kept. 4 of 4 gives "100%", exactly four characters,
                // and is kept.
                total_rate = ((float)winNum / playNum * 100).ToString() + "%";
                if (total_rate.Length > 4)
                {
                    total_rate = total_rate.Substring(0, 4) + "%";
                }
            }
            // The fraction text is built as "wins/played", the layout the other setPlayerRecord
            // overload parses.
            m_record_totalWinRate[0] = total_result;
            PlayerPrefs.SetString("Record_TotalWinRate_0", m_record_totalWinRate[0]);
            m_record_totalWinRate[1] = total_rate;
            PlayerPrefs.SetString("Record_TotalWinRate_1", m_record_totalWinRate[1]);

            //------------------------------------分界线----------------------------------

            // 玩家经典胜率
            string classic_result = classic_winNum + "/" + classic_playNum;
            string classic_rate = string.Empty;
            // Same rate rule as the total, counting only the classic 4-player and 2-player
            // matches.
            if (classic_playNum <= 0)
            {
                classic_rate = "0%";
            }
            else
            {
                classic_rate = ((float)classic_winNum / classic_playNum * 100).ToString() + "%";
                if (classic_rate.Length > 4)
                {
                    classic_rate = classic_rate.Substring(0, 4) + "%";
                }
            }
            m_record_classic[0] = classic_result;
            PlayerPrefs.SetString("Record_Classic_0", m_record_classic[0]);
            m_record_classic[1] = classic_rate;
            PlayerPrefs.SetString("Record_Classic_1", m_record_classic[1]);

            //------------------------------------分界线----------------------------------

            // 玩家快速胜率
            string quick_result = quick_winNum + "/" + quick_playNum;
            string quick_rate = string.Empty;
            // Same rate rule, counting only the quick 4-player and 2-player matches.
            if (quick_playNum <= 0)
            {
                quick_rate = "0%";
            }
            else
            {
                quick_rate = ((float)quick_winNum / quick_playNum * 100).ToString() + "%";
                if (quick_rate.Length > 4)
                {
                    quick_rate = quick_rate.Substring(0, 4) + "%";
                }
            }
            m_record_quick[0] = quick_result;
            PlayerPrefs.SetString("Record_Quick_0", m_record_quick[0]);
            m_record_quick[1] = quick_rate;
            PlayerPrefs.SetString("Record_Quick_1", m_record_quick[1]);

            //------------------------------------分界线----------------------------------

            // 玩家逃跑率
            string escape_result = escape_num + "/" + playNum;
            string escape_rate = string.Empty;
            // The escape rate uses the total game count as its denominator, so escapes are
            // measured against all classic and quick games.
            if (playNum <= 0)
            {
                escape_rate = "0%";
            }
            else
            {
                escape_rate = ((float)escape_num / playNum * 100).ToString() + "%";
                if (escape_rate.Length > 4)
                {
                    escape_rate = escape_rate.Substring(0, 4) + "%";
                }
            }
            m_record_escapeRate[0] = escape_result;
            PlayerPrefs.SetString("Record_EscapeRate_0", m_record_escapeRate[0]);
            m_record_escapeRate[1] = escape_rate;
            PlayerPrefs.SetString("Record_EscapeRate_1", m_record_escapeRate[1]);

            //------------------------------------分界线----------------------------------

            // 玩家最大连胜数量
            string maxConti_result = maxContinuousVictory.ToString();
            // Only the count is stored; slot 1 is fixed at "0%", as in the other overload.
            m_record_maxContinuityVictory[0] = maxConti_result;
            PlayerPrefs.SetString("Record_MaxContinuityVictory_0", m_record_maxContinuityVictory[0]);
            m_record_maxContinuityVictory[1] = "0%";
            PlayerPrefs.SetString("Record_MaxContinuityVictory_1", m_record_maxContinuityVictory[1]);

            //------------------------------------分界线----------------------------------

            // 完成比赛成就.
            Singleton<AchievementMng>.Instance.completeAchi_MatchingVictory((int)winNum);
            // The long totals are cast to int before they reach the achievement checks.
            Singleton<AchievementMng>.Instance.completeAchi_MatchingFail((int)(playNum - winNum));
            Singleton<AchievementMng>.Instance.completeAchi_MatchingContinuousVictory((int)maxContinuousVictory);

            // The info editor refreshes only when it exists and is visible, so a hidden editor
            // shows stale values until it updates itself.
            if (Window<WndInfoEditor>.Exist && Window<WndInfoEditor>.Instance.IsVisible)
            {
                Window<WndInfoEditor>.Instance.updateCoinLvShow();
            }
        }

        /// <summary>
        /// 存储玩家Ludo总排名
        /// </summary>
        public void setRankLudo(int rank)
        {
            // Memory and PlayerPrefs are updated together. Nothing here refreshes any window.
            m_rank_ludo = rank;
            PlayerPrefs.SetInt("RankLudo", m_rank_ludo);
        }

        /// <summary>
        /// 存储玩家Facebook总排名
        /// </summary>
        public void setRankFb(int rank)
        {
            m_rank_fb = rank;
            PlayerPrefs.SetInt("RankFb", m_rank_fb);
        }
        #endregion


        #region Load/Save For Setting

        /// <summary>
        /// 当前语言.
        /// </summary>
        public string att_cur_language
        {
            get { return m_cur_language; }
        }

        /// <summary>
        /// 载入设置信息.
        /// </summary>
        private void loadSet()
        {
            // 载入语言设置
            m_cur_language = PlayerPrefs.GetString("Language");
            // When no language was ever saved, the default is chosen and written at once, so later
            // reads find a value.
            if (string.IsNullOrEmpty(m_cur_language))
            {
                m_cur_language = "Lang_En";
                PlayerPrefs.SetString("Language", m_cur_language);
            }
        }

        /// <summary>
        /// 设置语言.
        /// </summary>
        public void setLanguage()
        {
            // Toggles between the two known values. Any other stored value falls into the else
            // branch and becomes Lang_En.
            if (m_cur_language == "Lang_En")
                m_cur_language = "Lang_India";
            else
                m_cur_language = "Lang_En";

            // The toggled value is saved at once, so a restart keeps the choice.
            PlayerPrefs.SetString("Language", m_cur_language);
        }

        /// <summary>
        /// 设置语言.
        /// </summary>
        public void setLanguage(int lan)
        {
            // Values other than 0 and 1 keep the current language, but it is still written back to
            // PlayerPrefs.
            if (lan == 0)
                m_cur_language = "Lang_En";
            else if (lan == 1)
                m_cur_language = "Lang_India";

            PlayerPrefs.SetString("Language", m_cur_language);
        }

        /// <summary>
        /// 音效开关.
        /// </summary>
        public int GetSound
        {
            get {
                // The getter reads PlayerPrefs on every access, with a default of 1, so the field
                // only caches the last read.
                m_SettingSound = PlayerPrefs.GetInt("SettingSound", 1);
                return m_SettingSound;
            }
        }

        /// <summary>
        /// 设置音效开关.
        /// </summary>
        public void SetSettingSound(int v)
        {
            // No range check is made; whatever int is passed is both cached and stored.
            m_SettingSound = v;
            PlayerPrefs.SetInt("SettingSound", v);
        }

        /// <summary>
        /// 音乐开关.
        /// </summary>
        public int GetMusic
        {
            get {
                // Same read-on-every-access pattern as sound, with a default of 1.
                m_SettingMusic = PlayerPrefs.GetInt("SettingMusic", 1);
                return m_SettingMusic;
            }
        }

        /// <summary>
        /// 设置音乐开关.
        /// </summary>
        public void SetSettingMusic(int v)
        {
            m_SettingMusic = v;
            PlayerPrefs.SetInt("SettingMusic", v);
        }

        /// <summary>
        /// 可以看广告转转转的次数.
        /// </summary>
        public int GetCanLookAdToSpin
        {
            get {
                // Reads PlayerPrefs on every access with a default of 1, so a fresh install starts
                // with one ad spin available.
                m_CanLookAdToSpin = PlayerPrefs.GetInt("CanLookAdToSpin", 1);
                return m_CanLookAdToSpin;
            }
        }

        /// <summary>
        /// 设置可以看广告转转转的次数.
        /// </summary>
        public void SetCanLookAdToSpin(int v)
        {
            // 不看下限
            if (v > 0)
            {
                // 获取存储的时间，并做判断
                string _lastSpinTime = PlayerPrefs.GetString("LastSpinTime", string.Empty);
                // A positive v (a grant) first opens or checks a 24-hour window. The first grant
                // ever just records the window start.
                if (string.IsNullOrEmpty(_lastSpinTime))
                {
                    // 为空，则存储时间，并重新计数
                    PlayerPrefs.SetString("LastSpinTime", DateTime.Now.ToString());
                }
                else
                {
                    // 判断当前时间是否超过上次的时间间隔，进行是否重新计时
                    DateTime _nowTime = DateTime.Now;
                    // The stored time text was written with DateTime.Now.ToString() and is parsed
                    // back with Convert.ToDateTime.
                    DateTime _lastTime = Convert.ToDateTime(_lastSpinTime);
                    TimeSpan _offTime = _nowTime - _lastTime;
                    // The window is 24 elapsed hours from the stored start, not a calendar day.
                    // Once it passes, the start moves to now and the day's grant counter returns
                    // to 0.
                    if (_offTime.TotalHours > 24.0)
                    {
                        //大于间隔进行重置
                        PlayerPrefs.SetString("LastSpinTime", _nowTime.ToString());
                        PlayerPrefs.SetInt("DayCumulativeSpinNum", 0);
                    }
                }
                // 读取当天发送的看转的次数
                int _dayCumulativeSpinNum = PlayerPrefs.GetInt("DayCumulativeSpinNum", 0);
                // At most five positive grants count per window. For example, with 5 already
                // recorded, v becomes 0, so the stored count is rewritten unchanged and only the
                // red dot is refreshed.
                if (_dayCumulativeSpinNum >= 5)
                {
                    // 当天看转次数达到限制，设置为0，不发送
                    v = 0;
                }
                else
                {
                    // 否则进行+1计数
                    ++_dayCumulativeSpinNum;
                    // The counter goes up once per call that passes the gate, whatever the size of
                    // v.
                    PlayerPrefs.SetInt("DayCumulativeSpinNum", _dayCumulativeSpinNum);
                }
            }
            // 获取之前存储的值
            m_CanLookAdToSpin = GetCanLookAdToSpin;
            // Negative v (spending a spin) skips the daily gate and is applied directly.
            m_CanLookAdToSpin += v;
            if (m_CanLookAdToSpin < 0)
            {
                m_CanLookAdToSpin = 0;
            }
            // The result is clamped to 0..5. For example, stored 4 plus v 3 gives 7, which is
            // saved as 5.
            if (m_CanLookAdToSpin > 5)
            {
                m_CanLookAdToSpin = 5;
            }
            PlayerPrefs.SetInt("CanLookAdToSpin", m_CanLookAdToSpin);

            if (Window<WndMain>.Exist)
            {
                // The main window's turntable dot shows while at least one ad spin remains.
                Window<WndMain>.Instance.att_image_turntablePoint.gameObject.SetActive(m_CanLookAdToSpin > 0);
            }
        }

        /// <summary>
        /// 可以转转转的次数.
        /// </summary>
        public int GetCanTurn
        {
            get {
                // Reads PlayerPrefs on each access with a default of 1, like the other spin
                // counters.
                m_CanTurn = PlayerPrefs.GetInt("CanTurn", 1);
                return m_CanTurn;
            }
        }

        /// <summary>
        /// 设置可以转转转的次数.
        /// </summary>
        /// <param name="v"></param>
        public void SetCanTurn(int v)
        {
            m_CanTurn = v;
            PlayerPrefs.SetInt("CanTurn", v);
        }

        /// <summary>
        /// 第一次转转转.
        /// </summary>
        public int GetFirstTurnSpin
        {
            get {
                // Defaults to 0, so the first-spin flag reads as unset on a fresh install.
                m_FirstTurnSpin = PlayerPrefs.GetInt("FirstTurnSpin", 0);
                return m_FirstTurnSpin;
            }
        }

        /// <summary>
        /// 设置第一次转转转.
        /// </summary>
        /// <param name="v"></param>
        public void SetFirstTurnSpin(int v)
        {
            m_FirstTurnSpin = v;
            PlayerPrefs.SetInt("FirstTurnSpin", v);
        }

        #endregion


        #region Load/Save For ModeSel_Data

        /// <summary>
        /// 电脑数量.
        /// </summary>
        public int att_cc_computer_num
        {
            get { return m_cc_computer_num; }

            set
            {
                m_cc_computer_num = value;
                // Like every mode-selection setter here, the value goes to memory and PlayerPrefs
                // together, with no validation.
                PlayerPrefs.SetInt("CCcomputerNum", m_cc_computer_num);
            }
        }

        /// <summary>
        /// 选择颜色.
        /// </summary>
        public int att_cc_select_color
        {
            get { return m_cc_select_color; }

            set
            {
                m_cc_select_color = value;
                PlayerPrefs.SetInt("CCselectColor", m_cc_select_color);
            }
        }

        /// <summary>
        /// 多人玩家数量.
        /// </summary>
        public int att_mp_player_num
        {
            get { return m_mp_player_num; }

            set
            {
                m_mp_player_num = value;
                PlayerPrefs.SetInt("MPplayerNum", m_mp_player_num);
            }
        }

        /// <summary>
        /// 玩家1名字.
        /// </summary>
        public string att_mp_player1_name
        {
            get { return m_mp_player1_name; }

            set
            {
                m_mp_player1_name = value;
                PlayerPrefs.SetString("MPplayer1Name", m_mp_player1_name);
            }
        }
        /// <summary>
        /// 玩家2名字.
        /// </summary>
        public string att_mp_player2_name
        {
            get { return m_mp_player2_name; }

            set
            {
                m_mp_player2_name = value;
                PlayerPrefs.SetString("MPplayer2Name", m_mp_player2_name);
            }
        }

        /// <summary>
        /// 玩家3名字.
        /// </summary>
        public string att_mp_player3_name
        {
            get { return m_mp_player3_name; }

            set
            {
                m_mp_player3_name = value;
                PlayerPrefs.SetString("MPplayer3Name", m_mp_player3_name);
            }
        }

        /// <summary>
        /// 玩家4名字.
        /// </summary>
        public string att_mp_player4_name
        {
            get { return m_mp_player4_name; }

            set
            {
                m_mp_player4_name = value;
                PlayerPrefs.SetString("MPplayer4Name", m_mp_player4_name);
            }
        }

        /// <summary>
        /// 玩家5名字.
        /// </summary>
        public string att_mp_player5_name
        {
            get { return m_mp_player5_name; }

            set
            {
                m_mp_player5_name = value;
                PlayerPrefs.SetString("MPplayer5Name", m_mp_player5_name);
            }
        }

        /// <summary>
        /// 玩家6名字.
        /// </summary>
        public string att_mp_player6_name
        {
            get { return m_mp_player6_name; }

            set
            {
                m_mp_player6_name = value;
                PlayerPrefs.SetString("MPplayer6Name", m_mp_player6_name);
            }
        }

        /// <summary>
        /// 玩家1头像ID.
        /// </summary>
        public int att_mp_player1_headId
        {
            get { return m_mp_player1_headId; }

            set
            {
                m_mp_player1_headId = value;
                PlayerPrefs.SetInt("MPplayer1Head", m_mp_player1_headId);
            }
        }

        /// <summary>
        /// 玩家2头像ID.
        /// </summary>
        public int att_mp_player2_headId
        {
            get { return m_mp_player2_headId; }

            set
            {
                m_mp_player2_headId = value;
                PlayerPrefs.SetInt("MPplayer2Head", m_mp_player2_headId);
            }
        }

        /// <summary>
        /// 玩家3头像ID.
        /// </summary>
        public int att_mp_player3_headId
        {
            get { return m_mp_player3_headId; }

            set
            {
                m_mp_player3_headId = value;
                PlayerPrefs.SetInt("MPplayer3Head", m_mp_player3_headId);
            }
        }

        /// <summary>
        /// 玩家4头像ID.
        /// </summary>
        public int att_mp_player4_headId
        {
            get { return m_mp_player4_headId; }

            set
            {
                m_mp_player4_headId = value;
                PlayerPrefs.SetInt("MPplayer4Head", m_mp_player4_headId);
            }
        }
        /// <summary>
        /// 玩家5头像ID.
        /// </summary>
        public int att_mp_player5_headId
        {
            get { return m_mp_player5_headId; }

            set
            {
                m_mp_player5_headId = value;
                PlayerPrefs.SetInt("MPplayer5Head", m_mp_player5_headId);
            }
        }
        /// <summary>
        /// 玩家6头像ID.
        /// </summary>
        public int att_mp_player6_headId
        {
            get { return m_mp_player6_headId; }

            set
            {
                m_mp_player6_headId = value;
                PlayerPrefs.SetInt("MPplayer6Head", m_mp_player6_headId);
            }
        }

        /// <summary>
        /// 选择2人规则.
        /// </summary>
        public int att_mp_twoplayer_sel
        {
            get { return m_mp_twoplayer_sel; }

            set
            {
                m_mp_twoplayer_sel = value;
                PlayerPrefs.SetInt("MPtwoplayerSel", m_mp_twoplayer_sel);
            }
        }

        /// <summary>
        /// 选择3人规则.
        /// </summary>
        public int[] att_mp_threeplayer_sel
        {
            get { return m_mp_threeplayer_sel; }

            set
            {
                // Replaces the array reference, so the passed array must hold at least three
                // entries. Later writes by the caller into that same array change this state
                // without saving it.
                m_mp_threeplayer_sel = value;
                PlayerPrefs.SetInt("MPthreeplayerSel#0", m_mp_threeplayer_sel[0]);
                PlayerPrefs.SetInt("MPthreeplayerSel#1", m_mp_threeplayer_sel[1]);
                PlayerPrefs.SetInt("MPthreeplayerSel#2", m_mp_threeplayer_sel[2]);
            }
        }

        /// <summary>
        /// 创建房间选择颜色.
        /// </summary>
        public int att_roomplay_sel_color
        {
            get { return m_roomplay_sel_color; }
        }

        /// <summary>
        /// 创建房间押金.
        /// </summary>
        public int att_roomplay_deposit_index
        {
            get { return m_roomplay_deposit_index; }
        }

        /// <summary>
        /// 快速匹配玩家数量.
        /// </summary>
        public int att_matching_player_num
        {
            get { return m_matching_player_num; }
        }

        /// <summary>
        /// 快速匹配选择颜色.
        /// </summary>
        public int att_matching_sel_color
        {
            get { return m_matching_sel_color; }
        }

        /// <summary>
        /// 快速匹配押金.
        /// </summary>
        public int att_matching_deposit_index
        {
            get { return m_matching_deposit_index; }
        }

        /// <summary>
        /// 读取模式选择数据
        /// </summary>
        private void loadModeSelData()
        {
            /// 机器模式数据.
            // 机器数量
            m_cc_computer_num = PlayerPrefs.GetInt("CCcomputerNum", 1);
            // 选择颜色
            m_cc_select_color = PlayerPrefs.GetInt("CCselectColor", 0);


            /// 本地模式数据.
            // 本地玩家数量
            m_mp_player_num = PlayerPrefs.GetInt("MPplayerNum", 2);
            // 玩家1名字
            m_mp_player1_name = PlayerPrefs.GetString("MPplayer1Name", "Player1");
            // 玩家2名字
            m_mp_player2_name = PlayerPrefs.GetString("MPplayer2Name", "Player2");
            // 玩家3名字
            m_mp_player3_name = PlayerPrefs.GetString("MPplayer3Name", "Player3");
            // 玩家4名字
            m_mp_player4_name = PlayerPrefs.GetString("MPplayer4Name", "Player4");
            // 玩家5名字
            m_mp_player5_name = PlayerPrefs.GetString("MPplayer5Name", "Player5");
            // 玩家6名字
            m_mp_player6_name = PlayerPrefs.GetString("MPplayer6Name", "Player6");

            // 玩家1头像ID
            m_mp_player1_headId = PlayerPrefs.GetInt("MPplayer1Head", 0);
            // 玩家2头像ID
            m_mp_player2_headId = PlayerPrefs.GetInt("MPplayer2Head", 0);
            // 玩家3头像ID
            m_mp_player3_headId = PlayerPrefs.GetInt("MPplayer3Head", 0);
            // 玩家4头像ID
            m_mp_player4_headId = PlayerPrefs.GetInt("MPplayer4Head", 0);
            // 玩家5头像ID
            m_mp_player5_headId = PlayerPrefs.GetInt("MPplayer5Head", 0);
            // 玩家6头像ID
            m_mp_player6_headId = PlayerPrefs.GetInt("MPplayer6Head", 0);

            // 玩家2人规则
            m_mp_twoplayer_sel = PlayerPrefs.GetInt("MPtwoplayerSel", 0);
            // 玩家3人规则
            m_mp_threeplayer_sel[0] = PlayerPrefs.GetInt("MPthreeplayerSel#0", 0);
            // The three rule slots default to 0, 1 and 2.
            m_mp_threeplayer_sel[1] = PlayerPrefs.GetInt("MPthreeplayerSel#1", 1);
            m_mp_threeplayer_sel[2] = PlayerPrefs.GetInt("MPthreeplayerSel#2", 2);


            /// 创建房间.
            // 创建房间选择颜色：0、1、2、3——红、黄、蓝、绿
            m_roomplay_sel_color = PlayerPrefs.GetInt("RoomPlaySelColor", 0);
            // 押金：0为0分
            m_roomplay_deposit_index = PlayerPrefs.GetInt("RoomPlayDepositIndex", 0);


            /// 快速匹配.
            // 玩家数量
            m_matching_player_num = PlayerPrefs.GetInt("MatchingPlayerNum", 2);
            // 选择颜色
            m_matching_sel_color = PlayerPrefs.GetInt("MatchingSelColor", 0);
            // 押金
            m_matching_deposit_index = PlayerPrefs.GetInt("MatchingDepositIndex", 0);
        }

        /// <summary>
        /// 存储机器电脑数量.
        /// </summary>
        public void setCCcomputerNum(EGameMode mode)
        {
            // Only the two single-player map modes are recognised: the two-seat mode stores 1
            // computer and the four-seat mode stores 3. Any other mode leaves the count unchanged.
            if (mode == EGameMode.e_mapfour_single_two)
            {
                m_cc_computer_num = 1;
                PlayerPrefs.SetInt("CCcomputerNum", 1);
            }
            else if (mode == EGameMode.e_mapfour_single_four)
            {
                m_cc_computer_num = 3;
                PlayerPrefs.SetInt("CCcomputerNum", 3);
            }
        }

        /// <summary>
        /// 存储机器选择颜色.
        /// </summary>
        public void setCCselectColor(EColorType ct)
        {
            // The enum is stored as its integer value.
            m_cc_select_color = (int)ct;
            PlayerPrefs.SetInt("CCselectColor", m_cc_select_color);
        }

        /// <summary>
        /// 存储本地玩家数量.
        /// </summary>
        public void setMPplayerNum(int num)
        {
            m_mp_player_num = num;
            PlayerPrefs.SetInt("MPplayerNum", m_mp_player_num);
        }

        /// <summary>
        /// 存储本地玩家名字.
        /// </summary>
        public void setMPplayerName(int num, string[] names)
        {
            // For counts 2 to 6 the first num names are copied and saved, and any higher slots
            // keep their previous names. Any other count does nothing. names must hold at least
            // num entries or an IndexOutOfRangeException is thrown partway through the copy.
            if (num == 2)
            {
                m_mp_player1_name = names[0];
                m_mp_player2_name = names[1];

                PlayerPrefs.SetString("MPplayer1Name", m_mp_player1_name);
                PlayerPrefs.SetString("MPplayer2Name", m_mp_player2_name);
            }
            else if (num == 3)
            {
                m_mp_player1_name = names[0];
                m_mp_player2_name = names[1];
                m_mp_player3_name = names[2];

                PlayerPrefs.SetString("MPplayer1Name", m_mp_player1_name);
                PlayerPrefs.SetString("MPplayer2Name", m_mp_player2_name);
                PlayerPrefs.SetString("MPplayer3Name", m_mp_player3_name);
            }
            else if (num == 4)
            {
                m_mp_player1_name = names[0];
                m_mp_player2_name = names[1];
                m_mp_player3_name = names[2];
                m_mp_player4_name = names[3];

                PlayerPrefs.SetString("MPplayer1Name", m_mp_player1_name);
                PlayerPrefs.SetString("MPplayer2Name", m_mp_player2_name);
                PlayerPrefs.SetString("MPplayer3Name", m_mp_player3_name);
                PlayerPrefs.SetString("MPplayer4Name", m_mp_player4_name);
            }
            else if (num == 5)
            {
                m_mp_player1_name = names[0];
                m_mp_player2_name = names[1];
                m_mp_player3_name = names[2];
                m_mp_player4_name = names[3];
                m_mp_player5_name = names[4];

                PlayerPrefs.SetString("MPplayer1Name", m_mp_player1_name);
                PlayerPrefs.SetString("MPplayer2Name", m_mp_player2_name);
                PlayerPrefs.SetString("MPplayer3Name", m_mp_player3_name);
                PlayerPrefs.SetString("MPplayer4Name", m_mp_player4_name);
                PlayerPrefs.SetString("MPplayer5Name", m_mp_player5_name);
            }
            else if (num == 6)
            {
                m_mp_player1_name = names[0];
                m_mp_player2_name = names[1];
                m_mp_player3_name = names[2];
                m_mp_player4_name = names[3];
                m_mp_player5_name = names[4];
                m_mp_player6_name = names[5];

                PlayerPrefs.SetString("MPplayer1Name", m_mp_player1_name);
                PlayerPrefs.SetString("MPplayer2Name", m_mp_player2_name);
                PlayerPrefs.SetString("MPplayer3Name", m_mp_player3_name);
                PlayerPrefs.SetString("MPplayer4Name", m_mp_player4_name);
                PlayerPrefs.SetString("MPplayer5Name", m_mp_player5_name);
                PlayerPrefs.SetString("MPplayer6Name", m_mp_player6_name);
            }
        }

        /// <summary>
        /// 存储本地玩家头像.
        /// </summary>
        public void setMPplayerHeadId(int num, int[] headIds)
        {
            // Same count rules as setMPplayerName: 2 to 6 copies that many head ids, other counts
            // are ignored, and headIds must be long enough.
            if (num == 2)
            {
                m_mp_player1_headId = headIds[0];
                m_mp_player2_headId = headIds[1];

                PlayerPrefs.SetInt("MPplayer1Head", m_mp_player1_headId);
                PlayerPrefs.SetInt("MPplayer2Head", m_mp_player2_headId);
            }
            else if (num == 3)
            {
                m_mp_player1_headId = headIds[0];
                m_mp_player2_headId = headIds[1];
                m_mp_player3_headId = headIds[2];

                PlayerPrefs.SetInt("MPplayer1Head", m_mp_player1_headId);
                PlayerPrefs.SetInt("MPplayer2Head", m_mp_player2_headId);
                PlayerPrefs.SetInt("MPplayer3Head", m_mp_player3_headId);
            }
            else if (num == 4)
            {
                m_mp_player1_headId = headIds[0];
                m_mp_player2_headId = headIds[1];
                m_mp_player3_headId = headIds[2];
                m_mp_player4_headId = headIds[3];

                PlayerPrefs.SetInt("MPplayer1Head", m_mp_player1_headId);
                PlayerPrefs.SetInt("MPplayer2Head", m_mp_player2_headId);
                PlayerPrefs.SetInt("MPplayer3Head", m_mp_player3_headId);
                PlayerPrefs.SetInt("MPplayer4Head", m_mp_player4_headId);
            }
            else if (num == 5)
            {
                m_mp_player1_headId = headIds[0];
                m_mp_player2_headId = headIds[1];
                m_mp_player3_headId = headIds[2];
                m_mp_player4_headId = headIds[3];
                m_mp_player5_headId = headIds[4];
                
                PlayerPrefs.SetInt("MPplayer1Head", m_mp_player1_headId);
                PlayerPrefs.SetInt("MPplayer2Head", m_mp_player2_headId);
                PlayerPrefs.SetInt("MPplayer3Head", m_mp_player3_headId);
                PlayerPrefs.SetInt("MPplayer4Head", m_mp_player4_headId);
                PlayerPrefs.SetInt("MPplayer5Head", m_mp_player5_headId);
            }
            else if (num == 6)
            {
                m_mp_player1_headId = headIds[0];
                m_mp_player2_headId = headIds[1];
                m_mp_player3_headId = headIds[2];
                m_mp_player4_headId = headIds[3];
                m_mp_player5_headId = headIds[4];
                m_mp_player6_headId = headIds[5];

                PlayerPrefs.SetInt("MPplayer1Head", m_mp_player1_headId);
                PlayerPrefs.SetInt("MPplayer2Head", m_mp_player2_headId);
                PlayerPrefs.SetInt("MPplayer3Head", m_mp_player3_headId);
                PlayerPrefs.SetInt("MPplayer4Head", m_mp_player4_headId);
                PlayerPrefs.SetInt("MPplayer5Head", m_mp_player5_headId);
                PlayerPrefs.SetInt("MPplayer6Head", m_mp_player6_headId);
            }
        }

        /// <summary>
        /// 存储本地2人规则选择.
        /// </summary>
        public void setMPTwoplayerSel(int num)
        {
            m_mp_twoplayer_sel = num;
            PlayerPrefs.SetInt("MPtwoplayerSel", m_mp_twoplayer_sel);
        }

        /// <summary>
        /// 存储本地3人规则选择.
        /// </summary>
        public void setMPThreeplayerSel(int[] nums)
        {
            // Copies into the existing array, unlike the property setter, which swaps in the
            // caller's array. nums needs at least three entries.
            m_mp_threeplayer_sel[0] = nums[0];
            PlayerPrefs.SetInt("MPthreeplayerSel#0", m_mp_threeplayer_sel[0]);
            m_mp_threeplayer_sel[1] = nums[1];
            PlayerPrefs.SetInt("MPthreeplayerSel#1", m_mp_threeplayer_sel[1]);
            m_mp_threeplayer_sel[2] = nums[2];
            PlayerPrefs.SetInt("MPthreeplayerSel#2", m_mp_threeplayer_sel[2]);
        }

        /// <summary>
        /// 存储创建房间选择颜色.
        /// </summary>
        public void setRoomPlaySelColor(int num)
        {
            m_roomplay_sel_color = num;
            PlayerPrefs.SetInt("RoomPlaySelColor", m_roomplay_sel_color);
        }

        /// <summary>
        /// 存储创建房间押金.
        /// </summary>
        public void setRoomPlayDepositIndex(int num)
        {
            m_roomplay_deposit_index = num;
            PlayerPrefs.SetInt("RoomPlayDepositIndex", m_roomplay_deposit_index);
        }

        /// <summary>
        /// 存储快速匹配玩家数量.
        /// </summary>
        public void setMatchingPlayerNum(int num)
        {
            // Only 2 or 4 players are accepted; any other number is ignored and nothing is saved.
            if (num == 2 || num == 4)
            {
                m_matching_player_num = num;
                PlayerPrefs.SetInt("MatchingPlayerNum", m_matching_player_num);
            }
        }

        /// <summary>
        /// 存储快速匹配选择颜色.
        /// </summary>
        public void setMatchingSelColor(int num)
        {
            m_matching_sel_color = num;
            PlayerPrefs.SetInt("MatchingSelColor", m_matching_sel_color);
        }

        /// <summary>
        /// 存储快速匹配押金.
        /// </summary>
        public void setMatchingDepositIndex(int num)
        {
            m_matching_deposit_index = num;
            PlayerPrefs.SetInt("MatchingDepositIndex", m_matching_deposit_index);
        }

        #endregion


        #region Load/Save For Achievement

        /// <summary>
        /// 成就提示.
        /// </summary>
        public bool att_achievement_point
        {
            get { return m_achievement_point; }
        }

        /// <summary>
        /// 读取成就数据.
        /// </summary>
        private void loadAchievement()
        {
            // 获取成就基础数据集.
            Dictionary<string, AchievementPro> achis = Singleton<PropertyManager>.Instance.att_achievementPropertys;

            // 遍历所有成就.
            foreach (var item in achis)
            {
                // 读取成就记录信息.
                string val = PlayerPrefs.GetString("Achievement#" + item.Key);
                // A missing record becomes "unfinished#initStep#0": state name, current step, and
                // the count of tiers already claimed.
                if (string.IsNullOrEmpty(val))
                {
                    StringBuilder d = new StringBuilder();
                    d.AppendFormat("{0}#{1}#{2}", EAchieState.e_acs_unfinished, item.Value.att_initStep, 0);
                    
                    // 默认记录信息：完成状态#初始完成步骤#完成次数.
                    val = d.ToString();
                }

                // 解析成就记录信息.
                string[] infos = val.Split('#');

                // 成就状态.
                EAchieState state = (EAchieState)Enum.Parse(typeof(EAchieState), infos[0]);
                // 最近成就步骤.
                int step = Convert.ToInt32(infos[1]);
                // 成就次数.
                int time = Convert.ToInt32(infos[2]);

                // The parsed values are written onto the AchievementPro objects held by
                // PropertyManager, so the live achievement state lives there. This class only
                // persists it.
                item.Value.att_state = state;
                item.Value.att_step = step;
                item.Value.att_completion_time = time;
            }

            // 载入完成成就系统完成标记.
            m_achievement_point = Convert.ToBoolean(PlayerPrefs.GetInt("AchievementPoint", 0));
        }

        /// <summary>
        /// 完成成就.
        /// </summary>
        public void completeAchievement(string id, int addStep = 1)
        {
            // 获取对应成就数据.
            AchievementPro achi = Singleton<PropertyManager>.Instance.getAchievementProperty(id);
            
            // Unknown ids are ignored. The target for the next tier is
            // completionValue_list[completion_time]. For example, targets [10, 50, 100] with one
            // tier claimed aim at 50, and an additive step of 45 + 5 = 50 marks the achievement
            // finished.
            if (achi == null)
                return;

            // 如果已领取，则直接返回.
            if (achi.att_state == EAchieState.e_acs_geted)
                return;

            // 如果是单次类型，并且已完成，则不做处理.
            if (achi.att_type == EAchieType.e_act_singletime && achi.att_state == EAchieState.e_acs_finished)
                return;

            // 获取完成第几次的完成目标数值.
            int startCount = achi.att_completionValue_list[achi.att_completion_time];

            // 累加形式则将完成条件累加步骤.
            if (achi.att_isAdd)
                achi.att_step += addStep;
            else
            {
                // For non-additive achievements the step keeps the highest value reported. A value
                // that is not larger returns before anything is saved. For example, step 30 with
                // addStep 20 is left as it is.
                if (addStep > achi.att_step)
                    achi.att_step = addStep;
                else
                    return;
            }

            // 计算并判断是否完成.
            if (achi.att_step >= startCount)
            {
                // The state stays finished until getAchievement claims it, and the main window's
                // achievement dot is switched on.
                achi.att_state = EAchieState.e_acs_finished;

                showAchievementPoint();
            }

            // 保存成就记录信息.
            StringBuilder d = new StringBuilder();
            // Saved as "state#step#time" using the enum name, the same layout loadAchievement
            // parses back.
            d.AppendFormat("{0}#{1}#{2}", achi.att_state, achi.att_step, achi.att_completion_time);
            PlayerPrefs.SetString("Achievement#" + id, d.ToString());

            // The achievement list is redrawn only when its window exists and is visible.
            if (Window<WndAchievement>.Exist && Window<WndAchievement>.Instance.IsVisible)
            {
                Window<WndAchievement>.Instance.updateAchiveList();
            }
        }

        /// <summary>
        /// 领取成就.
        /// </summary>
        public void getAchievement(string id)
        {
            // 获取对应成就数据.
            AchievementPro achi = Singleton<PropertyManager>.Instance.getAchievementProperty(id);
            // Unknown ids, and achievements not in the finished state, return before any reward is
            // paid.
            if (achi == null)
                return;

            // 如果是已完成状态方能领取.
            if (achi.att_state != EAchieState.e_acs_finished)
                return;

            // 记录当次完成次数
            int now_time = achi.att_completion_time;
            // A single-time achievement becomes claimed with a count of 1. A many-time achievement
            // advances one tier and may then be finished again at once.
            switch (achi.att_type)
            {
            case EAchieType.e_act_singletime:
                {
                    // 记录完成次数.
                    achi.att_completion_time = 1;

                    // 状态改为已领取.
                    achi.att_state = EAchieState.e_acs_geted;
                }
                break;
            // After claiming a tier, the next target is checked against progress already made. For
            // example, targets [10, 50, 100] and step 60: claiming tier 0 moves to target 50, and
            // 60 ≥ 50 leaves it finished for another claim.
            case EAchieType.e_act_manytimes:
                {
                    // 记录完成次数.
                    achi.att_completion_time++;

                    // 判断是否全部完成.
                    if (achi.att_completion_time >= achi.att_completionValue_list.Count)
                    {
                        // 修正完成次数.
                        achi.att_completion_time = achi.att_completionValue_list.Count;

                        // 状态改为已领取.
                        achi.att_state = EAchieState.e_acs_geted;
                    }
                    else
                    {
                        // 获取下次完成所需要达到的目标.
                        int targetValue = achi.att_completionValue_list[achi.att_completion_time];

                        if (achi.att_step >= targetValue)
                        {
                            // 状态改为已完成.
                            achi.att_state = EAchieState.e_acs_finished;
                        }
                        else
                        {
                            // 状态改为完成中.
                            achi.att_state = EAchieState.e_acs_unfinished;
                        }
                    }
                }
                break;
            }

            // 保存成就记录信息.
            StringBuilder d = new StringBuilder();
            d.AppendFormat("{0}#{1}#{2}", achi.att_state, achi.att_step, achi.att_completion_time);
            PlayerPrefs.SetString("Achievement#" + id, d.ToString());

            // 获取奖励.
            int coin = achi.att_rewardCoin_list[now_time];
            // Rewards use now_time, the tier index before the increment, so the reward lists must
            // be at least as long as the completion list.
            int exp = achi.att_rewardExp_list[now_time];
            // Rewards go through addCoin and addExp, so they land in the pending parts and can
            // trigger level-ups and the related achievements.
            addCoin(coin);
            addExp(exp);
            // Uses Window<WndMain>.Instance without the Exist check used elsewhere in this method.
            Window<WndMain>.Instance.updateCoinLvShow();

            MyUmengMng.Instance.AnalyticsBonus(coin, DotConfig.GetCoinSource_3);

            // The red dot is cleared only if no achievement is left in the finished state,
            // including one just re-finished by a tier advance.
            bool flag = true;
            Dictionary<string, AchievementPro> achis = Singleton<PropertyManager>.Instance.att_achievementPropertys;
            // 查看是否还有要领取成就：如果有将不会清除红点
            foreach (var item in achis)
            {
                // 如果有其他可领取的成就未领取,则直接退出
                if (item.Value.att_state == EAchieState.e_acs_finished)
                {
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                hideAchievementPoint();
            }

            // 刷新列表.
            if (Window<WndAchievement>.Exist)
            {
                // The reward flag is set whenever the window exists; the list is redrawn only
                // while it is visible.
                Window<WndAchievement>.Instance.att_get_reward = true;
            }
            if (Window<WndAchievement>.Exist && Window<WndAchievement>.Instance.IsVisible)
            {
                Window<WndAchievement>.Instance.updateAchiveList();
            }

            // 播放特效.
            Window<WndGetCoin>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            // Shows the coin popup with the coin reward only; the experience reward is not passed
            // to it.
            Window<WndGetCoin>.Instance.setCoin(coin);
            Helper.PlayAudio("sound_jiangli", 1);
        }

        /// <summary>
        /// 一键领取成就.
        /// </summary>
        public void getAllAchievement()
        {
            // 获取成就基础数据集.
            Dictionary<string, AchievementPro> achis = Singleton<PropertyManager>.Instance.att_achievementPropertys;

            // Returns early if PropertyManager has no achievement table.
            if (achis == null)
                return;

            // 获取可一键领取成就数据集合
            List<AchievementPro> lst = new List<AchievementPro>();
            // Claimable entries are collected before any state changes, so each achievement pays
            // at most one tier per call, even if the tier advance leaves it finished again.
            foreach (var item in achis)
            {
                // 查看是否是可领取成就
                if (item.Value.att_state == EAchieState.e_acs_finished)
                {
                    lst.Add(item.Value);
                }
            }

            // 一键领取后修改数据和保存数据积累奖励数据
            int total_coin = 0;
            int total_exp = 0;

            for (int i = 0; i < lst.Count; i++)
            {
                AchievementPro achi = lst[i];
                // 记录当次完成次数
                int now_time = achi.att_completion_time;
                switch (achi.att_type)
                {
                    case EAchieType.e_act_singletime:
                        {
                            // 记录完成次数.
                            achi.att_completion_time = 1;

                            // 状态改为已领取.
                            achi.att_state = EAchieState.e_acs_geted;
                        }
                        break;
                    case EAchieType.e_act_manytimes:
                        {
                            // 记录完成次数.
                            achi.att_completion_time++;

                            // 判断是否全部完成.
                            if (achi.att_completion_time >= achi.att_completionValue_list.Count)
                            {
                                // 修正完成次数.
                                achi.att_completion_time = achi.att_completionValue_list.Count;

                                // 状态改为已领取.
                                achi.att_state = EAchieState.e_acs_geted;
                            }
                            else
                            {
                                // 获取下次完成所需要达到的目标.
                                int targetValue = achi.att_completionValue_list[achi.att_completion_time];

                                if (achi.att_step >= targetValue)
                                {
                                    // 状态改为已完成.
                                    achi.att_state = EAchieState.e_acs_finished;
                                }
                                else
                                {
                                    // 状态改为完成中.
                                    achi.att_state = EAchieState.e_acs_unfinished;
                                }
                            }
                        }
                        break;
                }

                // 保存成就记录信息.
                StringBuilder d = new StringBuilder();
                d.AppendFormat("{0}#{1}#{2}", achi.att_state, achi.att_step, achi.att_completion_time);
                PlayerPrefs.SetString("Achievement#" + achi.att_id, d.ToString());

                // 获取奖励并判断.
                total_coin += achi.att_rewardCoin_list[now_time];
                // Rewards are summed by tier index before the increment, as in getAchievement, and
                // paid once after the loop.
                total_exp += achi.att_rewardExp_list[now_time];
            }

            // One addCoin and one addExp for the total. If nothing was claimable, both totals are
            // 0 and those calls return immediately, though the popup still opens.
            addCoin(total_coin);
            addExp(total_exp);
            Window<WndMain>.Instance.updateCoinLvShow();

            // Analytics receives the summed coin total under the same source constant that
            // getAchievement uses.
            MyUmengMng.Instance.AnalyticsBonus(total_coin, DotConfig.GetCoinSource_3);

            bool flag = true;
            // 查看是否还有要领取成就：如果有将不会清除红点
            foreach (var item in achis)
            {
                // The red dot is kept if any achievement is still finished after the loop, for
                // example a many-time one whose next tier is already reached.
                if (item.Value.att_state == EAchieState.e_acs_finished)
                {
                    flag = false;
                    break;
                }
            }
            if(flag)
            {
                hideAchievementPoint();
            }

            // 刷新列表.
            if (Window<WndAchievement>.Exist)
            {
                Window<WndAchievement>.Instance.att_get_reward = true;
            }
            if (Window<WndAchievement>.Exist && Window<WndAchievement>.Instance.IsVisible)
            {
                Window<WndAchievement>.Instance.updateAchiveList();
            }

            // 播放特效.
            Window<WndGetCoin>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            Window<WndGetCoin>.Instance.setCoin(total_coin);
            Helper.PlayAudio("sound_jiangli", 1);
        }

        /// <summary>
        /// 隐藏成就可领取标记.
        /// </summary>
        private void hideAchievementPoint()
        {
            // Clears the flag in memory and PlayerPrefs and hides the main window's dot. It
            // requires WndMain to be available.
            m_achievement_point = false;

            PlayerPrefs.SetInt("AchievementPoint", 0);

            // 隐藏图标标记.
            Window<WndMain>.Instance.att_image_achievementPoint.gameObject.SetActive(false);
        }

        /// <summary>
        /// 显示成就可领取标记.
        /// </summary>
        private void showAchievementPoint()
        {
            // Sets the flag in memory and PlayerPrefs and shows the main window's dot, with the
            // same dependency on WndMain.
            m_achievement_point = true;

            PlayerPrefs.SetInt("AchievementPoint", 1);

            // 显示图标标记.
            Window<WndMain>.Instance.att_image_achievementPoint.gameObject.SetActive(true);
        }
        #endregion


        #region Load/Save For Box

        /// <summary>
        /// 读取宝箱数量.
        /// </summary>
        public int att_box_num
        {
            get { return m_box_num; }
        }

        /// <summary>
        /// 读取宝箱CD.
        /// </summary>
        public float att_box_cd
        {
            get { return m_box_cd; }
        }

        /// <summary>
        /// 读取宝箱数据.
        /// </summary>
        private void loadBox()
        {
            // A fresh install starts with one box and a full cooldown. The cooldown is in seconds,
            // and loadBoxTime compares it against TotalSeconds.
            m_box_num = PlayerPrefs.GetInt("BoxNum", m_box_initnum);
            m_box_cd = PlayerPrefs.GetFloat("BoxCD", m_box_cdtime);
            // The save-throttle accumulator always starts at 0 when the box data is loaded.
            m_box_addtime = 0;

            // 加载存储时间.
            loadBoxTime();
        }

        /// <summary>
        /// 保存宝箱数据.
        /// </summary>
        private void saveBox()
        {
            // The cooldown time is saved only while boxes are still accruing. At the maximum
            // nothing is pending, so no offline catch-up is needed.
            if (m_box_num < m_box_maxnum)
            {
                // 保存存储时间.
                saveBoxTime();
            }
        }

        /// <summary>
        /// 更新宝箱.
        /// </summary>
        private void updateBox(float fTick)
        {
            // 如果宝箱大于最大数量则不再计算.
            if (m_box_num >= m_box_maxnum) return;

            // 累加时间.
            m_box_addtime += fTick;

            // 更新宝箱CD.
            m_box_cd -= fTick;
            // When the cooldown reaches 0, one box is added. The cooldown restarts only if the
            // count is still below 5, otherwise it stays at 0 and later ticks return at the top.
            if (m_box_cd <= 0)
            {
                // CD到0.
                m_box_cd = 0;

                // 宝箱增加一个.
                m_box_num++;
                PlayerPrefs.SetInt("BoxNum", m_box_num);

                // 重置CD.
                if (m_box_num < m_box_maxnum)
                    m_box_cd = m_box_cdtime;
                else
                    m_box_cd = 0;
                // The new cooldown and the time of this award are saved together, so loadBoxTime
                // measures the offline gap from this moment.
                PlayerPrefs.SetFloat("BoxCD", m_box_cd);

                System.DateTime _curTime = System.DateTime.Now;
                PlayerPrefs.SetString("LastBoxTime", _curTime.ToString());

                if (Window<WndMain>.Exist)
                {
                    // 界面已打开则更新.
                    Window<WndMain>.Instance.att_image_boxPoint.gameObject.SetActive(m_box_num > 0);
                    // The main window shows the box dot when any box is held, and the cooldown
                    // widget while below the maximum.
                    Window<WndMain>.Instance.att_image_boxCD.gameObject.SetActive(m_box_num < m_box_maxnum);
                }

                // An open box window refreshes its state after each award.
                if (Window<WndBox>.Exist)
                {
                    // 界面已打开.
                    Window<WndBox>.Instance.setInfoState();
                }

                //设置开箱请求本地推送
                Helper.boxLocalNotification(1500);
            }
            else
            {
                // 是否保存到时间.
                if (m_box_addtime >= 10)
                {
                    // Between awards, the time and cooldown are saved every 10 seconds of
                    // accumulated ticks. A crash therefore loses at most about that much cooldown
                    // progress.
                    m_box_addtime = 0;

                    // 保存存储时间.
                    saveBoxTime();
                }
            }

            // 显示冷却.
            if (Window<WndMain>.Exist)
            {
                // The remaining cooldown text updates every tick while the main window exists.
                Helper.showTimeFormat(Window<WndMain>.Instance.att_text_boxCD, m_box_cd);
            }
        }

        /// <summary>
        /// 使用宝箱.
        /// </summary>
        public void useBoxNum()
        {
            // With no boxes, nothing happens.
            if (m_box_num <= 0) return;

            // 是否是满的.
            if (m_box_num == m_box_maxnum)
            {
                // A full stack had its cooldown held at 0, so taking one box restarts the full
                // cooldown before the count drops.
                m_box_cd = m_box_cdtime;
                PlayerPrefs.SetFloat("BoxCD", m_box_cd);
            }

            // 减少一个宝箱数.
            --m_box_num;
            // The new count is saved. The UI below shows the dot only if boxes remain.
            PlayerPrefs.SetInt("BoxNum", m_box_num);

            if (Window<WndMain>.Exist)
            {
                // 是否要显示提示.
                Window<WndMain>.Instance.att_image_boxPoint.gameObject.SetActive(m_box_num > 0);
                Window<WndMain>.Instance.att_image_boxCD.gameObject.SetActive(m_box_num < m_box_maxnum);
            }
            if (Window<WndBox>.Exist)
            {
                // 界面已打开.
                Window<WndBox>.Instance.setInfoState();
            }
        }

        /// <summary>
        /// 存储当前时间.
        /// </summary>
        public void saveBoxTime()
        {
            // Saves the current time and cooldown. The next loadBoxTime credits the elapsed time
            // from this point.
            System.DateTime _curTime = System.DateTime.Now;
            // 存储时间.
            PlayerPrefs.SetString("LastBoxTime", _curTime.ToString());

            // 存储CD.
            PlayerPrefs.SetFloat("BoxCD", m_box_cd);
        }

        /// <summary>
        /// 读取存储时间.
        /// 累加时间的处理(需保证数量有效).
        /// </summary>
        public void loadBoxTime()
        {
            // With no saved time there is nothing to credit. Otherwise whole cooldowns in the
            // offline gap become boxes, and the remainder is taken off the stored cooldown.
            string _lastTime = PlayerPrefs.GetString("LastBoxTime", string.Empty);
            if (!string.IsNullOrEmpty(_lastTime))
            {
                // 读取之前存储的数量.
                int _boxNum = m_box_num;

                System.DateTime _curTime = System.DateTime.Now;
                System.DateTime _oriTime = System.Convert.ToDateTime(_lastTime);
                // Worked example: a gap of 30000 s with a cooldown length of 14400 adds 2 boxes,
                // leaving a 1200 s remainder.
                System.TimeSpan _offTime = _curTime - _oriTime;

                // 计算时间差
                int _offsetTime = (int)(_offTime.TotalSeconds);

                // 计算增加的宝箱数.
                int _boxAddNum = _offsetTime / m_box_cdtime;

                // 计算出CD的预期值.
                int _costTime = _offsetTime % m_box_cdtime;

                // 增加宝箱数.
                m_box_num += _boxAddNum;
                PlayerPrefs.SetInt("BoxNum", m_box_num);
                // Reaching 5 or more clamps the count to 5 and holds the cooldown at 0.
                if (m_box_num >= m_box_maxnum)
                {
                    // 如果增加量已大于最大宝箱数量时，那么CD无需计算，并强制数量为最大值
                    m_box_num = m_box_maxnum;
                    PlayerPrefs.SetInt("BoxNum", m_box_num);
                    m_box_cd = 0;
                    PlayerPrefs.SetFloat("BoxCD", m_box_cd);
                }
                else
                {
                    // 计算真正的CD数值
                    m_box_cd = PlayerPrefs.GetFloat("BoxCD");
                    // Uses the stored cooldown, not the field. For example, stored 5000 with a
                    // remainder of 10000 gives -5000, which adds one more box and sets the
                    // cooldown to 14400 - 5000 = 9400, carrying the overshoot.
                    m_box_cd -= _costTime;
                    // 如果过小，则补足1个宝箱，并重置CD
                    if (m_box_cd <= 0)
                    {
                        // 宝箱增加一个.
                        m_box_num++;
                        PlayerPrefs.SetInt("BoxNum", m_box_num);

                        // 重置CD.
                        if (m_box_num < m_box_maxnum)
                            m_box_cd = m_box_cdtime + m_box_cd;
                        else
                            m_box_cd = 0;
                    }
                    // After saving, LastBoxTime is cleared so the same offline gap cannot be
                    // credited twice. updateBox and saveBoxTime write it again later.
                    PlayerPrefs.SetFloat("BoxCD", m_box_cd);
                }

                // 由于处理完后，原先的存储时间需要重置
                PlayerPrefs.SetString("LastBoxTime", string.Empty);

                // The main window toggles the box dot and cooldown widget and redraws the
                // remaining time whenever a gap was processed.
                if (Window<WndMain>.Exist)
                {
                    // 界面已打开则更新.
                    Window<WndMain>.Instance.att_image_boxPoint.gameObject.SetActive(m_box_num > 0);
                    Window<WndMain>.Instance.att_image_boxCD.gameObject.SetActive(m_box_num < m_box_maxnum);

                    // 显示冷却.
                    Helper.showTimeFormat(Window<WndMain>.Instance.att_text_boxCD, m_box_cd);
                }
                if (Window<WndBox>.Exist)
                {
                    // 界面已打开.
                    Window<WndBox>.Instance.setInfoState();
                }

                // The box notification is scheduled only if the offline credit actually added
                // boxes.
                if (m_box_num > _boxNum)
                {
                    //设置开箱请求本地推送
                    Helper.boxLocalNotification(1500);
                }
            }
        }

        #endregion


        #region Load/Save For Portrait

        /// <summary>
        /// 全部头像解锁状态
        /// </summary>
        public bool[] att_portraitStateArrays
        {
            // Returns the live 18-slot array. Writes made through it are not saved; unlockPortrait
            // is the saving path.
            get { return m_portraitStateArrays; }
        }

        /// <summary>
        /// 全部头像解锁状态
        /// </summary>
        private bool[] m_portraitStateArrays = new bool[18];

        /// <summary>
        /// 读取头像解锁数据.
        /// </summary>
        private void loadPortrait()
        {
            // Each slot i reads PortraitState_i, where 0 means locked.
            for (int i = 0; i < m_portraitStateArrays.Length; ++i)
            {
                m_portraitStateArrays[i] = System.Convert.ToBoolean(PlayerPrefs.GetInt("PortraitState_" + i, 0));
            }
        }

        /// <summary>
        /// 开启头像
        /// </summary>
        public void unlockPortrait(int index)
        {
            // An index outside 0..17 throws before PlayerPrefs is written.
            m_portraitStateArrays[index] = true;

            PlayerPrefs.SetInt("PortraitState_" + index, 1);
        }

        #endregion


        #region Load/Save For Teach

        /// <summary>
        /// 当前机器模式学习步骤
        /// </summary>
        public int att_cc_teachStep
        {
            get { return m_cc_teachStep; }
        }

        /// <summary>
        /// 联网模式教学完成：true==已完成、false==未完成
        /// </summary>
        public bool att_net_teach
        {
            get { return m_net_teach; }
        }

        /// <summary>
        /// facebook模式教学：true==已完成、false==未完成
        /// </summary>
        public bool att_fb_teach
        {
            get { return m_fb_teach; }
        }

        /// <summary>
        /// 读取教学步骤数据
        /// </summary>
        private void loadTeach()
        {
            // 机器模式教学
            m_cc_teachStep = PlayerPrefs.GetInt("CCTeachStep", 1);

            // 联网模式教学
            m_net_teach = System.Convert.ToBoolean(PlayerPrefs.GetInt("NETTeach", 0));

            // facebook教学
            m_fb_teach = System.Convert.ToBoolean(PlayerPrefs.GetInt("FBTeach", 0));
        }

        /// <summary>
        /// 每局开始，初始化教学步骤
        /// </summary>
        public void initCCTeachStep()
        {
            // Resets the step in memory only. A stored value above the maximum is overwritten here
            // for this session, though it is loaded again on the next Init.
            m_cc_teachStep = 1;
        }

        /// <summary>
        /// 每局开始，第一次教学步骤
        /// </summary>
        public void beginCCTeachStep()
        {
            // Once the step is past the maximum of 2, no teaching window opens.
            if (m_cc_teachStep > cc_teachStep_max)
            {
                return;
            }

            Window<WndTeach>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
            Window<WndTeach>.Instance.setTeachStep(m_cc_teachStep);
        }

        /// <summary>
        /// 每局开始，教学步骤结束
        /// </summary>
        public void endCCTeachStep()
        {
            // Closes the window, then advances one step.
            Window<WndTeach>.Instance.Close();

            ++m_cc_teachStep;

            // The step is saved only once it passes the maximum. A session that ends partway
            // reloads with the default of 1, because no smaller value is ever stored.
            if (m_cc_teachStep > cc_teachStep_max)
            {
                PlayerPrefs.SetInt("CCTeachStep", m_cc_teachStep);
            }
        }

        /// <summary>
        /// 联网模式教学完成
        /// </summary>
        public void completeNetTeach()
        {
            // Sets the network-teaching flag in memory and PlayerPrefs; nothing in this class
            // clears it again.
            m_net_teach = true;
            PlayerPrefs.SetInt("NETTeach", 1);
        }

        /// <summary>
        /// facebook游戏教学
        /// </summary>
        public void facebookTeach()
        {
            // Facebook teaching runs only if it is not yet done and only after the machine-mode
            // steps are complete. It uses step 3, one past that mode's maximum.
            if ( m_fb_teach )
                return;
            if ( m_cc_teachStep > cc_teachStep_max )
            {
                Window<WndTeach>.Instance.Open( EUIcanvas.e_ui_canvas_front, true );
                Window<WndTeach>.Instance.setTeachStep( 3 );
            }
        }

        /// <summary>
        /// facebook游戏完成
        /// </summary>
        public void completeFacebookTeach()
        {
            // The teaching window is closed even if Facebook teaching was already completed.
            if ( Window<WndTeach>.Exist )
            {
                Window<WndTeach>.Instance.Close();
            }

            // The flag is saved only on the first completion.
            if ( m_fb_teach )
                return;

            m_fb_teach = true;
            PlayerPrefs.SetInt( "FBTeach", 1 );
        }

        #endregion


        #region Load/Save For Local mode players cache nums

        /// <summary>
        /// 本地模式玩家总数缓存：电脑数.
        /// </summary>
        public int att_cache_combatcomputernums
        {
            get { return m_cache_combatcomputernums; }
        }

        /// <summary>
        /// 本地模式玩家总数缓存：多人玩家数.
        /// </summary>
        public int att_cache_multiplayernums
        {
            get { return m_cache_multiplayernums; }
        }

        /// <summary>
        /// 修改本地模式玩家总数缓存：电脑数.
        /// </summary>
        public void addCacheCombatcomputernums(int num)
        {
            // A negative num subtracts. The total is clamped at 0 before saving.
            m_cache_combatcomputernums += num;

            if (m_cache_combatcomputernums < 0)
                m_cache_combatcomputernums = 0;

            PlayerPrefs.SetInt("CacheCombatcomputernums", m_cache_combatcomputernums);
        }

        /// <summary>
        /// 修改本地模式玩家总数缓存：多人玩家数.
        /// </summary>
        public void addCacheMultiplayernums(int num)
        {
            // Same clamping as the computer count: num may be negative, and the stored total never
            // goes below 0.
            m_cache_multiplayernums += num;

            if (m_cache_multiplayernums < 0)
                m_cache_multiplayernums = 0;

            PlayerPrefs.SetInt("CacheMultiplayernums", m_cache_multiplayernums);
        }

        /// <summary>
        /// 读取缓存的本地模式玩家数量.
        /// </summary>
        private void loadCacheLocalModePlayers()
        {
            // A missing key reads as 0 for both caches.
            m_cache_combatcomputernums = PlayerPrefs.GetInt("CacheCombatcomputernums");
            m_cache_multiplayernums = PlayerPrefs.GetInt("CacheMultiplayernums");
        }

        #endregion

        #region Load/Save For 关卡是否完成

        /// <summary>
        /// 关卡是否完成记录
        /// </summary>
        public Dictionary<string, int> att_levelIscompletedMap
        {
            get { return m_levelIscompletedMap; }
        }

        /// <summary>
        /// Rebuilds the map from DotConfig.LevelId_Arrays, using each level id directly as its
        /// PlayerPrefs key. 0 means not completed.
        /// </summary>
        public void loadLevelIscompletedMap()
        {
            // Clearing first lets the method run again without Add throwing on existing keys. A
            // duplicate id inside the array would still throw.
            m_levelIscompletedMap.Clear();

            for (int i = 0; i < DotConfig.LevelId_Arrays.Length; i++)
            {
                string key = DotConfig.LevelId_Arrays[i];
                int value = PlayerPrefs.GetInt(key, 0);
                m_levelIscompletedMap.Add(key, value);
            }
        }

        /// <summary>
        /// Only ids loaded into the map can be marked; unknown keys are ignored and nothing is
        /// written.
        /// </summary>
        public void openLevelIscompletedMap(string key)
        {
            if (m_levelIscompletedMap.ContainsKey(key))
            {
                m_levelIscompletedMap[key] = 1;
                PlayerPrefs.SetInt(key, 1);
            }
        }

        /// <summary>
        /// Mirrors openLevelIscompletedMap: unknown keys are ignored, and known ones are set to 0
        /// in memory and PlayerPrefs.
        /// </summary>
        public void closeLevelIscompletedMap(string key)
        {
            if (m_levelIscompletedMap.ContainsKey(key))
            {
                m_levelIscompletedMap[key] = 0;
                PlayerPrefs.SetInt(key, 0);
            }
        }

        /// <summary>
        /// Returns 0 or 1 for a known level and -1 for a key that is not in the map.
        /// </summary>
        public int getLevelIscompletedMap(string key)
        {
            if (m_levelIscompletedMap.ContainsKey(key))
            {
                return m_levelIscompletedMap[key];
            }

            return -1;
        }

        #endregion


        #region Load/Save For 签到

        /// <summary>
        /// 当前签到索引 签到的索引是1到7
        /// </summary>
        public int att_cursign_index
        {
            get { return m_cursign_index; }
        }

        /// <summary>
        /// The sign-in index runs from 1 to 7, and day n uses list entry n-1. Each entry's state is
        /// stored under "SIGN_" plus its att_id.
        /// </summary>
        public void loadSign()
        {
            m_cursign_index = PlayerPrefs.GetInt("SIGNINDEX");
            List<SignNumerical> _datalist = Singleton<PropertyManager>.Instance.GetSignList();
            // 读取显示数据状态
            for (int i = 0; i < _datalist.Count; i++)
            {
                // A missing state is written as Lock to PlayerPrefs, but the in-memory entry keeps
                // whatever state it already had.
                string signState = PlayerPrefs.GetString("SIGN_" + _datalist[i].att_id);
                if (string.IsNullOrEmpty(signState))
                {
                    string _key = "SIGN_" + _datalist[i].att_id;
                    string _value = EnumSignState.e_Ess_Lock.ToString();
                    PlayerPrefs.SetString(_key, _value);
                }
                else
                {
                    // Enum.Parse throws if the stored text is not a member name of EnumSignState.
                    EnumSignState _state = (EnumSignState)Enum.Parse(typeof(EnumSignState), signState);
                    _datalist[i].att_state = _state;
                }
            }

            // 初始化签到
            string landTime = PlayerPrefs.GetString("LANDTIME");
            // An empty LANDTIME marks the first run, or the first run after resetSign: the index
            // becomes 1 and day 1 is made claimable straight away.
            if (string.IsNullOrEmpty(landTime))
            {
                // 首次 存储登录时间
                PlayerPrefs.SetString("LANDTIME", DateTime.Now.ToString());
                // 首次 初始化
                m_cursign_index = 1;
                PlayerPrefs.SetInt("SIGNINDEX", m_cursign_index);
                // 首次 修改状态
                PlayerPrefs.SetString("SIGN_1", EnumSignState.e_Ess_Get.ToString());

                // The first list entry is updated in memory to match the literal "SIGN_1" key
                // written above.
                _datalist[0].att_state = EnumSignState.e_Ess_Get;
            }
            else
            {
                // 第二次
                if (m_cursign_index > 7)
                {
                    // 重置所有为未获得
                    for (int i = 0; i < _datalist.Count; i++)
                    {
                        // Index above 7 means all seven days were claimed. Every stored state goes
                        // back to Lock, and a new cycle starts at 1. This loop does not change the
                        // in-memory entries.
                        string _key = "SIGN_" + _datalist[i].att_id;
                        string _value = EnumSignState.e_Ess_Lock.ToString();
                        PlayerPrefs.SetString(_key, _value);
                    }
                    // 签到索引设置为1
                    m_cursign_index = 1;
                    PlayerPrefs.SetInt("SIGNINDEX", m_cursign_index);

                    // 判断是否是第二天
                    DateTime _oldTime = Convert.ToDateTime(landTime);
                    DateTime _nowTime = DateTime.Now;
                    // The check is by calendar date, not 24 hours, so 23:59 followed by 00:01 the
                    // next day counts as a new day. The same-day case leaves day 1 locked.
                    if (_nowTime.Year != _oldTime.Year || _nowTime.Month != _oldTime.Month || _nowTime.Day != _oldTime.Day)
                    {
                        // 修改索引为0的状态为可获得
                        PlayerPrefs.SetString("SIGN_1", EnumSignState.e_Ess_Get.ToString());

                        _datalist[0].att_state = EnumSignState.e_Ess_Get;
                    }

                }
                else
                {
                    // 判断是否是第二天
                    DateTime _oldTime = Convert.ToDateTime(landTime);
                    DateTime _nowTime = DateTime.Now;
                    // LANDTIME is rewritten on every load after this check, so the comparison is
                    // with the previous launch, not the last claim. For example, index 3 on a new
                    // date unlocks key SIGN_3 and list entry 2.
                    if (_nowTime.Year != _oldTime.Year || _nowTime.Month != _oldTime.Month || _nowTime.Day != _oldTime.Day)
                    {
                        // 修改当前索引的状态为可获得
                        PlayerPrefs.SetString("SIGN_" + m_cursign_index, EnumSignState.e_Ess_Get.ToString());

                        _datalist[m_cursign_index - 1].att_state = EnumSignState.e_Ess_Get;
                    }
                }
                // 存储登录时间
                PlayerPrefs.SetString("LANDTIME", DateTime.Now.ToString());
            }

            // 设置全局判断是否可以显示签到界面
            if (m_cursign_index > 7)
            {
                // With index above 7 the sign-in window is not offered. Otherwise it is offered
                // only if the current day's entry is claimable.
                Global.OpenSignIn = false;
            }
            else
            {
                // Maps the 1-based index to its list position: index 3 checks entry 2.
                int _totalindex = m_cursign_index - 1;
                if (_datalist[_totalindex].att_state == EnumSignState.e_Ess_Get)
                {
                    Global.OpenSignIn = true;
                }
                else
                {
                    Global.OpenSignIn = false;
                }
            }
        }

        /// <summary>
        /// 重置签到
        /// </summary>
        public void resetSign()
        {
            // Index 0 and an empty LANDTIME make the next loadSign take the first-run branch,
            // which sets the index to 1.
            m_cursign_index = 0;
            PlayerPrefs.SetInt("SIGNINDEX", m_cursign_index);

            List<SignNumerical> _datalist = Singleton<PropertyManager>.Instance.GetSignList();
            for (int i = 0; i < _datalist.Count; i++)
            {
                string _key = "SIGN_" + _datalist[i].att_id;
                string _value = EnumSignState.e_Ess_Lock.ToString();
                PlayerPrefs.SetString(_key, _value);
                // Both stored and in-memory states become Lock, unlike the reset inside loadSign.
                _datalist[i].att_state = EnumSignState.e_Ess_Lock;
            }

            PlayerPrefs.SetString("LANDTIME", string.Empty);
        }

        /// <summary>
        /// 获取签到奖励
        /// </summary>
        public void getSign(int index)
        {
            List<SignNumerical> _datalist = Singleton<PropertyManager>.Instance.GetSignList();
            // index is a 0-based list position, so index 0 is day 1. Only a claimable entry pays
            // out; others do nothing.
            if (_datalist[index].att_state == EnumSignState.e_Ess_Get)
            {
                _datalist[index].att_state = EnumSignState.e_Ess_Geted;
                PlayerPrefs.SetString("SIGN_" + _datalist[index].att_id, EnumSignState.e_Ess_Geted.ToString());

                int _reward = _datalist[index].att_reward1;
                // Coins go to the pending part through addCoin before the network update and the
                // main window refresh.
                Singleton<PlayerDataManager>.Instance.addCoin(_reward);
                // 发送请求
                Singleton<GameNetwork>.Instance.modifyPlayerAttribute();
                // 刷新界面
                Window<WndMain>.Instance.updateCoinLvShow();

                // 播放特效.
                Helper.PlayAudio("sound_jiangli", 1);

                // 自增索引
                m_cursign_index++;
                // The index moves to the next day. After day 7 it becomes 8, which the next
                // loadSign treats as the start of a new cycle.
                PlayerPrefs.SetInt("SIGNINDEX", m_cursign_index);
            }

            
        }

        #endregion

        #region 推送标记

        /// <summary>
        /// 开启推送.
        /// </summary>
        public bool att_open_push
        {
            get { return m_open_push; }
        }

        /// <summary>
        /// 读取推送标记.
        /// </summary>
        private void loadPush()
        {
            // A missing key reads as 1, so push is on by default.
            m_open_push = System.Convert.ToBoolean(PlayerPrefs.GetInt("OpenPush", 1));
        }
        
        /// <summary>
        /// 开启推送.
        /// </summary>
        public void openPush()
        {
            m_open_push = true;

            // Saves the on state in memory and PlayerPrefs. closePush stores the matching 0.
            PlayerPrefs.SetInt("OpenPush", 1);
        }

        /// <summary>
        /// 关闭推送.
        /// </summary>
        public void closePush()
        {
            m_open_push = false;

            PlayerPrefs.SetInt("OpenPush", 0);
        }
        #endregion


        #region 埋点

        /// <summary>
        /// 新功能关注
        /// </summary>
        /// <param name="function"></param>
        public void functionalConcerns(int function)
        {
            // The counter lives only in memory, so each session sends at most three events, using
            // event ids 0, 1 and 2 in turn. Later calls return at once.
            if (m_functionalConcernsNum > 2)
            {
                return;
            }

            if (m_functionalConcernsNum == 0)
            {
                // The first-ever event is guarded by the persisted First_Like flag, so it is sent
                // once per install, on a session's first call.
                bool _state = System.Convert.ToBoolean(PlayerPrefs.GetInt("First_Like", 0));
                if (!_state)
                {
                    MyUmengMng.Instance.AnalyticsEvent_Parameter(DotConfig.FunctionalConcernFirstEventId, function.ToString());
                    PlayerPrefs.SetInt("First_Like", 1);
                }
            }
            // The event id is chosen by the counter, so FunctionalConcernsEventIds needs at least
            // three entries.
            MyUmengMng.Instance.AnalyticsEvent_Parameter(DotConfig.FunctionalConcernsEventIds[m_functionalConcernsNum], function.ToString());

            m_functionalConcernsNum++;
        }

        #endregion


        #region [初始化]

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
            // 载入玩家信息.
            loadPlayerInfo();

            // 载入设置.
            loadSet();

            // 载入模式选择数据
            loadModeSelData();

            // 载入成就数据
            loadAchievement();

            // 读取宝箱数据.
            loadBox();

            // 读取头像解锁数据.
            loadPortrait();

            // 读取教学步骤数据
            loadTeach();

            // 读取缓存本地模式玩家数据.
            loadCacheLocalModePlayers();

            // 读取关卡是否完成.
            loadLevelIscompletedMap();

            // 读取签到数据.
            loadSign();

            // 读取推送标记.
            loadPush();
        }

        /// <summary>
        /// 释放.
        /// </summary>
        public void Destroy()
        {
            // 保存宝箱数据.
            saveBox();

            // 执行清除数据动作.
            if (m_reset)
            {
                // The wipe runs after saveBox, so the box data just saved is deleted along with
                // everything else when a reset was requested.
                PlayerPrefs.DeleteAll();
            }
        }

        /// <summary>
        /// 重置.
        /// </summary>
        public void Reset()
        {
            // Only sets the flag. The deletion itself happens in Destroy.
            m_reset = true;
        }
        
        /// <summary>
        /// fTick is subtracted directly from the box cooldown, which is counted in seconds, so
        /// callers should pass elapsed seconds per frame.
        /// </summary>
        public void Update(float fTick)
        {
            // 更新宝箱.
            updateBox(fTick);
        }

        #endregion
    }
}
