/*
 * Shows a modal message box. setNotice sets the text, the two callbacks and the button layout. A
 * click raises a shield, plays the close animation and records in m_go which button was pressed.
 * When the animation ends, the window calls the ok or the no callback, clears both, and closes.
 * The close button (m_go 3) closes without calling either callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// 窗口：提示框
    /// </summary>
    public sealed class WndTips : Window<WndTips>
    {
        public WndTips() { }

        public override string PrefabName
        {
            get { return "UI/WndTips"; }
        }

        protected override void OnOpen()
        {
            m_text_tips = GetText("Text_Tips");
            m_button_confirm = GetButton("Button_Confirm");
            m_button_ok = GetButton("Button_Ok");
            m_button_no = GetButton("Button_No");
            m_button_close = GetButton("Button_Close");
            m_node_shield = GetNode("Node_Shield");
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                // Confirm and Ok take the same path, so the one-button and two-button layouts both
                // lead to the ok callback.
                case "Button_Confirm":
                case "Button_Ok":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndTips_close");
                    m_go = 1;
                    break;

                case "Button_No":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndTips_close");
                    m_go = 2;
                    break;

                case "Button_Close":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndTips_close");
                    m_go = 3;
                    break;
            }
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndTips_open":
                    // The shield raised during the animation is lowered here, so the buttons only
                    // respond once the open animation has finished.
                    m_node_shield.gameObject.SetActive(false);
                    break;

                case "WndTips_close":
                    if (m_go == 1)
                    {
                        // Both callbacks are cleared after either one runs, so a later reuse can't
                        // fire an old action.
                        if (m_ok_callback != null)
                        {
                            m_ok_callback();
                        }

                        m_ok_callback = null;
                        m_no_callback = null;
                    }
                    else if (m_go == 2)
                    {
                        if (m_no_callback != null)
                        {
                            m_no_callback();
                        }

                        m_no_callback = null;
                        m_ok_callback = null;
                    }

                    // Every close-animation ending reaches Close, including m_go 3 and 0, where
                    // neither callback runs and neither is cleared.
                    Close();
                    break;
            }
        }

        /// <summary>
        /// 设置内容
        /// </summary>
        public void setNotice(string notice, int buttonNum = 1, Action okCallback = null, Action noCallback = null, bool hideClose = false)
        {
            // A buttonNum below 2, including 0 or a negative value, gives the single Confirm
            // layout; 2 or more gives Ok and No. hideClose only ever hides the close button and
            // never shows it again.
            m_text_tips.text = notice;
            m_ok_callback = okCallback;
            m_no_callback = noCallback;

            if (buttonNum < 2)
            {
                m_button_confirm.gameObject.SetActive(true);
                m_button_ok.gameObject.SetActive(false);
                m_button_no.gameObject.SetActive(false);
            }
            else
            {
                m_button_confirm.gameObject.SetActive(false);
                m_button_ok.gameObject.SetActive(true);
                m_button_no.gameObject.SetActive(true);
            }

            if (hideClose)
            {
                m_button_close.gameObject.SetActive(false);
            }
        }

        private Text m_text_tips;

        private Button m_button_confirm;

        private Button m_button_ok;

        private Button m_button_no;

        private Button m_button_close;

        private Action m_ok_callback;

        private Action m_no_callback;

        private RectTransform m_node_shield;
        /// <summary>
        /// 1 means ok, 2 means no, 3 means close; OnAniCompleted reads it once the close animation
        /// ends.
        /// </summary>
        private int m_go;
    }
}
