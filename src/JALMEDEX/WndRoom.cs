/*
 * Shows a created room: its code, four player slots and a start button, all rebuilt by setRoom
 * whenever room data arrives. Empty slots fetch the friend list and open the invite window, while
 * filled slots ignore clicks. Starting needs at least two joined players, a count that only
 * setRoom updates. leaveRoom and closeRoom play the close animation, and its completion closes the
 * window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class WndRoom : Window<WndRoom>
    {
        private Text m_text_code;
        private Button[] m_button_players = new Button[4];
        private Text[] m_text_players = new Text[4];
        private Button m_button_startGame;
        /// <summary>
        /// Joined-player count from the last setRoom call; the start button click checks it.
        /// </summary>
        private int m_player_num;

        private RectTransform m_node_shield;
        #region -----------------------base funciton---------------------

        /// <summary>
        ///构造函数
        /// </summary>
        public WndRoom() { }

        /// <summary>
        ///预制体名称
        /// </summary>
        public override string PrefabName
        {
            get { return "UI/WndRoom"; }
        }

        /// <summary>
        /// 打开
        /// </summary>
        protected override void OnOpen()
        {
            m_text_code = GetText("Text_Code");
            for (int i = 0; i < m_button_players.Length; ++i)
            {
                m_button_players[i] = GetButton("Button_Player#" + i);
                m_text_players[i] = GetText("Text_Player#" + i);
            }
            m_button_startGame = GetButton("Button_StartGame");
            // Opening the room hides the build-room window if it is still visible.
            if (Window<WndBuildRoom>.Instance.IsVisible)
            {
                Window<WndBuildRoom>.Instance.Hide();
            }
            m_node_shield = GetNode("Node_Shield");
        }

        /// <summary>
        /// 窗口按钮点击事件
        /// </summary> 
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    // When not logged in, no leave request is sent; only the Helper.isLevelRoom
                    // flag is set.
                    if (Client.Instance.att_isLogin)
                    {
                        GameNetwork.Instance.leaveRoom(Global.RooomId);
                    }
                    else
                    {
                        Helper.isLevelRoom = true;
                    }
                    break;
                case "Button_Share":
                    FacebookMessage.Instance.ShareGameRoom(m_text_code.text);
                    break;
                case "Button_Player#0":
                case "Button_Player#1":
                case "Button_Player#2":
                case "Button_Player#3":
                    // Any empty slot requests the friend list and shows the invite window; which
                    // slot was pressed is not used.
                    GameNetwork.Instance.getFriendList();
                    Window<WndRoomInvite>.Instance.Show();
                    break;
                case "Button_StartGame":
                    // With fewer than two players the click does nothing.
                    if (this.m_player_num >= 2)
                    {
                        GameNetwork.Instance.startPlayChess();
                        return;
                    }
                    break;
            }
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndRoom_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndRoom_close":
                    m_node_shield.gameObject.SetActive(false);
                    Close();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Resets all four slots to the clickable add-friend sprite, then fills slot j with joined
        /// player j in list order and stops it taking clicks. E.g. three players fill slots 0 to 2
        /// and leave slot 3 as an invite slot. The local player is drawn from WndMain's head image
        /// and name; Helper draws the others.
        /// </summary>
        public void setRoom(LudoProto.EnterAndUpdateRoomRes res)
        {
            m_player_num = res.m_joinPlayerInfoList.Count;
            m_text_code.text = res.m_roomid.ToString();
            for (int i = 0; i < 4; ++i)
            {
                m_button_players[i].image.raycastTarget = true;
                m_button_players[i].image.sprite = SpriteManager.Instance.RoomAddFriend;
                m_button_players[i].image.SetNativeSize();
                m_text_players[i].text = string.Empty;
            }
            for (int j = 0; j < res.m_joinPlayerInfoList.Count; ++j)
            {
                m_button_players[j].image.raycastTarget = false;
                if (res.m_joinPlayerInfoList[j].m_playerID == Global.PlayerId)
                {
                    m_button_players[j].image.sprite = Window<WndMain>.Instance.att_image_head.sprite;
                    m_text_players[j].text = Window<WndMain>.Instance.att_text_name.text;
                }
                else
                {
                    Helper.setPortraitAndNicknameShow(m_text_players[j], m_button_players[j].image, res.m_joinPlayerInfoList[j].m_nickname, (int)res.m_joinPlayerInfoList[j].m_portraitid, res.m_joinPlayerInfoList[j].m_fbid, string.Empty);
                }
                m_button_players[j].image.SetNativeSize();
            }
            // The start button appears only when the first listed player is the local client; an
            // empty list hides it.
            if (res.m_joinPlayerInfoList.Count <= 0)
            {
                m_button_startGame.gameObject.SetActive(false);
                return;
            }
            if (res.m_joinPlayerInfoList[0].m_playerID == Client.Instance.att_player_info.m_playerID)
            {
                m_button_startGame.gameObject.SetActive(true);
                return;
            }
            m_button_startGame.gameObject.SetActive(false);
        }
        /// <summary>
        /// leaveRoom and closeRoom both raise the shield and play the close animation; the window
        /// closes in OnAniCompleted.
        /// </summary>
        public void leaveRoom()
        {
            m_node_shield.gameObject.SetActive(true);
            mAnim.Play("WndRoom_close");
        }
        public void closeRoom()
        {
            m_node_shield.gameObject.SetActive(true);
            mAnim.Play("WndRoom_close");
        }
    }
}
