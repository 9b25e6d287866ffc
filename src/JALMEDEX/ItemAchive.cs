/*
 * Shows one achievement row and lets the player claim its reward. setInfo reads an AchievementPro
 * and uses its state to choose the badge and button look. It then picks the current tier from the
 * completion count and fills in the reward, progress and description for that tier. The claim
 * button sends the id stored by the last setInfo call to the achievement manager, so setInfo must
 * run before the row can be clicked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class ItemAchive : WindowItem
    {
        public override string PrefabName { get { return "UI/ItemAchive"; } }

        private Text m_text_dirction;

        private Slider m_slider_achive;

        private Text m_text_slider;

        private Text m_text_coin;

        private Text m_text_exp;

        private Image m_image_duigou;

        private Button m_button_claim;

        private Image m_image_finishBg;

        private string m_achi_id;

        public ItemAchive(WindowBase owner, GameObject parent, string rename) : base(owner, parent, rename)
        {
            m_text_dirction = GetText("Text_Dirction");
            m_slider_achive = GetSlider("Slider_Achive");
            m_text_slider = GetText("Text_Slider");
            m_text_coin = GetText("Text_Coin");
            m_text_exp = GetText("Text_Exp");
            m_image_duigou = GetImage("Image_Duigou");
            m_button_claim = GetButton("Button_Claim");
            m_image_finishBg = GetImage("Image_FinishBg");
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Claim":
                    // Uses the id saved by the most recent setInfo call.
                    Singleton<AchievementMng>.Instance.getAchievement(m_achi_id);
                    break;
            }
        }

        public void setInfo(AchievementPro proInfo)
        {
            m_achi_id = proInfo.att_id;
            switch (proInfo.att_state)
            {
                case EAchieState.e_acs_unfinished:
                    m_image_finishBg.gameObject.SetActive(false);
                    m_image_duigou.gameObject.SetActive(false);
                    m_button_claim.gameObject.SetActive(true);
                    // While the achievement is unfinished, the button stays visible but takes no
                    // raycasts and is not interactable, so it shows as disabled.
                    m_button_claim.image.raycastTarget = false;
                    m_button_claim.interactable = false;
                    break;
                case EAchieState.e_acs_finished:
                    m_image_finishBg.gameObject.SetActive(false);
                    m_image_duigou.gameObject.SetActive(false);
                    m_button_claim.gameObject.SetActive(true);
                    m_button_claim.image.raycastTarget = true;
                    m_button_claim.interactable = true;
                    break;
                case EAchieState.e_acs_geted:
                    m_image_finishBg.gameObject.SetActive(true);
                    m_image_duigou.gameObject.SetActive(true);
                    m_button_claim.gameObject.SetActive(false);
                    break;
            }
            // att_completion_time selects the tier. If it reaches or passes the end of the list,
            // it is capped at the last index: with 3 tiers and 5 completions, index 2 is used.
            int tmpCount = proInfo.att_completion_time;
            if (tmpCount >= proInfo.att_completionValue_list.Count)
            {
                tmpCount = proInfo.att_completionValue_list.Count - 1;
            }
            m_text_coin.text = proInfo.att_rewardCoin_list[tmpCount].ToString();
            m_text_exp.text = proInfo.att_rewardExp_list[tmpCount].ToString();
            // Once the step reaches the tier target, the progress is shown as full. A step of 12
            // against a target of 10 reads "10/10" with the slider at 1.
            if (proInfo.att_step >= proInfo.att_completionValue_list[tmpCount])
            {
                m_text_slider.text = proInfo.att_completionValue_list[tmpCount] + "/" + proInfo.att_completionValue_list[tmpCount];
                m_slider_achive.value = 1;
            }
            else
            {
                m_text_slider.text = proInfo.att_step + "/" + proInfo.att_completionValue_list[tmpCount];
                // The float casts prevent integer division: 3 of 10 gives 0.3 rather than 0.
                m_slider_achive.value = (float)proInfo.att_step / (float)proInfo.att_completionValue_list[tmpCount];
            }
            string tmpDirction = proInfo.att_describe;
            // Each "#" in the description is replaced with the current tier's target value.
            tmpDirction = tmpDirction.Replace("#", proInfo.att_completionValue_list[tmpCount].ToString());
            m_text_dirction.text = tmpDirction;
        }
    }
}
