/*
 * Runs the single-player setup window, where the player picks one or three computer opponents and
 * one of four colors. The choices go into Global.GameMode and Global.SingleModeSelColor, and the
 * toggle buttons are redrawn from those globals. Close and Begin both raise a click shield and
 * play the close animation, recording in m_go which one was pressed. OnAniCompleted acts only once
 * that animation ends. Close saves the choices and returns to WndMain. Begin saves them, opens the
 * HUD, builds the map, starts a round, and then either resumes a saved game for that mode or
 * starts the tutorial.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class WndSingleModeReady : Window<WndSingleModeReady>
    {
        public WndSingleModeReady() { }

        public override string PrefabName
        {
            get { return "UI/WndSingleModeReady"; }
        }

        protected override void OnOpen()
        {
            m_button_TwoNum = GetButton("Button_TwoNum");
            m_button_FourNum = GetButton("Button_FourNum");
            m_button_P1 = GetButton("Button_P1");
            m_button_P2 = GetButton("Button_P2");
            m_button_P3 = GetButton("Button_P3");
            m_button_P4 = GetButton("Button_P4");

            m_image_P1 = GetImage("Image_P1");
            m_image_P2 = GetImage("Image_P2");
            m_image_P3 = GetImage("Image_P3");
            m_image_P4 = GetImage("Image_P4");

            m_node_shield = GetNode("Node_Shield");
        }

        /// <summary>
        /// The shield goes up on every show and comes down only when the open animation completes,
        /// so clicks are blocked while it plays. The toggles are then redrawn from the globals,
        /// which keep their values from earlier visits.
        /// </summary>
        protected override void OnShow()
        {
            m_node_shield.gameObject.SetActive(true);

            setNumToggle();
            setColorToggle();
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndSingleModeReady_close");
                    // m_go only records the choice; the actual work waits for OnAniCompleted, so
                    // nothing changes until the animation finishes.
                    m_go = 1;
                    break;

                case "Button_TwoNum":
                    Debug.Log("单人模型，1个电脑");
                    Global.GameMode = EGameMode.e_mapfour_single_two;
                    setNumToggle();
                    break;

                case "Button_FourNum":
                    Debug.Log("单人模型，3个电脑");
                    Global.GameMode = EGameMode.e_mapfour_single_four;
                    setNumToggle();
                    break;

                // The P1 to P4 buttons map to red, blue, yellow and green, and setColorToggle uses
                // the same mapping.
                case "Button_P1":
                    Global.SingleModeSelColor = EColorType.e_ct_red;
                    setColorToggle();
                    break;

                case "Button_P2":
                    Global.SingleModeSelColor = EColorType.e_ct_blue;
                    setColorToggle();
                    break;

                case "Button_P3":
                    Global.SingleModeSelColor = EColorType.e_ct_yellow;
                    setColorToggle();
                    break;

                case "Button_P4":
                    Global.SingleModeSelColor = EColorType.e_ct_green;
                    setColorToggle();
                    break;

                case "Button_Begin":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndSingleModeReady_close");
                    m_go = 2;
                    break;
            }
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndSingleModeReady_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;

                case "WndSingleModeReady_close":
                    // m_go 1 comes from Button_Close. It saves the mode and color and brings
                    // WndMain back.
                    if (m_go == 1)
                    {
                        Singleton<PlayerDataManager>.Instance.setCCcomputerNum(Global.GameMode);
                        Singleton<PlayerDataManager>.Instance.setCCselectColor(Global.SingleModeSelColor);
                        Window<WndMain>.Instance.Show();
                        Hide();
                    }
                    else if (m_go == 2)
                    {
                        // Begin path order: save the choices, hide both windows, pick a
                        // difficulty, open the HUD, build the map, start the round, record the
                        // stat, then resume a saved game or start the tutorial.
                        Helper.StopBgm();
                        Singleton<PlayerDataManager>.Instance.setCCcomputerNum(Global.GameMode);
                        Singleton<PlayerDataManager>.Instance.setCCselectColor(Global.SingleModeSelColor);
                        Window<WndMain>.Instance.Hide();
                        Hide();

                        //播放开始音效
                        Helper.PlayAudio("sound_kaishi");

                        // Random.Range with int arguments excludes the upper bound. With three
                        // entries in CombatComputerAiDifficultys it yields 0, 1 or 2.
                        Global.Difficulty = UnityEngine.Random.Range(0, Global.CombatComputerAiDifficultys.Length);
                        // The HUD is opened before createMap and beginRound run.
                        createHud();

                        Singleton<MapManager>.Instance.createMap();

                        //开始回合
                        Singleton<MapManager>.Instance.beginRound();

                        //数据埋点
                        Singleton<PlayerDataManager>.Instance.addCombatComputerAllnum();
                        
                        Helper.localPlayerAddNotice();

                        // The key joins the prefix and the enum name, for example
                        // "CombatComputerData_e_mapfour_single_two", so each mode keeps its own
                        // save. A saved game wins over the tutorial, and the tutorial starts only
                        // while att_cc_teachStep is at most cc_teachStep_max.
                        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("CombatComputerData_" + Global.GameMode)))
                        {
                            Helper.loadCombatComputer();
                        }
                        else if (Singleton<PlayerDataManager>.Instance.att_cc_teachStep <= PlayerDataManager.cc_teachStep_max)
                        {
                            Singleton<PlayerDataManager>.Instance.initCCTeachStep();
                            Singleton<PlayerDataManager>.Instance.beginCCTeachStep();
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Only the button for the other mode stays visible, so pressing it switches the mode. For
        /// any other GameMode value both buttons keep their current state.
        /// </summary>
        private void setNumToggle()
        {
            if (Global.GameMode == EGameMode.e_mapfour_single_two)
            {
                m_button_TwoNum.gameObject.SetActive(false);
                m_button_FourNum.gameObject.SetActive(true);
            }
            else if (Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                m_button_TwoNum.gameObject.SetActive(true);
                m_button_FourNum.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// All four buttons are reset to clickable with their markers hidden, and then the one
        /// matching the current color is marked and made unclickable. A color outside the four
        /// cases leaves nothing marked.
        /// </summary>
        private void setColorToggle()
        {
            m_button_P1.image.raycastTarget = true;
            m_button_P2.image.raycastTarget = true;
            m_button_P3.image.raycastTarget = true;
            m_button_P4.image.raycastTarget = true;

            m_image_P1.gameObject.SetActive(false);
            m_image_P2.gameObject.SetActive(false);
            m_image_P3.gameObject.SetActive(false);
            m_image_P4.gameObject.SetActive(false);

            switch (Global.SingleModeSelColor)
            {
                case EColorType.e_ct_red:
                    m_button_P1.image.raycastTarget = false;
                    m_image_P1.gameObject.SetActive(true);
                    break;

                case EColorType.e_ct_green:
                    m_button_P4.image.raycastTarget = false;
                    m_image_P4.gameObject.SetActive(true);
                    break;

                case EColorType.e_ct_yellow:
                    m_button_P3.image.raycastTarget = false;
                    m_image_P3.gameObject.SetActive(true);
                    break;

                case EColorType.e_ct_blue:
                    m_button_P2.image.raycastTarget = false;
                    m_image_P2.gameObject.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// 创建hud
        /// </summary>
        private void createHud()
        {
            // Only the two four-map single modes open WndSingleModeHud and call SpInit; any other
            // mode opens no HUD here.
            switch (Global.GameMode)
            {
                case EGameMode.e_mapfour_single_four:
                case EGameMode.e_mapfour_single_two:
                    Window<WndSingleModeHud>.Instance.Open(EUIcanvas.e_ui_canvas_front);
                    Window<WndSingleModeHud>.Instance.SpInit();
                    break;
            }
        }

        private Button m_button_TwoNum;

        private Button m_button_FourNum;

        private Button m_button_P1;

        private Button m_button_P2;

        private Button m_button_P3;

        private Button m_button_P4;

        private Image m_image_P1;

        private Image m_image_P2;

        private Image m_image_P3;

        private Image m_image_P4;

        private RectTransform m_node_shield;
        /// <summary>
        /// 0 until a button is pressed, 1 after Close, 2 after Begin. It isn't reset, so a later
        /// close animation repeats the last choice.
        /// </summary>
        private int m_go;
    }
}
