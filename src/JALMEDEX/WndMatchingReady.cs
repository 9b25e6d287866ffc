/*
 * Drives the setup screen shown before matchmaking, where the player picks two or four players, a
 * color and a deposit. The selections are kept in Global: OnOpen reads them, the click handlers
 * change them, and OnClose saves them through PlayerDataManager. Closing and starting a match both
 * play the same close animation. m_go records which of the two was asked for, and OnAniCompleted
 * acts on it once the animation ends. While an animation runs, the shield node blocks further
 * clicks.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using JALMEDEX;
namespace JALMEDEX
{
    /// <summary>
    /// 游戏匹配准备界面
    /// </summary>
    public sealed class WndMatchingReady : Window<WndMatchingReady>
    {
        /// <summary>
        /// 两人模式 按钮
        /// </summary>
        private Button m_button_twoPage = null;
        
        /// <summary>
        /// 四人模式 按钮
        /// </summary>
        private Button m_button_fourPage = null;
        
        /// <summary>
        /// 选择 红色
        /// </summary>
        private Button m_button_P1 = null;
        
        /// <summary>
        /// 选择 蓝色
        /// </summary>
        private Button m_button_P2 = null;
        
        /// <summary>
        /// 选择 黄色
        /// </summary>
        private Button m_button_P3 = null;
        
        /// <summary>
        /// 选择 绿色
        /// </summary>
        private Button m_button_P4 = null;
        
        /// <summary>
        /// 选中 红色
        /// </summary>
        private Image m_image_P1 = null;
        
        /// <summary>
        /// 选中 蓝色
        /// </summary>
        private Image m_image_P2 = null;
        
        /// <summary>
        /// 选中 黄色
        /// </summary>
        private Image m_image_P3 = null;
        
        /// <summary>
        /// 选中 绿色
        /// </summary>
        private Image m_image_P4 = null;
        
        /// <summary>
        /// 押金 显示金币
        /// </summary>
        private Text m_text_coin = null;
        
        /// <summary>
        /// 押金对应金币数
        /// </summary>
        private int m_coin = 0;
        
        /// <summary>
        /// 阻挡层
        /// </summary>
        private RectTransform m_node_shield;
        
        /// <summary>
        /// 操作类型  1-退出  2-匹配
        /// </summary>
        private int m_go = 0;
        
        /// <summary>
        /// windows 描述文件
        /// </summary>
        public override string PrefabName
        {
            get
            {
                return "UI/WndMatchingReady";
            }
        }
        
        /// <summary>
        /// 界面开启
        /// </summary>
        protected override void OnOpen()
        {
            // 玩家人数
            this.m_button_twoPage   = GetButton("Button_2PPage");
            this.m_button_fourPage  = GetButton("Button_4PPage");
            // Only the button for the other mode is shown, so it acts as a toggle. With 2 players
            // stored, the 4-player button is visible; any other value shows the 2-player button.
            if(Global.MatchingPlayerNum == 2)
            {
                m_button_twoPage.gameObject.SetActive(false);
                m_button_fourPage.gameObject.SetActive(true);
            }
            else
            {
                m_button_twoPage.gameObject.SetActive(true);
                m_button_fourPage.gameObject.SetActive(false);
            }
            
            // 玩家颜色选择
            m_button_P1 = GetButton("Button_P1");
            m_button_P2 = GetButton("Button_P2");
            m_button_P3 = GetButton("Button_P3");
            m_button_P4 = GetButton("Button_P4");
            
            m_image_P1 = GetImage("Image_P1");
            m_image_P2 = GetImage("Image_P2");
            m_image_P3 = GetImage("Image_P3");
            m_image_P4 = GetImage("Image_P4");
            
            // The four buttons and four markers must be looked up before this call, because
            // setColorToggle touches every one of them to mark the stored color.
            setColorToggle();
            
            // 押金
            m_text_coin = GetText("Text_Coin");
            
            // 根据索引显示对应押金
            m_coin = Global.DepositList[Global.MatchingDepositIndex];
            // The stored deposit index must already be a valid position in Global.DepositList.
            // Only the add and cut buttons clamp it.
            m_text_coin.text = m_coin.ToString();
            
            // 获取 阻挡层
            m_node_shield = GetNode("Node_Shield");
        }

        /// <summary>
        /// 界面关闭
        /// </summary>
        protected override void OnClose()
        {
            // 持久化 玩家人数 、颜色 、押金索引
            PlayerDataManager.Instance.setMatchingPlayerNum(Global.MatchingPlayerNum);
            // The color enum is saved as its integer value.
            PlayerDataManager.Instance.setMatchingSelColor((int)Global.MatchingPlaySelColor);
            PlayerDataManager.Instance.setMatchingDepositIndex(Global.MatchingDepositIndex);
        }

        /// <summary>
        /// 按钮点击回调
        /// </summary>
        /// <param name="go">button object</param>
        protected override void OnClicked(GameObject go)
        {
            // Cases are matched by GameObject name, so a button whose name matches no case falls
            // through to default and does nothing.
            switch (go.name)
            {
                case "Button_Close":
                    {
                        // The shield blocks clicks while the close animation runs. m_go = 1 tells
                        // OnAniCompleted to return to the matching menu when it ends.
                        m_node_shield.gameObject.SetActive(true);
                        mAnim.Play("WndMatchingReady_close");
                        m_go = 1;
                    }
                    break;
                case "Button_2PPage":
                    {
                        // Choosing 2 players hides this button and shows the 4-player one,
                        // following the same rule as OnOpen.
                        m_button_twoPage.gameObject.SetActive(false);
                        m_button_fourPage.gameObject.SetActive(true);
                        
                        Global.MatchingPlayerNum = 2;
                    }
                    break;
                case "Button_4PPage":
                    {
                        m_button_twoPage.gameObject.SetActive(true);
                        m_button_fourPage.gameObject.SetActive(false);
                        
                        Global.MatchingPlayerNum = 4;
                    }
                    break;
                // 选择玩家颜色
                case "Button_P1":
                    {
                        // Each color button writes the shared selection, then setColorToggle
                        // redraws all four markers from it.
                        Global.MatchingPlaySelColor = EColorType.e_ct_red;
                        setColorToggle();
                    }
                    break;
                case "Button_P2":
                    {
                        Global.MatchingPlaySelColor = EColorType.e_ct_blue;
                        setColorToggle();
                    }
                    break;
                case "Button_P3":
                    {
                        Global.MatchingPlaySelColor = EColorType.e_ct_yellow;
                        setColorToggle();
                    }
                    break;
                case "Button_P4":
                    {
                        Global.MatchingPlaySelColor = EColorType.e_ct_green;
                        setColorToggle();
                    }
                    break;
                // 增加押金
                case "Button_AddCoin":
                    {
                        // Steps up and clamps at the last entry. With a five-entry list at index
                        // 4, the step gives 5, which is pulled back to 4, so the deposit stays at
                        // the highest value.
                        Global.MatchingDepositIndex++;
                        if (Global.MatchingDepositIndex >= Global.DepositList.Length)
                        {
                            Global.MatchingDepositIndex = Global.DepositList.Length - 1;
                        }
                        
                        m_coin = Global.DepositList[Global.MatchingDepositIndex];
                        m_text_coin.text = m_coin.ToString();
                    }
                    break;
                // 减少押金
                case "Button_CutCoin":
                    {
                        // Steps down and clamps at 0, so clicking on the lowest deposit leaves it
                        // unchanged.
                        Global.MatchingDepositIndex--;
                        if (Global.MatchingDepositIndex < 0)
                        {
                            Global.MatchingDepositIndex = 0;
                        }
                        
                        m_coin = Global.DepositList[Global.MatchingDepositIndex];
                        m_text_coin.text = m_coin.ToString();
                    }
                    break;
                // 点击Play按钮  查看是否押金足够且匹配
                case "Button_Play":
                    {
                        // 是否押金 足够
                        int allCoin = PlayerDataManager.Instance.getCoin();
                        // m_coin is the deposit currently shown on screen. Matching goes ahead
                        // when the player's coins are at least that amount, so an equal amount is
                        // enough.
                        if (allCoin < m_coin)
                        {
                            // 提示 显示金币不足
                            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall);
                            // The tips window is opened before setNotice is called on it. This
                            // window stays open, so the player can lower the deposit and try
                            // again.
                            Window<WndTips>.Instance.setNotice("Gold coin is not enough", 1, null);
                        }
                        else
                        {
                            // 开始匹配
                            m_node_shield.gameObject.SetActive(true);
                            mAnim.Play("WndMatchingReady_close");
                            // m_go = 2 makes the end of the close animation start matching instead
                            // of returning.
                            m_go = 2;
                        }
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
                case "WndMatchingReady_open":
                    {
                        // The open animation has finished, so clicks are accepted again.
                        m_node_shield.gameObject.SetActive(false);
                    }
                    break;
                case "WndMatchingReady_close":
                    {
                        m_node_shield.gameObject.SetActive(false);
                        // m_go picks the follow-up action. Any value other than 1 or 2 only clears
                        // the shield.
                        if (m_go == 1)
                        {
                            Close();
                            Window<WndMatching>.Instance.Show();
                        }
                        else if (m_go == 2)
                        {
                            // The seek window is opened first because setSeekNum and
                            // setSelfNameAndPortrait use widgets its OnOpen looks up. enterMatch
                            // is sent next. This window closes last, and its OnClose then saves
                            // the selections.
                            Window<WndMatchingSeek>.Instance.Open(EUIcanvas.e_ui_canvas_front);
                            Window<WndMatchingSeek>.Instance.setSeekNum(Global.MatchingPlayerNum);
                            Window<WndMatchingSeek>.Instance.setSelfNameAndPortrait();
                            GameNetwork.Instance.enterMatch();
                            Close();
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// First resets all four color buttons to clickable and hides all four markers. Then it
        /// disables the raycast on the selected color's button and shows its marker, so the current
        /// choice cannot be clicked again. P1 to P4 map to red, blue, yellow and green; a color
        /// matching none of them leaves every marker hidden.
        /// </summary>
        private void setColorToggle()
        {
            m_button_P1.image.raycastTarget = true;
            m_button_P2.image.raycastTarget = true;
            m_button_P3.image.raycastTarget = true;
            m_button_P4.image.raycastTarget = true;
            
            m_image_P1.gameObject.SetActive(false);
            m_image_P2.gameObject.SetActive(false);
            m_image_P3.gameObject.SetActive(false);
            m_image_P4.gameObject.SetActive(false);
                    
            switch (Global.MatchingPlaySelColor)
            {
                case EColorType.e_ct_red:
                    m_button_P1.image.raycastTarget = false;
                    m_image_P1.gameObject.SetActive(true);
                    break;
                case EColorType.e_ct_green:
                    m_button_P4.image.raycastTarget = false;
                    m_image_P4.gameObject.SetActive(true);
                    break;
                case EColorType.e_ct_yellow:
                    m_button_P3.image.raycastTarget = false;
                    m_image_P3.gameObject.SetActive(true);
                    break;
                case EColorType.e_ct_blue:
                    m_button_P2.image.raycastTarget = false;
                    m_image_P2.gameObject.SetActive(true);
                    break;
                default:
                    break;
            }
        }

    }
}
