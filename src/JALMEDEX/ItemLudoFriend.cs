/*
 * Shows one friend from the game's own friend list. setInfo fills the portrait, name and a level
 * computed from experience, stores the friend's player id, sets the online look from the
 * placement, and activates the row. setPlacement reapplies only the online look, so status can
 * change without rebuilding the row. Invite either opens the room-building window aimed at this
 * friend or, in room mode, invites them to the current room. Remove asks for confirmation before
 * deleting the friend.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class ItemLudoFriend : WindowItem
    {
        public override string PrefabName { get { return "UI/ItemLudoFriend"; } }

        private int m_index;

        private bool m_isRoom;

        private Image m_image_head;

        private Text m_text_name;

        private Text m_text_lv;

        private Image m_image_mask;

        private Text m_text_playing;

        private Button m_button_invite;

        private Button m_button_remove;

        private long m_id;

        public long att_id { get { return m_id; } }

        public ItemLudoFriend(WindowBase owner, GameObject parent, string rename, int index, bool isRoom) : base(owner, parent, rename)
        {
            m_index = index;
            m_isRoom = isRoom;
            m_image_head = GetImage("Image_Head");
            m_text_name = GetText("Text_Name");
            m_text_lv = GetText("Text_Lv");
            m_image_mask = GetImage("Image_Mask");
            m_text_playing = GetText("Text_Playing");
            m_button_invite = GetButton("Button_Invite");
            m_button_remove = GetButton("Button_Remove");
            // In room mode the Remove button is hidden, and the invite button and "playing" label
            // are moved to x = -75 to take its place.
            if (isRoom)
            {
                m_button_remove.gameObject.SetActive(false);
                m_button_invite.transform.localPosition = new Vector3(-75f, 0, 0);
                m_text_playing.transform.localPosition = new Vector3(-75f, 0, 0);
            }
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Invite":
                    if (!m_isRoom)
                    {
                        Global.RoomPlaySelColor = (EColorType)Singleton<PlayerDataManager>.Instance.att_roomplay_sel_color;
                        Global.RoomPlayDepositIndex = Singleton<PlayerDataManager>.Instance.att_roomplay_deposit_index;
                        Window<WndBuildRoom>.Instance.Show();
                        // Targets the friend by player id, with no Facebook id.
                        Window<WndBuildRoom>.Instance.setTargetPlayerId(m_id, null);
                    }
                    else
                    {
                        // In room mode the invite goes straight to the network and the invite
                        // window closes.
                        Singleton<GameNetwork>.Instance.inviteRoom(m_id, null);
                        Window<WndRoomInvite>.Instance.Hide();
                    }
                    break;
                case "Button_Remove":
                    Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall);
                    // The delete request is sent only from the confirmation callback. It uses m_id
                    // as it is when the player confirms.
                    Window<WndTips>.Instance.setNotice("are you sure to delete this buddy?",2,()=>{
                        Singleton<GameNetwork>.Instance.delFriend(m_id);
                    });
                    break;
            }
        }

        public void setInfo(LudoProto.FriendInfoSt info)
        {
            LudoProto.EPlayerPlacement tmpPlace = info.m_playerPlacement;
            LudoProto.PlayerInfoSt tmpInfo = info.m_playerInfo;
            Helper.setPortraitAndNicknameShow(m_text_name, m_image_head, tmpInfo.m_nickname, (int)tmpInfo.m_portraitid, tmpInfo.m_fbid, tmpInfo.m_nickname_fb);
            // Level is derived from total experience by the player data manager, not read from the
            // message.
            int tmpGrade = Singleton<PlayerDataManager>.Instance.gradeByExperience((int)tmpInfo.m_exp);
            m_text_lv.text = "LV." + tmpGrade;
            m_id = tmpInfo.m_playerID;
            // Offline shows the mask with no invite. At the center server shows the invite button.
            // At a game server shows the "playing" label instead of the invite. A placement
            // outside these three leaves the widgets unchanged.
            switch (tmpPlace)
            {
                case LudoProto.EPlayerPlacement.e_offline:
                    m_image_mask.gameObject.SetActive(true);
                    m_text_playing.gameObject.SetActive(false);
                    m_button_invite.gameObject.SetActive(false);
                    break;
                case LudoProto.EPlayerPlacement.e_atCenterSer:
                    m_image_mask.gameObject.SetActive(false);
                    m_text_playing.gameObject.SetActive(false);
                    m_button_invite.gameObject.SetActive(true);
                    break;
                case LudoProto.EPlayerPlacement.e_atGameSer:
                    m_image_mask.gameObject.SetActive(false);
                    m_text_playing.gameObject.SetActive(true);
                    m_button_invite.gameObject.SetActive(false);
                    break;
            }
            mWndObject.SetActive(true);
        }

        public void setPlacement(LudoProto.EPlayerPlacement playerPlacement)
        {
            // Uses the same mapping as setInfo. It does not change the row's active state or its
            // stored id.
            switch (playerPlacement)
            {
                case LudoProto.EPlayerPlacement.e_offline:
                    m_image_mask.gameObject.SetActive(true);
                    m_text_playing.gameObject.SetActive(false);
                    m_button_invite.gameObject.SetActive(false);
                    break;
                case LudoProto.EPlayerPlacement.e_atCenterSer:
                    m_image_mask.gameObject.SetActive(false);
                    m_text_playing.gameObject.SetActive(false);
                    m_button_invite.gameObject.SetActive(true);
                    break;
                case LudoProto.EPlayerPlacement.e_atGameSer:
                    m_image_mask.gameObject.SetActive(false);
                    m_text_playing.gameObject.SetActive(true);
                    m_button_invite.gameObject.SetActive(false);
                    break;
            }
        }
    }
}
