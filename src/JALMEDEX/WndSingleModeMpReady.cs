/*
 * Runs a two-page setup window for a local multiplayer match: page one picks the player count (2
 * to 6) and edits names and colour choices, and page two assigns head icons to players. Choices
 * are read from PlayerDataManager and Global when the window is shown and written back before
 * leaving. Page changes and closes go through animations: a shield node is switched on when an
 * animation starts and off in OnAniCompleted, which also finishes the close. Closing page two, or
 * pressing Button_Enter, starts the match by building the HUD and map and beginning the first
 * round.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
	/// <summary>
	/// Each player count has its own layout of name fields, all kept in step so that one player's
	/// name matches in every layout.
	/// </summary>
	public class WndSingleModeMpReady : Window<WndSingleModeMpReady>
	{
        public override string PrefabName { get { return "UI/WndSingleModeMpReady"; } }

		/// <summary>
		/// Page roots switched by setPage; only one is active at a time.
		/// </summary>
		RectTransform	m_node_page1;
		RectTransform	m_node_page2;

		/// <summary>
		/// One button per player count; setNumToggle hides the button of the current count and
		/// shows the matching layout node below instead.
		/// </summary>
		Button		m_button_TwoNum;
		Button		m_button_ThreeNum;
		Button		m_button_FourNum;
		Button		m_button_FiveNum;
		Button		m_button_SixNum;

		RectTransform	m_node_two;
		RectTransform	m_node_three;
		RectTransform	m_node_four;
		RectTransform	m_node_five;
		RectTransform	m_node_six;

		/// <summary>
		/// Name fields named by layout and slot, e.g. pFour3 is player 3 in the four-player layout.
		/// The two-player layout has two rows (pTwo1x and pTwo2x), and both rows hold players 1 and
		/// 2.
		/// </summary>
		InputField	m_input_pTwo11;
		InputField	m_input_pTwo12;
		InputField	m_input_pTwo21;
		InputField	m_input_pTwo22;
		InputField	m_input_pThree1;
		InputField	m_input_pThree2;
		InputField	m_input_pThree3;
		InputField	m_input_pFour1;
		InputField	m_input_pFour2;
		InputField	m_input_pFour3;
		InputField	m_input_pFour4;
		InputField	m_input_pFive1;
		InputField	m_input_pFive2;
		InputField	m_input_pFive3;
		InputField	m_input_pFive4;
		InputField	m_input_pFive5;
		InputField	m_input_pSix1;
		InputField	m_input_pSix2;
		InputField	m_input_pSix3;
		InputField	m_input_pSix4;
		InputField	m_input_pSix5;
		InputField	m_input_pSix6;

		/// <summary>
		/// Only one of these two buttons is visible at a time, set by setTwoPlayerBtn.
		/// </summary>
		Button		m_button_ry;
		Button		m_button_bg;

		/// <summary>
		/// Four images per three-player slot, one per colour index 0..3; setThreeColor keeps
		/// exactly one active per slot.
		/// </summary>
		Image[]	Image_PThree1Array	= new Image[4];
		Image[]	Image_PThree2Array	= new Image[4];
		Image[]	Image_PThree3Array	= new Image[4];

		Image			m_image_ry;
		Image			m_image_bg;
		Image			m_image_ptwo11;
		Image			m_image_ptwo12;
		Image			m_image_ptwo21;
		Image			m_image_ptwo22;

		/// <summary>
		/// Two-player choice, 0 or 1; saved with setMPTwoplayerSel.
		/// </summary>
		int			m_two_sel;
		/// <summary>
		/// Colour index (0..3) of each of the three players; changeThreeColor keeps the three
		/// values distinct by swapping.
		/// </summary>
		int[]			m_three_sels	= new int[3];

		/// <summary>
		/// Names of players 1..6 at indices 0..5; rewritten from the six-player fields before
		/// saving.
		/// </summary>
		string[]		m_player_names	= new string[6];

		/// <summary>
		/// Head icons, built in OnOpen from the numbered images and texts #1..#17.
		/// </summary>
		MPheadSelItem[]		m_mp_headSelItems	= new MPheadSelItem[17];

		/// <summary>
		/// Head id per player: 1-based index into m_mp_headSelItems, with 0 meaning no head chosen
		/// yet.
		/// </summary>
		int			m_player1_headId;
		int			m_player2_headId;
		int			m_player3_headId;
		int			m_player4_headId;
		int			m_player5_headId;
		int			m_player6_headId;

		/// <summary>
		/// Number of players that already have a head; the next head click goes to the player at
		/// this position, e.g. 2 means player 3 picks next.
		/// </summary>
		int			m_playerSel_index;

		/// <summary>
		/// Active while an open or close animation runs; OnAniCompleted turns it off.
		/// </summary>
		RectTransform		m_node_shield;

		/// <summary>
		/// Finds the child controls by their object names; indexed names are built from a 1-based
		/// counter stored at index counter minus one.
		/// </summary>
		protected override void OnOpen()
		{
			m_node_page1	= GetNode("Node_Page1");
			m_node_page2	= GetNode("Node_Page2");

			m_button_TwoNum		= GetButton("Button_TwoNum");
			m_button_ThreeNum	= GetButton("Button_ThreeNum");
			m_button_FourNum	= GetButton("Button_FourNum");
			m_button_FiveNum	= GetButton("Button_FiveNum");
			m_button_SixNum		= GetButton("Button_SixNum");

			m_node_two		= GetNode("Node_Two");
			m_node_three		= GetNode("Node_Three");
			m_node_four		= GetNode("Node_Four");
			m_node_five		= GetNode("Node_Five");
			m_node_six		= GetNode("Node_Six");

			m_input_pTwo11		= GetInput("Input_PTwo11");
			m_input_pTwo12		= GetInput("Input_PTwo12");
			m_input_pTwo21		= GetInput("Input_PTwo21");
			m_input_pTwo22		= GetInput("Input_PTwo22");
			m_input_pThree1		= GetInput("Input_PThree1");
			m_input_pThree2		= GetInput("Input_PThree2");
			m_input_pThree3		= GetInput("Input_PThree3");
			m_input_pFour1		= GetInput("Input_PFour1");
			m_input_pFour2		= GetInput("Input_PFour2");
			m_input_pFour3		= GetInput("Input_PFour3");
			m_input_pFour4		= GetInput("Input_PFour4");
			m_input_pFive1		= GetInput("Input_PFive1");
			m_input_pFive2		= GetInput("Input_PFive2");
			m_input_pFive3		= GetInput("Input_PFive3");
			m_input_pFive4		= GetInput("Input_PFive4");
			m_input_pFive5		= GetInput("Input_PFive5");
			m_input_pSix1		= GetInput("Input_PSix1");
			m_input_pSix2		= GetInput("Input_PSix2");
			m_input_pSix3		= GetInput("Input_PSix3");
			m_input_pSix4		= GetInput("Input_PSix4");
			m_input_pSix5		= GetInput("Input_PSix5");
			m_input_pSix6		= GetInput("Input_PSix6");

			m_button_ry	= GetButton("Button_Ry");
			m_button_bg	= GetButton("Button_Bg");

			m_image_ry	= GetImage("Image_Ry");
			m_image_bg	= GetImage("Image_Bg");

		        m_image_ptwo11	= GetImage("Image_PTwo11");
			m_image_ptwo12	= GetImage("Image_PTwo12");
			m_image_ptwo21	= GetImage("Image_PTwo21");
			m_image_ptwo22	= GetImage("Image_PTwo22");

			// Collects "Image_PThree1#1" to "#4" into indices 0..3, so a colour index maps
			// directly to an array slot.
			for (int i = 1; i < 5; ++i) {
				Image_PThree1Array[i-1]	= GetImage("Image_PThree1#"+i);
			}

			for (int i = 1; i < 5; ++i) {
				Image_PThree2Array[i-1]	= GetImage("Image_PThree2#"+i);
			}

			for (int i = 1; i < 5; ++i) {
				Image_PThree3Array[i-1]	= GetImage("Image_PThree3#"+i);
			}

			// Each head item combines its icon, selection mark and name text, all with the same
			// suffix, e.g. index 0 uses "#1".
			for (int i = 0; i < m_mp_headSelItems.Length; ++i) {
				Image head	= GetImage("Image_Head#" + (i+1));
				Image sel	= GetImage("Image_Sel#" + (i+1));
				Text name	= GetText("Text_Hname#" + (i+1));
				m_mp_headSelItems[i]	= new MPheadSelItem(head, sel, name);
			}

			m_node_shield	= GetNode("Node_Shield");
		}

		/// <summary>
		/// Shows page one, then restores the saved player count, names, two-player choice and
		/// three-player colours. setNumToggle also writes the count back to Global.
		/// </summary>
		protected override void OnShow()
		{
			setPage(1);

			setNumToggle(Global.MultiplayerSelNum);
			setName();
			setTwoPlayerBtn(Singleton<PlayerDataManager>.Instance.att_mp_twoplayer_sel);
			setThreeColor(Singleton<PlayerDataManager>.Instance.att_mp_threeplayer_sel);
		}

		/// <summary>
		/// Runs after an animation finishes. Open animations only release the shield; close
		/// animations also save and move on.
		/// </summary>
		protected override void OnAniCompleted(string name)
		{
			switch (name)
			{
				case "WndSingleModeMpReady_Page1_open":
				{
					m_node_shield.gameObject.SetActive(false);
					break;
				}

				case "WndSingleModeMpReady_Page2_open":
				{
					m_node_shield.gameObject.SetActive(false);
					break;
				}

				// Leaving from page one saves count, names and colour choices (heads are not saved
				// here) and returns to the main window.
				case "WndSingleModeMpReady_Page1_close":
				{
					m_node_shield.gameObject.SetActive(false);

					saveNumSelAndNameSet();

					Window<WndMain>.Instance.Show ();
					Hide();
					break;
				}

				// Closing page two starts the match: stop music, save every setting, hide both
				// windows, play the start sound, then build the HUD before creating the map and
				// beginning the round.
				case "WndSingleModeMpReady_Page2_close":
				{
					m_node_shield.gameObject.SetActive(false);
					Helper.StopBgm();

					saveNumSelAndNameSet();
					saveHeadSet();

					Window<WndMain>.Instance.Hide ();
					Hide();
					Helper.PlayAudio( "sound_kaishi",1);
					createHud();
					Singleton<MapManager>.Instance.createMap();
					Singleton<MapManager>.Instance.beginRound();
					Helper.localPlayerAddNotice();
					// The AI step runs only if a non-empty string is stored under
					// "MultiplayerData_" plus the player count, e.g. "MultiplayerData_4" for four
					// players.
					if(!string.IsNullOrEmpty(PlayerPrefs.GetString("MultiplayerData_"+Global.MultiplayerSelNum))){
						Helper.loadCombatComputer();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Routes clicks by the clicked object's name. Closing only starts an animation; the work
		/// happens in OnAniCompleted.
		/// </summary>
		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
				case "Button_Close":
				{
					m_node_shield.gameObject.SetActive(true);
					mAnim.Play("WndSingleModeMpReady_Page1_close");
					break;
				}

				// Saves heads chosen so far before going back, so setPage(1) does not lose them.
				case "Button_Return":
				{
					saveHeadSet();
					setPage(1);
					break;
				}

				case "Button_TwoNum":
				{
					setNumToggle(2);
					break;
				}

				case "Button_ThreeNum":
				{
					setNumToggle(3);
					break;
				}

				case "Button_FourNum":
				{
					setNumToggle(4);
					break;
				}

				case "Button_FiveNum":
				{
					setNumToggle(5);
					break;
				}

				case "Button_SixNum":
				{
					setNumToggle(6);
					break;
				}

				// Starts the match at once, without the page-two close animation, by running the
				// same steps as the Page2_close branch.
				case "Button_Enter":
				{
					saveNumSelAndNameSet();

					m_node_shield.gameObject.SetActive(false);
					Helper.StopBgm();

					saveNumSelAndNameSet();
					saveHeadSet();
					Window<WndMain>.Instance.Hide ();
					Hide();
					Helper.PlayAudio( "sound_kaishi",1);
					createHud();
					Singleton<MapManager>.Instance.createMap();
					Singleton<MapManager>.Instance.beginRound();
					Helper.localPlayerAddNotice();
					if(!string.IsNullOrEmpty(PlayerPrefs.GetString("MultiplayerData_"+Global.MultiplayerSelNum))){
						Helper.loadCombatComputer();
					}
					break;
				}

				case "Button_Begin":
				{
					m_node_shield.gameObject.SetActive(true);
					mAnim.Play("WndSingleModeMpReady_Page2_close");
					break;
				}

				case "Button_Ry":
				{
					setTwoPlayerBtn(0);
					break;
				}

				case "Button_Bg":
				{
					setTwoPlayerBtn(1);
					break;
				}

				// Colour buttons end in R, G, Y or B and map to colour indices 0, 1, 2 and 3; the
				// digit after PThree picks the player slot 0..2.
				case "Button_PThree1R":
				{
					changeThreeColor(0, 0);
					break;
				}

				case "Button_PThree1G":
				{
					changeThreeColor(0, 1);
					break;
				}

				case "Button_PThree1Y":
				{
					changeThreeColor(0, 2);
					break;
				}

				case "Button_PThree1B":
				{
					changeThreeColor(0, 3);
					break;
				}

				case "Button_PThree2R":
				{
					changeThreeColor(1, 0);
					break;
				}

				case "Button_PThree2G":
				{
					changeThreeColor(1, 1);
					break;
				}

				case "Button_PThree2Y":
				{
					changeThreeColor(1, 2);
					break;
				}

				case "Button_PThree2B":
				{
					changeThreeColor(1, 3);
					break;
				}

				case "Button_PThree3R":
				{
					changeThreeColor(2, 0);
					break;
				}

				case "Button_PThree3G":
				{
					changeThreeColor(2, 1);
					break;
				}

				case "Button_PThree3Y":
				{
					changeThreeColor(2, 2);
					break;
				}

				case "Button_PThree3B":
				{
					changeThreeColor(2, 3);
					break;
				}

				// Head buttons #1..#7 map to head items 0..6.
				case "Button_Head#1":
				{
					selectheadSelItem(0);
					break;
				}

				case "Button_Head#2":
				{
					selectheadSelItem(1);
					break;
				}

				case "Button_Head#3":
				{
					selectheadSelItem(2);
					break;
				}

				case "Button_Head#4":
				{
					selectheadSelItem(3);
					break;
				}

				case "Button_Head#5":
				{
					selectheadSelItem(4);
					break;
				}

				case "Button_Head#6":
				{
					selectheadSelItem(5);
					break;
				}

				case "Button_Head#7":
				{
					selectheadSelItem(6);
					break;
				}

				case "Button_ReSel":
				{
					retheadSelItem();
					break;
				}
			}
		}

		/// <summary>
		/// On submit, copies the edited name to the same player's field in every other layout that
		/// has that player. Player 3 is not copied to the two-player layout, and player 6 exists
		/// only in the six-player layout. Because saving reads the six-player fields, names reach
		/// PlayerDataManager through these copies.
		/// </summary>
		protected override void OnInputSubmit(GameObject go, string value)
		{
			switch (go.name)
			{
				case "Input_PTwo11":
				{
					m_input_pTwo21.text	= m_input_pTwo11.text;
					m_input_pThree1.text	= m_input_pTwo11.text;
					m_input_pFour1.text	= m_input_pTwo11.text;
					m_input_pFive1.text	= m_input_pTwo11.text;
					m_input_pSix1.text	= m_input_pTwo11.text;
					break;
				}

				case "Input_PTwo12":
				{
					m_input_pTwo22.text	= m_input_pTwo12.text;
					m_input_pThree2.text	= m_input_pTwo12.text;
					m_input_pFour2.text	= m_input_pTwo12.text;
					m_input_pFive2.text	= m_input_pTwo12.text;
					m_input_pSix2.text	= m_input_pTwo12.text;
					break;
				}

				case "Input_PTwo21":
				{
					m_input_pTwo11.text	= m_input_pTwo21.text;
					m_input_pThree1.text	= m_input_pTwo21.text;
					m_input_pFour1.text	= m_input_pTwo21.text;
					m_input_pFive1.text	= m_input_pTwo21.text;
					m_input_pSix1.text	= m_input_pTwo21.text;
					break;
				}

				case "Input_PTwo22":
				{
					m_input_pTwo12.text	= m_input_pTwo22.text;
					m_input_pThree2.text	= m_input_pTwo22.text;
					m_input_pFour2.text	= m_input_pTwo22.text;
					m_input_pFive2.text	= m_input_pTwo22.text;
					m_input_pSix2.text	= m_input_pTwo22.text;
					break;
				}

				case "Input_PThree1":
				{
					m_input_pTwo11.text	= m_input_pThree1.text;
					m_input_pTwo21.text	= m_input_pThree1.text;
					m_input_pFour1.text	= m_input_pThree1.text;
					m_input_pFive1.text	= m_input_pThree1.text;
					m_input_pSix1.text	= m_input_pThree1.text;
					break;
				}

				case "Input_PThree2":
				{
					m_input_pTwo12.text	= m_input_pThree2.text;
					m_input_pTwo22.text	= m_input_pThree2.text;
					m_input_pFour2.text	= m_input_pThree2.text;
					m_input_pFive2.text	= m_input_pThree2.text;
					m_input_pSix2.text	= m_input_pThree2.text;
					break;
				}

				case "Input_PThree3":
				{
					m_input_pFour3.text	= m_input_pThree3.text;
					m_input_pFive3.text	= m_input_pThree3.text;
					m_input_pSix3.text	= m_input_pThree3.text;
					break;
				}

				case "Input_PFour1":
				{
					m_input_pTwo11.text	= m_input_pFour1.text;
					m_input_pTwo21.text	= m_input_pFour1.text;
					m_input_pThree1.text	= m_input_pFour1.text;
					m_input_pFive1.text	= m_input_pFour1.text;
					m_input_pSix1.text	= m_input_pFour1.text;
					break;
				}

				case "Input_PFour2":
				{
					m_input_pTwo12.text	= m_input_pFour2.text;
					m_input_pTwo22.text	= m_input_pFour2.text;
					m_input_pThree2.text	= m_input_pFour2.text;
					m_input_pFive2.text	= m_input_pFour2.text;
					m_input_pSix2.text	= m_input_pFour2.text;
					break;
				}

				case "Input_PFour3":
				{
					m_input_pThree3.text	= m_input_pFour3.text;
					m_input_pFive3.text	= m_input_pFour3.text;
					m_input_pSix3.text	= m_input_pFour3.text;
					break;
				}

				case "Input_PFour4":
				{
					m_input_pFive4.text	= m_input_pFour4.text;
					m_input_pSix4.text	= m_input_pFour4.text;
					break;
				}

				case "Input_PFive1":
				{
					m_input_pTwo11.text	= m_input_pFive1.text;
					m_input_pTwo21.text	= m_input_pFive1.text;
					m_input_pThree1.text	= m_input_pFive1.text;
					m_input_pFour1.text	= m_input_pFive1.text;
					m_input_pSix1.text	= m_input_pFive1.text;
					break;
				}

				case "Input_PFive2":
				{
					m_input_pTwo12.text	= m_input_pFive2.text;
					m_input_pTwo22.text	= m_input_pFive2.text;
					m_input_pThree2.text	= m_input_pFive2.text;
					m_input_pFour2.text	= m_input_pFive2.text;
					m_input_pSix2.text	= m_input_pFive2.text;
					break;
				}

				case "Input_PFive3":
				{
					m_input_pThree3.text	= m_input_pFive3.text;
					m_input_pFour3.text	= m_input_pFive3.text;
					m_input_pSix3.text	= m_input_pFive3.text;
					break;
				}

				case "Input_PFive4":
				{
					m_input_pFour4.text	= m_input_pFive4.text;
					m_input_pSix4.text	= m_input_pFive4.text;
					break;
				}

				case "Input_PFive5":
				{
					// Only the six-player layout has a fifth player besides the five-player one.
					m_input_pSix5.text	= m_input_pFive5.text;
					break;
				}

				case "Input_PSix1":
				{
					m_input_pTwo11.text	= m_input_pSix1.text;
					m_input_pTwo21.text	= m_input_pSix1.text;
					m_input_pThree1.text	= m_input_pSix1.text;
					m_input_pFour1.text	= m_input_pSix1.text;
					m_input_pFive1.text	= m_input_pSix1.text;
					break;
				}

				case "Input_PSix2":
				{
					m_input_pTwo12.text	= m_input_pSix2.text;
					m_input_pTwo22.text	= m_input_pSix2.text;
					m_input_pThree2.text	= m_input_pSix2.text;
					m_input_pFour2.text	= m_input_pSix2.text;
					m_input_pFive2.text	= m_input_pSix2.text;
					break;
				}

				case "Input_PSix3":
				{
					m_input_pThree3.text	= m_input_pSix3.text;
					m_input_pFour3.text	= m_input_pSix3.text;
					m_input_pFive3.text	= m_input_pSix3.text;
					break;
				}

				case "Input_PSix4":
				{
					m_input_pFour4.text	= m_input_pSix4.text;
					m_input_pFive4.text	= m_input_pSix4.text;
					break;
				}

				case "Input_PSix5":
				{
					m_input_pFive5.text	= m_input_pSix5.text;
					break;
				}

				// The six-player field has no other layout to copy to.
				case "Input_PSix6":
				{
					break;
				}
			}
		}

		/// <summary>
		/// Clears all head marks, then loads saved head ids and marks the head of each saved player
		/// who is within the current player count. Each saved head raises m_playerSel_index by one.
		/// Example: with 3 players and saved ids 4, 2, 0, items 3 and 1 are marked and the next
		/// click goes to player 3.
		/// </summary>
		void initheadSelItem()
		{
			for (int i = 0; i < m_mp_headSelItems.Length; ++i)  {
				m_mp_headSelItems[i].select(false, string.Empty);
			}

			m_player1_headId	= Singleton<PlayerDataManager>.Instance.att_mp_player1_headId;
			m_player2_headId	= Singleton<PlayerDataManager>.Instance.att_mp_player2_headId;
			m_player3_headId	= Singleton<PlayerDataManager>.Instance.att_mp_player3_headId;
			m_player4_headId	= Singleton<PlayerDataManager>.Instance.att_mp_player4_headId;
			m_player5_headId	= Singleton<PlayerDataManager>.Instance.att_mp_player5_headId;
			m_player6_headId	= Singleton<PlayerDataManager>.Instance.att_mp_player6_headId;
	
			m_playerSel_index	= 0;

			// Each case marks players 1 up to the count; a saved id must be between 1 and 17 to
			// index the item array.
			switch (Global.MultiplayerSelNum)
			{
				case 2:
				{
					if (m_player1_headId > 0)
					{
						m_mp_headSelItems[m_player1_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player1_name);
						++m_playerSel_index;
					}

					if (m_player2_headId > 0)
					{
						m_mp_headSelItems[m_player2_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player2_name);
						++m_playerSel_index;
					}

					break;
				}

				case 3:
				{
					if (m_player1_headId > 0)
					{
						m_mp_headSelItems[m_player1_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player1_name);
						++m_playerSel_index;
					}

					if (m_player2_headId > 0)
					{
						m_mp_headSelItems[m_player2_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player2_name);
						++m_playerSel_index;
					}

					if (m_player3_headId > 0)
					{
						m_mp_headSelItems[m_player3_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player3_name);
						++m_playerSel_index;
					}

					break;
				}

				case 4:
				{
					if (m_player1_headId > 0)
					{
						m_mp_headSelItems[m_player1_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player1_name);
						++m_playerSel_index;
					}

					if (m_player2_headId > 0)
					{
						m_mp_headSelItems[m_player2_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player2_name);
						++m_playerSel_index;
					}

					if (m_player3_headId > 0)
					{
						m_mp_headSelItems[m_player3_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player3_name);
						++m_playerSel_index;
					}

					if (m_player4_headId > 0)
					{
						m_mp_headSelItems[m_player4_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player4_name);
						++m_playerSel_index;
					}

					break;
				}
				
				case 5:
				{
					if (m_player1_headId > 0)
					{
						m_mp_headSelItems[m_player1_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player1_name);
						++m_playerSel_index;
					}

					if (m_player2_headId > 0)
					{
						m_mp_headSelItems[m_player2_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player2_name);
						++m_playerSel_index;
					}

					if (m_player3_headId > 0)
					{
						m_mp_headSelItems[m_player3_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player3_name);
						++m_playerSel_index;
					}

					if (m_player4_headId > 0)
					{
						m_mp_headSelItems[m_player4_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player4_name);
						++m_playerSel_index;
					}

					if (m_player5_headId > 0)
					{
						m_mp_headSelItems[m_player5_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player5_name);
						++m_playerSel_index;
					}

					break;
				}

				case 6:
				{
					if (m_player1_headId > 0)
					{
						m_mp_headSelItems[m_player1_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player1_name);
						++m_playerSel_index;
					}

					if (m_player2_headId > 0)
					{
						m_mp_headSelItems[m_player2_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player2_name);
						++m_playerSel_index;
					}

					if (m_player3_headId > 0)
					{
						m_mp_headSelItems[m_player3_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player3_name);
						++m_playerSel_index;
					}

					if (m_player4_headId > 0)
					{
						m_mp_headSelItems[m_player4_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player4_name);
						++m_playerSel_index;
					}

					if (m_player5_headId > 0)
					{
						m_mp_headSelItems[m_player5_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player5_name);
						++m_playerSel_index;
					}

					if (m_player6_headId > 0)
					{
						m_mp_headSelItems[m_player6_headId-1].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player6_name);
						++m_playerSel_index;
					}

					break;
				}

				default:
					break;
			}
		}

		/// <summary>
		/// Gives head item index to the player at position m_playerSel_index, shows that player's
		/// stored name on it, and stores index + 1 as the player's head id. Positions above 5 are
		/// ignored.
		/// </summary>
		void _selectheadSelItem(int index)
		{
			switch (m_playerSel_index)
			{
				case 0:
				{
					m_mp_headSelItems[index].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player1_name);
					++m_playerSel_index;
					m_player1_headId	= index + 1;
					break;
				}

				case 1:
				{
					m_mp_headSelItems[index].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player2_name);
					++m_playerSel_index;
					m_player2_headId	= index + 1;
					break;
				}

				case 2:
				{
					m_mp_headSelItems[index].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player3_name);
					++m_playerSel_index;
					m_player3_headId	= index + 1;
					break;
				}

				case 3:
				{
					m_mp_headSelItems[index].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player4_name);
					++m_playerSel_index;
					m_player4_headId	= index + 1;
					break;
				}

				case 4:
				{
					m_mp_headSelItems[index].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player5_name);
					++m_playerSel_index;
					m_player5_headId	= index + 1;
					break;
				}

				case 5:
				{
					m_mp_headSelItems[index].select(true, Singleton<PlayerDataManager>.Instance.att_mp_player6_name);
					++m_playerSel_index;
					m_player6_headId	= index + 1;
					break;
				}

				default:
					break;
			}
		}

		/// <summary>
		/// Allows a pick only while fewer players than the current count have a head, e.g. with 4
		/// players the fifth click is ignored. Counts outside 2..6 ignore every click.
		/// </summary>
		public void selectheadSelItem(int index)
		{
			switch (Global.MultiplayerSelNum)
			{
				case 2:
				{
					if (m_playerSel_index >= 2)
					{
						break;
					}

					_selectheadSelItem(index);

					break;
				}

				case 3:
				{
					if (m_playerSel_index >= 3)
					{
						break;
					}

					_selectheadSelItem(index);

					break;
				}

				case 4:
				{
					if (m_playerSel_index >= 4)
					{
						break;
					}

					_selectheadSelItem(index);

					break;
				}

				case 5:
				{
					if (m_playerSel_index >= 5)
					{
						break;
					}

					_selectheadSelItem(index);

					break;
				}

				case 6:
				{
					if (m_playerSel_index >= 6)
					{
						break;
					}

					_selectheadSelItem(index);

					break;
				}

				default:
					break;
			}
		}

		/// <summary>
		/// Clears every mark and head id, then saves all six ids as zero, so this reset is stored
		/// at once and not only when the window closes.
		/// </summary>
		void retheadSelItem()
		{
			for (int i = 0; i < m_mp_headSelItems.Length; ++i)  {
				m_mp_headSelItems[i].select(false, string.Empty);
			}

			m_player1_headId	= 0;
			m_player2_headId	= 0;
			m_player3_headId	= 0;
			m_player4_headId	= 0;
			m_player5_headId	= 0;
			m_player6_headId	= 0;

			m_playerSel_index	= 0;

			int[] headIdArray	= new int[6];
			headIdArray[0]	= m_player1_headId;
			headIdArray[1]	= m_player2_headId;
			headIdArray[2]	= m_player3_headId;
			headIdArray[3]	= m_player4_headId;
			headIdArray[4]	= m_player5_headId;
			headIdArray[5]	= m_player6_headId;

			Singleton<PlayerDataManager>.Instance.setMPplayerHeadId(6, headIdArray);
		}

		/// <summary>
		/// Page 1 only switches nodes. Page 2 first reloads head marks from saved data, so a
		/// page-two visit shows the stored heads. Both start their open animation behind the
		/// shield.
		/// </summary>
		void setPage(int num)
		{
			switch (num)
			{
				case 1:
				{
					m_node_page1.gameObject.SetActive(true);
					m_node_page2.gameObject.SetActive(false);

					m_node_shield.gameObject.SetActive(true);
					mAnim.Play("WndSingleModeMpReady_Page1_open");
					break;
				}

				case 2:
				{
					initheadSelItem();
					
					m_node_page1.gameObject.SetActive(false);
					m_node_page2.gameObject.SetActive(true);

					m_node_shield.gameObject.SetActive(true);
					mAnim.Play("WndSingleModeMpReady_Page2_open");
					break;
				}

				default:
					break;
			}
		}

		/// <summary>
		/// Hides every layout node and shows every count button, then for 2..6 swaps the chosen
		/// button for its layout. The value is stored in Global.MultiplayerSelNum whatever it is;
		/// any other value leaves every layout hidden.
		/// </summary>
		void setNumToggle(int num)
		{
			m_node_two.gameObject.SetActive(false);
			m_node_three.gameObject.SetActive(false);
			m_node_four.gameObject.SetActive(false);
			m_node_five.gameObject.SetActive(false);
			m_node_six.gameObject.SetActive(false);

			m_button_TwoNum.gameObject.SetActive(true);
			m_button_ThreeNum.gameObject.SetActive(true);
			m_button_FourNum.gameObject.SetActive(true);
			m_button_FiveNum.gameObject.SetActive(true);
			m_button_SixNum.gameObject.SetActive(true);

			switch (num)
			{
				case 2:
				{
					m_button_TwoNum.gameObject.SetActive(false);
					m_node_two.gameObject.SetActive(true);
					break;
				}

				case 3:
				{
					m_button_ThreeNum.gameObject.SetActive(false);
					m_node_three.gameObject.SetActive(true);
					break;
				}

				case 4:
				{
					m_button_FourNum.gameObject.SetActive(false);
					m_node_four.gameObject.SetActive(true);
					break;
				}

				case 5:
				{
					m_button_FiveNum.gameObject.SetActive(false);
					m_node_five.gameObject.SetActive(true);
					break;
				}

				case 6:
				{
					m_button_SixNum.gameObject.SetActive(false);
					m_node_six.gameObject.SetActive(true);
					break;
				}
				
				default:
					break;
			}

			Global.MultiplayerSelNum	= num;
		}

		/// <summary>
		/// Fills every layout's name fields from the stored names, so each player starts with the
		/// same name in all layouts, and keeps a copy in m_player_names.
		/// </summary>
		void setName()
		{
			string player1Name	= Singleton<PlayerDataManager>.Instance.att_mp_player1_name;
			string player2Name	= Singleton<PlayerDataManager>.Instance.att_mp_player2_name;
			string player3Name	= Singleton<PlayerDataManager>.Instance.att_mp_player3_name;
			string player4Name	= Singleton<PlayerDataManager>.Instance.att_mp_player4_name;
			string player5Name	= Singleton<PlayerDataManager>.Instance.att_mp_player5_name;
			string player6Name	= Singleton<PlayerDataManager>.Instance.att_mp_player6_name;

			m_input_pTwo11.text	= player1Name;
			m_input_pTwo12.text	= player2Name;
			m_input_pTwo21.text	= player1Name;
			m_input_pTwo22.text	= player2Name;

			m_input_pThree1.text	= player1Name;
			m_input_pThree2.text	= player2Name;
			m_input_pThree3.text	= player3Name;

			m_input_pFour1.text	= player1Name;
			m_input_pFour2.text	= player2Name;
			m_input_pFour3.text	= player3Name;
			m_input_pFour4.text	= player4Name;

			m_input_pFive1.text	= player1Name;
			m_input_pFive2.text	= player2Name;
			m_input_pFive3.text	= player3Name;
			m_input_pFive4.text	= player4Name;
			m_input_pFive5.text	= player5Name;

			m_input_pSix1.text	= player1Name;
			m_input_pSix2.text	= player2Name;
			m_input_pSix3.text	= player3Name;
			m_input_pSix4.text	= player4Name;
			m_input_pSix5.text	= player5Name;
			m_input_pSix6.text	= player6Name;

			m_player_names[0]	= player1Name;
			m_player_names[1]	= player2Name;
			m_player_names[2]	= player3Name;
			m_player_names[3]	= player4Name;
			m_player_names[4]	= player5Name;
			m_player_names[5]	= player6Name;
		}

		/// <summary>
		/// The choice is stored before the switch, so a value other than 0 or 1 is kept but changes
		/// nothing on screen. Choice 0 shows the pTwo1x row images and 1 shows the pTwo2x row
		/// images.
		/// </summary>
		void setTwoPlayerBtn(int num)
		{
			m_two_sel	= num;

			switch (num)
			{
				case 0:
				{
					m_button_ry.gameObject.SetActive(false);
					m_button_bg.gameObject.SetActive(true);

					m_image_ry.gameObject.SetActive(true);
					m_image_bg.gameObject.SetActive(false);

					m_image_ptwo11.gameObject.SetActive(true);
					m_image_ptwo12.gameObject.SetActive(true);
					m_image_ptwo21.gameObject.SetActive(false);
					m_image_ptwo22.gameObject.SetActive(false);
					break;
				}

				case 1:
				{
					m_button_ry.gameObject.SetActive(true);
					m_button_bg.gameObject.SetActive(false);

					m_image_ry.gameObject.SetActive(false);
					m_image_bg.gameObject.SetActive(true);

					m_image_ptwo11.gameObject.SetActive(false);
					m_image_ptwo12.gameObject.SetActive(false);
					m_image_ptwo21.gameObject.SetActive(true);
					m_image_ptwo22.gameObject.SetActive(true);
					break;
				}

				default:
					break;
			}
		}

		/// <summary>
		/// Each colors entry must be 0..3, or the array index throws. The copy into m_three_sels
		/// changes nothing when colors is m_three_sels itself, as it is when called from
		/// changeThreeColor.
		/// </summary>
		void setThreeColor(int[] colors)
		{
			for (int i = 0; i < 4; ++i) {
				Image_PThree1Array[i].gameObject.SetActive(false);
			}
			Image_PThree1Array[colors[0]].gameObject.SetActive(true);

			for (int i = 0; i < 4; ++i) {
				Image_PThree2Array[i].gameObject.SetActive(false);
			}
			Image_PThree2Array[colors[1]].gameObject.SetActive(true);

			for (int i = 0; i < 4; ++i) {
				Image_PThree3Array[i].gameObject.SetActive(false);
			}
			Image_PThree3Array[colors[2]].gameObject.SetActive(true);

			for (int i = 0; i < 3; ++i) {
				m_three_sels[i]	= colors[i];
			}
		}

		/// <summary>
		/// Gives player index the new colour; if another player already has it, the two swap.
		/// Example: sels {0,1,2}, changeThreeColor(0,1) finds player 1 holding 1 and gives {1,0,2}.
		/// With (0,3) no one holds 3, so sels become {3,1,2}. Choosing a player's own colour
		/// changes nothing.
		/// </summary>
		void changeThreeColor(int index, int color)
		{
			for (int i = 0; i < 3; ++i) {
				if (i != index)	{
					if (m_three_sels[i] == color) {
						m_three_sels[i]		= m_three_sels[index];
						m_three_sels[index]	= color;

						setThreeColor(m_three_sels);

						return;
					}
				}
			}

			// Reached only when no other player has the colour; refreshes only if the value really
			// changes.
			if (m_three_sels[index] != color) {
				m_three_sels[index]	= color;
				setThreeColor(m_three_sels);
			}
		}

		/// <summary>
		/// Picks the HUD for the player count, but only in e_mapfour_multiplayer mode; other modes
		/// open no HUD here. Counts up to 4 share one HUD that needs MpInit after opening, and 5
		/// and 6 each have their own window.
		/// </summary>
		void createHud()
		{
			EGameMode mode	= Global.GameMode;
			switch (mode)
			{
				case EGameMode.e_mapfour_multiplayer:
				{
					if(Global.MultiplayerSelNum <=4){
					Window<WndSingleModeHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
					Window<WndSingleModeHud>.Instance.MpInit();
					}
					else if(Global.MultiplayerSelNum==5){
						Window<WndSingleModeMpFiveHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
					}
					else if(Global.MultiplayerSelNum==6){
						Window<WndSingleModeMpSixHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Saves the player count, the six names, the two-player choice and the three colours.
		/// Names come from the six-player fields, which hold every player's latest name thanks to
		/// the syncing in OnInputSubmit.
		/// </summary>
		void saveNumSelAndNameSet()
		{
			Singleton<PlayerDataManager>.Instance.setMPplayerNum(Global.MultiplayerSelNum);

			m_player_names[0]	= m_input_pSix1.text;
			m_player_names[1]	= m_input_pSix2.text;
			m_player_names[2]	= m_input_pSix3.text;
			m_player_names[3]	= m_input_pSix4.text;
			m_player_names[4]	= m_input_pSix5.text;
			m_player_names[5]	= m_input_pSix6.text;

			Singleton<PlayerDataManager>.Instance.setMPplayerName(Global.MultiplayerSelNum, m_player_names);

			Singleton<PlayerDataManager>.Instance.setMPTwoplayerSel(m_two_sel);
			Singleton<PlayerDataManager>.Instance.setMPThreeplayerSel(m_three_sels);
		}

		/// <summary>
		/// Saves all six head ids, with the current player count passed along; unused players keep
		/// whatever id is in their field.
		/// </summary>
		void saveHeadSet()
		{
			int[] headIdArray	= new int[6];
			headIdArray[0]	= m_player1_headId;
			headIdArray[1]	= m_player2_headId;
			headIdArray[2]	= m_player3_headId;
			headIdArray[3]	= m_player4_headId;
			headIdArray[4]	= m_player5_headId;
			headIdArray[5]	= m_player6_headId;

			Singleton<PlayerDataManager>.Instance.setMPplayerHeadId(Global.MultiplayerSelNum, headIdArray);
		}
	}
}
