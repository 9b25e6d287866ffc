/*
 * Shows a compact settlement panel with level, experience, coins and score, filled by setInfo.
 * Each of the three buttons raises the shield, plays the shared WndTips close animation and
 * records its choice in m_go. When the animation finishes, OnAniCompleted either just closes the
 * panel or leaves the match through GameNetwork, first setting a replay flag for the third button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
	public sealed class WndSettlementOne : Window<WndSettlementOne>
	{
		private Text  m_text_lv;

		private Image m_image_exp;

		private Text  m_text_coin;

		private Text  m_text_score;

		private RectTransform m_node_shield;

		private int m_go = 0;   // 1.继续; 2.返回主页面; 3.再来一局

		public override string PrefabName
		{
			get
			{
				return "UI/WndSettlementOne";
			}
		}

		protected override void OnOpen()
		{
			m_text_lv 	 = GetText("Text_Lv");
			m_image_exp  = GetImage("Image_Exp");

			m_text_coin  = GetText("Text_Coin");
			m_text_score = GetText("Text_Score");
			m_node_shield = GetNode("Node_Shield");

			// Match statistics are gathered each time the panel opens, as in the other settlement
			// windows.
			Singleton <MapManager>.Instance.onegameAchiStatistics ();
			Singleton <ChessGameMng>.Instance.onegameAchiStatistics ();
		}

		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
			case "Button_Continue":		// 继续
				m_node_shield.gameObject.SetActive(true);
				mAnim.Play("WndTips_close");
				m_go = 1;
				break;
			case "Button_Home":			// 直接回家
				m_node_shield.gameObject.SetActive(true);
				mAnim.Play("WndTips_close");
				m_go = 2;
				break;
			case "Button_Replay":		// 再来一局
				m_node_shield.gameObject.SetActive(true);
				mAnim.Play("WndTips_close");
				m_go = 3;
				break;
			}
		}

		protected override void OnAniCompleted(string name)
		{
			switch (name)
			{
			case "WndTips_open":
				{
					m_node_shield.gameObject.SetActive(false);
				}
				break;
			case "WndTips_close":
				{
					// Only continue lowers the shield before closing; the other two choices close
					// with it still raised.
					if (m_go == 1)
					{
						m_node_shield.gameObject.SetActive(false);
						Close();
					}
					else if (m_go == 2)
					{
						Singleton <GameNetwork>.Instance.exitPlayingChess();
						Close();
					}
					else if (m_go == 3)
					{
						// The replay flag is set before exitPlayingChess, so it is already in
						// Global when the network exit runs.
						Global.NetFightIsReplay = true;
						Singleton <GameNetwork>.Instance.exitPlayingChess();
						Close();
					}
				}
				break;
			}
		}

		public void setInfo(int lv, int exp, int coin, int score)
		{
			m_text_coin.text  = coin.ToString();
			m_text_score.text = score.ToString();
			m_text_lv.text    = "LV." + lv;

			// Same fill rule as the larger settlement windows: the bar is full at the top table
			// level. Otherwise, from level 2 up, it shows progress between the previous and
			// current level's table exp.
			if (lv >= Singleton <PropertyManager>.Instance.att_levelPropertys.Count)
			{
				m_image_exp.fillAmount = 1;
			}
			else
			{
				int current_exp = exp;
				int next_level_exp = Singleton <PropertyManager>.Instance.att_levelPropertys[lv].att_exp;

				if (lv - 1 > 0)
				{
					int last_level_exp = Singleton <PropertyManager>.Instance.att_levelPropertys[lv - 1].att_exp;
					current_exp = exp - last_level_exp;
					next_level_exp = next_level_exp - last_level_exp;
				}

				m_image_exp.fillAmount = (float)current_exp / next_level_exp;
			}
		}
	}
}
