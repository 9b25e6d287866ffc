/*
 * Builds protocol request objects and sends them to the server through the Client singleton, so
 * screens can ask for login, friends, mail, rooms, matchmaking, moves, chat and rankings with a
 * single call. Most senders first check that the device has a network and then either that the
 * player is logged in or that the client is connected. Many senders also keep a per-feature busy
 * flag that is set after a send and cleared by a timer, so repeated calls in that window are
 * dropped. Some requests read shared state from PlayerDataManager and Global, such as the player
 * id, room id and match settings.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// Reachable as Singleton&lt;GameNetwork&gt;.Instance. Its only state is the set of throttle
    /// flags and the ranking-kind flag, which every caller of that instance shares.
    /// </summary>
    public sealed class GameNetwork : Singleton<GameNetwork>
    {
        /// <summary>
        /// Each m_request_ flag is a busy sign for one request kind. A sender that uses a flag
        /// returns early while it is true, sets it after sending, and schedules a timer that clears
        /// it later. m_request_createRoom, m_request_ranking and m_request_dlg are each shared by
        /// two senders.
        /// </summary>
        bool m_request_searchPlayer;
        bool m_request_referFriending;
        bool m_request_addFriending;
        bool m_request_delFriending;
        bool m_request_friendList;
        bool m_request_mailList;
        bool m_request_acceptFriendMail;
        bool m_request_deleteMail;
        bool m_request_ranking;
        bool m_request_dlg;
        bool m_request_localPlayer;
        bool m_request_createRoom;

        /// <summary>
        /// Clears every busy flag at once, so a request can be sent again before its timer fires.
        /// Timers that are still pending will set their flag to false again later, which does no
        /// harm. m_isFbRank is not touched here.
        /// </summary>
        public void resetAllRequestSign()
        {
            m_request_searchPlayer = false;
            m_request_referFriending = false;
            m_request_addFriending = false;
            m_request_delFriending = false;
            m_request_friendList = false;
            m_request_mailList = false;
            m_request_acceptFriendMail = false;
            m_request_deleteMail = false;
            m_request_ranking = false;
            m_request_createRoom = false;
            m_request_dlg = false;
            m_request_localPlayer = false;
        }

        #region cache
        /// <summary>
        /// Checks only Unity's device reachability (any kind of carrier or local network). It does
        /// not mean the game server can be reached.
        /// </summary>
        bool isConnectionNetwork()
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the Client.isConnected() guard used by the in-game senders, this check shows a
        /// login message to the user when it fails. Senders that use it therefore give visible
        /// feedback when they are blocked.
        /// </summary>
        bool isLogIn()
        {
            if (Client.Instance.att_isLogin)
            {
                return true;
            }
            Window<WndMsg>.Instance.setLoginMsg("Currently not logged in", 2.5f);
            return false;
        }
        #endregion cache
        /// <summary>
        /// Picks one of three paths from two flags. If the account is not registered yet, it
        /// registers with att_id as the name. If the client is logged in, it either does nothing or
        /// logs out to switch account type. Otherwise it logs in as a guest. This method does no
        /// network reachability check.
        /// </summary>
        public void guestLogin()
        {
            if (!Singleton<PlayerDataManager>.Instance.att_is_register)
            {
                // The user type is stored before registering, so later code that reads
                // att_user_type sees guest while the register request is in flight.
                Singleton<PlayerDataManager>.Instance.att_user_type = LudoProto.EUserType.e_Guest;
                LudoProto.RegisterReq reqMsg = new LudoProto.RegisterReq();
                reqMsg.m_name = Singleton<PlayerDataManager>.Instance.att_id;
                Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

                Window<WndMain>.Instance.setLoginState(ELoginState.e_register);
                MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.InitiateRegistEventId);
            }
            else if (Client.Instance.att_isLogin)
            {
                // Already logged in as a guest, so nothing is sent and only a debug line is
                // written.
                if (Singleton<PlayerDataManager>.Instance.att_user_type == LudoProto.EUserType.e_Guest) {
                    Debug.Log("已是 guest 登录");
                }
                else if (Singleton<PlayerDataManager>.Instance.att_user_type == LudoProto.EUserType.e_FBUser) {
                    // Stores the wanted type on Client before sending the logout, so the type to
                    // switch to is already recorded when the logout reply arrives.
                    Client.Instance.att_change_login_type = LudoProto.EUserType.e_Guest;
                    LudoProto.LogoutReq reqMsg = new LudoProto.LogoutReq();
                    reqMsg.m_playerName = Singleton<PlayerDataManager>.Instance.att_id;
                    Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
                }
            }
            else
            {
                // Not logged in but already registered, so a plain guest login with att_id is
                // sent. The UI is moved to the logging-in state.
                LudoProto.LoginReq reqMsg = new LudoProto.LoginReq();
                reqMsg.m_userType = LudoProto.EUserType.e_Guest;
                reqMsg.m_name = Singleton<PlayerDataManager>.Instance.att_id;
                Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

                Window<WndMain>.Instance.setLoginState(ELoginState.e_logining);
                MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.ConnectServersEventId);
            } 
        }

        /// <summary>
        /// Follows the same three paths as guestLogin, with the Facebook user type in place of
        /// guest. The Facebook login request also carries the stored Facebook id and name.
        /// </summary>
        public void fbLogin()
        {
            if (!Singleton<PlayerDataManager>.Instance.att_is_register)
            {
                Singleton<PlayerDataManager>.Instance.att_user_type = LudoProto.EUserType.e_FBUser;
                LudoProto.RegisterReq reqMsg = new LudoProto.RegisterReq();
                reqMsg.m_name = Singleton<PlayerDataManager>.Instance.att_id;
                Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

                Window<WndMain>.Instance.setLoginState(ELoginState.e_register);
                MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.InitiateRegistEventId);
            }
            else if (Client.Instance.att_isLogin)
            {
                // Already logged in through Facebook, so only a debug line is written.
                if (Singleton<PlayerDataManager>.Instance.att_user_type == LudoProto.EUserType.e_FBUser) {
                    Debug.Log("已是 facebook 登录");
                }
                else if (Singleton<PlayerDataManager>.Instance.att_user_type == LudoProto.EUserType.e_Guest)
                {
                    // A guest wants to switch to Facebook. The target type is recorded before the
                    // logout is sent, the same way guestLogin does it.
                    Client.Instance.att_change_login_type = LudoProto.EUserType.e_FBUser;
                    LudoProto.LogoutReq reqMsg = new LudoProto.LogoutReq();
                    reqMsg.m_playerName = Singleton<PlayerDataManager>.Instance.att_id;
                    Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
                }
            }
            else
            {
                LudoProto.LoginReq reqMsg = new LudoProto.LoginReq();
                reqMsg.m_userType = LudoProto.EUserType.e_FBUser;
                reqMsg.m_name = Singleton<PlayerDataManager>.Instance.att_id;
                // Facebook id and name are copied from PlayerDataManager as they are. This method
                // does not check them for null or empty values.
                reqMsg.m_fbid = Singleton<PlayerDataManager>.Instance.att_facebook_id;
                reqMsg.m_nickname_fb = Singleton<PlayerDataManager>.Instance.att_facebook_name;
                Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

                Window<WndMain>.Instance.setLoginState(ELoginState.e_logining);
                MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.ConnectServersEventId);
            }   
        }

        /// <summary>
        /// Sends a logout for att_id with no reachability, login or throttle check. Unlike the
        /// switch paths in the login methods, it leaves att_change_login_type as it is.
        /// </summary>
        public void logOut()
        {
            LudoProto.LogoutReq reqMsg = new LudoProto.LogoutReq();
            reqMsg.m_playerName = Singleton<PlayerDataManager>.Instance.att_id;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Standard throttled request: it needs network and a logged-in player. A second call
        /// within one second of a send returns without sending anything.
        /// </summary>
        public void getReferFriendList()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            if (m_request_referFriending == true)
            {
                return;
            }
            LudoProto.ReferFriendListReq reqMsg = new LudoProto.ReferFriendListReq();
            reqMsg.m_selfPlayerid = Client.Instance.att_player_info.m_playerID;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_referFriending = true;
            // The flag is cleared by a timer, not by a server reply. A slow or lost reply
            // therefore still unlocks the request after one second. For example, calls at 0.0s and
            // 0.5s send once, and a call at 1.2s sends again.
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_referFriending = false;
                });
        }
        /// <summary>
        /// Looks up one player by numeric id. The id is passed on unchanged, with no range check.
        /// </summary>
        public void searchPlayer(long id)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            if (m_request_searchPlayer == true)
            {
                return;
            }
            LudoProto.SearchPlayerReq reqMsg = new LudoProto.SearchPlayerReq();
            reqMsg.m_playerid = id;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_searchPlayer = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_searchPlayer = false;
                });
        }

        /// <summary>
        /// Guards with Client.isConnected() instead of isLogIn(), so it fails silently when
        /// blocked. It does not show the login message.
        /// </summary>
        public void requestAddFriend(long friendId)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            if (m_request_addFriending == true)
            {
                return;
            }
            LudoProto.AddFriendReq reqMsg = new LudoProto.AddFriendReq();
            reqMsg.m_friendPlayerid = friendId;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_addFriending = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_addFriending = false;
                });
        }

        /// <summary>
        /// Has no busy flag, so repeated calls each send an accept request. Compare
        /// acceptFriendMailRequest, which sends the same request type but is throttled.
        /// </summary>
        public void acceptFriendRequest(long targetFriendId)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            LudoProto.AcceptFriendReq reqMsg = new LudoProto.AcceptFriendReq();
            reqMsg.m_targetFriendPlayerid = targetFriendId;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Throttled by its own flag. Each call sends one friend id.
        /// </summary>
        public void delFriend(long friendId)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            if (m_request_delFriending == true)
            {
                return;
            }
            LudoProto.DelFriendReq reqMsg = new LudoProto.DelFriendReq();
            reqMsg.m_friendPlayerid = friendId;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_delFriending = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_delFriending = false;
                });
        }

        /// <summary>
        /// Sends the logged-in player's own id, read from Client.att_player_info. That info must
        /// already be filled in, which login is expected to do.
        /// </summary>
        public void getFriendList()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            if (m_request_friendList == true)
            {
                return;
            }
            LudoProto.FriendListReq reqMsg = new LudoProto.FriendListReq();
            reqMsg.m_selfPlayerid = Client.Instance.att_player_info.m_playerID;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_friendList = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_friendList = false;
                });
        }

        /// <summary>
        /// Throttled mail list request keyed by the player's own id.
        /// </summary>
        public void getMailList()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            if (m_request_mailList == true)
            {
                return;
            }
            LudoProto.MailListReq reqMsg = new LudoProto.MailListReq();
            reqMsg.m_selfPlayerid = Client.Instance.att_player_info.m_playerID;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_mailList = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_mailList = false;
                });
        }

        /// <summary>
        /// Accepts a friend request that came by mail, then removes that mail. The removal is a
        /// separate request scheduled half a second later.
        /// </summary>
        public void acceptFriendMailRequest(long targetFriendId, long mailId)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            if (m_request_acceptFriendMail == true)
            {
                return;
            }

            LudoProto.AcceptFriendReq reqMsg = new LudoProto.AcceptFriendReq();
            reqMsg.m_targetFriendPlayerid = targetFriendId;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            //延时删除, open timer
            Singleton<TimerManager>.Instance.AddTimer(0.5f, false, 0, delegate (object[] param) { deleteMail(mailId); });

            // The accept flag is set after both timers are scheduled. It blocks further
            // accept-by-mail calls for one second.
            m_request_acceptFriendMail = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_acceptFriendMail = false;
                });
        }

        /// <summary>
        /// Throttled delete. Calls for different mail ids within one second are still dropped,
        /// because a single flag covers all mail ids.
        /// </summary>
        public void deleteMail(long mailId)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            if (m_request_deleteMail == true)
            {
                return;
            }
            LudoProto.MailDeleteReq reqMsg = new LudoProto.MailDeleteReq();
            reqMsg.m_mailid = mailId;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_deleteMail = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                    m_request_deleteMail = false;
                });
        }

        /// <summary>
        /// Creates a new room and invites a target to it in one request, so m_roomid is 0 rather
        /// than an existing room. Shares m_request_createRoom with createRoomFromInitiating, so a
        /// call to either blocks both for one second.
        /// </summary>
        public void createRoomFromInvite(int coin, long targetPlayerid = 0, string targetFbid = null)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            if (m_request_createRoom == true)
            {
                return;
            }

            LudoProto.InviteReq reqMsg = new LudoProto.InviteReq();
            reqMsg.m_selfPlayerid = Client.Instance.att_player_info.m_playerID;
            // A target id of 0 or below and a null or empty Facebook id are left unset. A call
            // with neither target sends an invite with no target in it.
            if (targetPlayerid > 0)
            {
                reqMsg.m_targetPlayerid = targetPlayerid;
            }
            if (string.IsNullOrEmpty(targetFbid) == false)
            {
                reqMsg.m_targetFbid = targetFbid;
            }

            // Room settings are fixed to classic mode. Only the coin amount per round comes from
            // the caller.
            reqMsg.m_createRoomInfo = new LudoProto.RoomInfoSt();
            reqMsg.m_createRoomInfo.m_playChessMode = LudoProto.EPlayChessMode.e_classic_pcm;
            reqMsg.m_createRoomInfo.m_roundCoin = coin;

            reqMsg.m_roomid = 0;

            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_createRoom = true;
            Singleton<TimerManager>.Instance.AddTimer(1.0f, false, 0,
                delegate (object[] param) {
                    m_request_createRoom = false;
                });
        }

        /// <summary>
        /// Creates a room without inviting anyone. The room settings are the same as in
        /// createRoomFromInvite, and the create-room throttle flag is shared with it.
        /// </summary>
        public void createRoomFromInitiating(int coin)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            if (m_request_createRoom == true)
            {
                return;
            }

            LudoProto.CreateRoomReq reqMsg = new LudoProto.CreateRoomReq();
            reqMsg.m_selfPlayerid = Client.Instance.att_player_info.m_playerID;
            reqMsg.m_createRoomInfo = new LudoProto.RoomInfoSt();
            reqMsg.m_createRoomInfo.m_playChessMode = LudoProto.EPlayChessMode.e_classic_pcm;
            reqMsg.m_createRoomInfo.m_roundCoin = coin;

            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_createRoom = true;
            Singleton<TimerManager>.Instance.AddTimer(1.0f, false, 0,
                delegate (object[] param) {
                    m_request_createRoom = false;
                });
        }

        /// <summary>
        /// Invites a target into the room already held in Global.RooomId. It has no throttle, so
        /// every call sends. The same target rules apply as in createRoomFromInvite: id above 0,
        /// Facebook id not empty.
        /// </summary>
        public void inviteRoom(long targetPlayerid = 0, string targetFbid = null)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            LudoProto.InviteReq reqMsg = new LudoProto.InviteReq();
            reqMsg.m_selfPlayerid = Client.Instance.att_player_info.m_playerID;
            if (targetPlayerid > 0)
            {
                reqMsg.m_targetPlayerid = targetPlayerid;
            }
            if (string.IsNullOrEmpty(targetFbid) == false)
            {
                reqMsg.m_targetFbid = targetFbid;
            }

            reqMsg.m_roomid = Global.RooomId;

            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// After sending the join request, it marks the play mode as room play in Global straight
        /// away. It does not wait for any reply.
        /// </summary>
        public void joinRoom(long roomid)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            LudoProto.JoinRoomReq reqMsg = new LudoProto.JoinRoomReq();
            reqMsg.m_roomid = roomid;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            Global.PlayingChessWay = EPlayingChessWay.e_pcw_room;
        }

        /// <summary>
        /// Sends a leave request for the given room. No Global state is changed here.
        /// </summary>
        public void leaveRoom(long roomid)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            LudoProto.LeaveRoomReq reqMsg = new LudoProto.LeaveRoomReq();
            reqMsg.m_roomid = roomid;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Asks the server about a room by id. No state is changed here.
        /// </summary>
        public void findRoom(long roomid)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            LudoProto.FindRoomReq reqMsg = new LudoProto.FindRoomReq();
            reqMsg.m_roomid = roomid;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Match settings all come from Global. The deposit is picked by index, so
        /// MatchingDepositIndex must be inside DepositList's range or the indexer throws before
        /// anything is sent. For example, index 1 sends the second entry of DepositList.
        /// </summary>
        public void enterMatch()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            LudoProto.EnterMatchReq reqMsg = new LudoProto.EnterMatchReq();
            reqMsg.m_enterRoomCoin = Global.DepositList[Global.MatchingDepositIndex];
            reqMsg.m_playerCount = Global.MatchingPlayerNum;
            reqMsg.m_playChessMode = Global.MatchingSelMode;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        } 
        /// <summary>
        /// The leave request carries no fields. The server is told only that this client leaves
        /// matchmaking.
        /// </summary>
        public void leaveMatch()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            LudoProto.LeaveMatchReq reqMsg = new LudoProto.LeaveMatchReq();

            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Starts play in the room currently held in Global.RooomId.
        /// </summary>
        public void startPlayChess()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            LudoProto.StartPlayChessReq reqMsg = new LudoProto.StartPlayChessReq();
            reqMsg.m_roomid = Global.RooomId;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// From here on, the senders check Client.isConnected() rather than login state. Room id
        /// and player id are read from Global, not from Client.att_player_info.
        /// </summary>
        public void enteRoomGameSer()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.EnteRoomGameSerReq reqMsg = new LudoProto.EnteRoomGameSerReq();
            reqMsg.m_roomid = Global.RooomId;
            reqMsg.m_selfPlayerid = Global.PlayerId;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// An empty dice request: the request carries no value from the client.
        /// </summary>
        public void throwDiceGameSer()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.ThrowDiceGameSerReq reqMsg = new LudoProto.ThrowDiceGameSerReq();
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Same request type as throwDiceGameSer, but m_wantDiceNumTest is filled with the caller's
        /// value.
        /// </summary>
        public void throwDiceCheatGameSer(int cheatNum)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.ThrowDiceGameSerReq reqMsg = new LudoProto.ThrowDiceGameSerReq();
            reqMsg.m_wantDiceNumTest = cheatNum;

            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// A piece is named by its force and serial number only. m_pos is set to null, so no
        /// position is sent.
        /// </summary>
        public void moveChessGameSer(LudoProto.EChessForce foce, LudoProto.EChessSerialNum num)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.MoveChessReq reqMsg = new LudoProto.MoveChessReq();
            reqMsg.m_chess = new LudoProto.ChessSt();
            reqMsg.m_chess.m_force = foce;
            reqMsg.m_chess.m_chessSerialNum = num;
            reqMsg.m_chess.m_pos = null;

            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Sends an exit request with no fields. Nothing local is reset here.
        /// </summary>
        public void exitPlayingChess()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }
            LudoProto.ExitRoomGameSerReq reqMsg = new LudoProto.ExitRoomGameSerReq();
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Needs no connectivity check, because it only changes Client state. The order is: turn
        /// reconnection off, stop the client, then connect to the center server. The stop therefore
        /// happens while reconnection is already disabled.
        /// </summary>
        public void returnCenterSer()
        {
            Client.Instance.reconnectSwitch(isReconnect: false);
            Client.Instance.stopClient();
            Client.Instance.connectCenterSer();
        }

        /// <summary>
        /// Sends profile fields together with the accumulated coin and exp values from
        /// PlayerDataManager. All of them are read at call time, so callers must update
        /// PlayerDataManager before calling this.
        /// </summary>
        public void modifyPlayerAttribute()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }
            LudoProto.ModifyPlayerAttributeReq reqMsg = new LudoProto.ModifyPlayerAttributeReq();
            reqMsg.m_nickname = Singleton<PlayerDataManager>.Instance.att_name;
            reqMsg.m_countryid = Singleton<PlayerDataManager>.Instance.att_country_id;
            reqMsg.m_portraitid = Singleton<PlayerDataManager>.Instance.att_head_id;
            reqMsg.m_accumCoin = Singleton<PlayerDataManager>.Instance.att_coin_add;
            reqMsg.m_accumExp = Singleton<PlayerDataManager>.Instance.att_exp_add;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Requests the record of any player by id, not only the local player.
        /// </summary>
        public void getPlayerRecord(long id)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.PlayerRecordReq reqMsg = new LudoProto.PlayerRecordReq();
            reqMsg.m_playerid = id;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        #region  ranking request
        /// <summary>
        /// Records whether the last ranking request sent was a Facebook one. It is written only
        /// when a request is actually sent. Readers see it through att_isFbRank.
        /// </summary>
        bool m_isFbRank;
        public bool att_isFbRank { get { return m_isFbRank; } }
        /// <summary>
        /// The global and Facebook ranking requests share m_request_ranking. For example,
        /// getFacebookRanking at 0.0s and getLudoRanking at 0.5s sends only the first request, and
        /// att_isFbRank stays true.
        /// </summary>
        public void getLudoRanking()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            if (m_request_ranking == true)
            {
                return;
            }
            LudoProto.PlayerRankingsReq reqMsg = new LudoProto.PlayerRankingsReq();
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
            m_isFbRank = false;

            m_request_ranking = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_ranking = false;
                });
        }
        /// <summary>
        /// Copies each Facebook id into the request in list order. A null list throws at
        /// fbidList.Count. An empty list sends a request with an empty id list, which has the same
        /// content as getLudoRanking's request, but m_isFbRank is still set to true.
        /// </summary>
        public void getFacebookRanking(List<string> fbidList)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }

            if (m_request_ranking == true)
            {
                return;
            }
            LudoProto.PlayerRankingsReq reqMsg = new LudoProto.PlayerRankingsReq();
            for (int idx = 0; idx < fbidList.Count; ++idx)
            {
                reqMsg.m_fbidList.Add(fbidList[idx]);
            }
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_isFbRank = true;
            m_request_ranking = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_ranking = false;
                });
        }
        #endregion ranking request


        /// <summary>
        /// In-room quick message by index, from one force to another. It has no throttle, so every
        /// call sends.
        /// </summary>
        public void sendMsg(int msgIndex, LudoProto.EChessForce forceFrom, LudoProto.EChessForce forceTo)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.SendMsgReq reqMsg = new LudoProto.SendMsgReq();
            reqMsg.m_msgIndex = msgIndex;
            reqMsg.m_forceFrom = forceFrom;
            reqMsg.m_forceTo = forceTo;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Same shape as sendMsg, but sends an emoji index.
        /// </summary>
        public void sendEmoji(int imojiIndex, LudoProto.EChessForce forceFrom, LudoProto.EChessForce forceTo)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }
            LudoProto.SendEmojiReq reqMsg = new LudoProto.SendEmojiReq();
            reqMsg.m_imojiIndex = imojiIndex;
            reqMsg.m_forceFrom = forceFrom;
            reqMsg.m_forceTo = forceTo;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Reports a change in a local play count. It also updates the matching local cache: type 1
        /// goes to the computer-battle count, type 2 to the multiplayer count, and any other type
        /// only sends the request. It uses a shorter 0.25 second throttle.
        /// </summary>
        public void localPlayerCountNotice(int type, long num)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (isLogIn() == false)
            {
                return;
            }
            if (m_request_localPlayer == true)
            {
                return;
            }

            LudoProto.LocalPlayerCountNoticeReq reqMsg = new LudoProto.LocalPlayerCountNoticeReq();
            reqMsg.m_playType = type;
            reqMsg.m_changePlayerCount = num;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
            switch (type)
            {
                // num is cast to int for the cache, while the request keeps the full long. A value
                // outside int range is therefore not stored in the cache unchanged.
                case 1: Singleton<PlayerDataManager>.Instance.addCacheCombatcomputernums((int)num); break;
                case 2: Singleton<PlayerDataManager>.Instance.addCacheMultiplayernums((int)num); break;
                default:
                    break;
            }

            m_request_localPlayer = true;
            Singleton<TimerManager>.Instance.AddTimer(0.25f, false, 0,
                delegate (object[] param) {
                    m_request_localPlayer = false;
                });
        }

        /// <summary>
        /// startDlg and cancelDlg share m_request_dlg. A cancel within one second of a start is
        /// dropped, and the reverse is also true.
        /// </summary>
        public void startDlg()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }
            if (m_request_dlg == true)
            {
                return;
            }

            LudoProto.StartDlgReq reqMsg = new LudoProto.StartDlgReq();
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);

            m_request_dlg = true;
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_dlg = false;
                });
        }
        /// <summary>
        /// Same guards and shared flag as startDlg. The flag is set after sending, as in the other
        /// senders.
        /// </summary>
        public void cancelDlg()
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }
            if (m_request_dlg == true)
            {
                return;
            }

            LudoProto.CancelDlgReq reqMsg = new LudoProto.CancelDlgReq();
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
            m_request_dlg = true;

            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0,
                delegate (object[] param) {
                        m_request_dlg = false;
                });
        }

        #region add/accept after play chess
        /// <summary>
        /// Friend request sent from inside a game session. It is guarded by connection state only
        /// and has no throttle.
        /// </summary>
        public void addFriendInGame(long id)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.AddFriendInGameSerReq reqMsg = new LudoProto.AddFriendInGameSerReq();
            reqMsg.m_targetFriendPlayerid = id;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Accepts a friend request inside a game session. Unlike acceptFriendRequest, it needs a
        /// connection rather than a login.
        /// </summary>
        public void acceptFriendInGame(long id)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.AcceptFriendInGameSerReq reqMsg = new LudoProto.AcceptFriendInGameSerReq();
            reqMsg.m_targetFriendPlayerid = id;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }

        /// <summary>
        /// Sends the player's yes or no answer on playing another game. It has no throttle, so each
        /// call sends.
        /// </summary>
        public void continuePlayChessConfirm(bool continueGame)
        {
            if (isConnectionNetwork() == false)
            {
                return;
            }
            if (Client.Instance.isConnected() == false)
            {
                return;
            }

            LudoProto.ContinuePlayChessConfirmReq reqMsg = new LudoProto.ContinuePlayChessConfirmReq();
            reqMsg.m_isContinuePlayChess = continueGame;
            Client.Instance.sendMsgObj(reqMsg, (short)reqMsg.m_typeID);
        }
        #endregion add/accept after play chess
    }
    /// <summary>
    /// Plain data holder whose public fields can be filled from JSON. m_force starts at -1 unless a
    /// value is set.
    /// </summary>
    public class AccountForJson
    {
        public long m_winCoin;
        public long m_addExp;
        public long m_addLadderAccum;
        public int m_force = -1;
    }
}
