/*
 * Shows a notice text with optional callbacks for its OK and No buttons. setNotice stores the text
 * and both callbacks and plays a sound, and it relies on OnOpen having bound the text field. A
 * button press raises the shield, starts the close animation and records the choice. When that
 * animation ends, the matching callback runs, both callbacks are cleared and the window closes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX {
    // 通知提示
    public sealed class WndNotice : Window<WndNotice> {
        // 内容
        private Text m_text_notice;
        /// <summary>
        /// Either callback may be null, in which case its button only closes the window.
        /// </summary>
        private System.Action m_ok_callback;
        private System.Action m_no_callback;
        private RectTransform m_node_shield;
        private int m_go;

        public override string PrefabName {
            get { return "UI/WndNotice"; }
        }

        protected override void OnOpen() {
            m_text_notice = GetText("Text_Notice");
            m_node_shield = GetNode("Node_Shield");
        }

        protected override void OnClicked(GameObject go) {
            switch (go.name) {
                case "Button_Ok":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndNotice_close");
                    m_go = 1;
                    break;
                case "Button_No":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndNotice_close");
                    m_go = 2;
                    break;
            }
        }

        protected override void OnAniCompleted(string name) {
            switch (name) {
                case "WndNotice_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndNotice_close":
                    m_node_shield.gameObject.SetActive(false);
                    // Both callbacks are cleared after either choice, so a callback from an
                    // earlier notice cannot fire if the window is reused.
                    if (m_go == 1) {
                        if (m_ok_callback != null) {
                            m_ok_callback();
                        }
                        m_ok_callback = null;
                        m_no_callback = null;
                        Close();
                    } else if (m_go == 2) {
                        if (null != m_no_callback) {
                            m_no_callback();
                        }
                        m_no_callback = null;
                        m_ok_callback = null;
                        Close();
                    }
                    break;
            }
        }

        // 设置通知 以及回调
        public void setNotice(string notice, System.Action okCallback = null, System.Action noCallback = null) {
            m_text_notice.text = notice;
            m_ok_callback = okCallback;
            m_no_callback = noCallback;

            Helper.PlayAudio("sound_tongzhi", 1);
        }
    }
}
