/*
 * Status window with two text lines, one for server connection state and one for login state. Each
 * setter writes a message and usually asks TimerManager to blank that same text after a delay, 2.5
 * seconds in the enum overloads or the caller's time in the string overloads. The enum overloads
 * return quietly until OnOpen has bound the texts, while the string overloads expect it to have
 * run.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    // 窗体：指示链接信息
    public sealed class WndMsg : Window<WndMsg>
    {
        private Text m_text_connectMsg;
        private Text m_text_LoginMsg;

        public WndMsg()
        {

        }

        public override string PrefabName { get { return "UI/WndMsg"; } }
        protected override void OnOpen()
        {
            
            m_text_connectMsg = GetText("Text_ConnectMsg");
            // Both lines start empty, so nothing shows until a setter writes.
            m_text_connectMsg.text = string.Empty;

            m_text_LoginMsg = GetText("Text_LoginMsg");
            m_text_LoginMsg.text = string.Empty;
        }

        public void setConnectMsg(ENetConnectState conState)
        {
            if (m_text_connectMsg == null){
                return;
            }
            switch (conState)
            {
                // Connecting gets no timer, so its text stays until a later state replaces it;
                // connected and disconnected clear after 2.5 seconds.
                case ENetConnectState.e_connecting:
                    m_text_connectMsg.text = "Connect to server...";
                    break;
                case ENetConnectState.e_connected:
                    m_text_connectMsg.text = "Connected to the server";
                    TimerManager.Instance.AddTimer(2.5f, false, 0,
                        (object[] param) =>
                        {
                            m_text_connectMsg.text = string.Empty;
                        },
                        new object[0]);
                    break;
                case ENetConnectState.e_disconnect:
                    m_text_connectMsg.text = "Disconnected from server";
                    TimerManager.Instance.AddTimer(2.5f, false, 0,
                        (object[] param) =>
                        {
                            m_text_connectMsg.text = string.Empty;
                        },
                        new object[0]);
                    break;

            }
        }
        /// <summary>
        /// A time of zero or less leaves the message up until something overwrites it; WndMain
        /// passes 2.5 for its no-network notices.
        /// </summary>
        public void setConnectMsg(string msg, float time)
        {
            m_text_connectMsg.text = msg;
            if(time > 0.0f)
            {
                TimerManager.Instance.AddTimer(time, false, 0,
                    (object[] param) =>
                    {
                        m_text_connectMsg.text = string.Empty;
                    },
                    new object[0]);
            }
        }


        public void setLoginMsg(ELoginState loginState)
        {
            if (m_text_LoginMsg == null)
            {
                return;
            }
            switch (loginState)
            {
                // Logging in stays until replaced; logged-in and not-logged-in clear after 2.5
                // seconds, and states without a case, such as e_register, leave the text
                // unchanged.
                case ELoginState.e_logining:
                    m_text_LoginMsg.text = "Logging in...";
                    break;                
                case ELoginState.e_on_login:
                    // Guest and FB users get the same text; any other user type keeps the old
                    // text, but the 2.5-second clear is still scheduled.
                    if (PlayerDataManager.Instance.att_user_type == LudoProto.EUserType.e_Guest)
                    {
                        m_text_LoginMsg.text = "Already logged in";
                    }
                    else if (PlayerDataManager.Instance.att_user_type == LudoProto.EUserType.e_FBUser)
                    {
                        m_text_LoginMsg.text = "Already logged in";
                    }
                    TimerManager.Instance.AddTimer(2.5f, false, 0,
                        (object[] param) =>
                        {
                            m_text_LoginMsg.text = string.Empty;
                        },
                        new object[0]);
                    break;
                case ELoginState.e_not_login:
                    m_text_LoginMsg.text = "Not logged in";
                    TimerManager.Instance.AddTimer(2.5f, false, 0,
                        (object[] param) =>
                        {
                            m_text_LoginMsg.text = string.Empty;
                        },
                        new object[0]);
                    break;
            }
        }
        public void setLoginMsg(string msg, float time)
        {
            m_text_LoginMsg.text = msg;
            // Same rule as the string setConnectMsg: a positive time schedules a clear, otherwise
            // the message stays.
            if (time > 0.0f)
            {
                TimerManager.Instance.AddTimer(time, false, 0,
                    (object[] param) =>
                    {
                        m_text_LoginMsg.text = string.Empty;
                    },
                    new object[0]);
            }
        }
    }
}
