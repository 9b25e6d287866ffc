/*
 * Runs the settings panel: music, sound and push-notice toggles, a rules sub-panel and a button
 * that opens an app store page. Each toggle is a pair of buttons with exactly one visible.
 * Clicking one swaps the pair, updates AudioManager or the push setting and stores the choice
 * through PlayerDataManager. OnOpen applies the stored audio settings once, OnShow refreshes the
 * notice pair each time, and the panel-close animation hides this window and returns to WndMain.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace JALMEDEX
{
    public class WndSetting : Window<WndSetting>
    {
        //关闭按钮
        private Button m_button_Close;
        //音乐开关按钮
        private Button m_button_MusicOpen;
        private Button m_button_MusicClose;
        //音效开关按钮
        private Button m_button_SoundOpen;
        private Button m_button_SoundClose;
        //游戏规则按钮
        private Button m_button_Rules;
        //评价按钮
        private Button m_button_Enaluate;
        private Button m_button_Ok;
        /// <summary>
        /// Rules sub-panel, hidden on open and shown only between the rule open and close
        /// animations.
        /// </summary>
        private Transform m_node_Rule;
        private RectTransform m_node_shield;
        //成就显示节点
        private List<ItemAchive> m_itemAchiveList = new List<ItemAchive>();
        //通知提示界面
        private Button m_button_openNotice;
        private Button m_button_closeNotice;

        public WndSetting() { }

        public override string PrefabName
        {
            get { return "UI/WndSet"; }
        }

        protected override void OnOpen()
        {
            this.m_button_Close = GetButton("Button_Close");
            this.m_button_MusicOpen = GetButton("Button_MusicOpen");
            this.m_button_MusicClose = GetButton("Button_MusicClose");
            this.m_button_SoundOpen = GetButton("Button_SoundOpen");
            this.m_button_SoundClose = GetButton("Button_SoundClose");
            this.m_button_Rules = GetButton("Button_Rules");
            this.m_button_Enaluate = GetButton("Button_Evaluate");
            this.m_button_Ok = GetButton("Button_OK");
            this.m_node_Rule = GetNode("Node_Rule");
            // The rules node starts hidden so the panel opens on the settings view.
            m_node_Rule.gameObject.SetActive(false);
            // Must run after the music and sound buttons are looked up, because it toggles them.
            this.EnterLoadMusicAndSound();

            m_node_shield = GetNode("Node_Shield");
            m_button_openNotice = GetButton("Button_OpenNotice");
            m_button_closeNotice = GetButton("Button_CloseNotice");

        }

        protected override void OnClose()
        {

        }

        protected override void OnShow()
        {
            m_node_shield.gameObject.SetActive(true);
            // When push is on, the close-notice button is the one shown, so the visible button
            // always offers the opposite action.
            if (PlayerDataManager.Instance.att_open_push)
            {
                m_button_openNotice.gameObject.SetActive(false);
                m_button_closeNotice.gameObject.SetActive(true);

            }
            else
            {
                m_button_openNotice.gameObject.SetActive(true);
                m_button_closeNotice.gameObject.SetActive(false);
            }
        }

        protected override void OnHide()
        {

        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndSet_Panel_close");
                    break;
                case "Button_MusicOpen":
                    // The Open button is visible while music plays; pressing it mutes music and
                    // stores 0. The Close button reverses this and stores 1, the value
                    // EnterLoadMusicAndSound treats as on.
                    this.m_button_MusicClose.gameObject.SetActive(true);
                    this.m_button_MusicOpen.gameObject.SetActive(false);
                    AudioManager.Instance.MuteOfMusic = true;
                    PlayerDataManager.Instance.SetSettingMusic(0);
                    break;
                case "Button_MusicClose":
                    this.m_button_MusicClose.gameObject.SetActive(false);
                    this.m_button_MusicOpen.gameObject.SetActive(true);
                    AudioManager.Instance.MuteOfMusic = false;
                    PlayerDataManager.Instance.SetSettingMusic(1);
                    break;
                case "Button_SoundOpen":
                    // Sound effects follow the same pair scheme as music, stored as 0 for muted
                    // and 1 for on.
                    this.m_button_SoundClose.gameObject.SetActive(true);
                    this.m_button_SoundOpen.gameObject.SetActive(false);
                    AudioManager.Instance.MuteOfAudioEffect = true;
                    PlayerDataManager.Instance.SetSettingSound(0);
                    break;
                case "Button_SoundClose":
                    this.m_button_SoundClose.gameObject.SetActive(false);
                    this.m_button_SoundOpen.gameObject.SetActive(true);
                    AudioManager.Instance.MuteOfAudioEffect = false;
                    PlayerDataManager.Instance.SetSettingSound(1);
                    break;
                case "Button_Rules":
                    // The rules node is shown before its animation starts, and the shield blocks
                    // input until WndSet_Rule_open completes.
                    this.m_node_Rule.gameObject.SetActive(true);
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndSet_Rule_open");
                    break;
                case "Button_Evaluate":
                    this.OnRateToHuawei();
                    break;
                case "Button_OK":
                    // The rules node stays visible during the close animation and is hidden only
                    // in OnAniCompleted.
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndSet_Rule_close");
                    break;
                case "Button_OpenNotice":
                    this.m_button_openNotice.gameObject.SetActive(false);
                    this.m_button_closeNotice.gameObject.SetActive(true);
                    PlayerDataManager.Instance.openPush();
                    break;
                case "Button_CloseNotice":
                    this.m_button_openNotice.gameObject.SetActive(true);
                    this.m_button_closeNotice.gameObject.SetActive(false);
                    PlayerDataManager.Instance.closePush();
                    break;
            }
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndSet_Panel_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndSet_Rule_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndSet_Rule_close":
                    m_node_shield.gameObject.SetActive(false);
                    m_node_Rule.gameObject.SetActive(false);
                    break;
                // Closing needs no save step because each toggle stored its value when clicked.
                case "WndSet_Panel_close":
                    m_node_shield.gameObject.SetActive(false);
                    Hide();
                    Window<WndMain>.Instance.Show();
                    break;
            }
        }

        //进入加载存储的声音 
        private void EnterLoadMusicAndSound()
        {
            // A stored value of 1 unmutes music and shows the Open button; any other value,
            // including 0, mutes it and shows Close.
            if (PlayerDataManager.Instance.GetMusic == 1)
            {
                AudioManager.Instance.MuteOfMusic = false;
                this.m_button_MusicClose.gameObject.SetActive(false);
                this.m_button_MusicOpen.gameObject.SetActive(true);
            }
            else
            {
                AudioManager.Instance.MuteOfMusic = true;
                this.m_button_MusicClose.gameObject.SetActive(true);
                this.m_button_MusicOpen.gameObject.SetActive(false);
            }

            // Sound uses the same rule: only 1 counts as on.
            if (PlayerDataManager.Instance.GetSound == 1)
            {
                AudioManager.Instance.MuteOfAudioEffect = false;
                this.m_button_SoundClose.gameObject.SetActive(false);
                this.m_button_SoundOpen.gameObject.SetActive(true);
            }
            else
            {
                AudioManager.Instance.MuteOfAudioEffect = true;
                this.m_button_SoundClose.gameObject.SetActive(true);
                this.m_button_SoundOpen.gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// On Android, builds an ACTION_VIEW intent for the market URI of appPkg, limits it to the
        /// marketPkg app with setPackage and starts it from Unity's current activity. In the editor
        /// nothing happens.
        /// </summary>
        private void RateToOther(string appPkg, string marketPkg)
        {
            if (!Application.isEditor)
            {
                using (AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent"))
                {
                    using (AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent"))
                    {
                        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_VIEW"));
                        using (AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri"))
                        {
                            // The URI is the market scheme with appPkg appended after details?id=.
                            using (AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "market://details?id=" + appPkg))
                            {
                                intentObject.Call<AndroidJavaObject>("setData", uriObject);
                                intentObject.Call<AndroidJavaObject>("setPackage", marketPkg);

                                // UnityPlayer.currentActivity supplies the Android activity that
                                // launches the intent.
                                AndroidJavaClass UPClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                                AndroidJavaObject UObject = UPClass.GetStatic<AndroidJavaObject>("currentActivity");
                                UObject.Call("startActivity", intentObject);
                            }
                        }
                    }
                }
            }
        }

        private void OnRateToHuawei()
        {
            // Passes fixed app and store package names to RateToOther.
            this.RateToOther("com.example.app", "com.android.vending");
        }
    }
}
