/*
 * Wraps the Facebook SDK for the player's own account and friends. Awake sets the static Instance
 * and initialises the SDK. A successful login fetches the large portrait and the id and name in
 * two independent Graph calls, and each result is passed to Helper as it arrives. The friend list
 * is rebuilt from one Graph call plus one portrait call per friend, and a countdown runs
 * friendsLoaded once every portrait reply is in. Portraits of other players are cached by Facebook
 * id, and a successful share is reported to Helper.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// Facebook sign-in, profile, friends, portraits and sharing; reports back through Helper.
    /// </summary>
    public class FacebookMessage : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; other code reaches the service through it.
        /// </summary>
        public static FacebookMessage Instance;

        const string cm_shareUrl = "https://example.com/ludo";

        private string m_id;
        private string m_name;
        private Sprite m_portrait;
        private List<SFbFriend> m_friend_list = new List<SFbFriend>();
        private Dictionary<string, SFbFriend> m_friend_dictionary = new Dictionary<string, SFbFriend>();
        /// <summary>
        /// Holds only portraits that loaded; FacebookLogout leaves it as is.
        /// </summary>
        private Dictionary<string, CacheFb> m_cache_dictionary = new Dictionary<string, CacheFb>();
        /// <summary>
        /// The number of portrait replies still outstanding from the latest getMyfBFriendsOnRank
        /// call.
        /// </summary>
        private int m_friend_waiting;

        public string att_id { get { return m_id; } }
        public string att_name { get { return m_name; } }
        public Sprite att_portrait { get { return m_portrait; } }
        public List<SFbFriend> att_friend_list { get { return m_friend_list; } }
        public Dictionary<string, SFbFriend> att_friend_dictionary { get { return m_friend_dictionary; } }
        public Dictionary<string, CacheFb> att_cache_dictionary { get { return m_cache_dictionary; } }

        void Awake()
        {
            Instance = this;
            FB.Init();
        }

        public void FacebookLogin()
        {
            FB.LogInWithReadPermissions(new List<string>() { "public_profile", "user_friends" }, onLogin);
        }

        public void FacebookLogout()
        {
            FB.LogOut();
            m_id = null;
            m_name = null;
            m_portrait = null;
            m_friend_list.Clear();
            m_friend_dictionary.Clear();
            Helper.fbLogOut();
        }

        void onLogin(ILoginResult result)
        {
            // The callback runs on both success and failure, so FB.IsLoggedIn decides which it
            // was; the error is logged unless the login was cancelled.
            if (!FB.IsLoggedIn)
            {
                Debug.Log("Facebook login failed: " + (result.Cancelled ? "cancelled" : result.Error));
                Helper.fbLogInFailed();
                return;
            }
            Helper.fbLogInSuccessed();
            // The portrait and profile calls are independent, so Helper may get the portrait
            // before or after the name and id; a failed portrait call passes null.
            FB.API("/me/picture?type=large", HttpMethod.GET, r =>
            {
                m_portrait = toSprite(r);
                Helper.fbGetUserPortrait(m_portrait);
            });
            FB.API("/me?fields=id,name", HttpMethod.GET, r =>
            {
                if (!string.IsNullOrEmpty(r.Error))
                {
                    Debug.LogWarning("Facebook profile: " + r.Error);
                    return;
                }
                m_name = r.ResultDictionary["name"] as string;
                m_id = r.ResultDictionary["id"] as string;
                // The name goes first: the id starts the Facebook login to the game server.
                Helper.fbGetUserName(m_name);
                Helper.fbGetUserId(m_id);
            });
        }

        /// <summary>
        /// Fetches the friends with their portraits, then asks for their ranking and refills the
        /// open friend lists.
        /// </summary>
        public void getMyfBFriendsOnRank()
        {
            FB.API("/me/friends?fields=id,name", HttpMethod.GET, r =>
            {
                if (!string.IsNullOrEmpty(r.Error))
                {
                    Debug.LogWarning("Facebook friends: " + r.Error);
                    return;
                }
                List<object> data = r.ResultDictionary["data"] as List<object>;
                m_friend_list.Clear();
                m_friend_dictionary.Clear();
                // Each friend is added only when its portrait reply arrives, so the lists fill in
                // reply order; with three friends the counter goes 3, 2, 1, 0 and friendsLoaded
                // runs on the last reply.
                m_friend_waiting = data.Count;
                if (m_friend_waiting == 0)
                {
                    // With no friends no portrait call is made, so nothing else would bring the
                    // counter to zero.
                    friendsLoaded();
                }
                foreach (object o in data)
                {
                    Dictionary<string, object> d = (Dictionary<string, object>)o;
                    SFbFriend friend = new SFbFriend();
                    friend.m_id = d["id"] as string;
                    friend.m_name = d["name"] as string;
                    // A failed portrait call still adds the friend, with a null m_portrait.
                    FB.API("/" + friend.m_id + "/picture?type=square", HttpMethod.GET, p =>
                    {
                        friend.m_portrait = toSprite(p);
                        m_friend_list.Add(friend);
                        m_friend_dictionary[friend.m_id] = friend;
                        if (--m_friend_waiting == 0)
                        {
                            friendsLoaded();
                        }
                    });
                }
            });
        }

        void friendsLoaded()
        {
            List<string> fbids = m_friend_list.ConvertAll(f => f.m_id);
            Singleton<GameNetwork>.Instance.getFacebookRanking(fbids);

            if (Window<WndFriends>.Exist)
            {
                // Each open window is emptied and refilled from the whole list, so a repeated load
                // does not duplicate entries.
                Window<WndFriends>.Instance.clearFbFriendsList();
                m_friend_list.ForEach(Window<WndFriends>.Instance.createFbFriends);
            }
            if (Window<WndRoomInvite>.Exist)
            {
                Window<WndRoomInvite>.Instance.clearFbFriendsList();
                m_friend_list.ForEach(Window<WndRoomInvite>.Instance.createFbFriends);
            }
        }

        /// <summary>
        /// Loads the Facebook portrait of fbid into img and caches it; the local portrait is
        /// shown when the picture cannot be had.
        /// </summary>
        public void GetPortraitAndNicknameFromId(Image img, int localPortraitId, string fbid)
        {
            FB.API("/" + fbid + "/picture?type=square", HttpMethod.GET, r =>
            {
                Sprite sp = toSprite(r);
                if (sp != null)
                {
                    CacheFb cfb = new CacheFb();
                    cfb.m_portrait = sp;
                    m_cache_dictionary[fbid] = cfb;
                }
                else
                {
                    List<Sprite> heads = SpriteManager.Instance.HeadPortraitList;
                    // An id past the end of HeadPortraitList falls back to entry 0; for example,
                    // 20 with 18 entries shows the first head.
                    sp = heads[localPortraitId < heads.Count ? localPortraitId : 0];
                }
                // Unity's null check is also true for an Image destroyed before the reply arrived,
                // so such an image is skipped.
                if (img != null)
                {
                    img.sprite = sp;
                }
            });
        }

        public void ShareGame()
        {
            FB.ShareLink(new Uri(cm_shareUrl), "Ludo", "", null, onShared);
        }

        public void ShareGameRoom(string roomCode)
        {
            FB.ShareLink(new Uri(cm_shareUrl + "?roomid=" + roomCode), "Ludo", "Room " + roomCode, null, onShared);
        }

        void onShared(IShareResult result)
        {
            // Only a share that was neither cancelled nor failed counts.
            if (!result.Cancelled && string.IsNullOrEmpty(result.Error))
            {
                Helper.fbShareSuccessed();
            }
        }

        static Sprite toSprite(IGraphResult r)
        {
            // Returns null on an error or a missing texture; callers either test for null or store
            // it as it is.
            if (!string.IsNullOrEmpty(r.Error) || r.Texture == null)
            {
                return null;
            }
            // The sprite covers the whole texture, with its pivot at the centre.
            return Sprite.Create(r.Texture, new Rect(0, 0, r.Texture.width, r.Texture.height), new Vector2(0.5f, 0.5f));
        }
    }
}
