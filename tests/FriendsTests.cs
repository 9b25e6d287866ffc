using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using ClientTcp;
using LudoProto;
using Xunit;

namespace LudoTests
{
    // Friends, mail and rankings through two host/ instances and the server stand-in in-process.
    public class FriendsTests
    {
        // First login, then the profile for the player's id.
        const string cm_login = "wait 3;click Button_GuestLogin;click Button_GuestConfirm;wait 4;click Button_Ok;wait 1;"
            + "click Button_Info;wait 1;show;click Button_CloseRecord;wait 1";

        static string id(string output)
        {
            return Regex.Match(output, @"Text_ID = ID:(\d+)").Groups[1].Value;
        }

        // The last shown block of that window.
        static string wnd(string output, string name)
        {
            MatchCollection m = Regex.Matches(output, "window " + name + "\n(  .*\n)*");
            return m.Count == 0 ? "" : m[m.Count - 1].Value;
        }

        // a searches b's id and adds it; b accepts from the Apply tab. Returns a's friends page.
        static string befriend(HostRun a, HostRun b, string ida, string idb)
        {
            string search = a.Send("click Button_Friends;wait 2;type Input_Name " + idb + ";click Button_Check;wait 2;show;click Button_Add;wait 2");
            Assert.Contains("text Text_ID = ID:" + idb, wnd(search, "WndNetPlayerInfo"));
            Assert.Contains("Want to add you as friend", wnd(b.Send("wait 1;show"), "WndNotice"));
            string apply = b.Send("click Button_No;wait 1;click Button_Friends;wait 2;click Button_Apply;wait 2;show");
            Assert.Contains("text Text_Lv = ID." + ida + "\n  button Button_Accept", wnd(apply, "WndFriends"));
            // Accepted: the request goes, and b lists a as online (the invite button).
            Assert.DoesNotContain("Button_Accept", wnd(b.Send("click Button_Accept;wait 2;show"), "WndFriends"));
            Assert.Contains("text Text_Lv = LV.1\n  button Button_Invite\n  button Button_Remove", wnd(b.Send("click Button_Friends;wait 2;show"), "WndFriends"));
            return a.Send("click Button_Apply;wait 1.5;click Button_Friends;wait 2;show");
        }

        [Fact]
        public void SearchAddAcceptAndRemove()
        {
            var server = new LudoServer.Server();
            string at = "127.0.0.1:" + server.Start(0);
            using (HostRun a = new HostRun(), b = new HostRun())
            {
                a.Start(at);
                b.Start(at);
                string ida = id(a.Send(cm_login)), idb = id(b.Send(cm_login));
                Assert.Contains("text Text_Lv = LV.1\n  button Button_Invite\n  button Button_Remove", wnd(befriend(a, b, ida, idb), "WndFriends"));

                // Removed after the confirm: adding again is a new request, not "already a friend".
                Assert.Contains("are you sure to delete this buddy?", wnd(a.Send("click Button_Remove;wait 1;show"), "WndTips"));
                a.Send("click Button_Ok;wait 2;type Input_Name " + idb + ";click Button_Check;wait 2;click Button_Add;wait 2");
                Assert.Contains("Want to add you as friend", wnd(b.Send("wait 1;show"), "WndNotice"));
                a.Stop();
                Assert.Contains("now delete friend success", a.Log);
                Assert.DoesNotContain("already your friend", a.Log);
            }
            server.Stop();
        }

        [Fact]
        public void InviteToOfflineFriendBecomesChallengeMail()
        {
            var server = new LudoServer.Server();
            string at = "127.0.0.1:" + server.Start(0);
            using (HostRun a = new HostRun(), b = new HostRun())
            {
                a.Start(at);
                b.Start(at);
                string ida = id(a.Send(cm_login)), idb = id(b.Send(cm_login));
                befriend(a, b, ida, idb);
                // a opens the room for b, b leaves (a's list marks it offline), then a creates it: the invitation waits as mail.
                a.Send("click Button_Invite;wait 2");
                b.Stop();
                Assert.Contains("text Text_Lv = LV.1\n  button Button_Remove", wnd(a.Send("wait 1;show"), "WndFriends"));
                string room = wnd(a.Send("click Button_CreateRoom;wait 3;show"), "WndRoom");
                string code = Regex.Match(room, @"Text_Code = (\d+)").Groups[1].Value;
                Assert.NotEqual("", code);
                b.Start(at);
                string mail = b.Send("wait 3;click Button_Friends;wait 2;click Button_Challenge;wait 2;show");
                Assert.Contains("text Text_Lv = ID." + ida + "\n  button Button_Accept", wnd(mail, "WndFriends"));
                Assert.Contains("text Text_Code = " + code, wnd(b.Send("click Button_Accept;wait 3;show"), "WndRoom"));
            }
            server.Stop();
        }

        [Fact]
        public void RankingsListPlayersWithScores()
        {
            var server = new LudoServer.Server();
            int port = server.Start(0);
            using (HostRun a = new HostRun())
            {
                a.Start("127.0.0.1:" + port);
                string ida = id(a.Send(cm_login));
                // Eleven more players, registered straight on the server: twelve in all, more than a page.
                using (TcpClient c = new TcpClient("127.0.0.1", port))
                {
                    MsgFrameReader reader = new MsgFrameReader();
                    List<MsgTypeByteStream> frames = new List<MsgTypeByteStream>();
                    for (int i = 0; i < 11; i++)
                    {
                        byte[] frame = NetTests.Frame(MsgType.e_Register, new RegisterReq { m_name = "rank-" + i });
                        c.GetStream().Write(frame, 0, frame.Length);
                        // The whole reply, so no request is lost when the socket closes.
                        NetTests.ReadUntil(c.GetStream(), reader, frames, () => frames.Count > i);
                    }
                }
                string rank = wnd(a.Send("click Button_Trophy;wait 3;show"), "WndRank");
                // The player's own line, then the first page of ten rows, best first (all at score 0: by id).
                string[] ids = Regex.Matches(rank, @"Text_Id = ID:(\d+)\n  text Text_Score = 0").Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(11, ids.Length);
                Assert.Equal(ida, ids[0]);
                Assert.Equal(ida, ids[1]);
                Assert.Equal((long.Parse(ida) + 1).ToString(), ids[2]);
                // Dragging the list to its end shows the next page.
                string more = wnd(a.Send("scroll ScrollView_Rank;wait 3;show"), "WndRank");
                Assert.Equal(13, Regex.Matches(more, @"Text_Id = ID:\d+").Count);
            }
            server.Stop();
        }
    }
}
