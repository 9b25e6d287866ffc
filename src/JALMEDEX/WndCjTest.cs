/*
 * Lets the player fire achievement completions and grant coins or experience directly, each from
 * its own button. Buttons with a matching input field read an integer from that field and pass it
 * on; the rest take no argument. OnOpen caches every input field, and OnClicked dispatches on the
 * clicked object's name to AchievementMng or PlayerDataManager.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class WndCjTest : Window<WndCjTest>
    {
        public override string PrefabName
        {
            get { return "UI/WndCjTest"; }
        }


        /// <summary>
        /// Each field supplies the integer for the button that has the same suffix, for example
        /// Input_Coin for Button_Coin.
        /// </summary>
        private InputField InputField_BeatComputerTimes;
        private InputField InputField_EatChessTimes;
        private InputField InputField_AddFriendTimes;
        private InputField InputField_MatchingRankingFirst;
        private InputField InputField_ContinuityTackOff;
        private InputField InputField_ContinuityEat;
        private InputField InputField_ContinuityBeEat;
        private InputField InputField_ContinuityEnterEnd;
        private InputField InputField_OneGameEat;
        private InputField InputField_OneGameBeEat;
        private InputField InputField_Coin;
        private InputField InputField_Level;
        private InputField InputField_MatchingVictory;
        private InputField InputField_MatchingFail;
        private InputField InputField_MatchingContinuousVictory;

        /// <summary>
        /// The prefab names the fields with an Input_ prefix. They are looked up once here so that
        /// every click can read the current text.
        /// </summary>
        protected override void OnOpen()
        {
            InputField_BeatComputerTimes = GetInput("Input_BeatComputerTimes");
            InputField_EatChessTimes = GetInput("Input_EatChessTimes");
            InputField_AddFriendTimes = GetInput("Input_AddFriendTimes");
            InputField_MatchingRankingFirst = GetInput("Input_MatchingRankingFirst");
            InputField_ContinuityTackOff = GetInput("Input_ContinuityTackOff");
            InputField_ContinuityEat = GetInput("Input_ContinuityEat");
            InputField_ContinuityBeEat = GetInput("Input_ContinuityBeEat");
            InputField_ContinuityEnterEnd = GetInput("Input_ContinuityEnterEnd");
            InputField_OneGameEat = GetInput("Input_OneGameEat");
            InputField_OneGameBeEat = GetInput("Input_OneGameBeEat");
            InputField_Coin = GetInput("Input_Coin");
            InputField_Level = GetInput("Input_Level");
            InputField_MatchingVictory = GetInput("Input_MatchingVictory");
            InputField_MatchingFail = GetInput("Input_MatchingFail");
            InputField_MatchingContinuousVictory = GetInput("Input_MatchingContinuousVictory");

        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Close":
                    Close();
                    break;

                // These buttons take no input and call an AchievementMng completion directly.
                case "Button_LoginFb":
                    Singleton<AchievementMng>.Instance.completeAchi_LoginFb();
                    break;

                case "Button_ShareGame":
                    Singleton<AchievementMng>.Instance.completeAchi_ShareGame();
                    break;

                case "Button_Perfect":
                    // Completes an achievement by its string id through PlayerDataManager rather
                    // than through an AchievementMng helper.
                    Singleton<PlayerDataManager>.Instance.completeAchievement("3");
                    break;

                case "Button_ContinuityTwiSix":
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityTwiSix();
                    break;

                case "Button_FirstTackOff":
                    Singleton<AchievementMng>.Instance.completeAchi_FirstTackOff();
                    break;

                case "Button_BeatComputerTimes":
                    // System.Convert.ToInt32 throws FormatException if the field text is not an
                    // integer, and that includes an empty field. It throws OverflowException if
                    // the value is outside the Int32 range. Every numeric button below parses its
                    // field the same way.
                    Singleton<AchievementMng>.Instance.completeAchi_BeatComputerTimes(System.Convert.ToInt32(InputField_BeatComputerTimes.text));
                    break;

                case "Button_EatChessTimes":
                    Singleton<AchievementMng>.Instance.completeAchi_EatChessTimes(System.Convert.ToInt32(InputField_EatChessTimes.text));
                    break;

                case "Button_AddFriendTimes":
                    Singleton<AchievementMng>.Instance.completeAchi_AddFriendTimes(System.Convert.ToInt32(InputField_AddFriendTimes.text));
                    break;

                case "Button_MatchingRankingFirst":
                    Singleton<AchievementMng>.Instance.completeAchi_MatchingRankingFirst(System.Convert.ToInt32(InputField_MatchingRankingFirst.text));
                    break;

                case "Button_ContinuityTackOff":
                    // Each counter-style achievement receives the typed number as its argument.
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityTackOff(System.Convert.ToInt32(InputField_ContinuityTackOff.text));
                    break;

                case "Button_ContinuityEat":
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityEat(System.Convert.ToInt32(InputField_ContinuityEat.text));
                    break;

                case "Button_ContinuityBeEat":
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityBeEat(System.Convert.ToInt32(InputField_ContinuityBeEat.text));
                    break;

                case "Button_ContinuityEnterEnd":
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityEnterEnd(System.Convert.ToInt32(InputField_ContinuityEnterEnd.text));
                    break;

                case "Button_OneGameEat":
                    Singleton<AchievementMng>.Instance.completeAchi_OneGameEat(System.Convert.ToInt32(InputField_OneGameEat.text));
                    break;

                case "Button_OneGameBeEat":
                    Singleton<AchievementMng>.Instance.completeAchi_OneGameBeEat(System.Convert.ToInt32(InputField_OneGameBeEat.text));
                    break;

                case "Button_Coin":
                    // Coin and Level are the only two cases that call updateCoinLvShow afterwards,
                    // so WndMain shows the changed totals. The achievement buttons do not refresh
                    // it.
                    Singleton<PlayerDataManager>.Instance.addCoin(System.Convert.ToInt32(InputField_Coin.text));
                    Window<WndMain>.Instance.updateCoinLvShow();
                    break;

                case "Button_Level":
                    // The typed number goes to addExp as it stands.
                    Singleton<PlayerDataManager>.Instance.addExp(System.Convert.ToInt32(InputField_Level.text));
                    Window<WndMain>.Instance.updateCoinLvShow();
                    break;

                case "Button_MatchingVictory":
                    Singleton<AchievementMng>.Instance.completeAchi_MatchingVictory(System.Convert.ToInt32(InputField_MatchingVictory.text));
                    break;

                case "Button_MatchingFail":
                    Singleton<AchievementMng>.Instance.completeAchi_MatchingFail(System.Convert.ToInt32(InputField_MatchingFail.text));
                    break;

                case "Button_MatchingContinuousVictory":
                    Singleton<AchievementMng>.Instance.completeAchi_MatchingContinuousVictory(System.Convert.ToInt32(InputField_MatchingContinuousVictory.text));
                    break;

                // Names that match no case are ignored.
                default:
                    break;
            }
        }
    }
}
