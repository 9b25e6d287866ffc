/*
 * Game-wide static helpers that other code calls directly: Unity transform and math utilities,
 * audio and window shortcuts, an Android activity bridge, reactions to social login results,
 * LitJson read/write pairs, rewarded-ad requests, local save and load of an offline match, and
 * analytics tracking. The JSON writers and readers are matched pairs: a Vector3, Color or list is
 * written as a property holding a one-element array with an object inside, and each reader indexes
 * jd[0] to undo that wrapping. Save and load use PlayerPrefs keys built from the current game mode
 * or player count, and loading rebuilds PlayerDataManager, the HUD and MapManager from the saved
 * state. The analytics helpers keep counters in static fields mirrored into PlayerPrefs, so
 * DotLinearEventInit and DotPlayChessInit must run before their event methods, just as
 * AndroidOrIosInit must run before the Android calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using LitJson;
using LudoProto;
using ClientTcp;

namespace JALMEDEX
{

    /// <summary>
    /// Being static, every field here is process-wide state shared by all callers, and nothing
    /// resets it except the Init methods and the code paths that assign it.
    /// </summary>
    public static class Helper
    {
		//***************************************************************************
		//普通函数
		//***************************************************************************

		private static AndroidJavaObject jo=null;//判断Android

        /* 广告请求意图 */
        public enum EAdsRequestPurpose
        {
            /// <summary>
            /// Only the analytics event chosen in playRewardBasedVideo depends on this value; box
            /// reports DotConfig.AdsEventId_3.
            /// </summary>
            e_ads_box,
            /// <summary>
            /// Spin reports DotConfig.AdsEventId_1 before the ad is shown.
            /// </summary>
            e_ads_spin
        };
        
        /// <summary>
        /// Selects the branch of _dotLevelEvent: start opens a level's in-progress flag, fail and
        /// finish close it.
        /// </summary>
        public enum EDotLevelType
        {
            e_startLvel,
            e_failLvel,
            e_finishLvel,           
        };
        
		/// <summary>
		/// Written by playRewardBasedVideo before the ad is checked, so it keeps the last requested
		/// purpose even when no ad was available.
		/// </summary>
		public static EAdsRequestPurpose AdsRequestPurpose;

        /* 未完结埋点 */
        public static int LinearEventStep;
        /* 对局经历埋点 */
        public static int PlayChessEventNum;

        /* 是否是模式一和模式二房间 */
        public static bool isLevelRoom;

        //加入节点
        public static GameObject AddChild(GameObject child, GameObject parent)
        {
			// The local scale, position and rotation are captured first because assigning
			// transform.parent keeps the world transform and recalculates these local values for
			// the new parent.
			Vector3 temp = child.transform.localScale;
			Vector3 temp1 = child.transform.localPosition;
			Quaternion temp2 = child.transform.localRotation;
            child.transform.parent = parent.transform;
			// Restoring the saved local values makes the child keep its offsets relative to the
			// new parent, the same layout it had under the old one.
			child.transform.localScale = temp;
			child.transform.localRotation = temp2;
			child.transform.localPosition = temp1;
            return child;
        }

        //递归查找节点
        public static Transform Find(Transform tf, string name, bool includeInactive = false)
        {
            // GetComponentsInChildren includes tf itself and walks depth-first, so the first
            // Transform with a matching name wins and tf can match its own name; inactive children
            // are searched only when includeInactive is true.
            Transform[] allChildTransform = tf.GetComponentsInChildren<Transform>(includeInactive);
            for (int i = 0; i < allChildTransform.Length; i++)
            {
                if (allChildTransform[i].name == name)
                {
                    return allChildTransform[i];
                }
            }
            // Null when no Transform in the hierarchy has exactly this name (the comparison is
            // case-sensitive).
            return null;
        }

        //贝塞尔曲线
        public static Vector3 BezierCurve(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            // Weights of a quadratic Bezier: (1-t)^2 for p0, 2t(1-t) for p1 and t^2 for p2, which
            // always add up to 1.
            float x = (1 - t) * (1 - t);
            float y = t * (1 - t);
            float z = t * t;

            // For t = 0.5 the weights are 0.25, 0.5 and 0.25, so the point lies halfway along the
            // curve; t = 0 gives p0 and t = 1 gives p2, and values outside 0..1 extrapolate beyond
            // the end points.
            Vector3 p = x * p0 + 2 * y * p1 + z * p2;
            return p;
        }

        public static void PlayBgm(string name)
        {
            // Every audio helper prefixes the name with "Audio/", so callers pass only the clip
            // name below that folder.
            AudioManager.Instance.PlayBgm("Audio/" + name);
        }

		public static void StopBgm()
		{
			AudioManager.Instance.StopBgm();
		}

		/// <summary>
		/// instanceCount is passed straight to AudioManager.Play and defaults to 3.
		/// </summary>
		public static void PlayAudio(string name, int instanceCount = 3)
        {
            AudioManager.Instance.Play("Audio/" + name, instanceCount);
        }

		/// <summary>
		/// justStopFirst is forwarded unchanged to AudioManager.Stop.
		/// </summary>
		public static void StopAudio(string name, bool justStopFirst = false)
		{
			AudioManager.Instance.Stop("Audio/" + name, justStopFirst);
		}


        //快速排序  
        //low  是数组里左下标
        //high 是数组里右下标
        public static void Quicksort(int[] a, int low, int high)
        {
            // Sorts a[low..high] in place, both bounds inclusive, so a full sort is Quicksort(a,
            // 0, a.Length - 1); ranges of zero or one element return at once.
            if (low >= high)      //快速排序的结束条件,也是递归结束条件  
                return;
            int first = low;      //数组指针变量,开始默认指向最左边
            int last = high;      //数组指针变量,开始默认指向最右边
            // The first element is the pivot and its slot becomes a hole that the two inner loops
            // fill alternately from the right and from the left.
            int key = a[first]; /*用字表的第一个记录作为枢轴   */
            // Trace for [3,1,2] with key 3: the right scan stops at 2 and copies it into slot 0,
            // the left scan runs to first == last == 2, and key goes there, giving [2,1,3] before
            // recursing on [2,1].
            while (first < last)//此循环实现一次排序总的过程   
            {
                // The >= and <= comparisons let values equal to the pivot stay where they are, so
                // duplicates do not keep the loops swapping.
                while (first < last && a[last] >= key)
                    --last;
                a[first] = a[last];/*将比第一个小的移到低端    */
                while (first < last && a[first] <= key)
                    ++first;
                a[last] = a[first];/*将比第一个大的移到高端     */
            }
            // When the loop ends first == last, which is the pivot's final position; everything
            // left of it is <= key and everything right of it is >= key.
            a[first] = key;/*枢轴记录到位     */  
            // Recursion excludes the pivot's slot, so each call shrinks the range by at least one
            // element.
            Quicksort(a, low, first - 1);
            Quicksort(a, first + 1, high);
        }

        public static void hintOfExpectation()
        {
            // The tips window is opened on the overall canvas before setNotice fills in its text.
            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            string content = "The function is not yet open";
            Window<WndTips>.Instance.setNotice(content);
        }

        public static void showTimeFormat(Text uiText, float time)
        {
            // Zero or negative time shows all zeros rather than negative parts.
            if (time <= 0)
            {
                uiText.text = "00:00:00";
            }
            else
            {
                // Example for 3725.5 seconds: hours 1, minutes (3725.5 - 3600) / 60 = 2.09
                // truncated to 2, seconds 3725.5 % 60 = 5.5 truncated to 5, shown as "01:02:05".
                int intH = (int)(time / 3600);
                int intM = (int)((time - intH * 3600) / 60f);
                int intS = (int)(time % 60);

                string strH = intH.ToString();
                string strM = intM.ToString();
                string strS = intS.ToString();

                // Each part is padded to two digits only when it is 9 or less; hours of 100 or
                // more print with all their digits.
                if (intH <= 9)
                {
                    strH = "0" + strH;
                }

                if (intM <= 9)
                {
                    strM = "0" + strM;
                }

                if (intS <= 9)
                {
                    strS = "0" + strS;
                }

                uiText.text = strH + ":" + strM + ":" + strS;
            }
        }

        public static void playTalk(int id, int index, int hudIndex)
        {
        }

        public static void closeLocalHud()
        {
            // Closes the HUD that matches the current mode; game modes not listed leave every HUD
            // untouched.
            switch (Global.GameMode)
            {
                case EGameMode.e_mapfour_single_two:
                case EGameMode.e_mapfour_single_four:
                    Window<WndSingleModeHud>.Instance.Close();
                    break;
                case EGameMode.e_mapfour_multiplayer:
                    // Up to four multiplayer seats share the single-mode HUD, while five and six
                    // seats have their own HUD windows, the same choice _loadCombatComputer makes
                    // when opening them.
                    if (Global.MultiplayerSelNum <= 4)
                    {
                        Window<WndSingleModeHud>.Instance.Close();
                    }
                    else if (Global.MultiplayerSelNum == 5)
                    {
                        Window<WndSingleModeMpFiveHud>.Instance.Close();
                    }
                    else if (Global.MultiplayerSelNum == 6)
                    {
                        Window<WndSingleModeMpSixHud>.Instance.Close();
                    }
                    break;
            }
        }

        public static void closeLowPriorityWnd()
        {
            // Most windows here are only hidden when visible, so they keep their state; the ones
            // checked with Exist are closed instead.
            if (Window<WndInfoEditor>.Instance.IsVisible)
            {
                Window<WndInfoEditor>.Instance.Hide();
            }

            if (Window<WndSpin>.Instance.IsVisible)
            {
                Window<WndSpin>.Instance.Hide();
            }

            if (Window<WndSingleModeReady>.Instance.IsVisible)
            {
                Window<WndSingleModeReady>.Instance.Hide();
            }

            if (Window<WndSingleModeMpReady>.Instance.IsVisible)
            {
                Window<WndSingleModeMpReady>.Instance.Hide();
            }

            if (Window<WndBox>.Instance.IsVisible)
            {
                Window<WndBox>.Instance.Hide();
            }

            if (Window<WndRank>.Instance.IsVisible)
            {
                Window<WndRank>.Instance.Hide();
            }

            if (Window<WndAchievement>.Instance.IsVisible)
            {
                Window<WndAchievement>.Instance.Hide();
            }

            if (Window<WndFriends>.Instance.IsVisible)
            {
                Window<WndFriends>.Instance.Hide();
            }

            // WndNetPlayerInfo, WndMatchingReady and WndMatchingSeek are tested with Exist and
            // closed, not hidden.
            if (Window<WndNetPlayerInfo>.Exist)
            {
                Window<WndNetPlayerInfo>.Instance.Close();
            }

            if (Window<WndSetting>.Instance.IsVisible)
            {
                Window<WndSetting>.Instance.Hide();
            }

            if (Window<WndShop>.Instance.IsVisible)
            {
                Window<WndShop>.Instance.Hide();
            }

            if (Window<WndMatching>.Instance.IsVisible)
            {
                Window<WndMatching>.Instance.Hide();
            }

            if (Window<WndMatchingReady>.Exist)
            {
                Window<WndMatchingReady>.Instance.Close();
            }

            if (Window<WndMatchingSeek>.Exist)
            {
                Window<WndMatchingSeek>.Instance.Close();
            }

            if (Window<WndBuildRoom>.Instance.IsVisible)
            {
                Window<WndBuildRoom>.Instance.Hide();
            }

            if (Window<WndRoomInvite>.Instance.IsVisible)
            {
                Window<WndRoomInvite>.Instance.Hide();
            }
        }

        public static void playEnterEndFx()
        {
            // An effect window still showing from an earlier call is closed first, so the effect
            // restarts from a freshly opened window.
            if (Window<WndEnterEnd>.Exist)
            {
                Window<WndEnterEnd>.Instance.Close();
            }

            Window<WndEnterEnd>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
            
            // The timer closes the window again after it fires, checking Exist first because the
            // window may already have been closed by another call.
            Singleton<TimerManager>.Instance.AddTimer(1.0f, false, 0, delegate (object[] param)
            {
                if (Window<WndEnterEnd>.Exist)
                {
                    Window<WndEnterEnd>.Instance.Close();
                }
            });
        }

        public static void boxLocalNotification(long delayMs)
        {
            // The notification is scheduled only when the player's push setting att_open_push is
            // on; otherwise the call does nothing.
            if (Singleton<PlayerDataManager>.Instance.att_open_push == true)
            {
                // delayMs is passed straight through, and the notification id is fixed at 1 for
                // every box notification.
                LocalNotification.SendNotification(1, delayMs,
                "Treasure Box",
                "Now Ludo legend can get your treasure box",
                new Color32(0xff, 0x44, 0x44, 255), true, true, true, "app_icon", null, "default");
            }
        }

		//***************************************************************************
		//Android
		//***************************************************************************
		public static void AndroidOrIosInit()
		{
			// Looks up the running Unity activity through the UnityPlayer class's static
			// currentActivity field; must run on Android before any other method in this section.
			AndroidJavaClass jc= new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		}
		public static void VibrateShack(int num)
		{
			
			// The int is widened to long so the call into Java passes a long argument to
			// StartShock.
			long result = num;
			jo.Call("StartShock", result);
		}
		public static string GetTestString()
		{
			
			string result= jo.Call<string>("GetTestString");
			return result;
		}
		/// <summary>
		/// Returns whatever string the activity's GetRoomId method gives back, with no checking
		/// here.
		/// </summary>
		public static string GetRoomidFromShare(){
			string result= jo.Call<string>("GetRoomId");
			return result;
		}


        //***************************************************************************
        //Facebook
        //***************************************************************************
        public static void fbShareSuccessed()
        {
            // A successful share only completes the share achievement.
            Singleton<AchievementMng>.Instance.completeAchi_ShareGame();
        }

        /// <summary>
        /// Updates each already-existing window to its logged-in look (main and info editor swap
        /// sprites, others hide their login button), then completes the login achievement.
        /// </summary>
        public static void fbLogInSuccessed()
        {
            if (Window<WndInfoEditor>.Exist)
            {
                Window<WndInfoEditor>.Instance.att_button_fb.image.sprite = SpriteManager.Instance.FBLogionOut;
            }

            if (Window<WndFriends>.Exist)
            {
                Window<WndFriends>.Instance.att_button_fb.gameObject.SetActive(false);
            }

            if (Window<WndRoomInvite>.Exist)
            {
                Window<WndRoomInvite>.Instance.att_button_fb.gameObject.SetActive(false);
            }

            if (Window<WndRank>.Exist)
            {
                Window<WndRank>.Instance.att_button_fb.gameObject.SetActive(false);
            }

            if (Window<WndMain>.Exist)
            {
                Window<WndMain>.Instance.att_button_fbLogin.image.sprite = SpriteManager.Instance.MainWndFbLoginSp2;
            }

            Singleton<AchievementMng>.Instance.completeAchi_LoginFb();
        }

        /// <summary>
        /// Reverses every change made by fbLogInSuccessed, clears the cached profile and friend
        /// lists shown by the open windows, and then falls back to a guest account.
        /// </summary>
        public static void fbLogInFailed()
        {
            if (Window<WndInfoEditor>.Exist)
            {
                Window<WndInfoEditor>.Instance.att_button_fb.image.sprite = SpriteManager.Instance.FBLogionIn;
            }

            if (Window<WndFriends>.Exist)
            {
                Window<WndFriends>.Instance.att_button_fb.gameObject.SetActive(true);
            }

            if (Window<WndRoomInvite>.Exist)
            {
                Window<WndRoomInvite>.Instance.att_button_fb.gameObject.SetActive(true);
            }

            if (Window<WndRank>.Exist)
            {
                Window<WndRank>.Instance.att_button_fb.gameObject.SetActive(true);
            }

            if (Window<WndMain>.Exist)
            {
                Window<WndMain>.Instance.att_button_fbLogin.image.sprite = SpriteManager.Instance.MainWndFbLoginSp1;
            }

            if (Window<WndInfoEditor>.Exist)
            {
                Window<WndInfoEditor>.Instance.clearFbInfo();
            }

            if (Window<WndMain>.Exist)
            {
                Window<WndMain>.Instance.clearFbInfo();
            }

            if (Window<WndFriends>.Exist)
            {
                Window<WndFriends>.Instance.clearFbFriendsList();
            }

            if (Window<WndRoomInvite>.Exist)
            {
                Window<WndRoomInvite>.Instance.clearFbFriendsList();
            }

            // Before the game has started nothing is changed on the network; afterwards the
            // account switches to guest by one of two routes.
            if (Global.GameStart)
            {
                // When already logged in, the wanted type is stored in att_change_login_type and
                // the session is logged out; when not logged in, the user type is set directly and
                // a new connection to the center server is started.
                if (Client.Instance.att_isLogin)
                {
                    Client.Instance.att_change_login_type = EUserType.e_Guest;
                    GameNetwork.Instance.logOut();
                }
                else
                {
                    PlayerDataManager.Instance.att_user_type = EUserType.e_Guest;
                    Client.Instance.connectCenterSer();
                }
            }
        }

        public static void fbLogOut()
        {
            // Logging out runs exactly the same path as a failed login, including the switch to a
            // guest account.
            fbLogInFailed();
        }


        public static void fbGetUserPortrait(Sprite sp)
        {
            // A null sprite leaves both windows unchanged.
            if (sp == null)
            {
                return;
            }

            if (Window<WndInfoEditor>.Exist)
            {
                Window<WndInfoEditor>.Instance.setFbPortrait(sp);
            }

            if (Window<WndMain>.Exist)
            {
                Window<WndMain>.Instance.setFbPortrait(sp);
            }
        }

        public static void fbGetUserName(string name)
        {
            // A null or empty name is ignored and is not stored in PlayerDataManager.
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            // The name is stored before the windows are updated, so a window opened later can read
            // it from PlayerDataManager.
            PlayerDataManager.Instance.setFbName(name);

            if (Window<WndInfoEditor>.Exist)
            {
                Window<WndInfoEditor>.Instance.setFbName(name);
            }

            if (Window<WndMain>.Exist)
            {
                Window<WndMain>.Instance.setFbName(name);
            }
        }

        public static void fbGetUserId(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            // The id is stored first; it decides the account type used when reconnecting below.
            PlayerDataManager.Instance.setFacebookId(id);

            // Mirrors the guest switch in fbLogInFailed but with EUserType.e_FBUser; before the
            // game has started, a MSG_FbLoginSuccess message is sent instead of touching the
            // connection.
            if (Global.GameStart)
            {
                if (Client.Instance.att_isLogin)
                {
                    Client.Instance.att_change_login_type = EUserType.e_FBUser;
                    GameNetwork.Instance.logOut();
                }
                else
                {
                    PlayerDataManager.Instance.att_user_type = EUserType.e_FBUser;
                    Client.Instance.connectCenterSer();
                }
            }
            else
            {
                //fb回调成功登录
                Message msg = new Message("MSG_FbLoginSuccess");
                MsgManager.Instance.SendMessage(msg);
            }
        }




        //***************************************************************************
        //json
        //***************************************************************************

        //string
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, string value)
        {
            writer.WritePropertyName(propertyname);
            // A null string is written as an empty string, so the reader gets "" here and
            // GetJsonString then turns it into null.
            writer.Write(value==null ? string.Empty : value);
        }

		//bool
		public static void WriterJsonValue(ref JsonWriter writer, string propertyname, bool value)
		{
			writer.WritePropertyName(propertyname);
			writer.Write(value);
		}

        //decimal
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, decimal value)
        {
            writer.WritePropertyName(propertyname);
            writer.Write(value);
        }

        //double
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, double value)
        {
            writer.WritePropertyName(propertyname);
            writer.Write(value);
        }

        //int
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, int value)
        {
            writer.WritePropertyName(propertyname);
            writer.Write(value);
        }

        //long
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, long value)
        {
            writer.WritePropertyName(propertyname);
            writer.Write(value);
        }

        //ulong
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, ulong value)
        {
            writer.WritePropertyName(propertyname);
            writer.Write(value);
        }

        //vector3
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, Vector3 value)
        {
            // Written as "name":[{"x":..,"y":..,"z":..}], a one-element array holding an object,
            // which is the shape GetVector3ByJson expects; the float components use the double
            // overload.
            writer.WritePropertyName(propertyname);
            writer.WriteArrayStart();
            writer.WriteObjectStart();
            WriterJsonValue(ref writer, "x", value.x);
            WriterJsonValue(ref writer, "y", value.y);
            WriterJsonValue(ref writer, "z", value.z);
            writer.WriteObjectEnd();
            writer.WriteArrayEnd();
        }

        //color
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, Color value)
        {
            // Same one-element-array shape as the Vector3 writer, with r, g, b and a keys, read
            // back by GetColorByJson.
            writer.WritePropertyName(propertyname);
            writer.WriteArrayStart();
            writer.WriteObjectStart();
            WriterJsonValue(ref writer, "r", value.r);
            WriterJsonValue(ref writer, "g", value.g);
            WriterJsonValue(ref writer, "b", value.b);
            WriterJsonValue(ref writer, "a", value.a);
            writer.WriteObjectEnd();
            writer.WriteArrayEnd();
        }

        //list string
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, List<string> value)
        {
            // The list becomes an object keyed "0", "1", ... inside a one-element array, for
            // example ["a","b"] gives [{"0":"a","1":"b"}]; an empty list gives [{}].
            writer.WritePropertyName(propertyname);
            writer.WriteArrayStart();
            writer.WriteObjectStart();

            for (int i = 0; i < value.Count; i++)
            {
                WriterJsonValue(ref writer, i.ToString(), value[i]);
            }
            
            writer.WriteObjectEnd();
            writer.WriteArrayEnd();
        }
        
        //list Vector3
        public static void WriterJsonValue(ref JsonWriter writer, string propertyname, List<Vector3> value)
        {
            // Each element gets its index as key and the same one-element-array Vector3 shape as a
            // value, so the reader can pass each value to GetVector3ByJson.
            writer.WritePropertyName(propertyname);
            writer.WriteArrayStart();

            writer.WriteObjectStart();

            for (int i = 0; i < value.Count; i++)
            {
                writer.WritePropertyName(i.ToString());
                writer.WriteArrayStart();
                writer.WriteObjectStart();
                WriterJsonValue(ref writer, "x", value[i].x);
                WriterJsonValue(ref writer, "y", value[i].y);
                WriterJsonValue(ref writer, "z", value[i].z);
                writer.WriteObjectEnd();
                writer.WriteArrayEnd();
            }

            writer.WriteObjectEnd();

            writer.WriteArrayEnd();
        }

        //vector3
        public static Vector3 GetVector3ByJson(JsonData jd)
        {
            Vector3 v = Vector3.zero;
            // jd must be the array written by the Vector3 writer; jd[0] is its single object. A
            // missing or empty value becomes a null string, which System.Convert.ToSingle turns
            // into 0.
            v.x = System.Convert.ToSingle(GetJsonString(jd[0]["x"]));
            v.y = System.Convert.ToSingle(GetJsonString(jd[0]["y"]));
            v.z = System.Convert.ToSingle(GetJsonString(jd[0]["z"]));

            return v;
        }

        //color
        public static Color GetColorByJson(JsonData jd)
        {
            // Uses the same jd[0] unwrapping as GetVector3ByJson; each channel goes through
            // GetFloatByJson, so an empty channel reads as 0.
            float r = GetFloatByJson(jd[0]["r"]);
            float g = GetFloatByJson(jd[0]["g"]);
            float b = GetFloatByJson(jd[0]["b"]);
            float a = GetFloatByJson(jd[0]["a"]);
            Color c = new Color(r, g, b, a);

            return c;
        }

        //string
        public static string GetStringByJson(JsonData jd)
        {
            return GetJsonString(jd);
        }

        //int
        public static int GetIntByJson(JsonData jd)
        {
            // A null or empty value gives a null string, which Convert.ToInt32 turns into 0
            // instead of throwing.
            return System.Convert.ToInt32(GetJsonString(jd));
        }

		//bool
		public static bool GetBooleanByJson(JsonData jd)
		{
			// Convert.ToBoolean accepts "True" or "False" text; a null string gives false.
			return System.Convert.ToBoolean(GetJsonString(jd));
		}

        //float
        public static float GetFloatByJson(JsonData jd)
        {
            return System.Convert.ToSingle(GetJsonString(jd));
        }

        /// <summary>
        /// Central conversion used by every reader: a null node or one whose text is empty gives
        /// null, otherwise the node's ToString text.
        /// </summary>
        public static string GetJsonString(JsonData jd)
        {
            if (jd == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(jd.ToString()))
            {
                return null;
            }

            return jd.ToString();
        }

        //list string
        public static List<string> GetListStringByJson(JsonData jd)
        {
            List<string> list = new List<string>();

            // jd[0] is the object written by the list writer; LitJson lets an object be indexed by
            // position, so values come back in the order they were written and the "0", "1" keys
            // themselves are not read.
            for (int i=0; i < jd[0].Count; i++)
            {
                list.Add(GetStringByJson(jd[0][i]));
            }

            return list;
        }

        //list int
        public static List<int> GetListIntByJson(JsonData jd)
        {
            List<int> list = new List<int>();

            // Same positional reading as the string list, with each value converted through
            // GetIntByJson.
            for (int i = 0; i < jd[0].Count; i++)
            {
                list.Add(GetIntByJson(jd[0][i]));
            }

            return list;
        }
        
        //list Vector3
        public static List<Vector3> GetListVector3ByJson(JsonData jd)
        {
            List<Vector3> list = new List<Vector3>();

            for (int i = 0; i < jd[0].Count; i++)
            {
                // Each value jd[0][i] is itself a one-element array, which GetVector3ByJson
                // unwraps with its own [0].
                list.Add(GetVector3ByJson(jd[0][i]));
            }

            return list;
        }
        
        public static void playRewardBasedVideo(EAdsRequestPurpose arp, System.Action callback)
        {
			// The purpose is stored first and drives the analytics event below, which is sent
			// whether or not an ad is ready.
			AdsRequestPurpose = arp;
            
            switch (AdsRequestPurpose)
            {
                case EAdsRequestPurpose.e_ads_spin:
                    MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.AdsEventId_1);
                    break;
                case EAdsRequestPurpose.e_ads_box:
                    MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.AdsEventId_3);
                    break;
            }

            // With an ad loaded, the callback is stored as the completion action before the ad is
            // shown; otherwise a tip is shown and the callback is never called.
            if (UI_GoogleADShow.Instence.att_rbv_loaded == true)
            {
                UI_GoogleADShow.Instence.att_rbv_completed_action = callback;
                UI_GoogleADShow.Instence.ShowRewardBasedVideo();
            }
            else
            {
                Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                string content = "No ads at the moment";
                Window<WndTips>.Instance.setNotice(content);
            }
        }

		public static void buyProductID(string productId)
		{

		}

		public static void recoverInAppPurchasing()
		{

        }

		public static void localPlayerReduceNotice()
		{
            // Nothing is sent once MapManager reports the map as destroyed.
            if (Singleton<MapManager>.Instance.att_is_destroy == true)
            {
                return;
            }
            
            // Single modes use 1 as the first argument and multiplayer uses 2; the count sent is
            // the cached number made negative, and a cached count of zero sends nothing.
            if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                if (PlayerDataManager.Instance.att_cache_combatcomputernums > 0)
                {
                    GameNetwork.Instance.localPlayerCountNotice(1, -PlayerDataManager.Instance.att_cache_combatcomputernums);
                }
            }
            else if (Global.GameMode == EGameMode.e_mapfour_multiplayer)
            {
                if (PlayerDataManager.Instance.att_cache_multiplayernums > 0)
                {
                    GameNetwork.Instance.localPlayerCountNotice(2, -PlayerDataManager.Instance.att_cache_multiplayernums);
                }
            }
        }

        public static void localPlayerAddNotice()
        {
            if (Singleton<MapManager>.Instance.att_is_destroy == true)
            {
                return;
            }

            if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                // Single modes always add 1, while multiplayer adds the selected player count, for
                // example 5 for a five-player local game.
                GameNetwork.Instance.localPlayerCountNotice(1, 1);
            }
            else if (Global.GameMode == EGameMode.e_mapfour_multiplayer)
            {
                GameNetwork.Instance.localPlayerCountNotice(2, Global.MultiplayerSelNum);
            }
        }

        private static void _saveCombatComputer()
        {
            // The current unit index and unit list from MapManager are packed into a
            // CombatComputerPro before serialization.
            CombatComputerPro ccp = new CombatComputerPro();
            ccp.setInfo(MapManager.Instance.att_cur_unitIndex, MapManager.Instance.att_unit_list);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            JsonWriter jw = new JsonWriter(sb);

            jw.PrettyPrint = true;

            // The saved text has the shape {"Property":[ ... ]}, and _loadCombatComputer reads
            // back jd["Property"][0].
            jw.WriteObjectStart();
            jw.WritePropertyName("Property");
            jw.WriteArrayStart();
            jw = ccp.Serialize(jw);
            jw.WriteArrayEnd();
            jw.WriteObjectEnd();
            
            string strJson = sb.ToString();
            
            // Single modes save under "CombatComputerData_" plus the mode's enum name, every other
            // mode under "MultiplayerData_" plus the selected player count, so each mode or count
            // has its own slot and a new save overwrites the old one.
            if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                PlayerPrefs.SetString("CombatComputerData_" + Global.GameMode.ToString(), strJson);
            }
            else
            {
                PlayerPrefs.SetString("MultiplayerData_" + Global.MultiplayerSelNum.ToString(), strJson);
            }

            // Saving ends the match the same way leaving without saving does.
            _returnHome();
        }
        

        private static void _returnHome()
        {
            // The player-count notice and analytics both read MapManager state, so they run before
            // destroyMap; the match is logged as a failed level.
            localPlayerReduceNotice();
            DotPlayChessFinishEvent();
            DotLevelLocalEvent(MapManager.Instance.att_game_mode, EDotLevelType.e_failLvel);
            MapManager.Instance.destroyMap();
            ChessGameMng.Instance.destroyChessGame();
            closeLocalHud();
            // After the map and chess game are destroyed and the HUD is closed, the main window
            // and its background music return.
            Window<WndMain>.Instance.Show();
            PlayBgm("bgm_zhujiemian");
            MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.HalfwayOutOfTheGameEventId);
        }

        public static void saveCombatComputer()
		{
			Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            // setNotice receives both _saveCombatComputer and _returnHome, and whichever one runs,
            // the match ends through _returnHome.
            Window<WndTips>.Instance.setNotice("You need to save the game?", 2, _saveCombatComputer, _returnHome);
        }


        private static void _loadCombatComputer()
        {
            /* 本地读档 */
            string strJson;
            // The slot key comes from the current Global.GameMode and MultiplayerSelNum, so these
            // must already hold the saved mode or player count before loading.
            if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                strJson = PlayerPrefs.GetString("CombatComputerData_" + Global.GameMode.ToString());
            }
            else
            {
                strJson = PlayerPrefs.GetString("MultiplayerData_" + Global.MultiplayerSelNum.ToString());
            }

            CombatComputerPro ccp = new CombatComputerPro();
            // The text is trimmed and parsed, and the first element of the "Property" array is
            // handed to CombatComputerPro.Deserialize.
            JsonData jd = JsonMapper.ToObject(strJson.Trim());
            JsonData Property = jd["Property"][0];

            ccp.Deserialize(Property);

            // The running map, chess game and HUD are torn down before the saved state is applied.
            MapManager.Instance.destroyMap();
            ChessGameMng.Instance.destroyChessGame();

            closeLocalHud();
            if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                PlayerDataManager.Instance.att_cc_computer_num = ccp.att_cc_computer_num;

                PlayerDataManager.Instance.att_cc_select_color = ccp.att_cc_select_color;

                // The saved computer count picks the mode: 1 computer gives single_two, 3 give
                // single_four, and any other count leaves Global.GameMode as it was.
                if (PlayerDataManager.Instance.att_cc_computer_num == 1)
                {
                    Global.GameMode = EGameMode.e_mapfour_single_two;
                }
                else if (PlayerDataManager.Instance.att_cc_computer_num == 3)
                {
                    Global.GameMode = EGameMode.e_mapfour_single_four;
                }

                Global.SingleModeSelColor = (EColorType)PlayerDataManager.Instance.att_cc_select_color;

                PlayerDataManager.Instance.setCCcomputerNum(Global.GameMode);

                PlayerDataManager.Instance.setCCselectColor(Global.SingleModeSelColor);

                // The slot for the resulting mode is overwritten with an empty string, so a loaded
                // save is used up.
                PlayerPrefs.SetString("CombatComputerData_" + Global.GameMode.ToString(), string.Empty);

                switch (Global.GameMode)
                {
                    case EGameMode.e_mapfour_single_four:
                    case EGameMode.e_mapfour_single_two:
                        Window<WndSingleModeHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                        Window<WndSingleModeHud>.Instance.SpInit();
                        break;
                }
            }
            else
            {
                // Multiplayer restores the player count and all six name and portrait slots
                // whatever the count is, plus the two-player and three-player seat selections.
                PlayerDataManager.Instance.att_mp_player_num = ccp.att_mp_player_num;

                PlayerDataManager.Instance.att_mp_player1_name = ccp.att_mp_player1_name;
                PlayerDataManager.Instance.att_mp_player2_name = ccp.att_mp_player2_name;
                PlayerDataManager.Instance.att_mp_player3_name = ccp.att_mp_player3_name;
                PlayerDataManager.Instance.att_mp_player4_name = ccp.att_mp_player4_name;
                PlayerDataManager.Instance.att_mp_player5_name = ccp.att_mp_player5_name;
                PlayerDataManager.Instance.att_mp_player6_name = ccp.att_mp_player6_name;

                PlayerDataManager.Instance.att_mp_player1_headId = ccp.att_mp_player1_headId;
                PlayerDataManager.Instance.att_mp_player2_headId = ccp.att_mp_player2_headId;
                PlayerDataManager.Instance.att_mp_player3_headId = ccp.att_mp_player3_headId;
                PlayerDataManager.Instance.att_mp_player4_headId = ccp.att_mp_player4_headId;
                PlayerDataManager.Instance.att_mp_player5_headId = ccp.att_mp_player5_headId;
                PlayerDataManager.Instance.att_mp_player6_headId = ccp.att_mp_player6_headId;

                PlayerDataManager.Instance.att_mp_twoplayer_sel = ccp.att_mp_twoplayer_sel;

                // The three three-player selections are packed into a new array of three before
                // being stored.
                int[] temp = new int[3];
                temp[0] = ccp.att_mp_threeplayer1_sel;
                temp[1] = ccp.att_mp_threeplayer2_sel;
                temp[2] = ccp.att_mp_threeplayer3_sel;

                PlayerDataManager.Instance.att_mp_threeplayer_sel = temp;

                Global.GameMode = EGameMode.e_mapfour_multiplayer;
                Global.MultiplayerSelNum = PlayerDataManager.Instance.att_mp_player_num;

                PlayerPrefs.SetString("MultiplayerData_" + Global.MultiplayerSelNum.ToString(), string.Empty);


                switch (Global.GameMode)
                {
                    case EGameMode.e_mapfour_multiplayer:
                        // The HUD is chosen by player count as in closeLocalHud: up to 4 uses
                        // WndSingleModeHud with MpInit, while 5 and 6 open their own HUDs.
                        if (Global.MultiplayerSelNum <= 4)
                        {
                            Window<WndSingleModeHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                            Window<WndSingleModeHud>.Instance.MpInit();
                        }
                        else if (Global.MultiplayerSelNum == 5)
                        {
                            Window<WndSingleModeMpFiveHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                        }
                        else if (Global.MultiplayerSelNum == 6)
                        {
                            Window<WndSingleModeMpSixHud>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                        }
                        break;
                }
            }

            // The map must exist before synchronousMap copies the saved state into it, and the
            // round begins only after that.
            MapManager.Instance.createMap();
            MapManager.Instance.synchronousMap(ccp);
            MapManager.Instance.beginRound();
        }

		public static void loadCombatComputer()
		{
			Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            Window<WndTips>.Instance.setNotice("You need to load the game?", 2, _loadCombatComputer);
		}
        
        private static void _dotLevelEvent(EDotLevelType type, string level)
        {
            // An empty level id, produced when the mode or player count has no mapping, sends
            // nothing.
            if (!string.IsNullOrEmpty(level))
            {

                switch (type)
                {
                    case EDotLevelType.e_startLvel:
                        // getLevelIscompletedMap acts as a per-level flag: 0 means not running, 1
                        // means started; a start is reported only from 0 and sets the flag, so a
                        // repeated start is ignored.
                        int boolStartLvel = PlayerDataManager.Instance.getLevelIscompletedMap(level);
                        if (boolStartLvel == 0)
                        {
                            PlayerDataManager.Instance.openLevelIscompletedMap(level);
                            //打点_上报进入关卡
                            MyUmengMng.Instance.AnalyticsStartLvel(level);
                        }
                        break;
                    case EDotLevelType.e_failLvel:
                        // Fail and finish are reported only while the flag is 1 and clear it, so
                        // each reported start is followed by at most one fail or finish, and
                        // neither is sent without a start.
                        int boolFailLvel = PlayerDataManager.Instance.getLevelIscompletedMap(level);
                        if (boolFailLvel == 1)
                        {
                            PlayerDataManager.Instance.closeLevelIscompletedMap(level);
                            //打点_关卡失败
                            MyUmengMng.Instance.AnalyticsFailLvel(level);
                        }
                        break;
                    case EDotLevelType.e_finishLvel:
                        int boolFinishLvel = PlayerDataManager.Instance.getLevelIscompletedMap(level);
                        if (boolFinishLvel == 1)
                        {
                            PlayerDataManager.Instance.closeLevelIscompletedMap(level);
                            //打点_关卡完成
                            MyUmengMng.Instance.AnalyticsFinishLvel(level);
                        }
                        break;
                }
            }
        }

        public static void DotLevelLocalEvent(EGameMode gameMode, EDotLevelType type)
        {
            //localMode
            string appointLevel = string.Empty;
            // Single two maps to LevelId_1 and single four to LevelId_2; multiplayer maps 2 to 6
            // players onto LevelId_3 to LevelId_7 using att_mp_player_num, and any other count
            // leaves the id empty.
            switch (gameMode)
            {
                case EGameMode.e_mapfour_single_two:
                    appointLevel = DotConfig.LevelId_1;
                    break;
                case EGameMode.e_mapfour_single_four:
                    appointLevel = DotConfig.LevelId_2;
                    break;
                case EGameMode.e_mapfour_multiplayer:
                    switch (PlayerDataManager.Instance.att_mp_player_num)
                    {
                        case 2:
                            appointLevel = DotConfig.LevelId_3;
                            break;
                        case 3:
                            appointLevel = DotConfig.LevelId_4;
                            break;
                        case 4:
                            appointLevel = DotConfig.LevelId_5;
                            break;
                        case 5:
                            appointLevel = DotConfig.LevelId_6;
                            break;
                        case 6:
                            appointLevel = DotConfig.LevelId_7;
                            break;
                    }
                    break;
            }

            _dotLevelEvent(type, appointLevel);
        }

        public static void DotLevelNetEvent(EPlayingChessWay way, LudoProto.EPlayChessMode chessmode, int playernum, EDotLevelType type)
        {
            string appointLevel = string.Empty;
            // Matching maps classic or quick mode with 2 or 4 players to LevelId_11 to LevelId_14;
            // any other way maps 2, 3 or 4 players to LevelId_8 to LevelId_10; other combinations,
            // such as 3 players in matching, leave the id empty.
            if (way == EPlayingChessWay.e_pcw_matching)
            {
                if (chessmode == LudoProto.EPlayChessMode.e_classic_pcm)
                {
                    switch (playernum)
                    {
                        case 2:
                            appointLevel = DotConfig.LevelId_11;
                            break;
                        case 4:
                            appointLevel = DotConfig.LevelId_12;
                            break;
                    }
                }
                else if (chessmode == LudoProto.EPlayChessMode.e_classic_quick_pcm)
                {
                    switch (playernum)
                    {
                        case 2:
                            appointLevel = DotConfig.LevelId_13;
                            break;
                        case 4:
                            appointLevel = DotConfig.LevelId_14;
                            break;
                    }
                }
            }
            else
            {
                switch (playernum)
                {
                    case 2:
                        appointLevel = DotConfig.LevelId_8;
                        break;
                    case 3:
                        appointLevel = DotConfig.LevelId_9;
                        break;
                    case 4:
                        appointLevel = DotConfig.LevelId_10;
                        break;
                }
            }

            _dotLevelEvent(type, appointLevel);
        }

        public static void OffLineDotLevelNet()
        {
            // Every listed level that is still flagged as started is closed and reported as
            // failed; levels not started are skipped.
            string[] levles = {"Buddy_01", "Buddy_02" , "Buddy_03" , "M_Class_01" , "M_Class_02" , "M_Quick_01" , "M_Quick_02" };
            for (int i=0; i< levles.Length; i++)
            {
                int boolFailLvel = PlayerDataManager.Instance.getLevelIscompletedMap(levles[i]);
                if (boolFailLvel == 1)
                {
                    PlayerDataManager.Instance.closeLevelIscompletedMap(levles[i]);
                    //打点_关卡失败
                    MyUmengMng.Instance.AnalyticsFailLvel(levles[i]);
                }
            }
        }

        public static void LocalForcedReturnLevel()
        {
            // Same close-and-report-failure loop as OffLineDotLevelNet over a second fixed list of
            // level names.
            string[] levles = { "Computer_01", "Computer_02", "Local_01", "Local_02", "Local_03", "Local_04", "Local_05" };
            for (int i = 0; i < levles.Length; i++)
            {
                int boolFailLvel = PlayerDataManager.Instance.getLevelIscompletedMap(levles[i]);
                if (boolFailLvel == 1)
                {
                    PlayerDataManager.Instance.closeLevelIscompletedMap(levles[i]);
                    //打点_关卡失败
                    MyUmengMng.Instance.AnalyticsFailLvel(levles[i]);
                }
            }
        }

        /* 埋点 */

        //Linear  未完结玩家问题
        public static void DotLinearEventInit()
        {
            // Loads the persisted step, 0 when none was saved; until this runs the field holds its
            // default of 0.
            LinearEventStep = PlayerPrefs.GetInt("LinearEventStep", 0);
        }

        public static void DotLinearEvent(int step, string id, string value = null)
        {
            // Once the step reaches the length of DotConfig.LinearEventIdArray, no further linear
            // events are sent.
            if (LinearEventStep >= DotConfig.LinearEventIdArray.Length)
            {
                return;
            }

            // Only the call whose step equals the current counter reports; for example with the
            // counter at 2, a call with step 2 reports and moves it to 3, and a repeated or early
            // step does nothing.
            if (LinearEventStep != step)
            {
                return;
            }

            // A null or empty value sends a plain event; otherwise the value goes with it as a
            // parameter.
            if (string.IsNullOrEmpty(value))
            {
                MyUmengMng.Instance.AnalyticsEvent_Common(id);
            }
            else
            {
                MyUmengMng.Instance.AnalyticsEvent_Parameter(id, value);
            }

            LinearEventStep++;

            // The new step is saved straight away, so progress carries over between sessions.
            PlayerPrefs.SetInt("LinearEventStep", LinearEventStep);
        }

        //对局埋点
        public static void DotPlayChessInit()
        {
            // The game counter starts at 1 when nothing has been saved.
            PlayChessEventNum = PlayerPrefs.GetInt("PlayChessEventNum", 1);
        }

        public static void DotPlayChessBeginEvent()
        {
            // A per-game PlayerPrefs flag makes the begin event for game N go out only once, even
            // across restarts.
            bool flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("PlayChessBegin_" + PlayChessEventNum, 0));

            if (flag == false)
            {
                MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.PlayChessBeginPrefix + PlayChessEventNum);
                PlayerPrefs.SetInt("PlayChessBegin_" + PlayChessEventNum, 1);
            }

        }

        public static void DotPlayChessFinishEvent()
        {
            // The finish event for game N goes out once; for example with N = 1, it reports
            // PlayChessFinishPrefix + 1, and the counter moves to 2 and is saved.
            bool flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("PlayChessFinish_" + PlayChessEventNum, 0));

            if (flag == false)
            {
                MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.PlayChessFinishPrefix + PlayChessEventNum);
                PlayerPrefs.SetInt("PlayChessFinish_" + PlayChessEventNum, 1);

                // The counter advances on every call that reports a finish, whether or not a begin
                // was reported for that game number.
                PlayChessEventNum++;
                PlayerPrefs.SetInt("PlayChessEventNum", PlayChessEventNum);
            }
        }


        //物品埋点
        public static void DotItemEvent(EPlayingChessWay way, EPlayChessMode mode, int coin)
        {
            // Room games and classic or quick matching each report one item with the coin amount;
            // other ways or modes send nothing.
            switch (way)
            {
                case EPlayingChessWay.e_pcw_room:
                    MyUmengMng.Instance.AnalyticsBuy(DotConfig.Item_FriendRoom, 1, coin);
                    break;
                case EPlayingChessWay.e_pcw_matching:
                    if (mode == LudoProto.EPlayChessMode.e_classic_pcm)
                    {
                        MyUmengMng.Instance.AnalyticsBuy(DotConfig.Item_ClassicMatching, 1, coin);
                    }
                    else if (mode == LudoProto.EPlayChessMode.e_classic_quick_pcm)
                    {
                        MyUmengMng.Instance.AnalyticsBuy(DotConfig.Item_QuickMatching, 1, coin);
                    }
                    break;
            }
        }

        //***************************************************************************
        //头像载入
        //***************************************************************************

        static IEnumerator SendGet(string _url, Image uiImage)
        {
            Image ui_image = uiImage;
            // The coroutine yields until the download finishes; an error is only logged and the
            // image keeps its sprite.
            WWW getData = new WWW(_url);
            yield return getData;
            if (getData.error != null)
            {
                Debug.Log("Get Error : " + getData.error);
            }
            else
            {
                // The null check also skips an Image destroyed during the download, since Unity
                // makes destroyed objects compare equal to null.
                if (getData.texture != null && ui_image != null)
                {
                    // The sprite uses a fixed 156 by 156 rect from the texture's corner with a
                    // centered pivot, so the texture must be at least that large.
                    Sprite sp = Sprite.Create(getData.texture, new Rect(0, 0, 156, 156), new Vector2(0.5f, 0.5f));
        
                    ui_image.sprite = sp;
                }
            }
        }

        /// <summary>
        /// Base that setRobotPortrait appends the id and ".png" to, for example id 7 gives robotURL
        /// followed by "7.png".
        /// </summary>
        public static string robotURL = "http://203.0.113.10:81/portrait/";

        public static void setRobotPortrait(Image uiImagePortrait, int id)
        {
            string str = robotURL + id + ".png";
            // A static class cannot start coroutines, so the download runs on the GameManager
            // instance.
            GameManager.Instance.StartCoroutine(SendGet(str, uiImagePortrait));
        }



        /// <summary>
        /// True only when the cache has an entry for this id and that entry already has a portrait;
        /// otherwise false, even if an entry exists.
        /// </summary>
        static bool getCacheData(string facebookId, out CacheFb cfb)
        {
            if (FacebookMessage.Instance.att_cache_dictionary.TryGetValue(facebookId, out cfb))
            {
                if (cfb.m_portrait != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static void setPortraitAndNicknameShow(Text uiTextName, Image uiImagePortrait, string localNickname, int localPortraitId, string facebookId, string facebookNickname)
        {
            // Decision order: no Facebook id or one shorter than 5 characters uses the local name
            // and portrait; otherwise a friend entry, then a cached portrait, then an asynchronous
            // request.
            if (!string.IsNullOrEmpty(facebookId))
            {
                if (facebookId.Length < 5)
                {
                    if (uiTextName != null)
                    {
                        uiTextName.text = localNickname;
                    }

                    // A portrait id past the end of HeadPortraitList falls back to entry 0; for
                    // example id 12 with 10 portraits shows portrait 0.
                    if (localPortraitId >= SpriteManager.Instance.HeadPortraitList.Count)
                    {
                        uiImagePortrait.sprite = SpriteManager.Instance.HeadPortraitList[0];
                    }
                    else
                    {
                        uiImagePortrait.sprite = SpriteManager.Instance.HeadPortraitList[localPortraitId];
                    }
                }
                else
                {
                    // A known friend supplies both the name and the portrait, ignoring the
                    // nickname arguments.
                    SFbFriend sff;
                    if (FacebookMessage.Instance.att_friend_dictionary.TryGetValue(facebookId, out sff))
                    {
                        if (uiTextName != null)
                        {
                            uiTextName.text = sff.m_name;
                        }

                        uiImagePortrait.sprite = sff.m_portrait;
                    }
                    else
                    {
                        CacheFb cfb;
                        // With a cached portrait, the name is the given Facebook nickname, or the
                        // local nickname when that is empty.
                        if (getCacheData(facebookId, out cfb))
                        {
                            if (uiTextName != null)
                            {
                                if (string.IsNullOrEmpty(facebookNickname))
                                {
                                    uiTextName.text = localNickname;
                                }
                                else
                                {
                                    uiTextName.text = facebookNickname;
                                }
                            }

                            uiImagePortrait.sprite = cfb.m_portrait;
                        }
                        else
                        {
                            if (uiTextName != null)
                            {
                                if (string.IsNullOrEmpty(facebookNickname))
                                {
                                    uiTextName.text = localNickname;
                                }
                                else
                                {
                                    uiTextName.text = facebookNickname;
                                }
                            }

                            // Without a cached portrait the name is still set here, and
                            // GetPortraitAndNicknameFromId is handed the image and the local
                            // portrait id to fill in the portrait.
                            FacebookMessage.Instance.GetPortraitAndNicknameFromId(uiImagePortrait, localPortraitId, facebookId);
                        }
                    }
                }
            }
            else
            {
                // uiTextName may be null, in which case only the portrait is set; uiImagePortrait
                // is required on every path.
                if (uiTextName != null)
                {
                    uiTextName.text = localNickname;
                }
                if (localPortraitId >= SpriteManager.Instance.HeadPortraitList.Count)
                {
                    uiImagePortrait.sprite = SpriteManager.Instance.HeadPortraitList[0];
                }
                else
                {
                    uiImagePortrait.sprite = SpriteManager.Instance.HeadPortraitList[localPortraitId];
                }
            }
        }
    }
}
