/*
 * Each test runs the game in a HostRun with a semicolon-separated script of wait, click and show
 * steps, some against an in-process LudoServer.Server. The tests then check the printed windows,
 * the host log and the saved prefs file. A test that starts a server stops it only after its host
 * is disposed.
 */
using System.IO;
using Xunit;

namespace LudoTests
{
    // Facebook sign-in, switch back to the guest, sharing and the Facebook lists, through host/ and the stand-ins.
    public class FacebookTests
    {
        // The main menu opens when the first login ends: at once with a server, after the connect times out without.
        const string cm_guest = "wait 3;click Button_GuestLogin;click Button_GuestConfirm;wait 2;click Button_Ok";
        const string cm_offlineGuest = "wait 3;click Button_GuestLogin;click Button_GuestConfirm;wait 8;click Button_Ok";
        const string cm_fbLogin = "click Button_FbLogin;wait 1;click Button_Ok;wait 3";

        /// <summary>
        /// Keeps the text from the last occurrence of from, so assertions see only the latest print
        /// of that window. If from never appears, LastIndexOf gives -1 and Substring throws.
        /// </summary>
        static string after(string output, string from)
        {
            return output.Substring(output.LastIndexOf(from));
        }

        [Fact]
        public void MainMenuLoginShowsFacebookNameAndServerTakesFbUser()
        {
            var server = new LudoServer.Server();
            // Port 0 makes Start bind a free loopback port, so tests need no fixed port; the
            // returned port goes into the address argument.
            int port = server.Start(0);
            using (var host = new HostRun())
            {
                // The prefs checks below tie 100001 in the third argument to PlayerFacebookId and
                // Alice to the shown name.
                string output = host.Run(cm_guest + ";" + cm_fbLogin + ";show", "127.0.0.1:" + port, "100001:Alice");
                Assert.Contains("text Text_Name = Alice", after(output, "window WndMain"));
                // UserType is saved from the server's LoginRes.
                string prefs = File.ReadAllText(host.m_prefs);
                Assert.Contains("\"UserType\":\"e_FBUser\"", prefs);
                Assert.Contains("\"PlayerFacebookId\":\"100001\"", prefs);
                // Only the prefix is matched, so whatever the saved value holds after
                // e_acs_finished is left unchecked.
                Assert.Contains("\"Achievement#1\":\"e_acs_finished", prefs);
            }
            server.Stop();
        }

        [Fact]
        public void LogoutSwitchesBackToGuest()
        {
            var server = new LudoServer.Server();
            int port = server.Start(0);
            using (var host = new HostRun())
            {
                string output = host.Run(cm_guest + ";" + cm_fbLogin + ";show;click Button_FbLogin;wait 1;show;click Button_Ok;wait 3;show",
                    "127.0.0.1:" + port, "100001:Alice");
                // The script has three show steps, so splitting on the window header gives four
                // parts. Part 0 is the text before the first print, part 1 follows the Facebook
                // login, part 2 follows the second Button_FbLogin click (the log-out question) and
                // part 3 follows the confirmation.
                string[] shows = output.Split("window WndMain");
                Assert.Equal(4, shows.Length);
                Assert.Contains("text Text_Name = Alice", shows[1]);
                Assert.Contains("Whether to log out of fb login", shows[2]);
                Assert.DoesNotContain("Alice", shows[3]);
                Assert.Contains("send msg : e_Logout", host.Log);
                Assert.Contains("\"UserType\":\"e_Guest\"", File.ReadAllText(host.m_prefs));
            }
            server.Stop();
        }

        [Fact]
        public void CancelledLoginKeepsLoginWindow()
        {
            using (var host = new HostRun())
            {
                // No server address or Facebook identity is passed; the login is expected to fail
                // as cancelled and the login window to stay.
                string output = host.Run("wait 3;click Button_FbLogin;wait 2;show");
                Assert.Contains("window WndGameLogin", output);
                Assert.DoesNotContain("window WndMain", output);
                Assert.Contains("Facebook login failed: cancelled", host.Log);
            }
        }

        [Fact]
        public void ShareCompletesAchievement2()
        {
            using (var host = new HostRun())
            {
                string output = host.Run(cm_offlineGuest + ";click Button_Fb;wait 1;click Button_Score;wait 1;show");
                string share = after(output, "Text_Dirction = Share the game");
                // The share entry is cut at its Button_Claim, so the 1/1 matched is this entry's
                // own slider and not a later achievement's.
                Assert.Contains("text Text_Slider = 1/1", share.Substring(0, share.IndexOf("button Button_Claim")));
                Assert.Contains("\"Achievement#2\":\"e_acs_finished", File.ReadAllText(host.m_prefs));
            }
        }

        [Fact]
        public void FacebookTabsListFriends()
        {
            var server = new LudoServer.Server();
            int port = server.Start(0);
            string address = "127.0.0.1:" + port;
            using (var bob = new HostRun())
            {
                // The server keeps players in memory, so Bob's record outlives this host. He is
                // offline when Alice's host runs.
                bob.Run("wait 3;click Button_FbLogin;wait 3", address, "100002:Bob");
            }
            using (var host = new HostRun())
            {
                string output = host.Run("wait 3;click Button_FbLogin;wait 6;click Button_Ok;click Button_Trophy;wait 2;"
                    + "click Button_Facebook;wait 2;show;click Button_Close;wait 1;click Button_Friends;wait 2;click Button_FbFriends;wait 2;show",
                    address, "100001:Alice", "100002:Bob,100009:Dave");
                // Takes the text before WndFriends first appears, starting at its last WndRank
                // header; 845 then cuts it at WndMsg, so rank holds only the rank window's print.
                // Bob, who has a server record, must appear there, while Dave, who never logged
                // in, must not.
                string rank = after(output.Substring(0, output.IndexOf("window WndFriends")), "window WndRank");
                rank = rank.Substring(0, rank.IndexOf("window WndMsg"));
                Assert.Contains("text Text_Name = Bob", rank);
                Assert.DoesNotContain("Dave", rank);
                string friends = after(output, "window WndFriends");
                Assert.Contains("text Text_Name = Bob", friends);
                // The Facebook friends tab lists both names from the fourth argument, including
                // Dave with his id 100009.
                Assert.Contains("text Text_Name = Dave", friends);
                Assert.Contains("text Text_Id = ID.100009", friends);
            }
            server.Stop();
        }
    }
}
