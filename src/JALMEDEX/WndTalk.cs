/*
 * Offers a list of phrases to send. Buttons Button_Talk#0 to #17 each pass their index to talk,
 * which sends it through GameNetwork and hides the window. talk does nothing once ChessGameMng
 * reports it is destroyed. Otherwise it hides the HUD's talk buttons and starts a 2-second timer
 * that shows them again. showTalk stores a HUD index and shows the window.
 */
using UnityEngine;
using UnityEngine.UI;

using LudoProto;

using JALMEDEX;

namespace JALMEDEX
{ 
    /// <summary>
    /// 窗口：说话窗口
    /// </summary>
    public sealed class WndTalk : Window<WndTalk>
    {
        public WndTalk() { }

        public override string PrefabName
        {
            get { return "UI/WndTalk"; }
        }

        /// <summary>
        /// Each button name maps directly to its index, so adding a phrase needs a new case here.
        /// Any unlisted name is ignored.
        /// </summary>
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Talk#0":
                    talk(0);
                    break;

                case "Button_Talk#1":
                    talk(1);
                    break;

                case "Button_Talk#2":
                    talk(2);
                    break;

                case "Button_Talk#3":
                    talk(3);
                    break;

                case "Button_Talk#4":
                    talk(4);
                    break;

                case "Button_Talk#5":
                    talk(5);
                    break;

                case "Button_Talk#6":
                    talk(6);
                    break;

                case "Button_Talk#7":
                    talk(7);
                    break;

                case "Button_Talk#8":
                    talk(8);
                    break;

                case "Button_Talk#9":
                    talk(9);
                    break;

                case "Button_Talk#10":
                    talk(10);
                    break;

                case "Button_Talk#11":
                    talk(11);
                    break;

                case "Button_Talk#12":
                    talk(12);
                    break;

                case "Button_Talk#13":
                    talk(13);
                    break;

                case "Button_Talk#14":
                    talk(14);
                    break;

                case "Button_Talk#15":
                    talk(15);
                    break;

                case "Button_Talk#16":
                    talk(16);
                    break;

                case "Button_Talk#17":
                    talk(17);
                    break;

                case "Button_Close":
                    Hide();
                    break;
            }
        }

        private void talk(int n)
        {
            // Once the game is torn down, the click leaves the window open and sends nothing.
            if (Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                return;
            }

            // Hiding every HUD talk button gives a 2-second cooldown before another message can be
            // sent.
            for (int i = 0; i < Window<WndSingleModeHud>.Instance.att_used_btntalks.Count; i++)
            {
                Window<WndSingleModeHud>.Instance.att_used_btntalks[i].gameObject.SetActive(false);
            }

            Singleton<TimerManager>.Instance.AddTimer(2f, false, 0,  (object[] param) =>
            {
            // The HUD may be gone before the timer fires, so the buttons are restored only while
            // it still exists.
            if (Window<WndSingleModeHud>.Exist)
                {
                    for (int i = 0; i < Window<WndSingleModeHud>.Instance.att_used_btntalks.Count; i++)
                    {
                        Window<WndSingleModeHud>.Instance.att_used_btntalks[i].gameObject.SetActive(true);
                    }
                }
            });

            // The phrase index is sent with the local chess force passed as both the second and
            // third arguments.
            Singleton<GameNetwork>.Instance.sendMsg(n,
                                                    Singleton<ChessGameMng>.Instance.att_local_chessForce,
                                                    Singleton<ChessGameMng>.Instance.att_local_chessForce);

            Hide();
        }

        public void showTalk(int hudIndex)
        {
            m_hudIndex = hudIndex;
            Show();
        }

        private int m_hudIndex;
    }
}
