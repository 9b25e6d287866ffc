/*
 * Runs the coin wheel panel. PlayerDataManager's GetCanTurn flag picks between the wheel view and
 * Node_Window, and the GetCanLookAdToSpin counter drives the count labels, the spin-again buttons
 * and the NotCanClick overlays. A spin records the first-spin time, starts WheelGame.wheelCoins,
 * passes -1 to SetCanLookAdToSpin and locks spinning until ShowNode_Money. A rewarded video goes
 * back to the wheel view while the counter is positive. SetTimerText turns elapsed seconds into
 * extra spins in 60-second steps. Every panel animation raises Node_Shield until it completes, and
 * each close animation shows WndMain.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace JALMEDEX
{
    public class WndSpin : Window<WndSpin>
    {
        public override string PrefabName { get { return "UI/WndSpin"; } }
        //转盘倒数间隔时间
        private int InvterTimer = 60;
        /// <summary>
        /// Elapsed seconds divided by InvterTimer; for example, 150 seconds gives 2.
        /// </summary>
        private int addCount = 0;

        private Button m_button_Close;
        private Button m_button_Spin;
        private Button m_button_ReturnSpin;
        private Button m_button_CloseSelf;
        //获取再次转盘
        private Button m_button_SpinAgain;
        private Button m_button_SpinAgain1;

        private Transform m_node_Window;
        private Transform m_node_Money;
        private Transform m_node_NotCanClick;
        private Transform m_node_NotCanClick1;

        //金币
        public Text m_text_Coin;
        private Text m_text_Count;
        private Text m_text_Count1;

        private List<Text> TextCoinList = new List<Text>();
        /// <summary>
        /// ClickSpinBtn clears this, and only ShowNode_Money sets it again. Until then, further
        /// Spin clicks return early.
        /// </summary>
        private bool CanClickSpin = true;

        private Transform m_node_ZhuanPan;
        /// <summary>
        /// WheelGame component on Node_ZhuanPan. It supplies the wheel values and performs the
        /// spin.
        /// </summary>
        WheelGame wheelGame;

        private RectTransform m_node_shield;

        protected override void OnOpen()
        {
            m_button_Close = GetButton("Button_TuiChu");
            m_button_Spin = GetButton("Button_Spin");

            m_button_ReturnSpin = GetButton("Button_ReturnSpin");
            m_button_CloseSelf = GetButton("Button_CloseSelf");
            m_button_SpinAgain = GetButton("Button_SpinAgin");
            m_button_SpinAgain1 = GetButton("Button_SpinAgin1");

            m_node_Window = GetNode("Node_Window");
            m_node_Money = GetNode("Node_Money");
            m_text_Coin = GetText("Text_Money");
            m_text_Count = GetText("Text_Count");
            m_text_Count1 = GetText("Text_Count1");
            m_node_NotCanClick = GetNode("Node_NotCanClick");
            m_node_NotCanClick1 = GetNode("Node_NotCanClick1");



            m_node_ZhuanPan = GetNode("Node_ZhuanPan");
            // Must be fetched before SelectTextCoinList, which reads wheelGame.m_wheelCoinsValue.
            wheelGame = m_node_ZhuanPan.GetComponent<WheelGame>();

            SelectTextCoinList();
            LookAdCountAndTimer();

            m_node_shield = GetNode("Node_Shield");
        }

        protected override void OnClose()
        {

        }
        /// <summary>
        /// The view and the count labels are re-read from PlayerDataManager on every showing.
        /// </summary>
        protected override void OnShow()
        {
            CanTurn();
            LookAdCountAndTimer();
        }

        protected override void OnHide()
        {

        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_TuiChu":
                    playUiAni("WndSpin_spin_close");
                    break;
                case "Button_Spin":
                    Debug.Log("开始转动");
                    // FirstTurn runs even when ClickSpinBtn then returns early. It acts only while
                    // GetFirstTurnSpin is 0.
                    FirstTurn();
                    ClickSpinBtn();
                    break;
                case "Button_ReturnSpin":
                    playUiAni("WndSpin_Window_close");
                    break;
                case "Button_CloseSelf":
                    playUiAni("WndSpin_money_close");
                    break;
                case "Button_SpinAgin":
                case "Button_SpinAgin1":
                    // Both spin-again buttons pass LookAdToTurn as the callback.
                    Helper.playRewardBasedVideo(Helper.EAdsRequestPurpose.e_ads_spin, LookAdToTurn);
                    break;
            }
        }

        //根据Text金币数据绑定行列表
        void SelectTextCoinList()
        {
            // Binds Text_Coin1 to Text_Coin16 to wheel values 0 to 15 (index i-1).
            // m_wheelCoinsValue needs at least 16 entries, or the index throws.
            for (int i = 1; i <= 16; i++)
            {
                Text text = GetText("Text_Coin" + i.ToString());
                text.text = wheelGame.m_wheelCoinsValue[i-1].ToString();
                TextCoinList.Add(text);
            }
        }


        /// <summary>
        /// Releases the spin lock and restores the exit and spin buttons before animating the
        /// reward panel in.
        /// </summary>
        public void ShowNode_Money()
        {
            CanClickSpin = true;
            m_button_Close.gameObject.SetActive(true);
            m_node_Money.gameObject.SetActive(true);
            m_button_Spin.enabled = true;
            playUiAni("WndSpin_money_open");
            Helper.PlayAudio("sound_jiangli");
        }

        void CanTurn()
        {
            // A flag of 1 hides both the reward and Node_Window panels and opens the wheel. Any
            // other value shows Node_Window instead.
            if (Singleton<PlayerDataManager>.Instance.GetCanTurn == 1)
            {
                m_node_Money.gameObject.SetActive(false);
                m_node_Window.gameObject.SetActive(false);
                playUiAni("WndSpin_spin_open");
            }
            else
            {
                m_node_Money.gameObject.SetActive(false);
                m_node_Window.gameObject.SetActive(true);
                playUiAni("WndSpin_Window_open");
            }
        }

        void LookAdCountAndTimer()
        {
            // The Button components are re-enabled first. A counter of zero or less shows the
            // NotCanClick overlays and hides both spin-again buttons; a positive counter does the
            // reverse.
            m_button_SpinAgain.enabled = true;
            m_button_SpinAgain1.enabled = true;
            if (Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin <= 0)
            {
                m_node_NotCanClick.gameObject.SetActive(true);
                m_node_NotCanClick1.gameObject.SetActive(true);

                m_button_SpinAgain.gameObject.SetActive(false);
                m_button_SpinAgain1.gameObject.SetActive(false);
            }
            else
            {
                m_node_NotCanClick.gameObject.SetActive(false);
                m_node_NotCanClick1.gameObject.SetActive(false);

                m_button_SpinAgain.gameObject.SetActive(true);
                m_button_SpinAgain1.gameObject.SetActive(true);
            }

            m_text_Count.text = Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin.ToString(); ;
            m_text_Count1.text = Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin.ToString(); ;
        }

        void LookAdToTurn()
        {
            // Only a positive counter switches back to the wheel view. This method does not change
            // the counter.
            if (Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin > 0)
            {
                Singleton<PlayerDataManager>.Instance.SetCanTurn(1);
                CanTurn();
            }
        }

        //旋转转盘
        void ClickSpinBtn()
        {
            // This guard blocks repeated spins until ShowNode_Money runs.
            if (CanClickSpin == false)
            {
                return;
            }

            Helper.PlayAudio("sound_zhuanpan");
            wheelGame.wheelCoins();
            m_button_Close.gameObject.SetActive(false);
            // The flag saved next follows the counter read back after this call. GetCanTurn
            // becomes 1 only while that counter is still above zero.
            Singleton<PlayerDataManager>.Instance.SetCanLookAdToSpin(-1);
            if (Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin > 0)
            {
                Singleton<PlayerDataManager>.Instance.SetCanTurn(1);
            }
            else
            {
                Singleton<PlayerDataManager>.Instance.SetCanTurn(0);
            }
            CanClickSpin = false;                   /////屏蔽连续点击
            m_button_Spin.enabled = false;
            m_text_Count.text = Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin.ToString();
            m_text_Count1.text = Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin.ToString();
            // Brings the overlays and spin-again buttons in line with the new counter.
            LookAdCountAndTimer();
        }

        void FirstTurn()
        {
            // On the very first spin, stores the current time through PlaySpinTimeDB and sets the
            // flag so later spins skip this step.
            if (Singleton<PlayerDataManager>.Instance.GetFirstTurnSpin == 0)
            {
                PlaySpinTimeDB.Instance.SaveDate();
                Singleton<PlayerDataManager>.Instance.SetFirstTurnSpin(1);
            }
        }

        //更改时间显示
        public void SetTimerText(int timelong)
        {
            // Only elapsed time above one interval grants spins. For example, 150 seconds gives
            // addCount 2, and the stored time is then reset to now.
            if (timelong > InvterTimer)
            {
                addCount = timelong / InvterTimer;
                Singleton<PlayerDataManager>.Instance.SetCanLookAdToSpin(addCount);
                m_text_Count.text = Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin.ToString();
                m_text_Count1.text = Singleton<PlayerDataManager>.Instance.GetCanLookAdToSpin.ToString();
                PlaySpinTimeDB.Instance.SaveDate();
                LookAdCountAndTimer();
            }

            // Seconds left in the current interval. 150 gives 60 - 30 = 30, formatted as 00:00:30.
            // An exact multiple such as 60 gives 60, formatted as 00:01:00.
            timelong = InvterTimer - timelong % InvterTimer;
            string strTimer = string.Empty;
            if (timelong <= 0)
            {
                strTimer = "00:00:00";
            }
            else
            {
                // Splits the seconds into hours, minutes and seconds. Minutes and seconds below 10
                // get a leading 0, and the hour always gets one.
                int h = timelong / 3600;
                int m = timelong % 3600 / 60;
                int s = timelong % 3600 % 60;
                if (m < 10 || s < 10)
                {
                    if (m < 10 && s < 10)
                    {
                        strTimer = "0" + h + ":0" + m + ":0" + s;
                    }
                    else if (m < 10)
                    {
                        strTimer = "0" + h + ":0" + m + ":" + s;
                    }
                    else
                    {
                        strTimer = "0" + h + ":" + m + ":0" + s;
                    }
                }
                else
                {
                    strTimer = "0" + h + ":" + m + ":" + s;
                }
            }
        }


        /// <summary>
        /// Shared entry for every panel animation. OnAniCompleted clears the shield for each name
        /// it handles.
        /// </summary>
        private void playUiAni(string name)
        {
            m_node_shield.gameObject.SetActive(true);
            mAnim.Play(name);
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                // Each close animation hides this window and shows WndMain; each open animation
                // only clears the shield.
                case "WndSpin_spin_close":
                    m_node_shield.gameObject.SetActive(false);
                    Hide();
                    Window<WndMain>.Instance.Show();
                    break;

                case "WndSpin_spin_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;

                case "WndSpin_Window_close":
                    m_node_shield.gameObject.SetActive(false);
                    Hide();
                    Window<WndMain>.Instance.Show();
                    break;

                case "WndSpin_Window_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;

                case "WndSpin_money_close":
                    m_node_shield.gameObject.SetActive(false);
                    Hide();
                    Window<WndMain>.Instance.Show();
                    break;

                case "WndSpin_money_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
            }
        }

    }
}
