/*
 * Lets the player invite friends to a room from two tabs, one for game friends and one for
 * Facebook friends. Each tab is backed by a pool of reusable items under its own grid. OnOpen
 * prebuilds both pools hidden and OnClose destroys them. Between those calls, the create and clear
 * methods refill or hide items while a use counter records how many entries are live. The Facebook
 * button shows only while the Facebook SDK reports no login.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace JALMEDEX
{
    public sealed class WndRoomInvite : Window<WndRoomInvite>
    {
        /// <summary>
        /// scroll View
        /// </summary>
        private Image m_image_ludoFriends;
        private Image m_image_fbFriends;
        private Button m_button_ludoFriends;
        private Button m_button_fbFriends;
        private ScrollRect m_scrollView_ludoFriends;
        private GridLayoutGroup m_grid_ludoFriends;
        private ScrollRect m_scrollView_fbFriends;
        private GridLayoutGroup m_grid_fbFriends;

        /// <summary>
        /// Pool of game-friend items; only the first m_cur_ludoFd_usenum hold current data.
        /// </summary>
        private List<ItemLudoFriend> m_itemLudoFriendList = new List<ItemLudoFriend>();
        private int m_cur_ludoFd_usenum;

        /// <summary>
        /// Pool of Facebook-friend items, filled one entry at a time by createFbFriends;
        /// m_cur_fbFd_usenum counts the live ones.
        /// </summary>
        private List<ItemFacebookFriend> m_itemfbFriendList = new List<ItemFacebookFriend>();
        private int m_cur_fbFd_usenum;

        private Button m_button_fb;

        private RectTransform m_node_shield;
        #region -----------------------base function---------------------
        /// <summary>
        /// Current tab, -1 until the first switch, so the first call always applies.
        /// </summary>
        private int m_cur_fr_paging = -1;
        /// <summary>
        ///构造函数
        /// </summary>
        public WndRoomInvite() { }

        /// <summary>
        ///预制体名称
        /// </summary>
        public override string PrefabName
        {
            get { return "UI/WndRoomInvite"; }
        }

        public Button att_button_fb
        {
            get { return m_button_fb; }
        }

        /// <summary>
        /// 打开
        /// </summary>
        protected override void OnOpen()
        {
            m_image_ludoFriends = GetImage("Image_LudoFriends");
            m_image_fbFriends = GetImage("Image_FbFriends");
            m_button_ludoFriends = GetButton("Button_LudoFriends");
            m_button_fbFriends = GetButton("Button_FbFriends");
            m_scrollView_ludoFriends = GetScrollRect("ScrollView_LudoFriends");
            m_grid_ludoFriends = GetGrid("Grid_LudoFriends");
            m_scrollView_fbFriends = GetScrollRect("ScrollView_FbFriends");
            m_grid_fbFriends = GetGrid("Grid_FbFriends");
            // Pool sizes come from the stored friend count and a preload constant; longer lists
            // grow the pools later.
            buildLudoFriendsList(PlayerDataManager.Instance.att_fd_num);
            buildFbFriendsList(Global.FbFriendsPreloadingNum);

            m_button_fb = GetButton("Button_Fb");
            m_node_shield = GetNode("Node_Shield");
        }

        /// <summary>
        /// Destroying both pools here means the next OnOpen builds them again from zero.
        /// </summary>
        protected override void OnClose()
        {
            destroyLudoFriendsList();
            destroyFbFriendsList();
        }

        /// <summary>
        /// 显示
        /// </summary>
        protected override void OnShow()
        {
            m_node_shield.gameObject.SetActive(true);
            friendsHandoffPaging(0);
            // The Facebook button is offered only while not logged in to Facebook.
            m_button_fb.gameObject.SetActive(!Facebook.Unity.FB.IsLoggedIn);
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
                    mAnim.Play("WndRoomInvite_close");
                    break;
                case "Button_LudoFriends":
                    friendsHandoffPaging(0);
                    break;
                case "Button_FbFriends":
                    friendsHandoffPaging(1);
                    break;
                case "Button_Fb":
                    // Toggles the Facebook session: if logged in it logs out, otherwise it starts
                    // a login.
                    if (Facebook.Unity.FB.IsLoggedIn)
                    {
                        FacebookMessage.Instance.FacebookLogout();
                    }
                    else
                    {
                        FacebookMessage.Instance.FacebookLogin();
                    }
                    break;
            }
        }

        protected override void OnAniCompleted(string name)
        {
            switch (name)
            {
                case "WndRoomInvite_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndRoomInvite_close":
                    m_node_shield.gameObject.SetActive(false);
                    Hide();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Does nothing if the requested tab is already shown. Otherwise both tab images are
        /// hidden, then index 0 shows game friends and index 1 shows Facebook friends, each hiding
        /// its own tab button. Other values leave both images hidden and the recorded tab
        /// unchanged.
        /// </summary>
        private void friendsHandoffPaging(int index)
        {
            if (m_cur_fr_paging == index)
                return;
            m_image_ludoFriends.gameObject.SetActive(false);
            m_image_fbFriends.gameObject.SetActive(false);
            switch (index)
            {
                case 0:
                    m_image_ludoFriends.gameObject.SetActive(true);
                    m_button_ludoFriends.gameObject.SetActive(false);
                    m_button_fbFriends.gameObject.SetActive(true);
                    m_cur_fr_paging = 0;
                    break;
                case 1:
                    m_image_fbFriends.gameObject.SetActive(true);
                    m_button_ludoFriends.gameObject.SetActive(true);
                    m_button_fbFriends.gameObject.SetActive(false);
                    m_cur_fr_paging = 1;
                    break;
            }
        }

        /// <summary>
        /// Creates num hidden items named LudoFD-0, LudoFD-1 and so on; none count as used until
        /// filled.
        /// </summary>
        private void buildLudoFriendsList(int num)
        {
            for (int i = 0; i < num; i++)
            {
                ItemLudoFriend item = new ItemLudoFriend(this, m_grid_ludoFriends.gameObject, "LudoFD-" + i, i, true);
                item.WndObject.SetActive(false);
                m_itemLudoFriendList.Add(item);
            }
            m_cur_ludoFd_usenum = 0;
        }

        private void destroyLudoFriendsList()
        {
            for (int i = 0; i < m_itemLudoFriendList.Count; i++)
            {
                m_itemLudoFriendList[i].Destroy();
            }
            m_itemLudoFriendList.Clear();
            m_cur_ludoFd_usenum = 0;
        }

        /// <summary>
        /// Fills items in list order, reusing pool entries and creating more when the list is
        /// longer, then hides every leftover. E.g. a pool of 10 and a list of 6 fills items 0 to 5,
        /// hides 6 to 9 and sets the counter to 6; a list of 12 adds items 10 and 11.
        /// </summary>
        public void createLudoFriendsList(List<LudoProto.FriendInfoSt> list)
        {
            m_cur_ludoFd_usenum = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (i >= m_itemLudoFriendList.Count)
                {
                    ItemLudoFriend item = new ItemLudoFriend(this, m_grid_ludoFriends.gameObject, "LudoFD-" + i, i, true);
                    item.setInfo(list[i]);
                    m_itemLudoFriendList.Add(item);
                }
                else
                {
                    m_itemLudoFriendList[i].setInfo(list[i]);
                }
                m_cur_ludoFd_usenum++;
            }
            for (int j = m_cur_ludoFd_usenum; j < m_itemLudoFriendList.Count; j++)
            {
                m_itemLudoFriendList[j].WndObject.SetActive(false);
            }
        }
        /// <summary>
        /// Searches only the live items and updates the first whose id matches the player; an
        /// unknown player changes nothing.
        /// </summary>
        public void changeLudoFriendItemState(LudoProto.PlayerInfoSt info, LudoProto.EPlayerPlacement placement)
        {
            for (int i = 0; i < m_cur_ludoFd_usenum; ++i)
            {
                if (m_itemLudoFriendList[i].att_id == info.m_playerID)
                {
                    m_itemLudoFriendList[i].setPlacement(placement);
                    return;
                }
            }
        }
        /// <summary>
        /// Hides the whole pool only when something is in use; the items are kept for reuse.
        /// </summary>
        public void clearLudoFriendsList()
        {
            if (m_cur_ludoFd_usenum > 0)
            {
                for (int i = 0; i < m_itemLudoFriendList.Count; i++)
                {
                    m_itemLudoFriendList[i].WndObject.SetActive(false);
                }
                m_cur_ludoFd_usenum = 0;
            }
        }

        private void buildFbFriendsList(int num)
        {
            for (int i = 0; i < num; i++)
            {
                ItemFacebookFriend item = new ItemFacebookFriend(this, m_grid_fbFriends.gameObject, "FacebookFD-" + i, i, true);
                item.WndObject.SetActive(false);
                m_itemfbFriendList.Add(item);
            }
            m_cur_fbFd_usenum = 0;
        }

        private void destroyFbFriendsList()
        {
            for (int i = 0; i < m_itemfbFriendList.Count; i++)
            {
                m_itemfbFriendList[i].Destroy();
            }
            m_itemfbFriendList.Clear();
            m_cur_fbFd_usenum = 0;
        }

        /// <summary>
        /// Unlike the game-friend version, this hides every item whatever the counter holds.
        /// </summary>
        public void clearFbFriendsList()
        {
            for (int i = 0; i < m_itemfbFriendList.Count; i++)
            {
                m_itemfbFriendList[i].WndObject.SetActive(false);
            }
            m_cur_fbFd_usenum = 0;
        }

        /// <summary>
        /// Appends one friend at the next free slot, reusing a hidden item or creating one named
        /// after the slot index, and shows it. The counter keeps growing, so clearFbFriendsList
        /// must run first to start a fresh list.
        /// </summary>
        public void createFbFriends(SFbFriend sfb)
        {
            if (m_cur_fbFd_usenum >= m_itemfbFriendList.Count)
            {
                ItemFacebookFriend item = new ItemFacebookFriend(this, m_grid_fbFriends.gameObject, "FacebookFD-" + m_cur_fbFd_usenum, m_cur_fbFd_usenum, true);
                item.setInfo(sfb);
                item.WndObject.SetActive(true);
                m_itemfbFriendList.Add(item);
            }
            else
            {
                m_itemfbFriendList[m_cur_fbFd_usenum].setInfo(sfb);
                m_itemfbFriendList[m_cur_fbFd_usenum].WndObject.SetActive(true);
            }
            m_cur_fbFd_usenum++;
        }
    }
}
