/*
 * Drives the room-setup window, which has two pages: one creates a private room and one joins a
 * room by its numeric code. OnOpen looks up the widgets, and OnShow resets the page, the colour
 * markers and the stake text. OnClicked changes the shared Global colour and deposit index, or
 * sends a create, invite or find request through GameNetwork. Colour and deposit index live in
 * Global and are copied to PlayerDataManager before each network request and again when the close
 * animation finishes.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class WndBuildRoom : Window<WndBuildRoom>
    {
        private RectTransform m_node_createRoom;
        private RectTransform m_node_joinRoom;
        private Button m_button_createPage;
        private Button m_button_joinPage;
        private Button m_button_P1;
        private Button m_button_P2;
        private Button m_button_P3;
        private Button m_button_P4;
        private Image m_image_P1;
        private Image m_image_P2;
        private Image m_image_P3;
        private Image m_image_P4;
        private Text m_text_coin;
        /// <summary>
        /// Stake for a created room, always read from Global.DepositList at
        /// Global.RoomPlayDepositIndex; the coin check and both create requests use this copy.
        /// </summary>
        private int m_coin;
        private InputField m_input_name;
        /// <summary>
        /// Player to invite when creating a room, where zero means a plain room. Only
        /// setTargetPlayerId sets it, and OnShow does not clear it, so a value persists until that
        /// method is called again.
        /// </summary>
        private long m_target_playerid;
        private string m_targetplayerfbid;

        /// <summary>
        /// Overlay raised while an open or close animation runs; OnAniCompleted lowers it again.
        /// </summary>
        private RectTransform m_node_shield;
        private int m_cur_paging = -1;
        #region -----------------------BaseFucntion------------------------
        /// <summary>
        ///构造函数
        /// </summary>
        public WndBuildRoom() { }

        /// <summary>
        ///预制体名称
        /// </summary>
        public override string PrefabName
        {
            get { return "UI/WndBuildRoom"; }
        }

        /// <summary>
        /// 打开
        /// </summary>
        protected override void OnOpen()
        {
            // Widgets are found by child name, so these strings must match the prefab named by
            // PrefabName.
            m_node_createRoom = GetNode("Node_CreateRoom");
            m_node_joinRoom = GetNode("Node_JoinRoom");
            m_button_createPage = GetButton("Button_CreatePage");
            m_button_joinPage = GetButton("Button_JoinPage");
            m_button_P1 = GetButton("Button_P1");
            m_button_P2 = GetButton("Button_P2");
            m_button_P3 = GetButton("Button_P3");
            m_button_P4 = GetButton("Button_P4");
            m_image_P1 = GetImage("Image_P1");
            m_image_P2 = GetImage("Image_P2");
            m_image_P3 = GetImage("Image_P3");
            m_image_P4 = GetImage("Image_P4");
            m_text_coin = GetText("Text_Coin");
            m_input_name = GetInput("Input_Name");
            m_node_shield = GetNode("Node_Shield");
        }

        /// <summary>
        /// 显示
        /// </summary>
        protected override void OnShow()
        {
            // The shield stays up until the open animation reports WndBuildRoom_open in
            // OnAniCompleted.
            m_node_shield.gameObject.SetActive(true);
            handoffPaging(0);
            setColorToggle();
            // Refreshes the stake from the current index so the text matches Global each time the
            // window is shown.
            m_coin = Global.DepositList[Global.RoomPlayDepositIndex];
            m_text_coin.text = m_coin.ToString();
        }

        /// <summary>
        /// 窗口按钮点击事件
        /// </summary> 
        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    m_node_shield.gameObject.SetActive(true);
                    // Closing is deferred: saving, Hide and the return to WndMain happen only when
                    // this animation completes.
                    mAnim.Play("WndBuildRoom_close");
                    break;
                case "Button_CreatePage":
                    handoffPaging(0);
                    break;
                case "Button_JoinPage":
                    handoffPaging(1);
                    break;
                case "Button_P1":
                    // Each colour button writes the shared selection, then redraws all four
                    // markers through setColorToggle.
                    Global.RoomPlaySelColor = EColorType.e_ct_red;
                    setColorToggle();
                    break;
                case "Button_P2":
                    Global.RoomPlaySelColor = EColorType.e_ct_blue;
                    setColorToggle();
                    break;
                case "Button_P3":
                    Global.RoomPlaySelColor = EColorType.e_ct_yellow;
                    setColorToggle();
                    break;
                case "Button_P4":
                    Global.RoomPlaySelColor = EColorType.e_ct_green;
                    setColorToggle();
                    break;
                case "Button_AddCoin":
                    // Steps up one stake and clamps at the last entry; e.g. with five stakes,
                    // index 4 becomes 5 and is pulled back to 4, so the top stake stays selected.
                    Global.RoomPlayDepositIndex++;
                    if (Global.RoomPlayDepositIndex >= Global.DepositList.Length)
                    {
                        Global.RoomPlayDepositIndex = Global.DepositList.Length - 1;
                    }
                    m_coin = Global.DepositList[Global.RoomPlayDepositIndex];
                    m_text_coin.text = m_coin.ToString();
                    break;
                case "Button_CutCoin":
                    // Steps down and clamps at zero, so pressing at the lowest stake leaves it
                    // unchanged.
                    Global.RoomPlayDepositIndex--;
                    if (Global.RoomPlayDepositIndex < 0)
                    {
                        Global.RoomPlayDepositIndex = 0;
                    }
                    m_coin = Global.DepositList[Global.RoomPlayDepositIndex];
                    m_text_coin.text = m_coin.ToString();
                    break;
                case "Button_CreateRoom":
                    // The choices are saved before the coin check, so they persist even when
                    // creation is refused below.
                    PlayerDataManager.Instance.setRoomPlaySelColor((int)Global.RoomPlaySelColor);
                    PlayerDataManager.Instance.setRoomPlayDepositIndex(Global.RoomPlayDepositIndex);
                    // Refuses creation when the player's coins are below the stake; e.g. 300 coins
                    // against a 500 stake shows the tip and sends nothing.
                    if (PlayerDataManager.Instance.getCoin() < m_coin)
                    {
                        Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                        Window<WndTips>.Instance.setNotice("Gold coin is not enough", 1, null, null, false);
                        return;
                    }
                    // A zero target id creates an ordinary room; any other id creates the room as
                    // an invite to that player and the stored fbid.
                    if (m_target_playerid == 0)
                    {
                        GameNetwork.Instance.createRoomFromInitiating(m_coin);
                    }
                    else
                    {
                        GameNetwork.Instance.createRoomFromInvite(m_coin, m_target_playerid, m_targetplayerfbid);
                    }
                    break;
                case "Button_JoinRoom":
                    PlayerDataManager.Instance.setRoomPlaySelColor((int)Global.RoomPlaySelColor);
                    PlayerDataManager.Instance.setRoomPlayDepositIndex(Global.RoomPlayDepositIndex);
                    long roomId;
                    // The typed code must parse as a long; e.g. "1024" sends findRoom(1024), while
                    // empty or non-numeric text shows a tip instead.
                    if (long.TryParse(m_input_name.text, out roomId))
                    {
                        GameNetwork.Instance.findRoom(roomId);
                    }
                    else
                    {
                        Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                        string notcie = "please enter right private code";
                        Window<WndTips>.Instance.setNotice(notcie, 1, null, null, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opening only lowers the shield. Closing also saves the colour and deposit choices, hides
        /// this window and shows WndMain.
        /// </summary>
        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndBuildRoom_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndBuildRoom_close":
                    m_node_shield.gameObject.SetActive(false);
                    PlayerDataManager.Instance.setRoomPlaySelColor((int)Global.RoomPlaySelColor);
                    PlayerDataManager.Instance.setRoomPlayDepositIndex(Global.RoomPlayDepositIndex);
                    Hide();
                    Window<WndMain>.Instance.Show();
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Index 0 shows the create page plus the button leading to the join page, and index 1 does
        /// the reverse, so the button for the page already shown is hidden. Other index values
        /// change nothing.
        /// </summary>
        private void handoffPaging(int index)
        {
            if (m_cur_paging == index)
                return;
            switch (index)
            {
                case 0:
                    m_node_createRoom.gameObject.SetActive(true);
                    m_node_joinRoom.gameObject.SetActive(false);
                    m_button_createPage.gameObject.SetActive(false);
                    m_button_joinPage.gameObject.SetActive(true);
                    break;
                case 1:
                    m_node_createRoom.gameObject.SetActive(false);
                    m_node_joinRoom.gameObject.SetActive(true);
                    m_button_createPage.gameObject.SetActive(true);
                    m_button_joinPage.gameObject.SetActive(false);
                    break;
            }
        }

        /// <summary>
        /// Re-enables clicks on all four buttons and clears every marker, then marks the selected
        /// colour and turns off raycasts on its button so it cannot be clicked again. A colour
        /// outside the four cases leaves none marked.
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
            switch (Global.RoomPlaySelColor)
            {
                case EColorType.e_ct_red:
                    m_button_P1.image.raycastTarget = false;
                    m_image_P1.gameObject.SetActive(true);
                    break;
                case EColorType.e_ct_blue:
                    m_button_P2.image.raycastTarget = false;
                    m_image_P2.gameObject.SetActive(true);
                    break;
                case EColorType.e_ct_yellow:
                    m_button_P3.image.raycastTarget = false;
                    m_image_P3.gameObject.SetActive(true);
                    break;
                case EColorType.e_ct_green:
                    m_button_P4.image.raycastTarget = false;
                    m_image_P4.gameObject.SetActive(true);
                    break;
            }
        }
        /// <summary>
        /// Sets the invite target used by Button_CreateRoom, or clears it when called with no
        /// arguments; the id then becomes 0 and the next create is a plain room.
        /// </summary>
        public void setTargetPlayerId(long id = 0, string fbid = null)
        {
            m_target_playerid = id;
            m_targetplayerfbid = fbid;
        }
    }
}
