/*
 * Shows a closable grid of refer-friend items. Items are created either as num blank entries or as
 * one entry per friend record. The record overload first destroys every existing item, so it
 * always rebuilds the grid from scratch, and closing the window destroys all the items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
	public sealed class WndReferFriend : Window<WndReferFriend>
	{
		protected override void OnOpen()
		{
			m_scrollView_referFriend = GetScrollRect("ScrollView_ReferFriend");
			m_grid_referFriend = GetGrid("Grid_ReferFriend");
		}
		
		protected override void OnClose()
		{
			destroyReferFriendItem();
		}

		public override string PrefabName
		{
			get { return "UI/WndReferFriend"; }
		}

		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
				case "Button_Close":
				Close();
				break;
			}
		}
		
		///
		/// referFriend
		/// 
		private ScrollRect m_scrollView_referFriend;
		private GridLayoutGroup m_grid_referFriend;
		
		private List<ItemReferFriend> m_itemReferFriendList = new List<ItemReferFriend>();
		
		/// <summary>
		/// Adds num blank items without clearing the list, so their names and indices restart at 0
		/// alongside any items already present.
		/// </summary>
		public void createReferFriendItem(Int32 num){
			for (int i = 0; i < num; i++) {
				ItemReferFriend item = new ItemReferFriend (this, m_grid_referFriend.gameObject, "ReferFD-"+i.ToString(), i);
				m_itemReferFriendList.Add (item);
			}
		}
		
		public void createReferFriendItem(List<LudoProto.FriendInfoSt> list){
			destroyReferFriendItem();
			for (Int32 i = 0; i < list.Count; i++) {
				//add infomation
				ItemReferFriend item = new ItemReferFriend (this, m_grid_referFriend.gameObject, "ReferFD-"+i.ToString(), i);
				item.setInfo(list[i]);
				m_itemReferFriendList.Add (item);
			}
		}
		
		public void destroyReferFriendItem(){
			for (int i = 0; i < m_itemReferFriendList.Count; i++) {
				m_itemReferFriendList[i].Destroy ();
			}
			m_itemReferFriendList.Clear ();
		}
	}
}
