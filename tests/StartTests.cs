/*
 * Checks two starts with one HostRun. The first shows login, and a guest then reaches the main
 * menu at level 1 with 5000 coins. The second skips login and opens the settings window over the
 * main menu, then closes it.
 */
using Xunit;

namespace LudoTests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunShowsLoginAndGuestReachesMainMenu()
        {
            using (var host = new HostRun())
            {
                string first = host.Run("wait 3;show;click Button_GuestLogin;click Button_GuestConfirm;wait 8;show");
                int login = first.IndexOf("window WndGameLogin");
                Assert.True(login >= 0, first);
                int main = first.IndexOf("window WndMain", login);
                Assert.True(main > login, first);
                Assert.Contains("text Text_Level = 1", first.Substring(main));
                Assert.Contains("text Text_Coin = 5000", first.Substring(main));

                string second = host.Run("wait 3;show;click Button_Set;wait 1;show;click Button_Close;wait 1;show");
                string[] shows = second.Split("window WndMain");
                // Three shows, each on the main window, give four parts, so shows[2] is the show
                // with settings open.
                Assert.Equal(4, shows.Length);
                Assert.DoesNotContain("WndGameLogin", second);
                Assert.DoesNotContain("blocked", second);
                Assert.Contains("window WndSet", shows[2]);
                Assert.DoesNotContain("window WndSet", shows[3]);
            }
        }
    }
}
