/*
 * Shows the daily sign-in rewards and claims the current day. OnOpen reads the sign list from
 * PropertyManager and wraps each day's coin text, mask and claim button in an ItemSignIn. Any
 * claim click takes the current day from PlayerDataManager, records the claim, plays that day's
 * effect and closes the window 1.2 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class ItemSignIn
    {
        private Text m_text_coin;
        private Image m_image_mask;
        private Button m_button;

        /// <summary>
        /// isMask true shows the mask and hides the claim button; false does the opposite, so
        /// exactly one of the two is visible.
        /// </summary>
        public ItemSignIn(Text coinText, Image maskImage, Button button, int coin, bool isMask)
        {
            m_text_coin = coinText;
            m_image_mask = maskImage;
            m_button = button;

            m_text_coin.text = "X" + coin;
            m_image_mask.gameObject.SetActive(isMask);
            m_button.gameObject.SetActive(!isMask);
        }

        public void playFx()
        {
            // The effect is attached to the coin text's parent, then the day switches to its
            // claimed look.
            Singleton<UEffectManager>.Instance.PlayEffectInDummy("UI/Qiandao", false, m_text_coin.transform.parent.gameObject, false);
            m_image_mask.gameObject.SetActive(true);
            m_button.gameObject.SetActive(false);
        }
    }

    public sealed class WndSignIn : Window<WndSignIn>
    {
        private Button m_button_ok;

        private System.Collections.Generic.List<ItemSignIn> m_itemSignIn_list = new System.Collections.Generic.List<ItemSignIn>();

        public override string PrefabName
        {
            get
            {
                return "UI/WndSignIn";
            }
        }

        protected override void OnOpen()
        {
            System.Collections.Generic.List<SignNumerical> signs = Singleton<PropertyManager>.Instance.GetSignList();

            for (int i = 0; i < signs.Count; ++i)
            {
                Text text_coin = GetText("Text_Coin#" + i);
                Image image_mask = GetImage("Image_Mask#" + i);
                Button button = GetButton("Button_Get#" + i);
                int coin = signs[i].att_reward1;
                bool isMask;

                // Only days in the e_Ess_Get state show their claim button; every other state is
                // masked.
                if (signs[i].att_state == EnumSignState.e_Ess_Get)
                {
                    isMask = false;
                }
                else
                {
                    isMask = true;
                }

                ItemSignIn itemSignIn = new ItemSignIn(text_coin, image_mask, button, coin, isMask);              
                m_itemSignIn_list.Add(itemSignIn);
            }

            m_button_ok = GetButton("Button_Ok");
        }

        protected override void OnClose()
        {
            // Clearing the list lets the next OnOpen rebuild it, so indices again match the day
            // widgets.
            m_itemSignIn_list.Clear();
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                // The OK button and all seven claim buttons take the same path, so the day claimed
                // comes from att_cursign_index, not from which button was pressed.
                case "Button_Ok":
                case "Button_Get#0":
                case "Button_Get#1":
                case "Button_Get#2":
                case "Button_Get#3":
                case "Button_Get#4":
                case "Button_Get#5":
                case "Button_Get#6":
                    {
                        // att_cursign_index is 1-based: a value of 3 claims day index 2 and plays
                        // the effect on the third item.
                        int day = Singleton<PlayerDataManager>.Instance.att_cursign_index - 1;
                        Singleton<PlayerDataManager>.Instance.getSign(day);
                        m_itemSignIn_list[day].playFx();
                        Singleton<TimerManager>.Instance.AddTimer(1.2f, false, 0, (object[] param) =>
                            {
                                Close();
                            });
                        // The OK button stops taking clicks until the timer closes the window.
                        m_button_ok.interactable = false;
                        m_button_ok.image.raycastTarget = false;
                    }
                    break;
            }
        }
    }
}
