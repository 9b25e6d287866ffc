/*
 * Drives a five-player HUD window. On open it looks up its named child widgets into fixed
 * five-slot arrays, fills them from the player data singleton, hides every arrow and lucky
 * animation, and zeroes both win counters. Clicks are routed by object name to saving, expanding
 * the top bar, or rolling a number on the map manager. The top bar swaps between two images, and
 * expanding it schedules a timer that collapses it again. Other code drives the per-slot state
 * through the public array getters and playLucky.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

namespace JALMEDEX
{
    public class WndSingleModeMpFiveHud : Window<WndSingleModeMpFiveHud>
    {
        Image m_image_top1;
        Image m_image_top2;
        Text m_text_win1;
        Text m_text_win2;

        /// <summary>
        /// Each per-player array has five slots indexed 0 to 4. These match the "#0" to "#4"
        /// suffixes that OnOpen appends to child names.
        /// </summary>
        Image[] m_hudImages = new Image[5];
        int[] m_hudImageIds = new int[5];
        Text[] m_hudIds = new Text[5];
        SkeletonGraphic[] m_image_luckys = new SkeletonGraphic[5];
        Image[] m_image_arrows = new Image[5];
        Image[] m_image_nums = new Image[5];
        Button[] m_button_throws = new Button[5];

        public override string PrefabName
        {
            get
            {
                return "UI/WndSingleModeMpFiveHud";
            }
        }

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
        /// Must run only after OnOpen has filled m_hudIds, m_image_arrows, m_image_luckys and the
        /// win texts, because it dereferences all of them.
        /// </summary>
        private void mpFiveInit()
        {
            int[] hudImageIds = new int[] {
                Singleton<PlayerDataManager>.Instance.att_mp_player1_headId,
                Singleton<PlayerDataManager>.Instance.att_mp_player2_headId,
                Singleton<PlayerDataManager>.Instance.att_mp_player3_headId,
                Singleton<PlayerDataManager>.Instance.att_mp_player4_headId,
                Singleton<PlayerDataManager>.Instance.att_mp_player5_headId
            };

            string[] hudNames = new string[]{
                Singleton<PlayerDataManager>.Instance.att_mp_player1_name,
                Singleton<PlayerDataManager>.Instance.att_mp_player2_name,
                Singleton<PlayerDataManager>.Instance.att_mp_player3_name,
                Singleton<PlayerDataManager>.Instance.att_mp_player4_name,
                Singleton<PlayerDataManager>.Instance.att_mp_player5_name
            };

            // Slot i takes the data of player i+1, so slot 0 gets player1's name and head id.
            for (int i = 0; i < 5; ++i)
            {
                m_hudIds[i].text = hudNames[i];
                m_hudImageIds[i] = hudImageIds[i];
                m_image_arrows[i].gameObject.SetActive(false);
                m_image_luckys[i].gameObject.SetActive(false);
            }
            m_text_win1.text = "0";
            m_text_win2.text = "0";
        }

        protected override void  OnOpen()
        {
            m_image_top1 = GetImage("Image_Top1");
            m_image_top2 = GetImage("Image_Top2");
            m_text_win1 = GetText("Text_Win1");
            m_text_win2 = GetText("Text_Win2");

            // Child names are built as prefix plus slot index; for example, slot 3 looks up
            // "Image_Hud#3" and "Button_Throw#3".
            for (int i = 0; i < 5; ++i)
            {
                m_hudImages[i] = GetImage("Image_Hud#" + i);
                m_hudIds[i] = GetText("Text_Id#" + i);
                m_image_luckys[i] = GetSpine("Spine_Lucky#" + i);
                m_image_arrows[i] = GetImage("Image_Arrow#" + i);
                m_image_nums[i] = GetImage("Image_Num#" + i);
                m_button_throws[i] = GetButton("Button_Throw#" + i);
            }

            mpFiveInit();

            // The window starts collapsed, with Image_Top1 shown and Image_Top2 hidden.
            openTopBar(false);
        }
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    Helper.saveCombatComputer();
                    break;
                case "Button_OpenTop":
                    openTopBar(true);
                    break;
                case "Button_RollPoint":
                    Singleton<MapManager>.Instance.ThrowNum();
                    break;
            }
        }

        void openTopBar(bool open)
        {
            if (open)
            {
                m_image_top1.gameObject.SetActive(false);
                m_image_top2.gameObject.SetActive(true);
                // Every expand adds another timer. When a timer fires, its callback collapses the
                // bar again, but only if both image references are still non-null.
                Singleton<TimerManager>.Instance.AddTimer(5.0f, false, 0, (object[] param) =>
                {
                    if (m_image_top1 != null && m_image_top2 != null)
                        openTopBar(false);
                }, new object[0]);
            }
            else
            {
                m_image_top1.gameObject.SetActive(true);
                m_image_top2.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// index must be between 0 and 4. The lucky graphic is activated if it is hidden and then
        /// initialized again, so repeated calls restart it before the sound plays.
        /// </summary>
        public void playLucky(int index)
        {
            if (m_image_luckys[index].gameObject.activeSelf == false)
            {
                m_image_luckys[index].gameObject.SetActive(true);
            }

            // Passing true rebuilds the skeleton even when it is already initialized.
            m_image_luckys[index].Initialize(true);
            
            Helper.PlayAudio("sound_lucky", 1);
        }

        public void openTalkBox(int index, string content)
        { }
    }
}
