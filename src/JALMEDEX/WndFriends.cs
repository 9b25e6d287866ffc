/*
 * Runs a friends window with three tabs (friends, apply, challenge), and the friends tab has two
 * sub-pages for in-game and Facebook friends. OnOpen looks up the widgets and pre-builds hidden
 * item pools sized by preload counts. The public create methods later fill those pools: they reuse
 * pooled items, add items when a list is longer than its pool, and hide the leftovers. Each pool
 * has a use count that marks how many leading items hold live data, and lookups scan only that
 * prefix. OnClose destroys every pool, OnHide moves each grid back to y 0, and a shield node
 * blocks input while open and close animations play.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

namespace JALMEDEX
{
	public sealed class WndFriends : Window<WndFriends>
	{
		protected override void OnOpen()
		{
			m_node_friends = GetNode("Node_Friends");
			m_node_apply = GetNode("Node_Apply");
			m_node_challenge = GetNode("Node_Challenge");
			m_image_ludoFriends = GetImage("Image_LudoFriends");
			m_image_fbFriends = GetImage("Image_FbFriends");
			m_button_ludoFriends = GetButton("Button_LudoFriends");
			m_button_fbFriends = GetButton("Button_FbFriends");
			m_button_fb = GetButton ("Button_Fb");
			m_text_fdNum = GetText ("Text_FdNum");
			m_scrollView_ludoFriends = GetScrollRect ("ScrollView_LudoFriends");
			m_grid_ludoFriends = GetGrid ("Grid_LudoFriends");
			m_scrollView_fbFriends = GetScrollRect ("ScrollView_FbFriends");
			m_grid_fbFriends = GetGrid ("Grid_FbFriends");

			m_input_name = GetInput ("Input_Name");
			m_scrollView_apply = GetScrollRect("ScrollView_Apply");
			m_grid_apply = GetGrid("Grid_Apply");
			m_scrollView_challenge = GetScrollRect("ScrollView_Challenge");
			m_grid_challenge = GetGrid("Grid_Challenge");
			// Pool sizes come from the player's stored friend count and global preload constants;
			// every item starts inactive, and the use counts stay 0 until data arrives.
			buildLudoFriendsList(Singleton<PlayerDataManager>.Instance.att_fd_num);
			buildFbFriendsList (Global.FbFriendsPreloadingNum);
			buildApplyList(Global.ApplyItemPreloadingNum);
			buildChallengeList(Global.ChallengeItemPreloadingNum);
		
			// mask
			m_node_shield = GetNode("Node_Shield");
		}

		protected override void OnShow()
		{
			// The shield stays up until OnAniCompleted receives WndFriends_open.
			m_node_shield.gameObject.SetActive(true);
			// This uses the unconditional switch because handoffPaging returns early when the
			// index is unchanged; each show therefore reselects the friends tab and requests a
			// fresh friend list.
			_handoffPaging();
			// This is skipped when m_cur_fr_paging is already 0, so it only takes effect on first
			// show (-1) or when the Facebook sub-page was last open.
			friendsHandoffPaging(0);
			// The Facebook button is shown only while no Facebook login exists.
			m_button_fb.gameObject.SetActive(!FB.IsLoggedIn);
		}
		
		protected override void OnClose()
		{
			// Each destroy call also clears its list and resets its use count to 0.
			destroyLudoFriendsList ();
			destroyFbFriendsList ();
			destroyApplyList();
			destroyChallengeList();
		}

		protected override void OnHide()
		{
			// Only the local y of each grid is reset to 0, so every list starts from its initial
			// vertical offset next time; x and z are kept.
			Vector3 pos = m_grid_ludoFriends.transform.localPosition;
			m_grid_ludoFriends.transform.localPosition = new Vector3(pos.x, 0.0f, pos.z);
			pos = m_grid_fbFriends.transform.localPosition;
			m_grid_fbFriends.transform.localPosition = new Vector3(pos.x, 0.0f, pos.z);
			pos = m_grid_apply.transform.localPosition;
			m_grid_apply.transform.localPosition = new Vector3(pos.x, 0.0f, pos.z);
			pos = m_grid_challenge.transform.localPosition;
			m_grid_challenge.transform.localPosition = new Vector3(pos.x, 0.0f, pos.z);
		}

		public override string PrefabName
		{
			get { return "UI/WndFriends"; }
		}

		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
			    case "Button_Close":
				    // Closing is deferred: the shield blocks input, and the window hides only when
				    // the close animation reports completion in OnAniCompleted.
				    m_node_shield.gameObject.SetActive(true);
			        mAnim.Play("WndFriends_close");
			        break;
				case "Button_Check":
				{
					long player_id = 0;
					// The search text must parse as a 64-bit integer player id; an empty or
					// non-numeric field shows a tip instead of sending a search request.
					bool flag = Int64.TryParse (m_input_name.text, out player_id);
					if (flag == true) {
						Singleton<GameNetwork>.Instance.searchPlayer (player_id);
					} else {
						Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
						String tipStr = "please enter right player id";
						Window<WndTips>.Instance.setNotice(tipStr, 1, null, null, false);
					}
				}
				break;
				case "Button_Friends":
				{
					// Tab indices are 0 friends, 1 apply and 2 challenge, the same values
					// handoffPaging stores in m_cur_paging.
					handoffPaging(0);
				}
				break;
				case "Button_Apply":
				{
					handoffPaging(1);
				}
				break;
				case "Button_Challenge":
				{
					handoffPaging(2);
				}
				break;

				case "Button_LudoFriends":
				friendsHandoffPaging(0);
				break;
				case "Button_FbFriends":
				{
					friendsHandoffPaging(1);
				}
				break;
				case "Button_Fb":
				{
					// One button toggles between Facebook login and logout, depending on the
					// current state.
					if (FB.IsLoggedIn) {
						FacebookMessage.Instance.FacebookLogout ();
					} else {
						FacebookMessage.Instance.FacebookLogin ();
					}
				}
				break;
			}
		}

	    protected override void OnAniCompleted(string name)
	    {
	        switch (name)
	        {
	            case "WndFriends_open":
                    m_node_shield.gameObject.SetActive(false);
	                break;
                case "WndFriends_close":
                    m_node_shield.gameObject.SetActive(false);
                    Hide();
                    break;
	        }
	    }
		
		/// <summary>
		/// Unconditional switch to the friends tab: it hides all three tab nodes, shows the friends
		/// node, sets m_cur_paging to 0 and requests the friend list even when that tab was already
		/// current.
		/// </summary>
		private void _handoffPaging()
		{
			m_node_friends.gameObject.SetActive (false);
			m_node_apply.gameObject.SetActive (false);
			m_node_challenge.gameObject.SetActive (false);
			
			m_node_friends.gameObject.SetActive (true);
			m_cur_paging = 0;
			Singleton<GameNetwork>.Instance.getFriendList();
		}
		
		/// <summary>
		/// Switches the top tab; a repeated index returns before any request, so no duplicate
		/// request is sent. Apply and challenge both request the mail list. An index outside 0..2
		/// hides all three nodes and leaves m_cur_paging unchanged.
		/// </summary>
		private void handoffPaging(int index)
		{
			if (m_cur_paging == index) {
				return;
			}
			
			m_node_friends.gameObject.SetActive (false);
			m_node_apply.gameObject.SetActive (false);
			m_node_challenge.gameObject.SetActive (false);
			
			switch (index) {
			case 0:
				m_node_friends.gameObject.SetActive (true);
				m_cur_paging = 0;
				Singleton<GameNetwork>.Instance.getFriendList();
				break;
			case 1:
				m_node_apply.gameObject.SetActive (true);
				m_cur_paging = 1;
				Singleton<GameNetwork>.Instance.getMailList();
				break;
			case 2:
				m_node_challenge.gameObject.SetActive (true);
				m_cur_paging = 2;
				Singleton<GameNetwork>.Instance.getMailList();
				break;
			}
		}

		/// <summary>
		/// Toggles the friends sub-page: it shows the chosen page's image, hides that page's own
		/// button and shows the other page's button, so only the other page can be selected. A
		/// repeated index returns early.
		/// </summary>
		private void friendsHandoffPaging(int index)
		{
			if (m_cur_fr_paging == index) {
				return;
			}

			m_image_ludoFriends.gameObject.SetActive (false);
			m_image_fbFriends.gameObject.SetActive (false);

			switch (index) {
			case 0:
				m_image_ludoFriends.gameObject.SetActive (true);
				m_button_ludoFriends.gameObject.SetActive (false);
				m_button_fbFriends.gameObject.SetActive (true);
				m_cur_fr_paging = 0;
				break;
			case 1:
				m_image_fbFriends.gameObject.SetActive (true);
				m_button_ludoFriends.gameObject.SetActive (true);
				m_button_fbFriends.gameObject.SetActive (false);
				m_cur_fr_paging = 1;
				break;
			}
		}
		///
		/// friends
		/// 
		public Button att_button_fb{
			get{
				return m_button_fb;
			}
		}


		/// <summary>
		/// -1 means no tab has been chosen yet; _handoffPaging sets it to 0 on each show.
		/// </summary>
		private Int32 m_cur_paging = -1;

		private RectTransform m_node_friends;
		private RectTransform m_node_apply;
		private RectTransform m_node_challenge;

		/// <summary>
		/// -1 until the first sub-page switch, so the friendsHandoffPaging(0) in OnShow always
		/// applies on the first show.
		/// </summary>
		private Int32 m_cur_fr_paging = -1;
		private Image m_image_ludoFriends;
		private Image m_image_fbFriends;
		private Button m_button_ludoFriends;
		private Button m_button_fbFriends;
		private Button m_button_fb;

		/// <summary>
		/// Use counts give how many leading pool items currently hold live data; items at or past
		/// this index are hidden spares.
		/// </summary>
		private Int32 m_cur_ludoFd_usenum;
		private Int32 m_cur_fbFd_usenum;
		private Int32 m_cur_apply_usenum;
		private Int32 m_cur_challenge_usenum;

		private Text m_text_fdNum;
		private InputField m_input_name;
		private ScrollRect m_scrollView_ludoFriends;
		private GridLayoutGroup m_grid_ludoFriends;

		private ScrollRect m_scrollView_fbFriends;
		private GridLayoutGroup m_grid_fbFriends;

		private List<ItemLudoFriend> m_itemLudoFriendList = new List<ItemLudoFriend>();
		private List<ItemFacebookFriend> m_itemfbFriendList = new List<ItemFacebookFriend>();

		/// <summary>
		/// Pre-creates num inactive items named LudoFD-0, LudoFD-1 and so on, each given its index;
		/// a num of 0 or less creates none.
		/// </summary>
		private void buildLudoFriendsList(Int32 num){
			for (int i = 0; i < num; i++) {
				ItemLudoFriend item = new ItemLudoFriend (this, m_grid_ludoFriends.gameObject, "LudoFD-"+i.ToString(), i, false);
				item.WndObject.SetActive(false);
				m_itemLudoFriendList.Add (item);
			}
			m_cur_ludoFd_usenum = 0;
		}

		private void destroyLudoFriendsList(){
			for (int i = 0; i < m_itemLudoFriendList.Count; i++) {
				m_itemLudoFriendList[i].Destroy ();
			}
			m_itemLudoFriendList.Clear ();

			m_cur_ludoFd_usenum = 0;
		}

		/// <summary>
		/// Fills items in list order and creates new ones only when the list outgrows the pool,
		/// then hides the spares. For example, with a pool of 5 and a list of 3, items 0-2 get
		/// data, the use count becomes 3, and items 3-4 are hidden. An empty list hides the whole
		/// pool.
		/// </summary>
		public void createLudoFriendsList(List<LudoProto.FriendInfoSt> list){
			m_cur_ludoFd_usenum = 0;
			for (Int32 i = 0; i < list.Count; i++) {
				if (i >= m_itemLudoFriendList.Count) {
					//add infomation
					ItemLudoFriend item = new ItemLudoFriend (this, m_grid_ludoFriends.gameObject, "LudoFD-"+i.ToString(), i, false);
					item.setInfo(list[i]);
					m_itemLudoFriendList.Add (item);
				} else {
					//set infomation
					m_itemLudoFriendList[i].setInfo(list[i]);
				}
				m_cur_ludoFd_usenum ++;
			}

			//hide out of use ones
			for (int i = m_cur_ludoFd_usenum; i < m_itemLudoFriendList.Count; i++) {
				m_itemLudoFriendList[i].WndObject.SetActive(false);
			}
		}

		/// <summary>
		/// Scans only the live prefix and updates the first item whose id matches; a player not in
		/// the current list is ignored.
		/// </summary>
		public void changeLudoFriendItemState(LudoProto.PlayerInfoSt info, LudoProto.EPlayerPlacement placement){
			for (int i = 0; i < m_cur_ludoFd_usenum; i++) {
				if(m_itemLudoFriendList[i].att_id == info.m_playerID){
					m_itemLudoFriendList [i].setPlacement (placement);
					return;
				}
			}
		}

		/// <summary>
		/// Hides every pooled item, not only the live ones, but only when the use count is above 0;
		/// otherwise nothing changes.
		/// </summary>
		public void clearLudoFriendsList(){
			if (m_cur_ludoFd_usenum > 0) {
				for (int i = 0; i < m_itemLudoFriendList.Count; i++) {
					m_itemLudoFriendList[i].WndObject.SetActive(false);
				}
				m_cur_ludoFd_usenum = 0;
			}
		}

		private void buildFbFriendsList(Int32 num){
			for (int i = 0; i < num; i++) {
				ItemFacebookFriend item = new ItemFacebookFriend (this, m_grid_fbFriends.gameObject, "FacebookFD-"+i.ToString(), i, false);
				item.WndObject.SetActive(false);
				m_itemfbFriendList.Add (item);
			}
			m_cur_fbFd_usenum = 0;
		}

		private void destroyFbFriendsList(){
			for (int i = 0; i < m_itemfbFriendList.Count; i++) {
				m_itemfbFriendList[i].Destroy ();
			}
			m_itemfbFriendList.Clear ();

			m_cur_fbFd_usenum = 0;
		}

		/// <summary>
		/// Unlike clearLudoFriendsList, this always hides every item, whatever the use count.
		/// </summary>
		public void clearFbFriendsList(){
			for (int i = 0; i < m_itemfbFriendList.Count; i++) {
				m_itemfbFriendList [i].WndObject.SetActive (false);
			}
			m_cur_fbFd_usenum = 0;
		}

		/// <summary>
		/// Appends one Facebook friend at slot m_cur_fbFd_usenum: it reuses the pooled item there
		/// if one exists, otherwise it creates one named and indexed by that slot. Either way the
		/// item is activated and the count advances, so repeated calls keep appending until
		/// clearFbFriendsList resets the count to 0.
		/// </summary>
		public void createFbFriends(SFbFriend sfb){
			if (m_cur_fbFd_usenum >= m_itemfbFriendList.Count) {
				//add infomation
				ItemFacebookFriend item = new ItemFacebookFriend (this, m_grid_fbFriends.gameObject, "FacebookFD-"+m_cur_fbFd_usenum.ToString(), m_cur_fbFd_usenum, false);
				item.setInfo(sfb);
				item.WndObject.SetActive(true);
				m_itemfbFriendList.Add (item);
			} else {
				//set infomation
				m_itemfbFriendList[m_cur_fbFd_usenum].setInfo(sfb);
				m_itemfbFriendList[m_cur_fbFd_usenum].WndObject.SetActive(true);
			}

			m_cur_fbFd_usenum ++;
		}

		public void FacebookFriendInfo(Image a ,string b,string c){

		}
		///
		/// apply
		/// 
		private ScrollRect m_scrollView_apply;
		private GridLayoutGroup m_grid_apply;
		
		private List<ItemApply> m_itemApplyList = new List<ItemApply>();

		/// <summary>
		/// Pre-creates num hidden apply items named Apply-0, Apply-1 and so on, with the use count
		/// left at 0.
		/// </summary>
		private void buildApplyList(Int32 num){
			for (int i = 0; i < num; i++) {
				ItemApply item = new ItemApply (this, m_grid_apply.gameObject, "Apply-"+i.ToString(), i);
				item.WndObject.SetActive(false);
				m_itemApplyList.Add (item);
			}
			m_cur_apply_usenum = 0;
		}
		
		private void destroyApplyList(){
			for (int i = 0; i < m_itemApplyList.Count; i++) {
				m_itemApplyList[i].Destroy ();
			}
			m_itemApplyList.Clear ();
			
			m_cur_apply_usenum = 0;
		}
		
		/// <summary>
		/// Fills in reverse order: item i gets list[Count-1-i], so the last entry appears first.
		/// For example, mails a, b, c go into items 0-2 as c, b, a, and any spares past index 2 are
		/// hidden.
		/// </summary>
		public void createApplyList(List<LudoProto.MailInfoSt> list){
			m_cur_apply_usenum = 0;
			for (Int32 i = 0; i < list.Count; i++) {
				if (i >= m_itemApplyList.Count) {
					//add infomation
					ItemApply item = new ItemApply (this, m_grid_apply.gameObject, "Apply-"+i.ToString(), i);
					item.setInfo(list[list.Count - 1 - i]);
					m_itemApplyList.Add (item);
				} else {
					//set infomation
					m_itemApplyList[i].setInfo(list[list.Count - 1 - i]);
				}
				m_cur_apply_usenum ++;
			}

			//hide out of use ones
			for (int i = m_cur_apply_usenum; i < m_itemApplyList.Count; i++) {
				m_itemApplyList[i].WndObject.SetActive(false);
			}
		}

		/// <summary>
		/// Hides the live item with the given mail id and reports whether one was found; the use
		/// count is not lowered, so the hidden item stays inside the live prefix.
		/// </summary>
		public Boolean deleteApplyItem(long mailid){
			for (int i = 0; i < m_cur_apply_usenum; i++) {
				if(m_itemApplyList[i].att_mail_id == mailid){
					m_itemApplyList[i].WndObject.SetActive(false);
					return true;
				}
			}
			return false;
		}
		
		
		///
		/// challenge
		/// 
		private ScrollRect m_scrollView_challenge;
		private GridLayoutGroup m_grid_challenge;
		
		private List<ItemChallenge> m_itemChallengeList = new List<ItemChallenge>();
		
		/// <summary>
		/// Pre-creates num hidden challenge items named Challenge-0, Challenge-1 and so on.
		/// </summary>
		private void buildChallengeList(Int32 num){
			for (int i = 0; i < num; i++) {
				ItemChallenge item = new ItemChallenge (this, m_grid_challenge.gameObject, "Challenge-"+i.ToString(), i);
				item.WndObject.SetActive(false);
				m_itemChallengeList.Add (item);
			}
			m_cur_challenge_usenum = 0;
		}
		
		private void destroyChallengeList(){
			for (int i = 0; i < m_itemChallengeList.Count; i++) {
				m_itemChallengeList[i].Destroy ();
			}
			m_itemChallengeList.Clear ();
			
			m_cur_challenge_usenum = 0;
		}
		
		/// <summary>
		/// Uses the same reverse fill as createApplyList, applied to the challenge pool.
		/// </summary>
		public void createChallengeList(List<LudoProto.MailInfoSt> list){
			m_cur_challenge_usenum = 0;
			for (Int32 i = 0; i < list.Count; i++) {
				if (i >= m_itemChallengeList.Count) {
					//add infomation
					ItemChallenge item = new ItemChallenge (this, m_grid_challenge.gameObject, "Challenge-"+i.ToString(), i);
					item.setInfo(list[list.Count - 1 - i]);
					m_itemChallengeList.Add (item);
				} else {
					//set infomation
					m_itemChallengeList[i].setInfo(list[list.Count - 1 - i]);
				}
				m_cur_challenge_usenum ++;
			}
			
			//hide out of use ones
			for (int i = m_cur_challenge_usenum; i < m_itemChallengeList.Count; i++) {
				m_itemChallengeList[i].WndObject.SetActive(false);
			}
		}
		
		/// <summary>
		/// Works like deleteApplyItem, but searches the live challenge items.
		/// </summary>
		public Boolean deleteChallengeItem(long mailid){
			for (int i = 0; i < m_cur_challenge_usenum; i++) {
				if(m_itemChallengeList[i].att_mail_id == mailid){
					m_itemChallengeList[i].WndObject.SetActive(false);
					return true;
				}
			}
			return false;
		}

        private RectTransform m_node_shield;   
    }
}
