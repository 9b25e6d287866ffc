/*
 * Shows one Facebook friend and lets the player invite them. setInfo fills the sprite, name and id
 * and keeps the Facebook id. In room mode, Invite sends a room invite and hides the invite window.
 * Otherwise, it opens the room-building window aimed at this friend.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class ItemFacebookFriend : WindowItem
    {
        public override string PrefabName { get { return "UI/ItemFacebookFriend"; } }

        private int m_index;

        private bool m_isRoom;

        private Image m_image_head;

        private Text m_text_name;

        private Text m_text_id;

        private string m_fbid;

        public ItemFacebookFriend(WindowBase owner, GameObject parent, string rename, int index, bool isRoom) : base(owner, parent, rename)
        {
            m_index = index;
            m_isRoom = isRoom;
            m_image_head = GetImage("Image_Head");
            m_text_name = GetText("Text_Name");
            m_text_id = GetText("Text_Id");
        }

        public void setInfo(SFbFriend info)
        {
            m_image_head.sprite = info.m_portrait;
            m_text_name.text = info.m_name;
            m_text_id.text = "ID." + info.m_id;
            // The Facebook id is the only identity kept; the invite calls use it in place of a
            // player id.
            m_fbid = info.m_id;
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Invite":
                    if (!m_isRoom)
                    {
                        // Copies the saved color and deposit choices into the Global room settings
                        // before the room-building window is shown.
                        Global.RoomPlaySelColor = (EColorType)Singleton<PlayerDataManager>.Instance.att_roomplay_sel_color;
                        Global.RoomPlayDepositIndex = Singleton<PlayerDataManager>.Instance.att_roomplay_deposit_index;
                        Window<WndBuildRoom>.Instance.Show();
                        // Passes 0 as the player id and the Facebook id as the target.
                        Window<WndBuildRoom>.Instance.setTargetPlayerId(0, m_fbid);
                    }
                    else
                    {
                        // Also passes 0 with the Facebook id, then closes the invite window.
                        Singleton<GameNetwork>.Instance.inviteRoom(0, m_fbid);
                        Window<WndRoomInvite>.Instance.Hide();
                    }
                    break;
            }
        }
    }
}
