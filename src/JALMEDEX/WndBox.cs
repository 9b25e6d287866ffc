/*
 * Shows a box reward panel. Each time it is shown it resets its state, shows the coin amount from
 * PlayerDataManager.m_box_initcoin, and enables the open button only while att_box_num is above
 * zero. Opening credits the coins through getCoin and then plays the close animation. The shared
 * m_get_again value, set in OnClicked and read in OnAniCompleted, makes that close animation lead
 * straight into the open animation instead of hiding the window. Node_Shield is switched on as
 * each animation starts and switched off in its completion callback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// 获取金币的奖励界面
    /// </summary>
    public sealed class WndBox : Window<WndBox>
    {
        public override string PrefabName
        {
            get { return "UI/WndBox"; }
        }

        private Image m_image_count;
        private Text m_text_count;
        private Text m_text_money;
        /// <summary>
        /// Coin amount that getCoin grants; it is fixed for the whole showing by OnShow.
        /// </summary>
        private int m_cur_coin;
        private bool m_get_coin = false;
        private Button m_button_open;
        private RectTransform m_node_shield;
        /// <summary>
        /// 0 means a finished close animation hides the window. 1 means coins were just taken, so
        /// the close animation is followed by the open animation. 2 means that reopen is running,
        /// and it returns to 0 when the reopen completes.
        /// </summary>
        private int m_get_again = 0;

        protected override void OnOpen()
        {
            m_image_count = GetImage("Image_Count");
            m_text_count = GetText("Text_Count");
            m_text_money = GetText("Text_Money");
            m_button_open = GetButton("Button_Open");
            m_node_shield = GetNode("Node_Shield");
        }

        /// <summary>
        /// Uses the references cached in OnOpen. Resetting m_get_again here stops a state left from
        /// an earlier showing from turning the next close into a reopen.
        /// </summary>
        protected override void OnShow()
        {
            m_node_shield.gameObject.SetActive(true);
            m_get_again = 0;
            m_get_coin = false;
            m_cur_coin = PlayerDataManager.m_box_initcoin;
            m_text_money.text = m_cur_coin.ToString();
            setInfoState();
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndBox_close");
                    break;
                case "Button_Open":
                    // Set before the close animation starts, so OnAniCompleted sees 1 and replays
                    // the open animation instead of calling Hide.
                    m_get_again = 1;
                    getCoin();
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndBox_close");
                    break;
            }
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndBox_open":
                    m_node_shield.gameObject.SetActive(false);
                    if (m_get_again == 2)
                    {
                        m_get_again = 0;
                    }
                    break;
                case "WndBox_close":
                    m_node_shield.gameObject.SetActive(false);
                    if (m_get_again == 0)
                    {
                        Hide();
                    }
                    else {
                        // Trace: an Open click sets 1; the close completes and sets 2; the open
                        // completes and sets 0.
                        m_node_shield.gameObject.SetActive(true);
                        mAnim.Play("WndBox_open");
                        m_get_again = 2;
                    }
                    break;
            }
        }

        /// <summary>
        /// 获取金币
        /// </summary>
        public void getCoin()
        {
            // Adds m_cur_coin to the player and syncs player attributes over the network. It then
            // uses up one box, refreshes the coin display in WndMain, logs the bonus and plays the
            // reward sound.
            Singleton<PlayerDataManager>.Instance.addCoin(m_cur_coin);
            m_text_money.text = m_cur_coin.ToString();
            Singleton<GameNetwork>.Instance.modifyPlayerAttribute();
            Singleton<PlayerDataManager>.Instance.useBoxNum();
            Window<WndMain>.Instance.updateCoinLvShow();
            MyUmengMng.Instance.AnalyticsBonus(m_cur_coin, DotConfig.GetCoinSource_4);
            Helper.PlayAudio("sound_jiangli");
        }

        public void setInfoState()
        {
            // A count of zero or less blocks the button for both raycasts and interaction and
            // hides the count badge. The count text is written in either case.
            if (Singleton<PlayerDataManager>.Instance.att_box_num > 0)
            {
                m_button_open.image.raycastTarget = true;
                m_button_open.interactable = true;
                m_image_count.gameObject.SetActive(true);
            }
            else
            {
                m_button_open.image.raycastTarget = false;
                m_button_open.interactable = false;
                m_image_count.gameObject.SetActive(false);
            }

            m_text_count.text = Singleton<PlayerDataManager>.Instance.att_box_num.ToString();
        }

    }
}
