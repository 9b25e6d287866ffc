/*
 * Lets the local player send one of eight emotes, numbered 0 to 7, to the player whose hud index
 * was given to showEmotion. Sending hides every used gift button on WndSingleModeHud and sets a
 * timer that shows them again. The target chess force is then resolved from that hud index, the
 * emoji goes out through GameNetwork, and the window hides itself.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

namespace JALMEDEX
{
    public sealed class WndEmotion : Window<WndEmotion>
    {
        public override string PrefabName
        {
            get { return "UI/WndEmotion"; }
        }

        /// <summary>
        /// Set by showEmotion before Show; emotion() compares it with each player's att_hud_index.
        /// </summary>
        private int m_hudIndex;

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                // The number after # in the button name becomes the face id.
                case "Button_Emotion#0":
                    emotion(0);
                    break;
                case "Button_Emotion#1":
                    emotion(1);
                    break;
                case "Button_Emotion#2":
                    emotion(2);
                    break;
                case "Button_Emotion#3":
                    emotion(3);
                    break;
                case "Button_Emotion#4":
                    emotion(4);
                    break;
                case "Button_Emotion#5":
                    emotion(5);
                    break;
                case "Button_Emotion#6":
                    emotion(6);
                    break;
                case "Button_Emotion#7":
                    emotion(7);
                    break;
                case "Button_Close":
                    Hide();
                    break;
            }
        }

        private void emotion(int n)
        {
            // Nothing is sent or hidden once the chess game reports it is destroyed.
            if (Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                return;
            }


            for (int i = 0; i < Window<WndSingleModeHud>.Instance.att_used_btngifts.Count; i++)
            {
                Window<WndSingleModeHud>.Instance.att_used_btngifts[i].gameObject.SetActive(false);
            }

            // The hud window may no longer exist when the 2.0 timer fires, so Exist is checked
            // before the buttons are shown again.
            Singleton<TimerManager>.Instance.AddTimer(2.0f, false, 0, delegate(System.Object[] param)
            {
                if (Window<WndSingleModeHud>.Exist)
                {
                    for (int i = 0; i < Window<WndSingleModeHud>.Instance.att_used_btngifts.Count; i++)
                    {
                        Window<WndSingleModeHud>.Instance.att_used_btngifts[i].gameObject.SetActive(true);
                    }
                }
            });

            //发送emoji
            int faceId = n;
            // Both ends start as the local force. If no player has a matching att_hud_index, the
            // emoji is addressed to the local force itself. Otherwise the first match in
            // att_chessPlayers becomes the target.
            LudoProto.EChessForce from = Singleton<ChessGameMng>.Instance.att_local_chessForce;
            LudoProto.EChessForce to = Singleton<ChessGameMng>.Instance.att_local_chessForce;
            foreach (KeyValuePair<LudoProto.EChessForce,ChessPlayer> p in Singleton<ChessGameMng>.Instance.att_chessPlayers)
            {
                if (m_hudIndex == p.Value.att_hud_index)
                {
                   to = p.Key;
                   break;
                }
            }

            Singleton<GameNetwork>.Instance.sendEmoji(faceId, from, to);
            this.Hide();
        }

        public void showEmotion(int hudIndex)
        {
            // Stored before Show so that any later emote click targets this hud.
            m_hudIndex = hudIndex;
            Show();
        }
    }
}
