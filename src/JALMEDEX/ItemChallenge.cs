/*
 * Shows one challenge-invitation mail. setInfo parses the sender's profile and a room id from the
 * mail's JSON content, fills the row and activates it. Accept joins that room, and Remove deletes
 * the mail by id.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

namespace JALMEDEX
{
    public class ItemChallenge : WindowItem
    {
        public override string PrefabName { get { return "UI/ItemChallenge"; } }

        private int m_index;

        private Image m_image_head;

        private Text m_text_name;

        private Text m_text_lv;

        private long m_mail_id;

        public long att_mail_id { get { return m_mail_id; } }

        private long m_sendplayerid;

        private long m_recvplayerid;

        private long m_room_id;

        public ItemChallenge(WindowBase owner, GameObject parent, string rename, int index) : base(owner, parent, rename)
        {
            m_index = index;
            m_image_head = GetImage("Image_Head");
            m_text_name = GetText("Text_Name");
            m_text_lv = GetText("Text_Lv");
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Accept":
                    // Joins the room read by setInfo; this branch does not delete the mail.
                    Singleton<GameNetwork>.Instance.joinRoom(m_room_id);
                    break;
                case "Button_Remove":
                    Singleton<GameNetwork>.Instance.deleteMail(m_mail_id);
                    break;
            }
        }

        public void setInfo(LudoProto.MailInfoSt info)
        {
            m_mail_id = info.m_id;
            m_sendplayerid = info.m_sendplayerid;
            m_recvplayerid = info.m_recvplayerid;
            JsonData tmpData = LitJson.JsonMapper.ToObject(info.m_mailContent.Trim());
            int tmpId = Helper.GetIntByJson(tmpData["m_playerid"]);
            int tmpPortraitId = Helper.GetIntByJson(tmpData["m_portaitid"]);
            string tmpName = Helper.GetStringByJson(tmpData["m_nickname"]);
            string tmpFbid = Helper.GetStringByJson(tmpData["m_fbid"]);
            string tmpNamefb = Helper.GetStringByJson(tmpData["m_nickname_fb"]);
            // The room id is read from the JSON as an int and stored in a long field.
            m_room_id = Helper.GetIntByJson(tmpData["m_roomid"]);
            // The label shows the sender's player id with an "ID." prefix.
            m_text_lv.text = "ID." + tmpId;
            Helper.setPortraitAndNicknameShow(m_text_name, m_image_head, tmpName, tmpPortraitId, tmpFbid, tmpNamefb);

            // The row is made visible only after its fields have been filled.
            mWndObject.SetActive(true);
        }
    }
}
