/*
 * Lists coin packs for purchase. WndShop builds one ItemShop per entry of the shop property table
 * when it opens. Each ItemShop shows its coin amount and price, and starts a purchase for its
 * product id when clicked. The close button only hides the window after its animation, so the
 * built items stay until OnClose destroys them.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace JALMEDEX
{
	public class ItemShop : WindowItem
	{
		private int         m_index;
		private ShopProperty m_property;
		private Text m_text_coin;
		private Text m_text_price;

		public ItemShop(WindowBase owner, GameObject parent, string rename, int index, ShopProperty pro)
			: base(owner, parent, rename)
		{
			m_index    = index;
			m_property = pro;
			m_text_coin = GetText ("Text_Coin");
			m_text_price = GetText ("Text_Price");

			// "{0:N2}" prints two decimals with group separators for the current culture, so
			// 1234.5 becomes "1,234.50" in an English culture.
			m_text_coin.text = string.Format ("{0:N2}", m_property.att_coin);
			m_text_price.text = "$" + string.Format ("{0:N2}", m_property.att_price);
		}

		public override string PrefabName
		{
			get
			{
				return "UI/ItemShop";            
			}
		}

		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
			case "Button_Buy":           // 1.请求购买
				// Buying goes straight to Helper.buyProductID with the pack's id; this item keeps
				// no purchase state.
				Helper.buyProductID (m_property.att_id);
				break;
			}
		}
	}

	public class WndShop : Window<WndShop>
	{
		private ScrollRect       m_scrollView_shop;
		private GridLayoutGroup  m_grid_shop;

		private RectTransform m_node_shield;

		private List<ItemShop> m_itemShopList = new List<ItemShop>();

		public override string PrefabName
		{
			get
			{
				return "UI/WndShop";   
			}
		}

		protected override void OnOpen()
		{
            m_scrollView_shop = GetScrollRect("ScrollView_Shop");
            m_grid_shop = GetGrid("Grid_Shop");
			m_node_shield = GetNode("Node_Shield");

			buildShopItemList();
		}

		protected override void OnClose()
		{
			for (int i = 0; i < m_itemShopList.Count; ++i)
			{
				m_itemShopList[i].Destroy();
			}
		}

		protected override void OnShow()
		{
			// Each show raises the shield until the open animation completes, and resets the
			// grid's y to 0 so the list starts at the top.
			m_node_shield.gameObject.SetActive(true);
			m_grid_shop.transform.localPosition = new Vector3(m_grid_shop.transform.localPosition.x, 0, m_grid_shop.transform.localPosition.z);
		}

		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
			case "Button_Close":     // 1.关闭
				m_node_shield.gameObject.SetActive(true);
				mAnim.Play("WndAchievement_close");
				break;
			}
		}

		protected override void OnAniCompleted(string name)
		{
			switch (name)
			{
			case "WndAchievement_open":
				{
					m_node_shield.gameObject.SetActive(false);
				}
				break;
			case "WndAchievement_close":
				{
					m_node_shield.gameObject.SetActive(false);
					// This calls Hide, not Close, so OnClose and item destruction do not run here.
					Hide();
				}
				break;
			}
		}

		private void buildShopItemList()
		{
			Dictionary<string, ShopProperty> pros = Singleton <PropertyManager>.Instance.att_shopPropertys;
			int num = 0;
			foreach (KeyValuePair<string, ShopProperty> item in pros)
			{
				// Items are named "Shop-0", "Shop-1" and so on, in dictionary enumeration order.
				ItemShop itemShop = new ItemShop(this, m_grid_shop.gameObject, "Shop-" + num, num, item.Value);      
				m_itemShopList.Add (itemShop);
				num++;
			}
		}
	}
}
