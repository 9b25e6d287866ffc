/*
 * Drives the host program through HostRun with one scripted command string per test: log in, pick
 * a mode, force throws with Roll, tap pieces, then show. Each test uses a fresh HostRun with no
 * server, so it gets its own prefs file. Output is split at the "missing ---" lines that each Mark
 * produces, so part k holds what was shown between the k-th and (k+1)-th marks. Assertions look
 * for window and button names, for piece positions built by At, and, in some tests, for keys in
 * the prefs file after Run has waited for the host to exit.
 */
using System.IO;
using Xunit;

namespace LudoTests
{
    // Local games through host/. Key H turns the debug die on; Roll forces each throw with keys 1..6 and
    // leaves 1 set for whoever throws next without a Roll (the computer never takes off on a 1).
    public class GameTests
    {
        // The main menu opens once the refused connection to the server ends.
        const string Login = "wait 3;click Button_GuestLogin;click Button_GuestConfirm;wait 8;";
        /// <summary>
        /// H is pressed only after Begin has opened the board, and every later Roll depends on the
        /// debug die being on.
        /// </summary>
        const string VsOne = Login + "click Button_SingleMode;wait 1;click Button_Begin;wait 2;key H;";
        /// <summary>
        /// In these two-player games the tests throw for HUD seats 0 (red) and 2 (yellow).
        /// </summary>
        const string TwoPlayers = Login + "click Button_MultiplayerModel;wait 1;click Button_Enter;wait 1;key H;";
        // Between the parts of one run: the host answers "missing ---".
        const string Mark = "click ---;";

        // One throw by HUD seat `seat`, forced to n; `tap` picks a piece or the hangar when several can move.
        static string Roll(int seat, int n, string tap = null)
        {
            // For example, Roll(0, 6, "Hangar_0") gives "key Alpha6;click Button_Throw#0;wait
            // 0.7;key Alpha1;tap Hangar_0;wait 2;". Alpha1 is pressed after the click, so it does
            // not affect this throw. With tap null no tap is sent, so the throw must leave at most
            // one possible move.
            return "key Alpha" + n + ";click Button_Throw#" + seat + ";wait 0.7;key Alpha1;"
                + (tap == null ? "" : "tap " + tap + ";") + "wait 2;";
        }

        static string At(string piece, string pos)
        {
            // The result stops after x, y and a comma, so the z value does not matter. The
            // trailing comma also keeps a shorter y such as -0.5 from matching -0.55.
            return "world " + piece + " layer=Chess pos=(" + pos + ",";
        }

        // Red: take-off, 6 to Area_1 G1, 5 to Area_1 G6; yellow passes; red 6, 6 to Area_2 G5.
        static readonly string RedToYellowArm = TwoPlayers + Roll(0, 6, "Hangar_0") + Roll(0, 6, "Chess_Red#0")
            + Roll(0, 5) + Roll(2, 1) + Roll(0, 6, "Chess_Red#0") + Roll(0, 6, "Chess_Red#0");

        [Fact]
        public void AgainstOneComputerPlaysToSettlementAndKeepsTheReward()
        {
            using (var host = new HostRun())
            {
                // Each piece: take-off, then 11 fives and a 1 over its 56 grids; the computer stays home.
                string s = VsOne;
                for (int piece = 0; piece < 4; piece++)
                {
                    s += Roll(0, 6, "Hangar_0");
                    for (int i = 0; i < 11; i++)
                    {
                        s += Roll(0, 5);
                    }
                    // 6 takes off, 11 fives cover 55 grids and this 1 is the 56th, so the piece
                    // ends exactly on the last grid before the next piece's take-off is added.
                    s += Roll(0, 1);
                }
                // The show before Mark captures the settlement screen in o[0]; after Home, o[1]
                // holds the main menu, whose 5500 is the 5000 shown before the game plus the 500
                // reward.
                string[] o = host.Run(s + "show;" + Mark + "click Button_Home;wait 2;show").Split("missing ---");
                Assert.Contains("window WndSettlementTwo", o[0]);
                Assert.Contains("text Text_Win#0 = Win", o[0]);
                Assert.Contains("text Text_Coin = 500", o[0]);
                Assert.Contains("text Text_Coin = 5500", o[1]);
                string prefs = File.ReadAllText(host.m_prefs);
                Assert.Contains("\"PlayerAddCoin\":500,", prefs);
                Assert.Contains("\"PlayerAddExp\":45,", prefs);
                Assert.Contains("\"CombatComputerWinnum\":1,", prefs);
            }
        }

        [Fact]
        public void SavedGameLoadsWhenTheModeStartsAgain()
        {
            using (var host = new HostRun())
            {
                // The 6 takes off and the 5 moves the piece. Close asks about saving and Ok saves.
                // Starting the same mode again asks about loading, and Ok loads, so parts[2] must
                // show the piece where the save left it.
                string o = host.Run(VsOne + Roll(0, 6, "Hangar_0") + Roll(0, 5) + "wait 1;click Button_Close;wait 1;show;"
                    + "click Button_Ok;wait 2;" + Mark + "click Button_SingleMode;wait 1;click Button_Begin;wait 2;show;"
                    + "click Button_Ok;wait 2;" + Mark + "show");
                string[] parts = o.Split("missing ---");
                Assert.Contains("text Text_Tips = You need to save the game?", parts[0]);
                Assert.Contains("text Text_Tips = You need to load the game?", parts[1]);
                Assert.Contains(At("Chess_Red#0", "-1.2,-0.55"), parts[2]);
                Assert.Contains("window WndSingleModeHud", parts[2]);
                // Once the game has been loaded, the stored single-mode entry is expected to be
                // emptied rather than kept.
                Assert.Contains("\"CombatComputerData_e_mapfour_single_two\":\"\"", File.ReadAllText(host.m_prefs));
            }
        }

        [Fact]
        public void LocalMultiplayerOpensTheBoardAndHudOfEachCount()
        {
            using (var host = new HostRun())
            {
                string s = Login;
                foreach (string count in new[] { "Six", "Five", "Two" })
                {
                    // The name field of the first player is Input_P plus the count plus "1",
                    // except for Two, whose field is Input_PTwo11. After each board is shown,
                    // Close and No return to the main menu for the next count.
                    s += "click Button_MultiplayerModel;wait 1;click Button_" + count + "Num;type Input_P" + count + (count == "Two" ? "11" : "1") + " Ann;"
                        + "click Button_Enter;wait 1;show;" + Mark + "click Button_Close;wait 1;click Button_No;wait 2;";
                }
                // Three marks give four parts: Six, Five and Two, then the main menu after the
                // last return.
                string[] o = host.Run(s + "show").Split("missing ---");
                Assert.Contains("window WndSingleModeMpSixHud", o[0]);
                Assert.Contains("world Hangar_5", o[0]);
                Assert.Contains("world Chess_Purple#3", o[0]);
                Assert.Contains("window WndSingleModeMpFiveHud", o[1]);
                Assert.Contains("world Chess_Orange#3", o[1]);
                Assert.DoesNotContain("Hangar_5", o[1]);
                Assert.Contains("window WndSingleModeHud", o[2]);
                Assert.Contains("text Text_Id#0 = Ann", o[2]);
                Assert.DoesNotContain("Chess_Orange", o[2]);
                Assert.Contains("window WndMain", o[3]);
            }
        }

        [Fact]
        public void TutorialGuidesTheFirstThrowAndTakeOff()
        {
            using (var host = new HostRun())
            {
                // Parts in order: the first screen with the guide; 0.1 s after the throw, with the
                // guide gone; 0.6 s later, with the guide back for the move; after the take-off
                // tap; after Close and No; after Ok.
                string o = host.Run(Login + "click Button_SingleMode;wait 1;click Button_Begin;wait 2;show;" + Mark
                    + "key H;key Alpha3;click Button_Throw#0;wait 0.1;show;" + Mark + "wait 0.6;show;" + Mark
                    + "tap Hangar_0;wait 1;show;" + Mark + "click Button_Close;wait 1;click Button_No;wait 2;show;" + Mark
                    + "click Button_Ok;wait 1;show");
                string[] parts = o.Split("missing ---");
                Assert.Contains("window WndTeach", parts[0]);
                Assert.DoesNotContain("window WndTeach", parts[1]);
                Assert.Contains("window WndTeach", parts[2]);
                Assert.DoesNotContain("window WndTeach", parts[3]);
                // The tap on Hangar_0 took off the tutorial's red piece onto this position.
                Assert.Contains(At("Chess_Red#0", "-0.6,-3.55"), parts[3]);
                Assert.Contains("window WndTeach", parts[4]);
                Assert.DoesNotContain("window WndTeach", parts[5]);
                string prefs = File.ReadAllText(host.m_prefs);
                Assert.Contains("\"CCTeachStep\":3,", prefs);
                Assert.Contains("\"FBTeach\":1", prefs);
            }
        }

        [Fact]
        public void TakeOffOnlyOnASix()
        {
            using (var host = new HostRun())
            {
                // Red's 5 leaves its piece in the hangar and passes the turn to seat 2. Yellow's 6
                // then takes off.
                string o = host.Run(TwoPlayers + Roll(0, 5) + "show;" + Mark + Roll(2, 6, "Hangar_2") + "show");
                string[] parts = o.Split("missing ---");
                Assert.Contains(At("Chess_Red#0", "-3.18,-3.18"), parts[0]);
                Assert.Contains("button Button_Throw#2", parts[0]);
                Assert.Contains(At("Chess_Yellow#0", "0.6,3.65"), parts[1]);
            }
        }

        [Fact]
        public void CaptureSendsThePieceHome()
        {
            using (var host = new HostRun())
            {
                // Yellow takes off and steps to Area_2 G9; red comes on from Area_2 G6 and lands on it.
                string o = host.Run(RedToYellowArm + Roll(0, 1) + Roll(2, 6, "Hangar_2") + Roll(2, 1) + Roll(0, 3) + "show");
                // Red's 3 lands on yellow's square. Yellow's piece goes back to its hangar
                // position, and seat 0 still has the throw.
                Assert.Contains(At("Chess_Red#0", "0.6,3.05"), o);
                Assert.Contains(At("Chess_Yellow#0", "2.22,2.22"), o);
                Assert.Contains("button Button_Throw#0", o);
            }
        }

        [Fact]
        public void NoCaptureOnASafeGrid()
        {
            using (var host = new HostRun())
            {
                // Red rests on yellow's start (Area_2 G8); yellow takes off onto it.
                string o = host.Run(RedToYellowArm + Roll(0, 3) + Roll(2, 6, "Hangar_2") + "show");
                // Both pieces stay on yellow's start, a little apart on x, and neither is sent
                // home.
                Assert.Contains(At("Chess_Red#0", "0.54,3.65"), o);
                Assert.Contains(At("Chess_Yellow#0", "0.66,3.65"), o);
            }
        }

        [Fact]
        public void OwnCarryGridTurnsIntoTheHomeColumn()
        {
            using (var host = new HostRun())
            {
                // 50 steps from Area_0 G8 reach red's carry grid G6; 6 more go up the home column to the end.
                string s = TwoPlayers + Roll(0, 6, "Hangar_0");
                // A 0 stands for yellow's pass, Roll(2, 1), after each red 5 has handed over the
                // turn, since a 1 cannot take off. Red's values 6+5+6+6+5+6+6+5+5 add up to the 50
                // steps. The final 5 has no pass after it, because the pass comes after Mark.
                foreach (int n in new[] { 6, 5, 0, 6, 6, 5, 0, 6, 6, 5, 0, 5 })
                {
                    s += n == 0 ? Roll(2, 1) : Roll(0, n, "Chess_Red#0");
                }
                // After the snapshot at the carry grid, yellow passes and red's 6 climbs the home
                // column.
                string o = host.Run(s + "show;" + Mark + Roll(2, 1) + Roll(0, 6, "Chess_Red#0") + "show");
                string[] parts = o.Split("missing ---");
                Assert.Contains(At("Chess_Red#0", "0,-4.15"), parts[0]);
                Assert.Contains(At("Chess_Red#0", "0,-0.6"), parts[1]);
                Assert.Contains("button Button_Throw#0", parts[1]);
            }
        }

        [Fact]
        public void ThirdSixInARowIsForfeited()
        {
            using (var host = new HostRun())
            {
                // The first 6 takes off, the second moves piece 0, and the third, tapped on the
                // hangar, should not take off another piece.
                string o = host.Run(TwoPlayers + Roll(0, 6, "Hangar_0") + Roll(0, 6, "Chess_Red#0") + Roll(0, 6, "Hangar_0") + "show");
                Assert.Contains(At("Chess_Red#0", "-1.8,-0.55"), o);
                // Piece 1 is still at its hangar spot and the turn has gone to seat 2.
                Assert.Contains(At("Chess_Red#1", "-2.22,-3.18"), o);
                Assert.Contains("button Button_Throw#2", o);
            }
        }
    }
}
