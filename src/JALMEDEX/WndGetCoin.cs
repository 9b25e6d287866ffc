/*
 * Shows a coin reward amount until Button_Confirm is clicked. The click plays the WndTips_close
 * animation, and the window closes in that animation's completion callback. Node_Shield is on from
 * the click until the close animation ends; the open animation's completion turns it off.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// 获取金币的奖励界面
    /// </summary>
    public sealed class WndGetCoin : Window<WndGetCoin>
    {
        public override string PrefabName
        {
            get { return "UI/WndGetCoin"; }
        }

        private Text m_text_money;
        private RectTransform m_node_shield;

        protected override void OnOpen()
        {
            m_text_money = GetText("Text_Money");
            m_node_shield = GetNode("Node_Shield");
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Confirm":
                    m_node_shield.gameObject.SetActive(true);
                    // The animation names here are the WndTips ones, and OnAniCompleted matches
                    // those same names.
                    mAnim.Play("WndTips_close");
                    break;
            }
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndTips_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndTips_close":
                    // Close runs only after the animation finishes, not when the button is
                    // clicked.
                    Close();
                    break;
            }
        }

        /// <summary>
        /// 设置弹出框数据
        /// </summary>
        public void setCoin(int num)
        {
            // Needs m_text_money, which OnOpen caches, so call this after the window is opened.
            m_text_money.text = num.ToString();
            
        }

    }
}
