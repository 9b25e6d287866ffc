/*
 * Drives the waiting screen shown while opponents are sought. WndMatchingReady opens it, then
 * calls setSeekNum to lay out two or four player slots and setSelfNameAndPortrait to fill slot 0.
 * OnOpen attaches a MatchingTime component that holds a reference back to this window, and
 * setSeekTime shows a time in seconds as mm:ss. matchSussced fills the opponent slots and
 * playMatchingAnim plays the VS effect. Closing, by the button or after timeOut, plays the close
 * animation, whose end leaves the match and shows the main window.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using JALMEDEX;
using LudoProto;
using UnityEngine.EventSystems;
namespace JALMEDEX
{
    /// <summary>
    /// 游戏匹配等待界面
    /// </summary>
    public sealed class WndMatchingSeek : Window<WndMatchingSeek>
    {
        private Image m_image_time = null;
        private Image m_image_seek = null;
        private Image m_image_vs = null;
        private Text m_text_time = null;   //匹配时间
        private Image[] m_image_players = new Image[4];
        private Text[] m_text_players = new Text[4];      // 玩家和机器人昵称
        
        private int m_player_num = 0;
        
        /// <summary>
        /// Reports whether OnOpen has enabled the time display; setSeekTime ignores every call made
        /// before that.
        /// </summary>
        public bool att_set_time
        {
            get { return m_set_time; }
        }
        
        private MatchingTime m_matchingTime = null;
        private bool m_set_time = false;
        
        private GameObject[] m_shalous = new GameObject[4];
        
        /// <summary>
        /// 阻挡层
        /// </summary>
        private RectTransform m_node_shield;
        
        /// <summary>
        /// windows 描述文件
        /// </summary>
        public override string PrefabName
        {
            get
            {
                return "UI/WndMatchingSeek";
            }
        }
        
        /// <summary>
        /// 界面开启
        /// </summary>
        protected override void OnOpen()
        {
            m_image_time    = GetImage("Image_Time");
            m_image_seek    = GetImage("Image_Seek");
            m_image_vs      = GetImage("Image_VS");
            m_text_time     = GetText("Text_Time");
            // Slots are named with a #index suffix, and each player image must contain a child
            // named shalou.
            for (int i = 0; i < 4; i++)
            {
                m_image_players[i] = GetImage("Image_Player#" + i);
                m_text_players[i] = GetText("Text_Player#" + i);

                m_shalous[i] = Helper.Find(m_image_players[i].transform, "shalou", true).gameObject;
            }
            
            // Slot 0 is the local player, so its shalou child is hidden from the start. The other
            // slots keep theirs until playMatchingAnim.
            m_shalous[0].gameObject.SetActive(false);

            // An existing MatchingTime component is reused, so reopening the window does not add
            // another one. The component is then pointed back at this window.
            m_matchingTime = mWndObject.GetComponent<MatchingTime>();
            if (m_matchingTime == null)
            {
                m_matchingTime = mWndObject.AddComponent<MatchingTime>();
            }
            
            m_matchingTime.m_wndMatchingSeek = this;
            m_set_time = true;
            
            // 获取 阻挡层
            m_node_shield = GetNode("Node_Shield");
            
            // 赋值 本局游戏押金
            Global.PlayingChessCoin = Global.DepositList[Global.MatchingDepositIndex];
            
            // The extra VS image stays hidden until playMatchingAnim shows it.
            m_image_vsfx = GetImage("Image_VS (1)");
            m_image_vsfx.gameObject.SetActive(false);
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
                        // Cancelling only takes effect when this animation ends, because that is
                        // where leaveMatch is sent.
                        mAnim.Play("WndMatchingSeek_close");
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
                case "WndMatchingSeek_open":
                    {
                        m_node_shield.gameObject.SetActive(false);
                    }
                    break;
                case "WndMatchingSeek_close":
                    {
                        // Order on cancel: this window closes, the main window is shown, then the
                        // server is told the player left the match.
                        m_node_shield.gameObject.SetActive(false);
                        Close();
                        Window<WndMain>.Instance.Show();
                        
                        GameNetwork.Instance.leaveMatch();
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 设置匹配的人数
        /// </summary>
        /// <param name="num">匹配的人数</param>
        public void setSeekNum(int num)
        {
            // Only 2 and 4 change the layout; any other value leaves the positions and
            // m_player_num as they were. The 2-player layout hides slots 2 and 3. m_player_num
            // later limits which hourglasses playMatchingAnim hides.
            switch (num)
            {
                case 2:
                    {
                        m_image_time.transform.localPosition = new Vector3(0.0f, -86.0f, 0.0f);
                        m_image_seek.transform.localPosition = new Vector3(0.0f, -306.0f, 0.0f);
                        m_image_vs.transform.localPosition = new Vector3(0.0f, 195.0f, 0.0f);
                        m_image_players[0].transform.localPosition = new Vector3(-154.0f, 209.0f, 0.0f);
                        m_image_players[1].transform.localPosition = new Vector3(154.0f, 209.0f, 0.0f);
                        m_image_players[2].gameObject.SetActive(false);
                        m_image_players[3].gameObject.SetActive(false);
                        
                        m_player_num = 2;
                    }
                    break;
                case 4:
                    {
                        m_image_time.transform.localPosition = new Vector3(0.0f, -255.0f, 0.0f);
                        m_image_seek.transform.localPosition = new Vector3(0.0f, -408.0f, 0.0f);
                        m_image_vs.transform.localPosition = new Vector3(0.0f, 115.0f, 0.0f);
                        
                        m_image_players[0].transform.localPosition = new Vector3(0.0f, 290.0f, 0.0f);
                        m_image_players[1].transform.localPosition = new Vector3(-183.0f, -16.0f, 0.0f);
                        m_image_players[2].transform.localPosition = new Vector3(0.0f, -16.0f, 0.0f);
                        m_image_players[3].transform.localPosition = new Vector3(183.0f, -16.0f, 0.0f);
                        
                        m_player_num = 4;
                    }
                    break;
                default:
                    break;
            }
        }

        public void setSelfNameAndPortrait()
        {
            // 只能使用玩家重游戏画面上 拷贝头像与昵称
            // 因为是自己的头像和昵称 直接拷贝
            m_image_players[0].sprite = Window<WndMain>.Instance.att_image_head.sprite;
            m_text_players[0].text = Window<WndMain>.Instance.att_text_name.text;
        }
        
        /// <summary>
        /// 设置匹配时间
        /// </summary>
        public void setSeekTime(float time)
        {
            // 不设置时间 则退出设置
            if (false == m_set_time)
            {
                return;
            }

            // 转换时间 刻度为秒   
            int min = (int)(time / 60.0f);
            int sec = (int)(time % 60.0f);

            string minStr = min.ToString();
            string secStr = sec.ToString();

            // 时间少于10   添加0
            if (min <= 9)
            {
                minStr = "0" + minStr;
            }

            if (sec <= 9)
            {
                secStr = "0" + secStr;
            }

            m_text_time.text = minStr + ":" + secStr;
        }
        
        /// <summary>
        /// 匹配成功
        /// </summary>
        /// <param name="list">匹配到的玩家信息</param>
        public void matchSussced(List<PlayerInfoSt> list)
        {
            // 获取玩家信息 刷新
            int j = 1;
            // Slot 0 holds the local player, so the entry with the client's own player ID is
            // skipped and the others fill from slot 1. With four entries and the local player
            // third, the others land in slots 1, 2 and 3.
            for(int i = 0; i < list.Count; i++)
            {
                if (list[i].m_playerID == Client.Instance.att_player_info.m_playerID)
                {
                    continue;
                }
                
                // 显示头像和昵称
                if(list[i].m_portraitid > 100)
                {
                    m_text_players[j].text = list[i].m_nickname;
                    Helper.setRobotPortrait(m_image_players[j], (int)list[i].m_portraitid);
                }
                else
                {
                    Helper.setPortraitAndNicknameShow(m_text_players[j], m_image_players[j],
                        list[i].m_nickname, (int)list[i].m_portraitid, list[i].m_fbid, list[i].m_nickname_fb);
                }
                
                j++;
                // After slot 3, j wraps back to 1, so a list with more than three other players
                // writes over the earlier slots.
                if (j >= m_image_players.Length)
                {
                    j = 1;
                }
            }
        }
        
        /// <summary>
        /// 超过投降时间 匹配失败 投降退出
        /// </summary>
        public void timeOut()
        {
            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall);
            string textTips = "Matching wait timeout";
            // The notice callback plays the same close animation as the close button. A timeout
            // therefore also ends in leaveMatch and a return to the main window.
            Window<WndTips>.Instance.setNotice(textTips, 1, delegate()
            {
                m_node_shield.gameObject.SetActive(true);
                mAnim.Play("WndMatchingSeek_close");
            }, null, true);
        }
        Image m_image_vsfx;
        public void playMatchingAnim()
        {
            m_image_vsfx.gameObject.SetActive(true);
            // Hides the hourglass on every opponent slot in use. It starts at 1 because slot 0's
            // hourglass was hidden in OnOpen. If setSeekNum never set a count, the loop hides
            // nothing.
            for (int i = 1; i < m_player_num; i++)
            {
                m_shalous[i].gameObject.SetActive(false);
            }

            // The four-player layout uses the VS1 animation; any other count uses VS2.
            if (m_player_num == 4)
            {
                mAnim.Play("WndMatchingSeek_VS1");
            }
            else
            {
                mAnim.Play("WndMatchingSeek_VS2");
            }
        }
    }
}
