/*
 * Displays another player's profile: setInfo fills the name, portrait, flag, level, experience
 * bar, coins and win, escape and streak statistics from a PlayerInfoSt, and setRecord can then
 * overwrite the statistic texts with ready-made strings. Every field used by setInfo, setRecord
 * and setTeach is bound in OnOpen, so OnOpen must have run first. The close and add buttons both
 * play the close animation and store a choice in m_go. The choice is acted on only when that
 * animation completes: choice 2 sends a friend request for the stored player id, then the window
 * closes and the friends window is shown again unless a single-mode HUD window exists.
 */
using LudoProto;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX {
    // 游戏内 玩家信息
    public sealed class WndNetPlayerInfo : Window<WndNetPlayerInfo> {
        // 头像框 、 图片
        // text 名字
        private long m_player_id;
        private Text m_text_name;
        private Image m_image_head;
        // 国旗
        private Image m_image_Country;
        // id
        private Text m_text_iD;
        // 等级
        private Text m_text_level;
        // 经验百分比文本
        private Text m_text_expSlider;
        // 经验
        private Slider m_slider_exp;
        // 金币
        private Text m_text_allCoin;
        // 总胜率和总场次
        private Text m_text_totalWinsAndTotal;
        private Text m_text_totalWinsRate;
        // 经典胜率和局数
        private Text m_text_classicWinsAndTotal;
        private Text m_text_classicWinsRate;
        // 快速胜率和局数
        private Text m_text_quickWinsAndTotal;
        private Text m_text_quickWinsRate;
        // 逃跑率和局数
        private Text m_text_escapeWinsAndTotal;
        private Text m_text_escapeWinsRate;
        // 最高连胜数
        private Text m_text_maxCount;
        /// <summary>
        /// Activated when either button starts the close animation and deactivated when the open or
        /// close animation completes.
        /// </summary>
        private RectTransform m_node_shield;
        /// <summary>
        /// Which button started closing: 1 for close, 2 for add friend. It is read in
        /// OnAniCompleted once the animation has finished, and only 2 leads to a friend request.
        /// </summary>
        private int m_go;
        /// <summary>
        /// Hidden on every OnOpen and shown only by setTeach.
        /// </summary>
        private RectTransform m_node_teach;

        public override string PrefabName {
            get { return "UI/WndNetPlayerInfo"; }
        }

        /// <summary>
        /// Each name must match a child object of the prefab, because these fields are used
        /// directly by the later setters.
        /// </summary>
        protected override void OnOpen() {
            m_text_name = GetText("Text_Name");
            m_image_head = GetImage("Image_Head");
            m_image_Country = GetImage("Image_Country");
            m_text_iD = GetText("Text_ID");
            m_text_level = GetText("Text_Level");
            m_text_expSlider = GetText("Text_ExpSlider");
            m_slider_exp = GetSlider("Slider_Exp");
            m_text_allCoin = GetText("Text_AllCoin");
            m_text_totalWinsAndTotal = GetText("Text_TotalWinsAndTotal");
            m_text_totalWinsRate = GetText("Text_TotalWinsRate");
            m_text_classicWinsAndTotal = GetText("Text_ClassicWinsAndTotal");
            m_text_classicWinsRate = GetText("Text_ClassicWinsRate");
            m_text_quickWinsAndTotal = GetText("Text_QuickWinsAndTotal");
            m_text_quickWinsRate = GetText("Text_QuickWinsRate");
            m_text_escapeWinsAndTotal = GetText("Text_EscapeRateWinsAndTotal");
            m_text_escapeWinsRate = GetText("Text_EscapeRateWinsRate");
            m_text_maxCount = GetText("Text_MaxCount");
            m_node_shield = GetNode("Node_Shield");
            m_node_teach = GetNode("Node_Teach");
            m_node_teach.gameObject.SetActive(false);
        }

        /// <summary>
        /// Neither button acts at once. Each only starts the close animation, and the real work
        /// waits for OnAniCompleted to receive "WndNetPlayerInfo_close".
        /// </summary>
        protected override void OnClicked(GameObject go) {
            switch (go.name) {
                case "Button_Close":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndNetPlayerInfo_close");
                    m_go = 1;
                    break;
                case "Button_Add":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndNetPlayerInfo_close");
                    m_go = 2;
                    break;
            }
        }

        protected override void OnAniCompleted(string name) {
            switch (name) {
                case "WndNetPlayerInfo_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndNetPlayerInfo_close":
                    m_node_shield.gameObject.SetActive(false);
                    // Value 1 skips this block and just closes. Value 2 uses requestAddFriend when
                    // ChessGameMng reports att_is_destroy and addFriendInGame otherwise.
                    if (m_go == 2) {
                        // 添加好友
                        if (Singleton<ChessGameMng>.Instance.att_is_destroy) {
                            Singleton<GameNetwork>.Instance.requestAddFriend(m_player_id);
                        } else {
                            Singleton<GameNetwork>.Instance.addFriendInGame(m_player_id);
                        }
                    }
                    Close();
                    // Runs after Close for both buttons, so the friends window comes back
                    // whichever button was pressed.
                    if (!Window<WndSingleModeHud>.Exist) {
                        Window<WndFriends>.Instance.WndObject.SetActive(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Portrait ids above 100 take the robot path with the plain nickname. Ids of 100 or below
        /// go through the helper that also receives the fb id and fb nickname.
        /// </summary>
        public void setInfo(PlayerInfoSt playerInfo) {
            // 头像  名字
            if (playerInfo.m_portraitid > 100) {
                m_text_name.text = playerInfo.m_nickname;
                Helper.setRobotPortrait(m_image_head, (int)playerInfo.m_portraitid);
            } else {
                Helper.setPortraitAndNicknameShow(m_text_name, m_image_head,
                    playerInfo.m_nickname, (int)playerInfo.m_portraitid,  playerInfo.m_fbid, playerInfo.m_nickname_fb);
            }
            
            // 国家
            if (playerInfo.m_countryid >= SpriteManager.Instance.NationalFlagList.Count) {
                // 超过表格数量
                m_image_Country.sprite = SpriteManager.Instance.NationalFlagList[0];
            } else {
                m_image_Country.sprite = SpriteManager.Instance.NationalFlagList[(int)playerInfo.m_countryid];
            }

            // Kept for the add-friend request in OnAniCompleted. If setInfo is never called, the
            // request is sent with the default id 0.
            m_player_id = playerInfo.m_playerID;
            // id
            m_text_iD.text = "ID:" + playerInfo.m_playerID;
            // 等级
            int lev = Singleton<PlayerDataManager>.Instance.gradeByExperience((int) playerInfo.m_exp);
            // The level comes from the total experience via gradeByExperience, and the same level
            // indexes the level table below.
            m_text_level.text = "LV." + lev;
            // 金币
            m_text_allCoin.text = playerInfo.m_coin.ToString();

            // 进度条
            if (lev >= Singleton<PropertyManager>.Instance.att_levelPropertys.Count) {
                // A level at or beyond the number of level entries counts as maxed: the bar is
                // full and the text reads "max".
                m_text_expSlider.text = "max";
                m_slider_exp.value = 1f;
            } else {
                // nowExp is the same total m_exp used to get the level, shown against att_exp of
                // the entry at index lev. For example, 150 experience with att_exp 200 shows
                // "150/200" and sets the slider to 0.75.
                int tempLv = lev;
                int nowExp = (int)playerInfo.m_exp;
                int maxExp = Singleton<PropertyManager>.Instance.att_levelPropertys[tempLv].att_exp;

                m_text_expSlider.text = nowExp + "/" + maxExp;
                m_slider_exp.value = (float)nowExp / (float)maxExp;
            }

            // 胜率为 胜利局数 / 总局数（经典 + 快速，2人 + 4人）
            long totalPlayerCount = playerInfo.m_playnum_classic_match_4 + playerInfo.m_playnum_classic_match_2 +
                                    playerInfo.m_playnum_quick_match_4 + playerInfo.m_playnum_quick_match_2;
            // Wins summed over classic and quick modes, in both 2-player and 4-player matches, to
            // match totalPlayerCount.
            long totalWinnCount = playerInfo.m_winnum_classic_match_4 + playerInfo.m_winnum_classic_match_2 +
                                  playerInfo.m_winnum_quick_match_4 + playerInfo.m_winnum_quick_match_2;
            long classicPlayerCount = playerInfo.m_playnum_classic_match_4 + playerInfo.m_playnum_classic_match_2;
            long classicWinnCount = playerInfo.m_winnum_classic_match_4 + playerInfo.m_winnum_classic_match_2;
            long quickPlayerCount = playerInfo.m_playnum_quick_match_4 + playerInfo.m_playnum_quick_match_2;
            long quickWinnCount = playerInfo.m_winnum_quick_match_4 + playerInfo.m_winnum_quick_match_2;
            // Escapes are later shown against totalPlayerCount, not against a separate escape
            // total.
            long escapePlayerCount = playerInfo.m_escapenum_match;
            long maxWinCount = playerInfo.m_maxwinnum_continue_match;

            // 总胜利局数
            string totalWinStr = totalWinnCount + "/" + totalPlayerCount;
            // The rate is formatted in the same way in all four blocks: a float percentage turned
            // into a string and cut to its first 4 characters, without rounding. For example, 2 of
            // 3 gives "66.66667%" and becomes "66.6%", 1 of 300 gives "0.33%", while "50%" and
            // "100%" are at most 4 long and stay as they are.
            string totalRateStr;
            // With no games played the division is skipped and "0%" is shown.
            if (totalPlayerCount <= 0) {
                totalRateStr = 0 + "%";
            } else {
                totalRateStr = ((float) totalWinnCount / totalPlayerCount * 100) + "%";
                if (totalRateStr.Length > 4) {
                    totalRateStr = totalRateStr.Substring(0, 4) + "%";
                }
            }

            m_text_totalWinsAndTotal.text = totalWinStr;
            m_text_totalWinsRate.text = totalRateStr;

            // 设置经典模式胜率
            string classicWinStr = classicWinnCount + "/" + classicPlayerCount;
            string classicRateStr;

            // Zero classic games shows "0%" without dividing.
            if (classicPlayerCount <= 0) {
                classicRateStr = 0 + "%";
            } else {
                classicRateStr = ((float) classicWinnCount / classicPlayerCount * 100) + "%";
                if (classicRateStr.Length > 4) {
                    classicRateStr = classicRateStr.Substring(0, 4) + "%";
                }
            }
            m_text_classicWinsAndTotal.text = classicWinStr;
            m_text_classicWinsRate.text = classicRateStr;

            // 设置快速模式
            string quickWinStr = quickWinnCount + "/" + quickPlayerCount;
            string quickRateStr;
            // Zero quick games shows "0%" without dividing.
            if (quickPlayerCount <= 0) {
                quickRateStr = 0 + "%";
            } else {
                quickRateStr = ((float) quickWinnCount / quickPlayerCount * 100) + "%";
                if (quickRateStr.Length > 4) {
                    quickRateStr = quickRateStr.Substring(0, 4) + "%";
                }
            }

            m_text_quickWinsAndTotal.text = quickWinStr;
            m_text_quickWinsRate.text = quickRateStr;

            // 设置逃跑率
            string escapeWinStr = escapePlayerCount + "/" + totalPlayerCount;
            string escapeRateStr;
            if (totalPlayerCount <= 0) {
                escapeRateStr = 0 + "%";
            } else {
                escapeRateStr = ((float) escapePlayerCount / totalPlayerCount * 100) + "%";
                if (escapeRateStr.Length > 4) {
                    escapeRateStr = escapeRateStr.Substring(0, 4) + "%";
                }
            }
            
            m_text_escapeWinsAndTotal.text = escapeWinStr;
            m_text_escapeWinsRate.text = escapeRateStr;
            // 设置最大连胜
            string maxWinCountStr = maxWinCount.ToString();
            // Shown as a plain count with no formatting.
            m_text_maxCount.text = maxWinCountStr;
        }

        /// <summary>
        /// Overwrites the texts that setInfo wrote, using strings already formatted in the
        /// response. Each list is used only when it has at least two entries, with [0] going to the
        /// wins/total text and [1] to the rate. Shorter lists, or an empty streak string, leave the
        /// values from setInfo in place.
        /// </summary>
        public void setRecord(PlayerRecordRes res) {
            if (res.m_totalWinRate.Count >= 2) {
                m_text_totalWinsAndTotal.text = res.m_totalWinRate[0];
                m_text_totalWinsRate.text = res.m_totalWinRate[1];
            }

            if (res.m_classic.Count >= 2) {
                m_text_classicWinsAndTotal.text = res.m_classic[0];
                m_text_classicWinsRate.text = res.m_classic[1];
            }

            if (res.m_quick.Count >= 2) {
                m_text_quickWinsAndTotal.text = res.m_quick[0];
                m_text_quickWinsRate.text = res.m_quick[1];
            }

            if (res.m_escapeRate.Count >= 2) {
                m_text_escapeWinsAndTotal.text = res.m_escapeRate[0];
                m_text_escapeWinsRate.text = res.m_escapeRate[1];                
            }

            if (!string.IsNullOrEmpty(res.m_maxContinuityVictory)) {
                m_text_maxCount.text = res.m_maxContinuityVictory;
            }
        }

        /// <summary>
        /// completeNetTeach is called as soon as the node is shown, without waiting for any input
        /// from the player.
        /// </summary>
        public void setTeach() {
            m_node_teach.gameObject.SetActive(true);
            Singleton<PlayerDataManager>.Instance.completeNetTeach();
        }
    }
}
