/*
 * Tests main-menu features with no server. Most tests seed the prefs file first with Seed, as a
 * returning guest. A test may call Run several times on one HostRun, so the prefs file carries
 * over, and a later run checks that values survived a restart. Checks use both the printed show
 * output and the prefs JSON, read back through Prefs, Int and Str.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Xunit;

namespace LudoTests
{
    // The main-menu jobs, driven through host/ from a player who has logged in before.
    public class MenuTests
    {
        /// <summary>
        /// A seeded returning guest reaches the main menu with no login clicks, so a wait is enough
        /// before the menu buttons.
        /// </summary>
        const string Menu = "wait 3;";

        // A returning guest whose sign-in for today is done; extra entries go after the given ones.
        static void Seed(HostRun host, string ints = "", string strings = "", string floats = "", int signIndex = 2, int daysAgo = 0)
        {
            // daysAgo moves LANDTIME back, so 1 makes the host see a new day. The invariant
            // culture keeps the date text independent of the machine's locale.
            string land = DateTime.Now.AddDays(-daysAgo).ToString(CultureInfo.InvariantCulture);
            // ints and strings extras are appended after fixed entries, so they must begin with a
            // comma. floats has no fixed entries, so its extra must not, as in "\"BoxCD\":0.5".
            File.WriteAllText(host.m_prefs, "{\"ints\":{\"IsFirst\":0,\"SIGNINDEX\":" + signIndex + ints + "},\"floats\":{" + floats
                + "},\"strings\":{\"PlayerId\":\"t\",\"UserType\":\"e_Guest\",\"SIGN_1\":\"e_Ess_Geted\",\"LANDTIME\":\"" + land + "\"" + strings + "}}");
        }

        static JsonElement Prefs(HostRun host, string kind, string key)
        {
            // GetProperty throws when the key is absent, so a missing prefs entry fails the test
            // instead of giving a default.
            return JsonDocument.Parse(File.ReadAllText(host.m_prefs)).RootElement.GetProperty(kind).GetProperty(key);
        }

        static int Int(HostRun host, string key) { return Prefs(host, "ints", key).GetInt32(); }

        static string Str(HostRun host, string key) { return Prefs(host, "strings", key).GetString(); }

        [Fact]
        public void ProfileSavesNameCountryAndOnlyHeadsUnlockedByLevel()
        {
            using (var host = new HostRun())
            {
                Seed(host);
                string edit = "click Button_Info;wait 1;click Button_Editor;wait 1;";
                // Head 2 is clicked before head 1 while the player is level 1, and head 1 is what
                // must be saved.
                string first = host.Run(Menu + edit + "type Input_Name Alice;click Button_Country;click Country#3;click Head#2;click Head#1;click Button_Ok;wait 1;show");
                // Cutting from WndMain checks the name on the menu, not the text in the editor
                // field.
                Assert.Contains("text Text_Name = Alice", first.Substring(first.IndexOf("window WndMain")));
                Assert.Equal("Alice", Str(host, "PlayerName"));
                Assert.Equal(3, Int(host, "PlayerCountry"));
                Assert.Equal(1, Int(host, "PlayerHead"));

                // Level 2 (100 exp through the test window) unlocks head 2 but not head 3.
                string second = host.Run(Menu + "click Button_CjTest;type Input_Level 100;click Button_Level;click Button_Close;" + edit + "show;click Head#3;click Head#2;click Button_Ok;wait 1");
                Assert.Contains("text Text_Country = Japan", second);
                Assert.Contains("text Text_Name = Alice", second);
                Assert.DoesNotContain("Text_HeadLock#2 =", second);
                Assert.Contains("text Text_HeadLock#3 = LV.3 Unlock", second);
                Assert.Equal(2, Int(host, "PlayerHead"));
                Assert.Equal(1, Int(host, "PortraitState_2"));
            }
        }

        [Fact]
        public void SettingsSwitchesAreKeptAndEvaluateOpensTheStore()
        {
            using (var host = new HostRun())
            {
                Seed(host);
                host.Run(Menu + "click Button_Set;wait 1;click Button_MusicOpen;click Button_SoundOpen;click Button_CloseNotice;"
                    + "click Button_Rules;wait 1;click Button_OK;wait 1;click Button_Evaluate;click Button_Close;wait 1");
                Assert.Contains("currentActivity.startActivity", host.Log);
                // The sum is 0 only if all three switches ended at 0: music, sound and notices all
                // turned off.
                Assert.Equal(0, Int(host, "SettingMusic") + Int(host, "SettingSound") + Int(host, "OpenPush"));

                string again = host.Run(Menu + "click Button_Set;wait 1;show");
                // Only the settings window's block is searched, so buttons of other windows cannot
                // match.
                string set = again.Substring(again.IndexOf("window WndSet"));
                Assert.Contains("button Button_MusicClose", set);
                Assert.Contains("button Button_SoundClose", set);
                Assert.Contains("button Button_OpenNotice", set);
                Assert.DoesNotContain("Button_MusicOpen", set);
            }
        }

        [Fact]
        public void AchievementStagesAreClaimedOnceEach()
        {
            using (var host = new HostRun())
            {
                Seed(host);
                // Achievement 4 (targets 1, 10, 50) reaches 50 at once; 21 (own 5000 coins) is finished at start.
                string ok = "wait 1;click Button_Confirm;wait 1;";
                // Achievement 4 is claimed through two Claims and a GetAll. The second GetAll
                // finds nothing, and the last Claim has no button left, which makes the output end
                // in "missing Button_Claim".
                string run = host.Run(Menu + "click Button_CjTest;type Input_BeatComputerTimes 50;click Button_BeatComputerTimes;click Button_Close;"
                    + "click Button_Score;wait 1;click Button_Claim;" + ok + "click Button_Claim;" + ok + "click Button_GetAll;" + ok
                    + "click Button_GetAll;wait 1;show;click Button_Claim");
                Assert.Contains("text Text_Money = 5000", run);
                // AppendLine may add "\r\n", so carriage returns are removed before checking the
                // end.
                Assert.EndsWith("missing Button_Claim\n", run.Replace("\r", ""));
                Assert.Contains("text Text_Slider = 50/50", run);
                Assert.Equal("e_acs_geted#50#3", Str(host, "Achievement#4"));
                Assert.StartsWith("e_acs_unfinished#", Str(host, "Achievement#21"));
                // 500, 200 and 1000 are the three stages of achievement 4, and 5000 comes from
                // achievement 21.
                Assert.Equal(500 + 200 + 1000 + 5000, Int(host, "PlayerAddCoin"));
                Assert.Equal(20 + 10 + 50 + 200, Int(host, "PlayerAddExp"));
                Assert.Equal(0, Int(host, "AchievementPoint"));

                string again = host.Run(Menu + "show;click Button_Score;wait 1;click Button_GetAll");
                // 11700 is 5000 plus the 6700 claimed before. The repeated GetAll adds nothing, so
                // PlayerAddCoin stays 6700.
                Assert.Contains("text Text_Coin = 11700", again);
                Assert.Equal(6700, Int(host, "PlayerAddCoin"));
            }
        }

        [Fact]
        public void BoxGrantsCoinsThenShowsTheTipAndKeepsItsCountdown()
        {
            using (var host = new HostRun())
            {
                Seed(host);
                string run = host.Run(Menu + "click Button_Box;wait 1;show;click Button_Close;wait 1;click Button_Box;wait 1;show");
                // shows[1] is the show after the first box is opened, and shows[2] the one after
                // the second press, which finds no box.
                string[] shows = run.Split("window WndMain");
                Assert.Contains("text Text_Money = 200", shows[1]);
                Assert.Contains("text Text_Coin = 5200", shows[1]);
                Assert.Contains("text Text_Tips = Now Ludo legend can get your treasure box", shows[2]);
                Assert.Equal(0, Int(host, "BoxNum"));

                string again = host.Run(Menu + "show");
                // Four hours is 14400 s. The prefix matches 03:59:5x, because a few seconds pass
                // between opening the box and this run.
                Assert.Contains("text Text_BoxCD = 03:59:5", again);
                Assert.Contains("text Text_Coin = 5200", again);
            }
        }

        /// <summary>
        /// Row 1: 28850 s away less 2 × 14400 leaves 50 s, taken off the 100 s countdown, so about
        /// 50 remain. Row 2: the 100 s runs out for one box, and 14500 s more give one more box and
        /// 100 s into a new countdown, so 14300 remain. Row 3: 2 plus 5 is capped at 5, with no
        /// countdown. The range allows for seconds lost while the host starts.
        /// </summary>
        [Theory]
        [InlineData(1, 100.0, 2 * 14400 + 50, 3, 40, 50)]      // two boxes while away, the rest off the countdown
        [InlineData(1, 100.0, 14400 + 200, 3, 14290, 14300)]   // the countdown ran out as well: one more box
        [InlineData(2, 100.0, 5 * 14400, 5, 0, 0)]             // capped at five, no countdown
        public void BoxCountCatchesUpTheTimeAway(int num, double cd, int ago, int boxes, int cdMin, int cdMax)
        {
            using (var host = new HostRun())
            {
                // The LastBoxTime entry uses the same invariant date text as LANDTIME.
                Seed(host, ",\"BoxNum\":" + num, ",\"LastBoxTime\":\"" + DateTime.Now.AddSeconds(-ago).ToString(CultureInfo.InvariantCulture) + "\"", "\"BoxCD\":" + cd.ToString("0.0", CultureInfo.InvariantCulture));
                host.Run(Menu);
                Assert.Equal(boxes, Int(host, "BoxNum"));
                double left = Prefs(host, "floats", "BoxCD").GetDouble();
                Assert.InRange(left, cdMin, cdMax);
            }
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void ADueBoxIsNotifiedWhenNoticesAreOn(int push, bool notified)
        {
            using (var host = new HostRun())
            {
                // The countdown is seeded at half a second, so a box becomes due during the run.
                Seed(host, ",\"OpenPush\":" + push, "", "\"BoxCD\":0.5");
                host.Run(Menu);
                Assert.Equal(2, Int(host, "BoxNum"));
                // With OpenPush 0 the notification line must not appear in stderr at all.
                Assert.Equal(notified, host.Log.Contains("Notification 1 in 1500 ms: Treasure Box"));
            }
        }

        [Fact]
        public void SpinCreditsTheWheelCoinsAndTheAdReopensTheWheel()
        {
            using (var host = new HostRun())
            {
                Seed(host);
                // With no spin left, the panel over the wheel takes the click: after the last spin, and on the reopened wheel.
                string run = host.Run(Menu + "click Button_Turntable;wait 1;click Button_Spin;wait 5;show;click Button_Spin;wait 5;click Button_CloseSelf;wait 1;"
                    + "click Button_Turntable;wait 1;click Button_Spin;click Button_ReturnSpin;wait 1;"
                    + "click Button_AddSpin;click Button_Turntable;wait 1;show;click Button_SpinAgin;wait 1;show;click Button_Spin;wait 5;show");
                Assert.Equal(2, run.Split("blocked Button_Spin").Length - 1);
                string[] shows = run.Split("window WndMain");
                Func<string, int> money = show =>
                {
                    // 18 is the length of "text Text_Money = ". The value runs to the next
                    // newline, and Trim drops a "\r".
                    int at = show.IndexOf("text Text_Money = ") + 18;
                    return int.Parse(show.Substring(at, show.IndexOf('\n', at) - at).Trim());
                };
                int coins = money(shows[1]);
                Assert.Contains("text Text_Coin = " + (5000 + coins), shows[1]);
                Assert.Contains("text Text_Coin = " + (5000 + coins), shows[2]);
                Assert.Contains("text Text_Count = 1", shows[2]);
                Assert.Contains("button Button_SpinAgin", shows[2]);
                Assert.DoesNotContain("Button_SpinAgin", shows[3]);
                // After the ad the wheel turns again, and uses up that spin.
                coins += money(shows[4]);
                // PlayerAddCoin holds the total of both wheel payouts.
                Assert.Equal(coins, Int(host, "PlayerAddCoin"));
                // The spin gained from the ad is used up, so no turn is left.
                Assert.Equal(0, Int(host, "CanTurn"));

                Assert.Contains("text Text_Coin = " + (5000 + coins), host.Run(Menu + "show"));
            }
        }

        [Fact]
        public void FirstDaySignInPaysOnceAndStaysShutThatDay()
        {
            using (var host = new HostRun())
            {
                // A new guest without Seed gets the sign-in window. The last Get#0 comes after it
                // has closed, and 5100 is 5000 plus day 1's 100.
                string run = host.Run("wait 3;click Button_GuestLogin;click Button_GuestConfirm;wait 4;show;click Button_Get#0;wait 2;show;click Button_Get#0");
                Assert.Contains("window WndSignIn", run);
                Assert.DoesNotContain("Button_Get#1", run);
                string after = run.Substring(run.LastIndexOf("window WndMain"));
                Assert.Contains("text Text_Coin = 5100", after);
                Assert.DoesNotContain("WndSignIn", after);
                Assert.Equal("e_Ess_Geted", Str(host, "SIGN_1"));

                string again = host.Run(Menu + "show");
                Assert.DoesNotContain("WndSignIn", again);
                Assert.Contains("text Text_Coin = 5100", again);
            }
        }

        [Theory]
        [InlineData(2, 1, 200, 3)]      // the next day opens day 2
        [InlineData(8, 0, 100, 2)]      // after day 7 the week starts again
        public void SignInRollsOverOnANewDay(int index, int day, int coins, int next)
        {
            using (var host = new HostRun())
            {
                Seed(host, "", ",\"SIGN_2\":\"e_Ess_Geted\"", "", index, 1);
                string run = host.Run(Menu + "click Button_Get#" + (day + 1) + ";click Button_Get#" + day + ";wait 2;show");
                // Only the day now open has a button, so the click on the following day is the
                // first line printed, as missing.
                Assert.StartsWith("missing Button_Get#" + (day + 1), run);
                Assert.Contains("text Text_Coin = " + (5000 + coins), run);
                Assert.Equal(next, Int(host, "SIGNINDEX"));
                Assert.Equal(index > 7 ? "e_Ess_Lock" : "e_Ess_Geted", Str(host, "SIGN_2"));
            }
        }

        [Fact]
        public void AddCoinOnlyShowsTheTipAndNothingIsBought()
        {
            using (var host = new HostRun())
            {
                Seed(host);
                string run = host.Run(Menu + "click Button_AddCoin;wait 1;show");
                Assert.Contains("text Text_Tips = The function is not yet open", run);
                Assert.DoesNotContain("WndShop", run);
                Assert.Contains("text Text_Coin = 5000", run);
            }
        }

        [Fact]
        public void TestWindowAddSpinAndResetDoWhatTheirCasesSay()
        {
            using (var host = new HostRun())
            {
                Seed(host);
                // Level input 300 gives level 3, just as 100 gave level 2 before. ShareGame
                // finishes achievement 2, and AddSpin should set CanLookAdToSpin to 2.
                string run = host.Run(Menu + "click Button_CjTest;wait 1;type Input_Coin 1000;click Button_Coin;type Input_Level 300;click Button_Level;"
                    + "click Button_ShareGame;click Button_Close;click Button_AddSpin;wait 1;show");
                Assert.Contains("text Text_Coin = 6000", run);
                Assert.Contains("text Text_Level = 3", run);
                Assert.StartsWith("e_acs_finished#", Str(host, "Achievement#2"));
                Assert.Equal(2, Int(host, "CanLookAdToSpin"));

                // Reset clears every prefs map, so the next run opens at the login window instead
                // of the menu.
                Assert.Contains("text Text_Coin = 6000", host.Run(Menu + "show;click Button_Reset;wait 1"));
                Assert.Equal("{\"ints\":{},\"floats\":{},\"strings\":{}}", File.ReadAllText(host.m_prefs));
                Assert.Contains("window WndGameLogin", host.Run(Menu + "show"));
            }
        }
    }
}
