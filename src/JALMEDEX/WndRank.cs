/*
 * Runs the leaderboard window. It has two pages, the game's own ranking and a ranking among
 * Facebook friends, plus the local player's own row above the list. handoffPaging hides the rows
 * and sends a request for the chosen page. resetRanking takes a received list and fills the pool
 * of ten ItemRank rows. updateRanking, called by ScrollRectListener when a drag ends at the
 * bottom, appends up to ten more rows per call. OnHide trims the pool back to ten and OnClose
 * destroys it. The shield node blocks input during the window and rule-panel animations, and
 * m_can_switch allows at most one page switch per second.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Facebook.Unity;
using JALMEDEX;

namespace JALMEDEX
{
    /// <summary>
    /// 排行榜
    /// </summary>
    public sealed class WndRank : Window<WndRank>
    {	
        private Button m_button_ludo = null;
        
        private Button m_button_facebook = null;

        private int m_sel_page = 0;   // 0-本游戏 1-Facebook

        private Image m_image_rank = null;
        
        private Text m_text_rank = null;

        private Image m_image_head = null;
        
        private Text m_text_name = null;
        
        private Text m_text_id = null;
        
        private Text m_text_score = null;

        private ScrollRect m_scrollView_rank = null;

        private GridLayoutGroup m_grid_rank = null;
        
        /// <summary>
        /// The row pool holds ten rows built in OnOpen. updateRanking grows it while scrolling, and
        /// OnHide cuts it back to ten.
        /// </summary>
        private List<ItemRank> m_itemRankList = new List<ItemRank>();
        
        private ScrollRectListener m_scrollView_listener = null;
        
        private Button m_button_fb = null;
        
        public Button att_button_fb
        {
            get { return m_button_fb; }
        }
        
        /// <summary>
        /// The last list given to resetRanking; updateRanking reads further entries from it.
        /// </summary>
        private List<LudoProto.PlayerInfoRankingSt> m_rankingDataList = null;
        
        /// <summary>
        /// Index of the next entry in m_rankingDataList that has no row yet, which also equals the
        /// number of rows filled so far.
        /// </summary>
        private int m_data_index = 0;
        
        /// <summary>
        /// handoffPaging sets this to false; its timer or OnShow sets it back to true. While it is
        /// false, page switches are ignored.
        /// </summary>
        private bool m_can_switch = false;
        
        /// <summary>
        /// 阻挡层
        /// </summary>
        private RectTransform m_node_shield;
        
        private RectTransform m_node_rulePanel;
        
        /// <summary>
        /// Decides what the end of WndRank_close does: true opens the rule panel, false hides the
        /// window.
        /// </summary>
        private bool m_open_rule;
        
        private Transform m_node_panel;
        
        /// <summary>
        /// windows 描述文件
        /// </summary>
        public override string PrefabName
        {
            get
            {
                return "UI/WndRank";
            }
        }

        /// <summary>
        /// 界面开启
        /// </summary>
        protected override void OnOpen()
        {
            m_button_ludo = GetButton("Button_Lodu");
            m_button_facebook = GetButton("Button_Facebook");

            // Every opening starts on the game's own page, which OnShow then loads.
            m_sel_page = 0;
            
            m_image_rank = GetImage("Image_Rank");
            m_text_rank = GetText("Text_Rank");
            m_image_head = GetImage("Image_Head");
            m_text_name = GetText("Text_Name");
            m_text_id = GetText("Text_Id");
            m_text_score = GetText("Text_Score");

            m_scrollView_rank = GetScrollRect("ScrollView_Rank");
            
            m_grid_rank = GetGrid("Grid_Rank");
            
            m_scrollView_listener = m_scrollView_rank.GetComponent<ScrollRectListener>();
            
            m_button_fb = GetButton("Button_Fb");
            
            // Rows are parented to the grid, so m_grid_rank must be looked up before this call.
            buildItemRankList();
            
            // 获取 阻挡层
            m_node_shield = GetNode("Node_Shield");
            
            m_node_rulePanel = GetNode("Node_RulePanel");
            // The rule panel starts at zero scale, so it is not visible until it is asked for.
            m_node_rulePanel.transform.localScale = Vector3.zero;
            
            m_node_panel = Helper.Find(mWndObject.transform, "Panel", false);
        }

        /// <summary>
        /// 界面关闭
        /// </summary>
        protected override void OnClose()
        {
            destroyItemRankList();
        }

        protected override void OnShow()
        {
            // The shield stays on until WndRank_open completes. m_can_switch is forced to true so
            // the page reload below runs even if a timer from an earlier switch is still pending.
            m_node_shield.gameObject.SetActive(true);
            m_can_switch = true;
            
            // Moving the grid to y 0 and resetting the listener's value to 1 puts the list back at
            // the top. A drag end therefore does not call updateRanking until a scroll event
            // reports the bottom again.
            m_grid_rank.gameObject.transform.localPosition = new Vector3(m_grid_rank.gameObject.transform.localPosition.x,
                0.0f, m_grid_rank.gameObject.transform.localPosition.z);
            
            m_scrollView_listener.init();
            
            // 设置 自己的信息
            _setSelfRankingInfo();
            
            // Reloads whichever page was last selected, which also requests fresh data.
            handoffPaging(m_sel_page);
        }
        
        protected override void OnHide()
        {
            // Rows added by scrolling are destroyed, so the next showing starts from the base pool
            // of ten.
            destroyRedundantItemRank();
        }

        /// <summary>
        /// 按钮点击回调
        /// </summary>
        /// <param name="go">button object</param>
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    {
                        m_node_shield.gameObject.SetActive(true);
                        mAnim.Play("WndRank_close");
                        // Close and Explain both play WndRank_close; this flag tells
                        // OnAniCompleted which of the two follows.
                        m_open_rule = false;
                    }
                    break;
                case "Button_Lodu":
                    {
                        handoffPaging(0);
                    }
                    break;
                case "Button_Facebook":
                    {
                        handoffPaging(1);
                    }
                    break;
                // Facebok 登录 和 登出按钮
                case "Button_Fb":
                    {
                        // This button logs out when logged in and logs in otherwise. The page is
                        // not reloaded here.
                        if(FB.IsLoggedIn)
                        {
                            // 执行 登出Facebook
                            FacebookMessage.Instance.FacebookLogout();
                        }
                        else
                        {
                            FacebookMessage.Instance.FacebookLogin();
                        }
                    }
                    break;
                
                case "Button_Explain":
                    {
                        m_node_shield.gameObject.SetActive(true);
                        mAnim.Play("WndRank_close");
                        m_open_rule = true;
                    }
                    break;
                
                case "Button_RuleOk":
                    {
                        m_node_shield.gameObject.SetActive(true);
                        // The rule panel's close animation leads back to the main panel through
                        // WndRank_open, and the end of that animation clears the shield.
                        mAnim.Play("WndRank_RulePanel_close");
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 动画播放结束
        /// </summary>
        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndRank_open":
                    {
                        m_node_shield.gameObject.SetActive(false);
                    }
                    break;
                case "WndRank_close":
                    {
                        // For the rule panel, the main panel is hidden and the rule animation
                        // plays. The shield stays on until that animation finishes.
                        if(m_open_rule)
                        {
                            m_node_panel.gameObject.SetActive(false);
                            mAnim.Play("WndRank_RulePanel");
                        }
                        else
                        {
                            m_node_shield.gameObject.SetActive(false);
                            Hide();
                        }
                    }
                    break;
                
                case "WndRank_RulePanel":
                    {
                        m_node_shield.gameObject.SetActive(false);
                    }
                    break;
                
                case "WndRank_RulePanel_close":
                    {
                        m_node_panel.gameObject.SetActive(true);
                        // The rule panel is scaled back to zero so it stays out of sight until
                        // next requested, then the open animation is replayed.
                        m_node_rulePanel.transform.localScale = Vector3.zero;
                        mAnim.Play("WndRank_open");
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 翻页
        /// </summary>
        private void handoffPaging(int index)
        {
            // Clicks made while switching is blocked return here without restarting the timer.
            if(false == m_can_switch)
            {
                return ;
            }
            switch(index)
            {
                case 0:       // 本游戏
                    {
                        // Only the button for the other page is shown, so it works as the page
                        // switch.
                        m_button_ludo.gameObject.SetActive(false);
                        m_button_facebook.gameObject.SetActive(true);
                        
                        m_sel_page = 0;
                        
                        m_button_fb.gameObject.SetActive(false);
                        
                        // All rows are hidden before the request so the previous page's entries do
                        // not show while waiting. resetRanking later shows the rows it fills.
                        for(int i = 0; i < m_itemRankList.Count; i++)
                        {
                            m_itemRankList[i].WndObject.SetActive(false);
                        }

                        GameNetwork.Instance.getLudoRanking();
                    }
                    break;
                case 1:     // Facebook
                    {
                        m_button_ludo.gameObject.SetActive(true);
                        m_button_facebook.gameObject.SetActive(false);
                        
                        m_sel_page = 1;
                        
                        // The Facebook login button appears only when the player is not logged in.
                        m_button_fb.gameObject.SetActive(false == FB.IsLoggedIn);
                        
                        for(int i = 0; i < m_itemRankList.Count; i++)
                        {
                            m_itemRankList[i].WndObject.SetActive(false);
                        }
                        
                        // 获取好友id 列表
                        if(FB.IsLoggedIn)
                        {
                            if (FacebookMessage.Instance.att_friend_list.Count > 0)
                            {
                                List<string> fbidList = new List<string>();
                                for (int i = 0; i < FacebookMessage.Instance.att_friend_list.Count; i++)
                                {
                                    fbidList.Add(FacebookMessage.Instance.att_friend_list[i].m_id);
                                }
                                GameNetwork.Instance.getFacebookRanking(fbidList);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            
            // 防止一直重复点击
            m_can_switch = false;
            // The timer re-enables switching after a delay of 1.0. An index other than 0 or 1 also
            // starts it.
            Singleton<TimerManager>.Instance.AddTimer(1.0f, false, 0, delegate(object[] param)
            {
                m_can_switch = true;
            });
        }
        
        /// <summary>
        /// 创建 item rank 列表
        /// </summary>
        private void buildItemRankList()
        {
            // Builds the base pool of ten hidden rows under the grid, named ItemRank-0 to
            // ItemRank-9.
            for (int i = 0; i < 10; i++)
            {
                ItemRank itemRank = new ItemRank(this, m_grid_rank.gameObject, "ItemRank-" + i, i);
                itemRank.WndObject.SetActive(false);
                m_itemRankList.Add(itemRank);
            }
        }
        
        /// <summary>
        /// 销毁 item rank 列表
        /// </summary>
        private void destroyItemRankList()
        {
            for (int i = 0; i < m_itemRankList.Count; i++)
            {
                m_itemRankList[i].Destroy();
            }
            
            // After clearing, the pool is empty, so buildItemRankList must run again before any
            // rows are used.
            m_itemRankList.Clear();
        }
        
        /// <summary>
        /// 销毁 多余的 item rank
        /// </summary>
        private void destroyRedundantItemRank()
        {
            if(m_itemRankList.Count > 0)
            {
                // Walks backward from the end down to index 10, so RemoveAt never shifts a row not
                // yet visited. With 25 rows, indexes 24 to 10 are destroyed and 10 remain.
                for(int i = m_itemRankList.Count - 1; i >= 10; i--)
                {
                    m_itemRankList[i].Destroy();
                    m_itemRankList.RemoveAt(i);
                }
            }
        }
        
        public void resetRanking(List<LudoProto.PlayerInfoRankingSt> list)
        {
            m_rankingDataList = list;
            
            // A null or empty list changes nothing and leaves the rows as handoffPaging hid them.
            if(null != m_rankingDataList && m_rankingDataList.Count > 0)
            {
                // Scrolls back to the top before filling, in the same way as OnShow.
                m_grid_rank.gameObject.transform.localPosition = new Vector3(m_grid_rank.gameObject.transform.localPosition.x,
                    0.0f, m_grid_rank.gameObject.transform.localPosition.z);
                
                m_scrollView_listener.init();
                
                m_data_index = 0;
            // Fills rows in order with 1-based ranks until either the data or the pool runs out.
            // With 25 entries and ten rows, rows 0 to 9 get ranks 1 to 10 and m_data_index ends at
            // 10.
            for (int j = 0; j < m_rankingDataList.Count; j++)
            {
                m_itemRankList[m_data_index].WndObject.SetActive(true);
                m_itemRankList[m_data_index].setInfo(m_rankingDataList[j], j+1, m_sel_page==1);
                m_data_index++;
                if (m_data_index >= m_itemRankList.Count)
                {
                    break;
                }
            }
        }
    }
        
        /// <summary>
        /// 设置自己的信息
        /// </summary>
        private void _setSelfRankingInfo()
        {
            // The Facebook portrait and name are used only when logged in and already loaded.
            // Otherwise the locally stored head ID and name are used.
            if(FB.IsLoggedIn && null != FacebookMessage.Instance.att_portrait)
            {
                m_image_head.sprite = FacebookMessage.Instance.att_portrait;
            }
            else
            {
                m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[PlayerDataManager.Instance.att_head_id];
            }
            
            if(FB.IsLoggedIn && null != FacebookMessage.Instance.att_name)
            {
                m_text_name.text = FacebookMessage.Instance.att_name;
            }
            else
            {
                m_text_name.text = PlayerDataManager.Instance.att_name;
            }
            
            // Without player info from the client, the ID shows only its prefix and the score is
            // blank.
            if(null != Client.Instance.att_player_info)
            {
                m_text_id.text = "ID:" + Client.Instance.att_player_info.m_playerID;
                m_text_score.text = Client.Instance.att_player_info.m_ladderAccum.ToString();
            }
            else
            {
                m_text_id.text = "ID:";
                m_text_score.text = string.Empty;
            }
            
            int selfRank = 0;
            // The stored rank is chosen by Facebook login state, not by the selected page.
            if(FB.IsLoggedIn)
            {
                selfRank = PlayerDataManager.Instance.att_rank_fb;
            }
            else
            {
                selfRank = PlayerDataManager.Instance.att_rank_ludo;
            }
            
            // Zero or below means unranked and hides both widgets. Ranks 1 to 3 use the medal
            // sprite at rank - 1, and higher ranks show the number as text.
            if(selfRank <= 0)
            {
                m_text_rank.gameObject.SetActive(false);
                m_image_rank.gameObject.SetActive(false);
            }
            else if(selfRank > 3)
            {
                m_text_rank.gameObject.SetActive(true);
                m_image_rank.gameObject.SetActive(false);
                m_text_rank.text = selfRank.ToString();
            }
            else
            {
                m_text_rank.gameObject.SetActive(false);
                m_image_rank.gameObject.SetActive(true);
                m_image_rank.sprite = SpriteManager.Instance.SettlementRanking[selfRank - 1];
            }
        }
        
        /// <summary>
        /// Shows a given rank on the self row using the same rules as _setSelfRankingInfo. It also
        /// stores the rank under the currently selected page, where _setSelfRankingInfo reads it on
        /// the next showing.
        /// </summary>
        public void setSelfRankingInfo(int selfRank)
        {
            if(selfRank <= 0)
            {
                m_text_rank.gameObject.SetActive(false);
                m_image_rank.gameObject.SetActive(false);
            }
            else if(selfRank > 3)
            {
                m_text_rank.gameObject.SetActive(true);
                m_image_rank.gameObject.SetActive(false);
                m_text_rank.text = selfRank.ToString();
            }
            else
            {
                m_text_rank.gameObject.SetActive(false);
                m_image_rank.gameObject.SetActive(true);
                m_image_rank.sprite = SpriteManager.Instance.SettlementRanking[selfRank - 1];
            }
            
            if(m_sel_page == 0)
            {
                PlayerDataManager.Instance.setRankLudo(selfRank);
            }
            else
            {
                PlayerDataManager.Instance.setRankFb(selfRank);
            }
        }
        
        public void updateRanking()
        {
            // Returns without adding rows when no list was given, when the list fits in the base
            // ten rows, or when every entry already has a row.
            if(null == m_rankingDataList)
            {
                return ;
            }
            
            if(m_rankingDataList.Count <= 10)
            {
                return ;
            }
            
            if(m_data_index >= m_rankingDataList.Count)
            {
                return ;
            }
            
            // Appends rows for the remaining entries, at most ten per call. With 25 entries and
            // m_data_index at 10, this call adds ranks 11 to 20 and the next adds ranks 21 to 25.
            int tempC = m_rankingDataList.Count - m_data_index;
            int tempC2 = 0;
			for(int j = 0; j < tempC; j++)
			{
				// Each new row is named and indexed by its data position, continuing after the
				// base pool's names.
				ItemRank itemRank = new ItemRank(this, m_grid_rank.gameObject, "ItemRank-" + m_data_index, m_data_index);   
				m_itemRankList.Add(itemRank);
				itemRank.setInfo(m_rankingDataList[m_data_index], m_data_index+1, m_sel_page==1);
				m_data_index++;
                tempC2++;
				if(tempC2 >= 10)
				{
					break;
				}
			}
        }
    }
}
