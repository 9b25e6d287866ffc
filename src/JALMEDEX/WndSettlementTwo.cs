/*
 * Runs the two-player end-of-match result window, with the same flow as the six-row settlement
 * window but two rows. OnOpen binds the banner, level, coin and score widgets and the two numbered
 * player rows. init then shows the win or lose banner, fills the experience bar and coin text,
 * sorts the rows by rank and writes them. Home and replay only store a choice and play the close
 * animation; OnAniCompleted carries it out afterwards. Both actions finish by sending the
 * finish-game analytics event.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
	public class WndSettlementTwo : Window<WndSettlementTwo>
	{
		private bool  m_is_win;

		private Image m_image_fireworks;
		private Image m_image_victory;
		private Image m_image_win;
		private Image m_image_smoke;
		private Image m_image_fail;
		private Image m_image_lose;
		private Text  m_text_lv;
		private Image m_image_exp;
		private Text  m_text_coin;
		private Text  m_text_score;

		private Button m_button_home;
		private Button m_button_replay;
		private Button m_button_share;

		private RectTransform m_node_shield;

		/// <summary>
		/// Written by OnClicked and read in OnAniCompleted once the close animation has ended; 0
		/// means no pending action.
		/// </summary>
		private int m_go = 0;   // 1.返回主页面; 2.再来一局

		private ItemSettlement[] m_itemSettlements = new ItemSettlement[2];

		public override string PrefabName
		{
			get
			{
				return "UI/WndSettlementTwo";
			}
		}

		protected override void OnOpen()
		{
			m_image_fireworks = GetImage("Image_Fireworks");
			m_image_victory   = GetImage("Image_Victory");
			m_image_win 	  = GetImage("Image_Win");
			m_image_smoke 	  = GetImage("Image_Smoke");
			m_image_fail 	  = GetImage("Image_Fail");
			m_image_lose 	  = GetImage("Image_Lose");
			m_text_lv 		  = GetText ("Text_Lv");
			m_image_exp 	  = GetImage("Image_Exp");
			m_text_coin 	  = GetText ("Text_Coin");
			m_text_score 	  = GetText ("Text_Score");

			// Only the "#0" and "#1" row widgets are looked up, matching the two ItemSettlement
			// slots.
			for (int i = 0; i < m_itemSettlements.Length; ++i)
			{
				Image bg    = GetImage("Image_Player#" + i);
				Image num   = GetImage("Image_Num#" + i);
				Image head  = GetImage("Image_Head#" + i);
				Text  name  = GetText ("Text_Name#" + i);
				Text  id    = GetText("Text_Id#" + i);
				Text  win   = GetText ("Text_Win#" + i);
				Text  lose  = GetText ("Text_Lose#" + i);
				Image killer = GetImage ("Image_Killer#" + i);
				Image sheep  = GetImage ("Image_Sheep#" + i);
				m_itemSettlements[i] = new ItemSettlement(bg, num, head, name, id, win, lose, killer, sheep);
			}

			m_button_home   = GetButton("Button_Home");
			m_button_replay = GetButton("Button_Replay");
			m_button_share  = GetButton("Button_Share");

			m_node_shield = GetNode("Node_Shield");

			// init builds its own coin string and overwrites this text.
			m_text_coin.text = 999 + "<color=#FFC500>+50</color>";

			// Match statistics are gathered on both managers each time the window opens.
			Singleton <MapManager>.Instance.onegameAchiStatistics ();
			Singleton <ChessGameMng>.Instance.onegameAchiStatistics ();
		}

		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
			case "Button_Home":			// 回家
				// The shield stays raised through the close animation; neither home nor replay
				// lowers it before Close.
				m_node_shield.gameObject.SetActive(true);
				mAnim.Play("WndSettlementTwo_close");
				m_go = 1;
				break;
			case "Button_Replay":		// 再来一局
				m_node_shield.gameObject.SetActive(true);
				mAnim.Play("WndSettlementTwo_close");
				m_go = 2;
				break;
			case "Button_Share":		// 分享
				// Share runs immediately and leaves the window open.
				FacebookMessage.Instance.ShareGame();
				break;
			}
		}

		protected override void OnAniCompleted(string name)
		{
			switch (name)
			{
			case "WndSettlementTwo_open":
				{
					// The shield is lowered once the open animation ends, letting the buttons
					// respond.
					m_node_shield.gameObject.SetActive(false);
				}
				break;
			case "WndSettlementTwo_close":
				{
					if (m_go == 1)
					{
						home();
					}
					else if (m_go == 2)
					{
						replay();
					}
				}
				break;
			}
		}

		private void home()
		{
			// With att_is_destroy false, the single-mode HUD is closed directly. With it true,
			// Helper.localPlayerReduceNotice runs first and Helper.closeLocalHud closes the HUD.
			// Either way the map and chess game are destroyed, this window closes, WndMain is
			// shown and the main-screen music starts.
			if (!Singleton <ChessGameMng>.Instance.att_is_destroy)
			{
				Singleton <MapManager>.Instance.destroyMap();
				Singleton <ChessGameMng>.Instance.destroyChessGame();

				Window <WndSingleModeHud>.Instance.Close();

				Close();

				Window <WndMain>.Instance.Show();

				Helper.PlayBgm("bgm_zhujiemian");
			}
			else
			{
				Helper.localPlayerReduceNotice ();
				Singleton <MapManager>.Instance.destroyMap();
				Singleton <ChessGameMng>.Instance.destroyChessGame();

				Helper.closeLocalHud ();

				Close();

				Window <WndMain>.Instance.Show();

				Helper.PlayBgm("bgm_zhujiemian");
			}

			// This runs after either branch, so every home action logs the finish event.
			MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.FinishTheGameEventId);
		}

		private void replay()
		{
			// With att_is_destroy false, the player returns to WndMain, which then opens the room
			// or matching view according to Global.PlayingChessWay. Otherwise a fresh local game
			// is built here.
			if (!Singleton <ChessGameMng>.Instance.att_is_destroy)
			{
				Singleton <MapManager>.Instance.destroyMap();
				Singleton <ChessGameMng>.Instance.destroyChessGame();

				Window <WndSingleModeHud>.Instance.Close();

				Close();

				Window <WndMain>.Instance.Show();

				Helper.PlayBgm("bgm_zhujiemian");

				if (Global.PlayingChessWay == EPlayingChessWay.e_pcw_room)
				{
					Window <WndMain>.Instance.openRoom();
				}
				else
				{
					Window <WndMain>.Instance.openMatching(true);
				}
			}
			else
			{
				Singleton <MapManager>.Instance.destroyMap();
				Singleton <ChessGameMng>.Instance.destroyChessGame();

				Helper.closeLocalHud ();

				// Single two- or four-player modes open WndSingleModeHud with SpInit. Multiplayer
				// opens it with MpInit for up to four seats, or the five- or six-seat HUD for 5 or
				// 6. Other values open none.
				switch (Global.GameMode)
				{
				case EGameMode.e_mapfour_single_two:
				case EGameMode.e_mapfour_single_four:
					{
						Window <WndSingleModeHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
						Window <WndSingleModeHud>.Instance.SpInit ();
					}
					break;
				case EGameMode.e_mapfour_multiplayer:
					{
						if (Global.MultiplayerSelNum <= 4)
						{
							Window <WndSingleModeHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
							Window <WndSingleModeHud>.Instance.MpInit();
						}
						else if (Global.MultiplayerSelNum == 5)
						{
							Window <WndSingleModeMpFiveHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
						}
						else if (Global.MultiplayerSelNum == 6)
						{
							Window <WndSingleModeMpSixHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
						}
					}
					break;
				}

				// createMap and beginRound follow the HUD opening, and the window closes only
				// after the round has begun.
				Singleton <MapManager>.Instance.createMap();
				Singleton <MapManager>.Instance.beginRound();

				Helper.PlayAudio ("sound_kaishi");

				Close();
			}

			// Logged after both branches, as in home.
			MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.FinishTheGameEventId);
		}

		/// <summary>
		/// Sorts the caller's datas array in place. It may hold at most two entries, and a
		/// non-negative selfIndex is read before the sort.
		/// </summary>
		public void init(bool win, int lv, int exp, int coin, int score, ItemSettlementData[] datas, int selfIndex = -1)
		{
			m_is_win = win;

			if (win)
			{
				m_image_fireworks.gameObject.SetActive(true);
				m_image_victory.gameObject.SetActive(true);
				m_image_win.gameObject.SetActive(true);
				m_image_smoke.gameObject.SetActive(false);
				m_image_fail.gameObject.SetActive(false);
				m_image_lose.gameObject.SetActive(false);
			}
			else
			{
				m_image_fireworks.gameObject.SetActive(false);
				m_image_victory.gameObject.SetActive(false);
				m_image_win.gameObject.SetActive(false);
				m_image_smoke.gameObject.SetActive(true);
				m_image_fail.gameObject.SetActive(true);
				m_image_lose.gameObject.SetActive(true);
			}

			m_text_lv.text = "LV." + lv;

			// The bar is full at or past the top table level. From level 2 up it shows progress
			// within the level: table values of 300 for level 2 and 500 for level 3, with lv 3 and
			// exp 400, give (400-300)/(500-300) = 0.5.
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

			if (selfIndex < 0)
			{
				m_text_coin.text = coin.ToString();
			}
			else
			{
				// Each killer or sheep flag removes 50 from the shown base and appends a coloured
				// "+50", so coin 150 with only the killer flag shows 100 then "+50".
				int num = coin;
				string strKiller = string.Empty; 
				string strSheep = string.Empty;

				if (datas[selfIndex].m_killer == true)
				{
					num -= 50;
					strKiller = "<color=#FFC500>+50</color>";
				}

				if (datas[selfIndex].m_sheep == true)
				{
					num -= 50;
					strSheep = "<color=#FFC500>+50</color>";
				}

				m_text_coin.text = num + strKiller + strSheep;
			}

			m_text_score.text = score.ToString();

			// Ascending bubble sort on m_num; equal ranks keep their order because only strictly
			// greater values swap.
			for (int i = 0; i < datas.Length - 1; ++i)
			{
				for (int j = 0; j < datas.Length - 1 - i; ++j)
				{
					if (datas[j].m_num > datas[j + 1].m_num)
					{
						ItemSettlementData data = datas[j];
						datas[j]     = datas[j + 1];
						datas[j + 1] = data;
					}
				}
			}

			for (int i = 0; i < datas.Length; ++i)
			{
				m_itemSettlements[i].set(datas[i]);
			}
		}

		public void hideReplayAndShare()
		{
		}
	}
}
