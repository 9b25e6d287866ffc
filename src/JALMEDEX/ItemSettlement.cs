/*
 * Shows one player's row on a settlement screen. ItemSettlement holds the row's widgets, and set()
 * fills them from an ItemSettlementData value, choosing the background, rank badge and portrait
 * sprites from SpriteManager. The constructor hides the row until set() is called, so slots a
 * window never fills stay invisible.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
	public class ItemSettlement
	{
		private Image m_bg;
		private Image m_num;
		private Image m_head;
		private Text  m_name;
		private Text  m_id;
		private Text  m_win;
		private Text  m_lose;
		private Image m_killer;
		private Image m_sheep;

		public ItemSettlement(Image bg, Image num, Image head, Text name, Text id, Text win, Text lose, Image killer, Image sheep)
		{
			m_bg     = bg;
			m_num    = num;
			m_head   = head;
			m_name   = name;
			m_id 	 = id;
			m_win    = win;
			m_lose   = lose;
			m_killer = killer;
			m_sheep  = sheep;

			// Background, killer and sheep icons start hidden. set() shows the background and sets
			// both icons from the data flags.
			m_bg.gameObject.SetActive(false);
			m_killer.gameObject.SetActive(false);
			m_sheep.gameObject.SetActive (false);
		}

		public void set(ItemSettlementData data)
		{
			m_bg.gameObject.SetActive(true);

			if (data.m_is_win)
			{
				m_win.gameObject.SetActive(true);
				m_lose.gameObject.SetActive(false);
			}
			else
			{
				m_win.gameObject.SetActive(false);
				m_lose.gameObject.SetActive(true);
			}

			if (data.m_is_self)
			{
                m_bg.sprite = SpriteManager.Instance.SettlementBgSelf;
			}
			else
			{
                m_bg.sprite = SpriteManager.Instance.SettlementBgOther;
			}

			// m_num is a 1-based rank. A rank of zero or below, or one past the number of ranking
			// sprites, hides the badge. With three ranking sprites, m_num 3 uses
			// SettlementRanking[2] and m_num 4 shows nothing.
			if (data.m_num <= 0)
			{
				m_num.gameObject.SetActive(false);
			}
			else if (data.m_num > SpriteManager.Instance.SettlementRanking.Count)
			{
				m_num.gameObject.SetActive(false);
			}
			else
			{
				m_num.gameObject.SetActive(true);
                m_num.sprite = SpriteManager.Instance.SettlementRanking[data.m_num - 1];
				m_num.SetNativeSize();
			}

            // An out-of-range portrait id falls back to portrait 0. data is a struct parameter, so
            // only this copy changes, not the caller's array.
            if (data.m_headId >= SpriteManager.Instance.HeadPortraitList.Count)
			{
				data.m_headId = 0;
			}

            m_head.sprite = SpriteManager.Instance.HeadPortraitList[data.m_headId];
			m_name.text  = data.m_name;

			// An id of zero or below prints nothing; otherwise 12345 shows as "ID.12345".
			if (data.m_id <= 0)
			{
				m_id.text = string.Empty;
			}
			else
			{
				m_id.text = "ID." + data.m_id;
			}

			m_killer.gameObject.SetActive(data.m_killer);
			m_sheep.gameObject.SetActive (data.m_sheep);
		}
	}

	public struct ItemSettlementData
	{
		public bool   m_is_win;
		public bool   m_is_self;
		public int    m_num;
		public int    m_headId;
		public string m_name;
		public long m_id;
		public bool   m_killer;
		public bool   m_sheep;

		public ItemSettlementData(bool isWin, bool isSelf, int num, int headId, string name, long id, bool killer, bool sheep)
		{
			m_is_win  = isWin;
			m_is_self = isSelf;
			m_num     = num;
			m_headId  = headId;
			m_name    = name;
			m_id      = id;
			m_killer  = killer;
			m_sheep   = sheep;
		}
	}
}
