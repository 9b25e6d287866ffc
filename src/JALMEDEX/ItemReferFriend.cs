/*
 * Shows one suggested player with an Add button. setInfo stores the player id and fills the
 * portrait, name and id text. Add sends a friend request for the stored id.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class ItemReferFriend : WindowItem
    {
        public override string PrefabName { get { return "UI/ItemReferFriend"; } }

        private int m_index;

        private Image m_image_head;

        private Text m_text_name;

        private Text m_text_id;

        private long m_id;

        public ItemReferFriend(WindowBase owner, GameObject parent, string rename, int index) : base(owner, parent, rename)
        {
            m_index = index;
            m_image_head = GetImage("Image_Head");
            m_text_name = GetText("Text_Name");
            m_text_id = GetText("Text_Id");
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Add":
                    // Sends the request for the id stored by the last setInfo call.
                    Singleton<GameNetwork>.Instance.requestAddFriend(m_id);
                    break;
            }
        }

        public void setInfo(LudoProto.FriendInfoSt info)
        {
            LudoProto.EPlayerPlacement tmpPlace = info.m_playerPlacement;
            LudoProto.PlayerInfoSt tmpInfo = info.m_playerInfo;
            m_id = tmpInfo.m_playerID;
            // Portrait ids past the end of the sprite list fall back to the first sprite. For
            // example, id 20 with 12 sprites shows sprite 0.
            if (tmpInfo.m_portraitid >= SpriteManager.Instance.HeadPortraitList.Count)
            {
                m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[0];
            }
            else
            {
                m_image_head.sprite = SpriteManager.Instance.HeadPortraitList[(int)tmpInfo.m_portraitid];
            }
            m_text_name.text = tmpInfo.m_nickname;
            m_text_id.text = "ID." + tmpInfo.m_playerID.ToString();
        }
    }
}
