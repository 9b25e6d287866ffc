/*
 * Runs the end-of-match result window for up to six players. OnOpen looks up the banner, level,
 * coin and score widgets and wraps each numbered player row in an ItemSettlement. The caller then
 * passes results to init, which sets the win or lose banner, the experience bar and the coin text,
 * sorts the rows by rank and fills them. Home and replay clicks only record a choice in m_go and
 * start the close animation. OnAniCompleted acts on that choice once the animation ends: it tears
 * the match down and either returns to the main window or starts another game.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
	public class WndSettlementFour : Window<WndSettlementFour>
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
		/// Set by OnClicked before the close animation plays and read in OnAniCompleted when it
		/// finishes; 0 means no pending action.
		/// </summary>
		private int m_go = 0;   // 1.返回主页面; 2.再来一局

		private ItemSettlement[] m_itemSettlements = new ItemSettlement[6];

		public override string PrefabName
		{
			get
			{
				return "UI/WndSettlementFour";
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

			// Row widgets are found by adding "#0" to "#5" to each name, so the prefab needs six
			// numbered copies of every row widget.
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

			// Match statistics are gathered on both managers each time this window opens.
			Singleton <MapManager>.Instance.onegameAchiStatistics ();
			Singleton <ChessGameMng>.Instance.onegameAchiStatistics ();
		}

		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
			case "Button_Home":			// 回家
				// The shield is raised while the close animation plays, and neither home nor
				// replay lowers it before the window closes.
				m_node_shield.gameObject.SetActive(true);
				mAnim.Play("WndSettlementFour_close");
				m_go = 1;
				break;
			case "Button_Replay":		// 再来一局
				m_node_shield.gameObject.SetActive(true);
				mAnim.Play("WndSettlementFour_close");
				m_go = 2;
				break;
			case "Button_Share":		// 分享
				// Sharing runs straight away, without the close animation, and leaves the window
				// open.
				FacebookMessage.Instance.ShareGame();
				break;
			}
		}

		protected override void OnAniCompleted(string name)
		{
			switch (name)
			{
			case "WndSettlementFour_open":
				{
					// Lowering the shield once the open animation ends lets clicks reach the
					// buttons.
					m_node_shield.gameObject.SetActive(false);
				}
				break;
			case "WndSettlementFour_close":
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
			// att_is_destroy selects between two teardown paths. When it is false, the single-mode
			// HUD window is closed directly. When it is true, a reduce notice is sent first and
			// Helper.closeLocalHud closes the HUD. Both paths then destroy the map and chess game,
			// close this window, show WndMain and start the main-screen music.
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
		}

		private void replay()
		{
			// When att_is_destroy is false, replay goes back through WndMain and reopens the room
			// or matching view that matches Global.PlayingChessWay. When it is true, replay
			// rebuilds a local game in place without showing WndMain.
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

				// Single two- or four-player modes use WndSingleModeHud with SpInit. Multiplayer
				// uses WndSingleModeHud with MpInit for four seats or fewer, and separate HUDs for
				// 5 or 6 seats. Any other mode or seat count opens no HUD.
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

				// The map is created and the round begun after the HUD is open, and this window
				// closes last.
				Singleton <MapManager>.Instance.createMap();
				Singleton <MapManager>.Instance.beginRound();

				Helper.PlayAudio ("sound_kaishi");

				Close();
			}
		}

		/// <summary>
		/// datas is sorted in place, so the caller sees its array reordered by rank. It must hold
		/// no more than six entries. A non-negative selfIndex is read before the sort, so it
		/// indexes the caller's original order.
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

			// At or beyond the last table level the bar is full. From level 2 up it shows progress
			// within the level: with table entry 1 at 100 and entry 2 at 250, lv 2 and exp 160
			// give (160-100)/(250-100) = 0.4. At level 1 or below the fill is exp divided by that
			// level's table value.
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
				// coin includes the bonuses. Each flag takes 50 off the base figure and appends a
				// coloured "+50", so coin 200 with both flags shows 100 followed by two "+50"
				// tags.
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

			// Bubble sort on m_num, ascending. Only strictly greater values swap, so rows with
			// equal ranks keep their original order.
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

			// Rows past datas.Length keep the hidden background set by the ItemSettlement
			// constructor.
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
