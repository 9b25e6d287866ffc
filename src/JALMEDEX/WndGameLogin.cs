/*
 * Shows the login screen and turns button clicks into login messages sent to MsgManager. A guest
 * login needs two steps: Button_GuestLogin only reveals the confirm node, and Button_GuestConfirm
 * sends MSG_GuestLogin. Both Facebook buttons send MSG_FbLogin straight away.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// 游戏登入界面
    /// </summary>
    public sealed class WndGameLogin : Window<WndGameLogin>
    {
        public override string PrefabName { get { return "UI/WndGameLogin"; } }

        private RectTransform m_node_guestConfirm;

        protected override void OnOpen()
        {
            m_node_guestConfirm = GetNode("Node_GuestConfirm");
            // Hidden at open, so guest confirmation always begins from the first button.
            m_node_guestConfirm.gameObject.SetActive(false);
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_GuestLogin":
                    m_node_guestConfirm.gameObject.SetActive(true);
                    break;
                case "Button_FbLogin":
                    Message msg = new Message("MSG_FbLogin");
                    Singleton<MsgManager>.Instance.SendMessage(msg);
                    break;
                // Only hides the guest confirm node; no message is sent.
                case "Button_Close":
                    m_node_guestConfirm.gameObject.SetActive(false);
                    break;
                case "Button_GuestConfirm":
                    Message guestMsg = new Message("MSG_GuestLogin");
                    Singleton<MsgManager>.Instance.SendMessage(guestMsg);
                    break;
                case "Button_FbConfirm":
                    Message fbMsg = new Message("MSG_FbLogin");
                    Singleton<MsgManager>.Instance.SendMessage(fbMsg);
                    break;
                default:
                    break;
            }
        }
    }
}
