/*
 * Runs the match-setup window, which has a main panel and a rule panel, and moves between them
 * through animations while a shield node blocks input. The rule buttons open the rule panel for
 * classic or quick mode and swap its text and page button. The Classic and Quick buttons copy the
 * player's saved matching settings into Global, set the mode and open the ready window. Closing
 * plays an animation whose completion hides this window and shows the main window, and closing the
 * rule panel chains back into the main panel's open animation.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

namespace JALMEDEX
{
	public sealed class WndMatching : Window<WndMatching>
	{
		protected override void OnOpen()
		{
			m_node_mainPanel = GetNode ("Node_MainPanel");
			m_node_rulePanel = GetNode ("Node_RulePanel");
			m_button_classicPage = GetButton ("Button_ClassicPage");
			m_button_quickPage = GetButton ("Button_QuickPage");
			m_text_rule = GetText ("Text_Rule");

			// mask
			m_node_shield = GetNode("Node_Shield");
		}
		
		protected override void OnShow()
		{
			// Each show starts on the main panel, and the shield stays up until OnAniCompleted
			// receives WndMatching_MainPanel_open.
			m_node_mainPanel.gameObject.SetActive (true);
			m_node_rulePanel.gameObject.SetActive (false);

		    m_node_shield.gameObject.SetActive(true);
		}

		public override string PrefabName
		{
			get { return "UI/WndMatching"; }
		}

		protected override void OnClicked(GameObject go)
		{
			switch (go.name)
			{
			    case "Button_Close":
				    m_node_shield.gameObject.SetActive(true);
			        mAnim.Play("WndMatching_MainPanel_close");
				    break;
				case "Button_ClassicPage":
				case "Button_RuleClassic":
				{
					openRulePanel(1);
				}
				break;
				case "Button_QuickPage":
				case "Button_RuleQuick":
				{
					openRulePanel(2);
				}
				break;
				case "Button_Classic":
				{
					// Copies the saved player count, color and deposit index into Global; this
					// differs from Button_Quick only in the mode it stores.
					Hide();
					Global.MatchingPlayerNum = Singleton<PlayerDataManager>.Instance.att_matching_player_num;
					Global.MatchingPlaySelColor = (EColorType)Singleton<PlayerDataManager>.Instance.att_matching_sel_color;
					Global.MatchingDepositIndex = Singleton<PlayerDataManager>.Instance.att_matching_deposit_index;
					Global.MatchingSelMode = LudoProto.EPlayChessMode.e_classic_pcm;
					Window<WndMatchingReady>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
				}
				break;
				case "Button_Quick":
				{
					Hide();
					Global.MatchingPlayerNum = Singleton<PlayerDataManager>.Instance.att_matching_player_num;
					Global.MatchingPlaySelColor = (EColorType)Singleton<PlayerDataManager>.Instance.att_matching_sel_color;
					Global.MatchingDepositIndex = Singleton<PlayerDataManager>.Instance.att_matching_deposit_index;
					Global.MatchingSelMode = LudoProto.EPlayChessMode.e_classic_quick_pcm;
					Window<WndMatchingReady>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
				}
				break;
				case "Button_RuleOk":
				{
				    m_node_shield.gameObject.SetActive(true);
				    mAnim.Play("WndMatching_RulePanel_close");
				}
				break;
			}
		}

	    protected override void OnAniCompleted(string name)
	    {
	        switch (name)
	        {
                case "WndMatching_MainPanel_open":
	                m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndMatching_RulePanel_open":
                    m_node_shield.gameObject.SetActive(false);
                    break;
                case "WndMatching_RulePanel_close":
                    // The rule panel's close chains into the main panel's open: the panels swap,
                    // then the shield goes back up for the second animation.
                    m_node_shield.gameObject.SetActive(false);
                    m_node_rulePanel.gameObject.SetActive (false);
                    m_node_mainPanel.gameObject.SetActive (true);

                    m_node_shield.gameObject.SetActive(true);
                    mAnim.Play("WndMatching_MainPanel_open");
                    break;
                case "WndMatching_MainPanel_close":
                    m_node_shield.gameObject.SetActive(false);
			        // The main window is shown only after this window's close animation finishes.
			        Hide();
			        Window<WndMain>.Instance.Show();
                    break;
	        }
	    }

		/// <summary>
		/// Plays the open animation only when coming from the main panel; if the rule panel is
		/// already showing, the page switch just swaps the text and buttons in place. Page 1 is
		/// classic and page 2 is quick, and each hides its own page button so only the other page
		/// can be selected.
		/// </summary>
		private void openRulePanel(Int32 page){
			if (m_node_mainPanel.gameObject.activeSelf) {
                m_node_shield.gameObject.SetActive(true);
                mAnim.Play("WndMatching_RulePanel_open");
			}
			m_node_mainPanel.gameObject.SetActive (false);
			m_node_rulePanel.gameObject.SetActive (true);

			switch (page) {
			case 1:
				m_button_classicPage.gameObject.SetActive (false);
				m_button_quickPage.gameObject.SetActive (true);
				m_text_rule.text = "Attack tokens of other colors and return them to the starting point \n Moving all tokens into the destination to finish game!";
				break;
			case 2:
				m_button_classicPage.gameObject.SetActive (true);
				m_button_quickPage.gameObject.SetActive (false);
				m_text_rule.text = "Attack other color tokens will open the way to the home \n Moving any token into the destination to finish game!";
				break;
			}
		}

		private RectTransform m_node_mainPanel;
		private RectTransform m_node_rulePanel;

		private Button m_button_classicPage;
		private Button m_button_quickPage;

		private Text m_text_rule;

        private RectTransform m_node_shield;
    }
}
