/*
 * One row of the leaderboard list. The constructor looks up the rank medal, rank number, portrait,
 * name, ID and score widgets inside the row's prefab. setInfo then fills those widgets from one
 * ranking record. WndRank creates these rows under its scroll grid and passes each one a 1-based
 * rank.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
namespace JALMEDEX
{
    public class ItemRank : WindowItem
    {
        private int m_index = 0;
        
        private Image m_image_rank = null;
        
        private Text m_text_rank = null;
        
        private Image m_image_head = null;
        
        private Text m_text_name = null;
        
        private Text m_text_id = null;
        
        private Text m_text_score = null;

        public ItemRank(WindowBase owner, GameObject parent, string rename, int index) : base(owner, parent, rename)
        {
            m_index = index;
            
            m_image_rank = GetImage("Image_Rank");
            m_text_rank = GetText("Text_Rank");
            m_image_head = GetImage("Image_Head");
            m_text_name = GetText("Text_Name");
            m_text_id = GetText("Text_Id");
            m_text_score = GetText("Text_Score");
        }
        
        public override string PrefabName
        {
            get
            {
                return "UI/ItemRank";
            }
        }
        
        public void setInfo(LudoProto.PlayerInfoRankingSt info, int rank, bool isFb)
        {
            // Portrait IDs above 100 are shown as robot portraits with the plain nickname. Lower
            // IDs go through the helper, which also receives the Facebook ID and Facebook
            // nickname.
            if(info.m_portraitid > 100)
            {
                m_text_name.text = info.m_nickname;
                Helper.setRobotPortrait(m_image_head, (int)info.m_portraitid);
            }
            else
            {
                Helper.setPortraitAndNicknameShow(m_text_name, m_image_head,
                    info.m_nickname, (int)info.m_portraitid, info.m_fbid, info.m_nickname_fb);
            }

            m_text_id.text = "ID:" + info.m_playerID;
            m_text_score.text = info.m_ladderAccum.ToString();

            // Ranks 1 to 3 use the medal sprite at index rank - 1, so rank 2 uses sprite 1. Higher
            // ranks hide the medal and show the number as text.
            if (rank > 3)
            {
                m_text_rank.gameObject.SetActive(true);
                m_image_rank.gameObject.SetActive(false);
                m_text_rank.text = rank.ToString();
            }
            else
            {
                m_text_rank.gameObject.SetActive(false);
                m_image_rank.gameObject.SetActive(true);
                m_image_rank.sprite = SpriteManager.Instance.SettlementRanking[rank - 1];
            }
        }
    }
}
