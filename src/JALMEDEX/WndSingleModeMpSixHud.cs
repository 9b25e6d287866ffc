/*
 * Drives a six-seat HUD window. On open it looks up each seat's widgets by names suffixed "#0" to
 * "#5" and stores them in fixed six-element arrays. It then fills each seat's label and head id
 * from PlayerDataManager and hides that seat's arrow and lucky animation. Other code reads the
 * arrays through the att_ getters and calls playLucky for a seat. The top bar swaps between two
 * images, and expanding it starts a 5-second timer that collapses it again. MPheadSelItem groups a
 * head image, a selection marker and a name label so one call updates all three.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

namespace JALMEDEX
{
    /// <summary>
    /// Groups the three widgets of one selectable head entry, so selecting or clearing it changes
    /// the marker, the clickability and the label together.
    /// </summary>
    public class MPheadSelItem
    {
        public MPheadSelItem(Image head, Image sel, Text name)
        {
            m_head = head;
            m_sel = sel;
            m_name = name;
        }

        /// <summary>
        /// When sel is true the marker shows and the head stops taking raycasts, so the selected
        /// head can't be clicked again; when false both are reversed. The name is written in both
        /// cases.
        /// </summary>
        public void select(Boolean sel, string name)
        {
            if (sel)
            {
                m_sel.gameObject.SetActive(true);
                m_head.raycastTarget = false;
            }
            else
            {
                m_sel.gameObject.SetActive(false);
                m_head.raycastTarget = true;
            }

            m_name.text = name;
        }

        private Image m_head;
        private Image m_sel;
        private Text m_name;
    }

    /// <summary>
    /// 窗口：六人对战HUD
    /// </summary>
    public class WndSingleModeMpSixHud : Window<WndSingleModeMpSixHud>
    {
        public WndSingleModeMpSixHud() { }

        public override string PrefabName
        {
            get { return "UI/WndSingleModeMpSixHud"; }
        }

        /// <summary>
        /// These getters return the live arrays, not copies, so callers that write into them change
        /// what the window holds.
        /// </summary>
        public int[] att_hudImageIds
        {
            get { return m_hudImageIds; }
        }
        public Text[] att_hudIds
        {
            get { return m_hudIds; }
        }
        public Image[] att_image_arrows
        {
            get { return m_image_arrows; }
        }
        public Image[] att_image_nums
        {
            get { return m_image_nums; }
        }
        public Button[] att_button_throws
        {
            get { return m_button_throws; }
        }

        /// <summary>
        /// Needs OnOpen to have filled m_hudIds, m_image_arrows and m_image_luckys first, or the
        /// loop hits null entries. Index i of both PlayerDataManager lists goes to seat i, so
        /// player1 lands in seat 0 and player6 in seat 5.
        /// </summary>
        void mpSixInit()
        {
            int[] headSelPosArray = new int[] { Singleton<PlayerDataManager>.Instance.att_mp_player1_headId,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player2_headId,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player3_headId,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player4_headId,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player5_headId,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player6_headId,};

            string[] nameArray = new string[] { Singleton<PlayerDataManager>.Instance.att_mp_player1_name,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player2_name,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player3_name,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player4_name,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player5_name,
                                                Singleton<PlayerDataManager>.Instance.att_mp_player6_name, };

            for (int i = 0; i < 6; i++)
            {
                m_hudIds[i].text = nameArray[i];
                m_hudImageIds[i] = headSelPosArray[i];

                m_image_arrows[i].gameObject.SetActive(false);
                m_image_luckys[i].gameObject.SetActive(false);
            }

            // Both win counters start at "0" on every open.
            m_text_win1.text = "0";
            m_text_win2.text = "0";

        }

        /// <summary>
        /// The widget lookups have to finish before mpSixInit, which writes into them.
        /// openTopBar(false) then leaves the bar collapsed.
        /// </summary>
        protected override void OnOpen()
        {
            m_image_top1 = GetImage("Image_Top1");
            m_image_top2 = GetImage("Image_Top2");
            m_text_win1 = GetText("Text_Win1");
            m_text_win2 = GetText("Text_Win2");

            for (int i = 0; i < 6; i++)
            {
                // The "#" + i suffix runs 0 to 5 and matches the six-element arrays; a prefab
                // without one of these names leaves that slot as whatever the Get call returns.
                m_hudImages[i] = GetImage("Image_Hud#" + i);
                m_hudIds[i] = GetText("Text_Id#" + i);
                m_image_luckys[i] = GetSpine("Spine_Lucky#" + i);
                m_image_arrows[i] = GetImage("Image_Arrow#" + i);
                m_image_nums[i] = GetImage("Image_Num#" + i);
                m_button_throws[i] = GetButton("Button_Throw#" + i);
            }

            mpSixInit();
            openTopBar(false);
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    {
                        // Close only saves the combat-computer state through Helper; this case
                        // doesn't hide the window.
                        Helper.saveCombatComputer();
                    }
                    break;

                case "Button_OpenTop":
                    openTopBar(true);
                    break;

                case "Button_RollPoint":
                    // The roll is handed to MapManager; the window keeps no dice state.
                    Singleton<MapManager>.Instance.ThrowNum();
                    break;
            }
        }

        /// <summary>
        /// true shows Image_Top2 and hides Image_Top1, false does the reverse. Each true call adds
        /// a new 5-second timer, so two quick opens schedule two collapses.
        /// </summary>
        private void openTopBar(Boolean open)
        {
            if (open)
            {
                m_image_top1.gameObject.SetActive(false);
                m_image_top2.gameObject.SetActive(true);
                Singleton<TimerManager>.Instance.AddTimer(5f, false, 0,  (object[] param) =>
                {
                    // The callback collapses the bar only while both top images are non-null.
                    if (m_image_top1 != null && m_image_top2 != null)
                    {
                        openTopBar(false);
                    }
                });
            }
            else
            {
                m_image_top1.gameObject.SetActive(true);
                m_image_top2.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// index must be 0 to 5 to fit the array. The Spine graphic is activated if needed and
        /// re-initialized on every call, even when it is already showing, and the lucky sound plays
        /// each time.
        /// </summary>
        public void playLucky(int index)
        {
            if (!m_image_luckys[index].gameObject.activeSelf)
            {
                m_image_luckys[index].gameObject.SetActive(true);
            }

            m_image_luckys[index].Initialize(true);
            Helper.PlayAudio("sound_lucky");
        }

        public void openTalkBox(int index, string content)
        {
        }

        private Image m_image_top1;
        private Image m_image_top2;
        /// <summary>
        /// Every per-seat array holds six entries, indexed by the same seat number 0 to 5.
        /// </summary>
        private Image[] m_hudImages = new Image[6];
        private int[] m_hudImageIds = new int[6];
        private Text[] m_hudIds = new Text[6];
        private Text m_text_win1;
        private Text m_text_win2;
        private SkeletonGraphic[] m_image_luckys = new SkeletonGraphic[6];
        private Image[] m_image_arrows = new Image[6];
        private Image[] m_image_nums = new Image[6];
        private Button[] m_button_throws = new Button[6];

    }
}
