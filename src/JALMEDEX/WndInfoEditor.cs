/*
 * Drives a player profile window with two panels: a record panel showing coins, level, experience
 * progress and win statistics, and an edit panel for choosing name, head portrait and country.
 * Choices made in the edit panel are held in m_cur_head and m_cur_country and are written to
 * PlayerDataManager only when the edit panel's close animation finishes with m_go set to 1 by the
 * Ok button. Button clicks start animations, and OnAniCompleted reacts to each finished one by
 * swapping panels, committing changes or hiding the window. A shield node is raised before most
 * animations and lowered when they complete. While logged in to Facebook, the Facebook portrait
 * and name take priority over the saved ones.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

namespace JALMEDEX
{
    /// <summary>
    /// Overrides the base window's OnOpen, OnShow, OnClicked and OnAniCompleted hooks;
    /// Window&lt;WndInfoEditor&gt;.Instance is how WndInfoEditorSupport reaches this window.
    /// </summary>
    public sealed class WndInfoEditor : Window<WndInfoEditor>
    {
        public override string PrefabName { get { return "UI/WndInfoEditor"; } }

        /// <summary>
        /// Exposes the Facebook button, which stays null until OnOpen has cached it.
        /// </summary>
        public Button att_button_fb { get { return m_button_fb; } }

        InputField m_input_name;

        /// <summary>
        /// m_ok_action runs after an Ok commit and m_return_action after the window hides; both are
        /// cleared when the record panel closes, so each setAction call covers one session.
        /// </summary>
        System.Action m_ok_action = null;
        System.Action m_return_action = null;

        Image m_image_scrollViewCountry = null;

        Image m_image_head = null;

        Image m_image_country = null;

        Text m_text_country = null;

        Transform m_node_record = null;

        Transform m_node_alter = null;

        /// <summary>
        /// Pending selections, not yet saved; they start at -1 and are refreshed from
        /// PlayerDataManager by OnOpen, OnShow and the Return button.
        /// </summary>
        int m_cur_country = -1;
        int m_cur_head = -1;

        Image m_image_buttonHead = null;

        Image m_image_country1 = null;

        Button m_button_head = null;

        Button m_button_editor = null;

        Button m_button_closeRecord = null;

        Button m_button_fb = null;

        Slider m_slider_exp = null;

        Text m_text_name = null;

        Text m_text_id = null;

        Text m_text_level = null;

        Text m_text_allCoin = null;

        Text m_text_expSlider = null;
        Text m_text_totalWinsAndTotal = null;

        Text m_text_totalWinsRate = null;

        Text m_text_classicWinsAndTotal = null;

        Text m_text_classicWinsRate = null;

        Text m_text_quickWinsAndTotal = null;

        Text m_text_quickWinsRate = null;

        Text m_text_computerWinsAndTotal = null;

        Text m_text_computerWinsRate = null;

        Text m_text_escapeWinsAndTotal = null;

        Text m_text_escapeWinsRate = null;

        /// <summary>
        /// One lock overlay and label per portrait; slot i belongs to portrait id i + 1, so
        /// portrait id 0 has no overlay.
        /// </summary>
        Image[] m_image_headLock = new Image[17];
        Text[] m_text_headLock = new Text[17];

        Text m_text_maxCount = null;

        RectTransform m_node_shield = null;

        protected override void OnOpen()
        {
            // Caches child UI references by object name; OnShow, the click handlers and the public
            // setters dereference these fields, so they depend on OnOpen having run first.
            m_button_fb = GetButton("Button_Fb");

            m_input_name = GetInput("Input_Name");

            m_image_scrollViewCountry = GetImage("Image_ScrollViewCountry");
            // The country list starts hidden; Button_Country toggles it and setCountry hides it
            // again after a pick.
            m_image_scrollViewCountry.gameObject.SetActive(false);

            m_cur_country = Singleton<PlayerDataManager>.Instance.att_country_id;
            m_cur_head = Singleton<PlayerDataManager>.Instance.att_head_id;

            m_image_head = GetImage("Image_Head");
            m_image_country = GetImage("Image_Country");
            m_text_country = GetText("Text_Country");
            // The saved country id indexes Global.CountryNames directly, so it must lie within
            // that array.
            m_text_country.text = Global.CountryNames[m_cur_country];

            m_node_record = GetNode("Node_Record");
            m_node_alter = GetNode("Node_Alter");
            // Only the record panel is visible at first; the edit panel is shown by the head or
            // editor buttons.
            m_node_alter.gameObject.SetActive(false);

            m_image_buttonHead = GetButton("Button_Head").GetComponent<Image>();

            m_image_country1 = GetImage("Image_Country1");

            m_slider_exp = GetSlider("Slider_Exp");

            m_text_name = GetText("Text_Name");

            m_text_id = GetText("Text_ID");

            m_text_allCoin = GetText("Text_AllCoin");

            m_text_level = GetText("Text_Level");

            m_text_expSlider = GetText("Text_ExpSlider");

            m_text_totalWinsAndTotal = GetText("Text_TotalWinsAndTotal");

            m_text_totalWinsRate = GetText("Text_TotalWinsRate");

            m_text_classicWinsAndTotal = GetText("Text_ClassicWinsAndTotal");

            m_text_classicWinsRate = GetText("Text_ClassicWinsRate");

            m_text_quickWinsAndTotal = GetText("Text_QuickWinsAndTotal");

            m_text_quickWinsRate = GetText("Text_QuickWinsRate");

            m_text_computerWinsAndTotal = GetText("Text_ComputerWinsAndTotal");

            m_text_computerWinsRate = GetText("Text_ComputerWinsRate");

            m_text_escapeWinsAndTotal = GetText("Text_EscapeRateWinsAndTotal");

            m_text_escapeWinsRate = GetText("Text_EscapeRateWinsRate");

            m_text_maxCount = GetText("Text_MaxCount");

            m_node_shield = GetNode("Node_Shield");

            // Object names are numbered from 1, so i = 0 finds "Image_HeadLock#1" and
            // "Text_HeadLock#1".
            for (int i = 0; i < this.m_image_headLock.Length; ++i)
            {
                m_image_headLock[i] = GetImage("Image_HeadLock#" + (i + 1));
                m_text_headLock[i] = GetText("Text_HeadLock#" + (i + 1));
            }
        }

        protected override void OnClose()
        {
            m_image_scrollViewCountry.gameObject.SetActive(true);
        }

        protected override void OnShow()
        {
            // The shield is lowered again when WndInfoEditor_Record_open completes.
            m_node_shield.gameObject.SetActive(true);

            // Re-reading the saved ids on every show discards any unsaved selections left from an
            // earlier session.
            m_cur_country = Singleton<PlayerDataManager>.Instance.att_country_id;
            m_cur_head = Singleton<PlayerDataManager>.Instance.att_head_id;

            // LoadRecordInfo reads m_cur_country, so it has to run after the ids are refreshed
            // above.
            LoadRecordInfo();
            setRecord();

            m_image_country.sprite = SpriteManager.Instance.NationalFlagList[m_cur_country];

            if (FB.IsLoggedIn)
            {
                m_button_fb.image.sprite = SpriteManager.Instance.FBLogionOut;

                // Falls back to the chosen built-in portrait while no Facebook portrait is
                // available.
                if (FacebookMessage.Instance.att_portrait != null)
                {
                    m_image_head.sprite = FacebookMessage.Instance.att_portrait;
                    m_image_buttonHead.sprite = FacebookMessage.Instance.att_portrait;
                }
                else
                {
                    m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];
                    m_image_buttonHead.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];
                }

                // An empty Facebook name falls back to the saved name.
                if (!string.IsNullOrEmpty( FacebookMessage.Instance.att_name))
                {
                    m_input_name.text = FacebookMessage.Instance.att_name;
                    m_text_name.text = FacebookMessage.Instance.att_name;
                }
                else
                {
                    m_input_name.text = Singleton<PlayerDataManager>.Instance.att_name;
                    m_text_name.text = Singleton<PlayerDataManager>.Instance.att_name;
                }
            }
            else
            {
                m_button_fb.image.sprite = SpriteManager.Instance.FBLogionIn;

                m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];
                m_image_buttonHead.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];

                m_input_name.text = Singleton<PlayerDataManager>.Instance.att_name;
                m_text_name.text = Singleton<PlayerDataManager>.Instance.att_name;
            }

            // A portrait is unlocked if its state flag is already set or the player's level has
            // reached its unlock level; in the second case unlockPortrait records it, so later
            // shows take the first branch. Example: at level 5 with unlock level 8, the overlay
            // shows "LV.8 Unlock".
            for (int i = 0; i < this.m_image_headLock.Length; ++i)
            {
                int hid = i + 1;

                if (Singleton<PlayerDataManager>.Instance.att_portraitStateArrays[hid] == true)
                {
                    m_image_headLock[i].gameObject.SetActive(false);
                }
                else
                {
                    int level = Singleton<PlayerDataManager>.Instance.getLevel();
                    int unlocklv = Singleton<PropertyManager>.Instance.getPortraitUnloclLv(hid);

                    if (level >= unlocklv)
                    {
                        m_image_headLock[i].gameObject.SetActive(false);
                        Singleton<PlayerDataManager>.Instance.unlockPortrait(hid);
                    }
                    else
                    {
                        m_image_headLock[i].gameObject.SetActive(true);
                        m_text_headLock[i].text = "LV." + unlocklv + " Unlock";
                    }
                }
            }
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Country":
                    // Toggles the country list open or closed.
                    m_image_scrollViewCountry.gameObject.SetActive(!m_image_scrollViewCountry.gameObject.activeSelf);
                    break;
                case "Button_Ok":
                    // Nothing is saved here; m_go = 1 tells the handler for the finished close
                    // animation to commit the pending selections.
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndInfoEditor_Alter_close");
                    m_go = 1;
                    break;
                case "Button_Return":
                    // Return reverts pending selections to the saved values and refreshes the
                    // country display; m_go = 2 then only hides the edit panel.
                    m_cur_country = Singleton<PlayerDataManager>.Instance.att_country_id;
                    m_cur_head = Singleton<PlayerDataManager>.Instance.att_head_id;

                    m_image_country.sprite = SpriteManager.Instance.NationalFlagList[m_cur_country];
                    m_image_country1.sprite = SpriteManager.Instance.NationalFlagList[m_cur_country];
                    m_text_country.text = Global.CountryNames[m_cur_country];

                    // While logged in to Facebook, the Facebook head and name shown are left as
                    // they are.
                    if(!FB.IsLoggedIn)
                    {
                        m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];
                        m_image_buttonHead.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];

                        m_input_name.text = Singleton<PlayerDataManager>.Instance.att_name;
                    }

                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndInfoEditor_Alter_close");
                    m_go = 2;

                    break;
                // Both buttons close the record panel; when that animation completes the window
                // hides and the return callback runs.
                case "Button_Okey":
                case "Button_CloseRecord":
                    m_node_shield.gameObject.SetActive(true);

                    mAnim.Play("WndInfoEditor_Record_close");
                    break;
                case "Button_Head":
                case "Button_Head1":
                    // Unlike Button_Editor, this path leaves the record panel active beneath the
                    // edit panel.
                    m_node_alter.gameObject.SetActive(true);
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndInfoEditor_Alter_open");
                    break;
                case "Button_Editor":
                    m_node_record.gameObject.SetActive(false);
                    m_node_alter.gameObject.SetActive(true);
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndInfoEditor_Alter_open");
                    break;
                case "Button_Fb":
                    // Logs out if logged in, otherwise starts a login.
                    if (FB.IsLoggedIn)
                    {
                        FacebookMessage.Instance.FacebookLogout();
                    }
                    else
                    {
                        FacebookMessage.Instance.FacebookLogin();
                    }
                    break;

            }
        }

        /// <summary>
        /// Acts as the step after each animation: open animations only lower the shield, the edit
        /// close commits or discards and then reopens the record panel, and the record close hides
        /// the window.
        /// </summary>
        protected override void OnAniCompleted(string name)
        {
            switch(name)
            {
                case "WndInfoEditor_Record_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndInfoEditor_Alter_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndInfoEditor_Alter_close":
                    m_node_shield.gameObject.SetActive(false);

                    // With any m_go value other than 1 or 2 (it is 0 before any Ok or Return
                    // click), neither the save nor hiding the edit panel happens here.
                    if (m_go == 1)
                    {
                        // 保存
                        if (!string.IsNullOrEmpty(m_input_name.text))
                        {
                            string stringData = m_input_name.text;
                            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(stringData);
                            // The limit counts UTF-8 bytes, not characters: 32 ASCII letters pass,
                            // while 11 characters of 3 bytes each (33 bytes) are rejected. A
                            // rejected or empty name keeps the saved name, but country and head
                            // below are still saved.
                            int mLength_NickName = byteArray.Length;

                            const int MAX_length_NickName = 32;

                            if (mLength_NickName > MAX_length_NickName)
                            {
                                Window<WndTips>.Instance.Open();
                                string str = "Names are too long to exceed 32 bytes";
                                Window<WndTips>.Instance.setNotice(str);                                
                            }
                            else
                            {
                                Singleton<PlayerDataManager>.Instance.setName(m_input_name.text);
                            }
                        }

                        // The >= 0 checks skip the -1 starting values.
                        if (m_cur_country >= 0)
                        {
                            Singleton<PlayerDataManager>.Instance.setCountry(m_cur_country);
                        }

                        if (m_cur_head >= 0)
                        {
                            Singleton<PlayerDataManager>.Instance.setHead(m_cur_head);
                        }

                        // Refreshes the display from saved data only when not logged in to
                        // Facebook, whose name and portrait stay shown otherwise.
                        if (!FB.IsLoggedIn)
                        {
                            m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];
                            m_image_buttonHead.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];

                            m_input_name.text = Singleton<PlayerDataManager>.Instance.att_name;
                            m_text_name.text = Singleton<PlayerDataManager>.Instance.att_name;
                        }

                        if (m_ok_action != null)
                        {
                            m_ok_action();
                        }

                        m_node_alter.gameObject.SetActive(false);
                        // Called after the local setters above have stored the new name, country
                        // and head.
                        Singleton<GameNetwork>.Instance.modifyPlayerAttribute();
                    }
                    else if (m_go == 2)
                    {
                        m_node_alter.gameObject.SetActive(false);
                    }

                    // Both outcomes return to the record panel, raising the shield for its open
                    // animation.
                    m_node_record.gameObject.SetActive(true);
                    m_node_shield.gameObject.SetActive(true);

                    mAnim.Play("WndInfoEditor_Record_open");

                    break;
                case "WndInfoEditor_Record_close":
                    m_node_shield.gameObject.SetActive(false);
                    // The window hides before the return callback runs, and both callbacks are
                    // then cleared so a later close does not fire stale ones.
                    this.Hide();

                    if (m_return_action != null)
                    {
                        m_return_action();
                    }

                    m_ok_action = null;
                    m_return_action = null;

                    break;
            }
        }

        /// <summary>
        /// Repeats the coin, level and experience part of LoadRecordInfo without touching the flag
        /// or ID, for refreshing those values while the window is open.
        /// </summary>
        public void updateCoinLvShow()
        {
            m_text_allCoin.text = Singleton<PlayerDataManager>.Instance.getCoin().ToString();

            m_text_level.text = "LV." + Singleton<PlayerDataManager>.Instance.getLevel();

            if (Singleton<PlayerDataManager>.Instance.isMaxLevel() == true)
            {
                m_text_expSlider.text = "max";
                m_slider_exp.value = 1f;
            }
            else
            {
                int level = Singleton<PlayerDataManager>.Instance.getLevel();
                int myExp = Singleton<PlayerDataManager>.Instance.getExp();
                // att_levelPropertys[level].att_exp is the total experience for the current level;
                // above level 1 both values are made relative to the previous level's total.
                // Example: level 3, totals 300 and 120, exp 200 gives "80/180" and a slider value
                // of about 0.44. At level 1 the raw exp is compared with the level 1 total.
                int nextExp = Singleton<PropertyManager>.Instance.att_levelPropertys[level].att_exp;

                if (level - 1 > 0)
                {
                    int lastExp = Singleton<PropertyManager>.Instance.att_levelPropertys[level - 1].att_exp;

                    myExp = myExp - lastExp;
                    nextExp = nextExp - lastExp;
                }

                m_text_expSlider.text = myExp + "/" + nextExp;

                m_slider_exp.value = (float)myExp / (float)nextExp;
            }
        }

        private void LoadRecordInfo()
        {
            // Uses m_cur_country, so the caller must set it first.
            m_image_country1.sprite = SpriteManager.Instance.NationalFlagList[m_cur_country];

            m_text_allCoin.text = Singleton<PlayerDataManager>.Instance.getCoin().ToString();

            m_text_level.text = "LV." + Singleton<PlayerDataManager>.Instance.getLevel();

            if (Singleton<PlayerDataManager>.Instance.isMaxLevel() == true)
            {
                m_text_expSlider.text = "max";
                m_slider_exp.value = 1f;
            }
            else
            {
                int level = Singleton<PlayerDataManager>.Instance.getLevel();
                int myExp = Singleton<PlayerDataManager>.Instance.getExp();
                int nextExp = Singleton<PropertyManager>.Instance.att_levelPropertys[level].att_exp;

                if (level - 1 > 0)
                {
                    int lastExp = Singleton<PropertyManager>.Instance.att_levelPropertys[level - 1].att_exp;

                    myExp = myExp - lastExp;
                    nextExp = nextExp - lastExp;
                }

                m_text_expSlider.text = myExp + "/" + nextExp;

                m_slider_exp.value = (float)myExp / (float)nextExp;
            }

            // The ID line is hidden while there is no player info.
            if (Client.Instance.att_player_info == null)
            {
                m_text_id.gameObject.SetActive(false);
            }
            else
            {
                m_text_id.gameObject.SetActive(true);

                m_text_id.text = "ID:" + Client.Instance.att_player_info.m_playerID;
            }
        }

        private void ShowRecord()
        {

        }

        /// <summary>
        /// Registers the callbacks used by this session; OnAniCompleted clears them when the record
        /// panel closes.
        /// </summary>
        public void setAction(System.Action okAction,System.Action returnAction)
        {
            m_ok_action = okAction;
            m_return_action = returnAction;
        }

        /// <summary>
        /// Changes only the pending head and its display; it is saved only through the Ok path.
        /// Negative indexes are ignored.
        /// </summary>
        public void setHead(int index)
        {
            if(index < 0)
            {
                return;
            }

            m_cur_head = index;
            m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];
            m_image_buttonHead.sprite = SpriteManager.Instance.HeadPortraitList[m_cur_head];
        }

        /// <summary>
        /// Updates the pending country, both flag images and the name, and closes the country list;
        /// like setHead it saves nothing and ignores negative indexes.
        /// </summary>
        public void setCountry(int index)
        {
            if (index < 0)
            {
                return;
            }

            m_cur_country = index;
            m_image_country.sprite = SpriteManager.Instance.NationalFlagList[m_cur_country];
            m_text_country.text = Global.CountryNames[m_cur_country];

            m_image_scrollViewCountry.gameObject.SetActive(false);

            m_image_country1.sprite = SpriteManager.Instance.NationalFlagList[m_cur_country];
        }

        /// <summary>
        /// The record arrays hold ready-made strings, [0] for the count text and [1] for the rate;
        /// only the computer win rate is computed here.
        /// </summary>
        public void setRecord()
        {
            m_text_totalWinsAndTotal.text = Singleton<PlayerDataManager>.Instance.att_record_totalWinRate[0];
            m_text_totalWinsRate.text = Singleton<PlayerDataManager>.Instance.att_record_totalWinRate[1];

            m_text_classicWinsAndTotal.text = Singleton<PlayerDataManager>.Instance.att_record_classic[0];
            m_text_classicWinsRate.text = Singleton<PlayerDataManager>.Instance.att_record_classic[1];

            m_text_quickWinsAndTotal.text = Singleton<PlayerDataManager>.Instance.att_record_quick[0];
            m_text_quickWinsRate.text = Singleton<PlayerDataManager>.Instance.att_record_quick[1];

            m_text_computerWinsAndTotal.text = Singleton<PlayerDataManager>.Instance.att_combatComputer_winnum + "/" + Singleton<PlayerDataManager>.Instance.att_combatComputer_allnum;

            if (Singleton<PlayerDataManager>.Instance.att_combatComputer_allnum <= 0)
            {
                m_text_computerWinsRate.text = "0%";
            }
            else
            {
                // The rate is cut to four characters rather than rounded: 2 wins of 3 gives
                // "66.66667", shown as "66.6%"; 1 of 8 gives "12.5%".
                string rateString = (((float)Singleton<PlayerDataManager>.Instance.att_combatComputer_winnum / (float)Singleton<PlayerDataManager>.Instance.att_combatComputer_allnum) * 100.0f).ToString();

                if(rateString.Length > 4)
                {
                    rateString = rateString.Substring(0, 4);
                }

                m_text_computerWinsRate.text = rateString + "%";
            }

            m_text_escapeWinsAndTotal.text = Singleton<PlayerDataManager>.Instance.att_record_escapeRate[0];
            m_text_escapeWinsRate.text = Singleton<PlayerDataManager>.Instance.att_record_escapeRate[1];

            // Only element [0] of the win streak record is shown.
            m_text_maxCount.text = Singleton<PlayerDataManager>.Instance.att_record_maxContinuityVictory[0];
        }

        /// <summary>
        /// Restores the saved head and name, reading att_head_id directly rather than the pending
        /// m_cur_head.
        /// </summary>
        public void clearFbInfo()
        {
            m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[Singleton<PlayerDataManager>.Instance.att_head_id];
            m_image_buttonHead.sprite = SpriteManager.Instance.HeadPortraitList[Singleton<PlayerDataManager>.Instance.att_head_id];

            m_input_name.text = Singleton<PlayerDataManager>.Instance.att_name;
            m_text_name.text = Singleton<PlayerDataManager>.Instance.att_name;
        }

        /// <summary>
        /// Puts the given sprite on both the profile image and the head button.
        /// </summary>
        public void setFbPortrait(Sprite sp)
        {
            m_image_head.sprite = sp;
            m_image_buttonHead.sprite = sp;
        }

        /// <summary>
        /// Writes the name to both the input field and the display label.
        /// </summary>
        public void setFbName(string name)
        {
            m_input_name.text = name;
            m_text_name.text = name;
        }

        /// <summary>
        /// Set to 1 by Ok and 2 by Return and read when the edit close animation completes; it is
        /// never reset, so the last click's value stays in place.
        /// </summary>
        int m_go;

        static System.Collections.Generic.Dictionary<string, int> jh;
    }
}
