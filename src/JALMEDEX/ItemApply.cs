/*
 * Shows one friend-request mail. setInfo stores the mail and player ids, parses the sender's
 * profile from the mail's JSON content, fills the portrait and name, and activates the row. The
 * buttons then accept or delete the request using the stored ids.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

namespace JALMEDEX
{
    public class ItemApply : WindowItem
    {
        public override string PrefabName { get { return "UI/ItemApply"; } }

        private int m_index;

        private Image m_image_head;

        private Text m_text_name;

        private Text m_text_lv;

        private long m_mail_id;

        public long att_mail_id { get { return m_mail_id; } }

        private long m_sendplayerid;

        private long m_recvplayerid;

        public ItemApply(WindowBase owner, GameObject parent, string rename, int index) : base(owner, parent, rename)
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
                    // Accepting passes both the sender's player id and the mail id, so the request
                    // is tied to this mail.
                    Singleton<GameNetwork>.Instance.acceptFriendMailRequest(m_sendplayerid, m_mail_id);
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
            // The mail body is trimmed and parsed as JSON, and the sender's id, portrait, names
            // and Facebook id are read from its keys.
            JsonData tmpData = LitJson.JsonMapper.ToObject(info.m_mailContent.Trim());
            int tmpId = Helper.GetIntByJson(tmpData["m_playerid"]);
            int tmpPortraitId = Helper.GetIntByJson(tmpData["m_portaitid"]);
            string tmpName = Helper.GetStringByJson(tmpData["m_nickname"]);
            string tmpFbid = Helper.GetStringByJson(tmpData["m_fbid"]);
            string tmpNamefb = Helper.GetStringByJson(tmpData["m_nickname_fb"]);
            // The Text_Lv label shows the sender's player id, not a level.
            m_text_lv.text = "ID." + tmpId;
            Helper.setPortraitAndNicknameShow(m_text_name, m_image_head, tmpName, tmpPortraitId, tmpFbid, tmpNamefb);

            // The row is activated only after all its fields have been filled.
            mWndObject.SetActive(true);
        }
    }
}
