/*
 * Runs the achievement window. On open it creates one ItemAchive row per achievement in the
 * property manager; on close it destroys them. Each show refills the rows: achievements ready to
 * claim come first, then unfinished ones, then claimed ones. A shield node blocks input while the
 * open and close animations play. The close button only starts the close animation; the window
 * hides when that animation finishes. When the window hides, player attributes are synced to the
 * server if att_get_reward was set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class WndAchievement : Window<WndAchievement>
    {
        public override string PrefabName { get { return "UI/WndAchievement"; } }

        private ScrollRect m_scrollView_achive;

        private GridLayoutGroup m_grid_achive;

        private RectTransform m_node_shield;

        /// <summary>
        /// Set from outside through att_get_reward and cleared on each open. It decides whether
        /// hiding the window sends a player-attribute update.
        /// </summary>
        private bool m_get_reward;

        private List<ItemAchive> m_itemAchiveList = new List<ItemAchive>();

        public bool att_get_reward
        {
            get { return m_get_reward; }
            set { m_get_reward = value; }
        }

        protected override void OnOpen()
        {
            m_scrollView_achive = GetScrollRect("ScrollView_Achive");
            m_grid_achive = GetGrid("Grid_Achive");
            m_node_shield = GetNode("Node_Shield");
            // Cleared so that a claim from an earlier opening does not cause another sync.
            m_get_reward = false;
            buildAchiveList();
        }

        protected override void OnClose()
        {
            destroyAchiveList();
        }

        protected override void OnShow()
        {
            // Blocks input until the "WndAchievement_open" animation completes.
            m_node_shield.gameObject.SetActive(true);
            updateAchiveList();
            // Resets the grid's y position so the list starts at the top.
            m_grid_achive.transform.localPosition = new Vector3(m_grid_achive.transform.localPosition.x, 0, m_grid_achive.transform.localPosition.z);
        }


        protected override void OnHide()
        {
            if (m_get_reward)
            {
                Singleton<GameNetwork>.Instance.modifyPlayerAttribute();
            }
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndAchievement_close");
                    break;
                case "Button_GetAll":
                    Singleton<AchievementMng>.Instance.getAllAchievement();
                    break;
            }
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndAchievement_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndAchievement_close":
                    m_node_shield.gameObject.SetActive(false);
                    Hide();
                    break;
            }
        }

        private void buildAchiveList()
        {
            Dictionary<string, AchievementPro> tmpDic = Singleton<PropertyManager>.Instance.att_achievementPropertys;
            // The number of rows is fixed when the window opens, one per dictionary entry, named
            // "Achive-0", "Achive-1" and so on.
            for (int i = 0; i < tmpDic.Count; i++)
            {
                ItemAchive tmpItem = new ItemAchive(this, m_grid_achive.gameObject, "Achive-" + i);
                m_itemAchiveList.Add(tmpItem);
            }
        }

        private void destroyAchiveList()
        {
            for (int i = 0; i < m_itemAchiveList.Count; i++)
            {
                m_itemAchiveList[i].Destroy();
            }
            m_itemAchiveList.Clear();
        }

        public void updateAchiveList()
        {
            Dictionary<string, AchievementPro> tmpDic = Singleton<PropertyManager>.Instance.att_achievementPropertys;
            List<AchievementPro> unfinishList = new List<AchievementPro>();
            List<AchievementPro> finishList = new List<AchievementPro>();
            List<AchievementPro> getedList = new List<AchievementPro>();
            foreach (var pair in tmpDic)
            {
                switch (pair.Value.att_state)
                {
                    case EAchieState.e_acs_unfinished:
                        unfinishList.Add(pair.Value);
                        break;
                    case EAchieState.e_acs_finished:
                        finishList.Add(pair.Value);
                        break;
                    case EAchieState.e_acs_geted:
                        getedList.Add(pair.Value);
                        break;
                }
            }

            // count runs through all three loops, so each group follows the one before. With 2
            // ready and 3 unfinished, the unfinished achievements fill rows 2 to 4 and the claimed
            // ones start at row 5.
            int count = 0;
            for (int i = 0; i < finishList.Count; i++)
            {
                m_itemAchiveList[count].setInfo(finishList[i]);
                count++;
            }

            for (int i = 0; i < unfinishList.Count; i++)
            {
                m_itemAchiveList[count].setInfo(unfinishList[i]);
                count++;
            }

            for (int i = 0; i < getedList.Count; i++)
            {
                m_itemAchiveList[count].setInfo(getedList[i]);
                count++;
            }
        }

    }
}
