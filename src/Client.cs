/*
 * Runs the game's single TCP client connection. It first talks to a central server for login,
 * friends, mail, rooms and matching, then to a game server for play, using one socket that it
 * switches between them. Outgoing request objects go through serializePass, which picks the
 * protobuf class from the message type ID. Incoming byte streams go through deserializePass and
 * then msgProcessPass, which hands each response to a handleMsg_ method that updates player data,
 * windows or the chess game. Update drives a heartbeat sent about once per second and a six-second
 * reply timeout that stops the client. onConnectPass and onClosePass fire one-shot success or
 * failure callbacks chosen by m_connect_type, and while m_isReconnect is set a close installs the
 * reconnect callbacks and retries after three seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using LudoProto;
using JALMEDEX;
using System;
using System.IO;
using ProtoBuf;
using DebugLog_AllPlatform;

/// <summary>
/// Subclass of the byte-stream TCP client that adds server choice, login state, the heartbeat and
/// the protobuf message tables. It overrides sendMsg and the connect, close and message hooks, and
/// keeps itself in a static Instance so timers and other code can reach it.
/// </summary>
public class Client : ClientTcp.DmClientByteStreamBase
{
    /// <summary>
    /// 最后以哪个服务器的身份连接
    /// </summary>
	private EConnectType m_connect_type = EConnectType.e_connect_none;

    /// <summary>
    /// 心跳周期
    /// </summary>
    private const float cm_heartbeatCycle = 1f;
    /// <summary>
    /// Unscaled seconds since the last heartbeat was sent. sendHeartbeatMsg adds each frame's delta
    /// and resets it to 0 once it passes cm_heartbeatCycle.
    /// </summary>
    private float m_accumSecForHeartbeat = 0;
    /// <summary>
    /// 心跳的超时时间
    /// </summary>
    private const float cm_heartbeatOvertime = 6f;
    /// <summary>
    /// Unscaled seconds since the last sign of life from the server. It is zeroed on connect and on
    /// every heartbeat reply; reaching cm_heartbeatOvertime (6 s) makes heatbeatOverTimeProcess
    /// stop the client.
    /// </summary>
    private float m_accumSecForHbOvertime;

    /// <summary>
    /// Player record from the last successful login or attribute update. It is null while logged
    /// out, and onClosePass clears it on every disconnect.
    /// </summary>
    private PlayerInfoSt m_player_info = null;
    /// <summary>
    /// True only between a successful login response and the next logout or disconnect.
    /// connectCenterSer and OnApplicationFocus branch on it.
    /// </summary>
    private bool m_isLogin = false;
    /// <summary>
    /// One-shot callbacks for the central-server login. Both are cleared after either one fires, so
    /// a caller's callback runs at most once per request.
    /// </summary>
    private System.Action m_login_success_callback = null;
    private System.Action m_login_fail_callback = null;
    /// <summary>
    /// One-shot callbacks for the game-server connection, fired and cleared by onConnectPass or
    /// onClosePass.
    /// </summary>
    private System.Action m_cgs_success_callback = null;
    private System.Action m_cgs_fail_callback = null;
    /// <summary>
    /// Callbacks held in reserve for automatic reconnects. Before each retry onClosePass copies
    /// them into the login or game-server slot, so they survive repeated drops until reconnection
    /// is switched off.
    /// </summary>
    private System.Action m_reconnect_success_callback = null;
    private System.Action m_reconnect_fail_callback = null;

    /// <summary>
    /// When true, a disconnect schedules a retry three seconds later. A fresh connectCenterSer and
    /// a successful central connect turn it off; connectGameSer, reconnectSwitch(true) and
    /// OnApplicationFocus turn it on.
    /// </summary>
    private bool m_isReconnect = true;
    /// <summary>
    /// Login type to switch to after the next successful logout. handleMsg_Logout consumes it, and
    /// onClosePass resets it to e_None.
    /// </summary>
    private EUserType m_change_login_type = EUserType.e_None;

    /// <summary>
    /// Read and then reset at the end of onClosePass, so it affects only the first close after it
    /// is set.
    /// </summary>
    private bool m_is_activeExit = false;//是否为主动退出游戏 比如主动退出聊天大厅，将此变量设为真


    /// <summary>
    /// Set by Awake for the first Client created and cleared in OnDestroy.
    /// </summary>
    public static Client Instance { get; private set; }

    /// <summary>
    /// Last central-server address. It is refreshed from Global on each fresh connectCenterSer and
    /// reused by needReconnect.
    /// </summary>
    public static string att_centerSerIp { get; set; }
    public static int att_centerSerPort { get; set; }

    /// <summary>
    /// Last game-server address passed to connectGameSer. needReconnect dials it when the connect
    /// type is game.
    /// </summary>
    public static string att_gameSerIp { get; set; }
    public static int att_gameSerPort { get; set; }

    public PlayerInfoSt att_player_info { get { return m_player_info; } }
    public bool att_isLogin { get { return m_isLogin; } }

    /// <summary>
    /// Written by other code to request a login-type switch that handleMsg_Logout carries out.
    /// </summary>
    public EUserType att_change_login_type { get { return m_change_login_type; } set { m_change_login_type = value; } }

    /// <summary>
    /// Acts on three states. Not connected: it opens a new socket to the central server. Connected
    /// but not logged in: it resends the login for the current user type. Already logged in: it
    /// starts a login with the other user type. In that last case the callbacks passed in are not
    /// stored, so they never fire.
    /// </summary>
    public void connectCenterSer(System.Action success_callback = null, System.Action fail_callback = null)
    {

        if (!isConnected())
        {
            m_connect_type = EConnectType.e_connect_center;
            m_login_success_callback = success_callback;
            m_login_fail_callback = fail_callback;
            // A fresh connection clears the reconnect callbacks and turns reconnection off, so a
            // failed first connect reports once through fail_callback instead of retrying.
            m_reconnect_success_callback = null;
            m_reconnect_fail_callback = null;

            m_isReconnect = false;

            att_centerSerIp = Global.CenterSerIp;
            att_centerSerPort = Global.CenterSerPort;
            // No login is sent here; onConnectPass sends it once the socket is up, based on the
            // player's user type.
            startClient(att_centerSerIp, att_centerSerPort);

            Window<WndMsg>.Instance.setConnectMsg(ENetConnectState.e_connecting);
        }
        else if (!m_isLogin)
        {
            m_login_success_callback = success_callback;
            m_login_fail_callback = fail_callback;

            // User types other than guest and FB match neither case, so nothing is sent and the
            // stored callbacks wait for a later login reply or disconnect.
            switch (Singleton<PlayerDataManager>.Instance.att_user_type)
            {
                case EUserType.e_Guest:
                    Singleton<GameNetwork>.Instance.guestLogin();
                    break;
                case EUserType.e_FBUser:
                    Singleton<GameNetwork>.Instance.fbLogin();
                    break;
            }
        }
        else
        {
            // Already logged in: logs in again with the opposite account type, for example a guest
            // session sending an FB login.
            switch (Singleton<PlayerDataManager>.Instance.att_user_type)
            {
                case EUserType.e_Guest:
                    Singleton<GameNetwork>.Instance.fbLogin();
                    break;
                case EUserType.e_FBUser:
                    Singleton<GameNetwork>.Instance.guestLogin();
                    break;
            }
        }
    }

    /// <summary>
    /// Connects to the game server named by the caller without checking the current connection. It
    /// turns reconnection on, so a later drop retries against the same ip and port. Only the
    /// game-server callback pair is set here; reconnect callbacks come from setRconnectCallback.
    /// </summary>
    public void connectGameSer(string ip, int port, System.Action success_callback = null, System.Action fail_callback = null)
    {
        m_connect_type = EConnectType.e_connect_game;
        m_cgs_success_callback = success_callback;
        m_cgs_fail_callback = fail_callback;

        m_isReconnect = true;
        att_gameSerIp = ip;
        att_gameSerPort = port;
        startClient(att_gameSerIp, att_gameSerPort);

        Window<WndMsg>.Instance.setConnectMsg(ENetConnectState.e_connecting);
    }

    /// <summary>
    /// Stores the callbacks that onClosePass installs before each automatic retry; calling it with
    /// no arguments clears them.
    /// </summary>
    public void setRconnectCallback(System.Action success_callback = null, System.Action fail_callback = null)
    {
        m_reconnect_success_callback = success_callback;
        m_reconnect_fail_callback = fail_callback;
    }

    /// <summary>
    /// Drops the message with a warning when there is no connection instead of queuing it, and the
    /// caller gets no error back. Every type except the heartbeat is logged by name, which keeps
    /// the once-per-second heartbeat out of the log.
    /// </summary>
    public override void sendMsg(byte[] msg, short typeID)
    {
        if (!isConnected())
        {
            DebugLog.LogWarning("send msg failed because client is not connect");
            return;
        }

        if (typeID != (short)MsgType.e_Heartbeat)
        {
            DebugLog.Log("send msg : " + ((MsgType)typeID).ToString());
        }

        base.sendMsg(msg, typeID);
    }
    /// <summary>
    /// Typed entry point for requests. serializePass turns the object into protobuf bytes, using
    /// typeID to pick its class, and sendMsg sends them. A missing connection and a null result (a
    /// typeID with no case in serializePass) each end the call with only a log line.
    /// </summary>
    public void sendMsgObj(object msgObj, short typeID)
    {
        if (!isConnected())
        {
            DebugLog.LogWarning("send msg failed because client is not connect");
            return;
        }

        byte[] bsMsg = serializePass(msgObj, typeID);
        if (bsMsg == null)
        {
            DebugLog.LogError("序列化失败");
            return;
        }
        sendMsg(bsMsg, typeID);
    }

    /// <summary>
    /// Lets other code turn automatic reconnection on or off; the setting is read at the next
    /// close.
    /// </summary>
    public void reconnectSwitch(bool isReconnect)
    {
        m_isReconnect = isReconnect;
    }

    /// <summary>
    /// Reconnects to the last server of the current connect type, unless already connected.
    /// </summary>
    private void needReconnect()
    {
        if (!isConnected())
        {
            // The game address is used only for e_connect_game; e_connect_none and
            // e_connect_center both fall back to the central address.
            bool game = m_connect_type == EConnectType.e_connect_game;
            startClient(game ? att_gameSerIp : att_centerSerIp, game ? att_gameSerPort : att_centerSerPort);
        }
    }

    /// <summary>
    /// Resets the heartbeat timeout so a new connection gets a full 6 s, marks the status window
    /// connected and clears the wait and turnaround indicators. For the central server it then
    /// sends the login that fits the user type; the reply reaches handleMsg_Login, which fires the
    /// login callbacks. For a game server it fires the success callback at once and clears both
    /// game callbacks.
    /// </summary>
    protected override void onConnectPass()
    {
        DebugLog.Log("---------- onConnect");
        // The GameObject's name shows the connection state in the scene hierarchy.
        gameObject.name = "ToLoginSerClient_IsConned[_]";
        m_accumSecForHbOvertime = 0;

        Window<WndMsg>.Instance.setConnectMsg(ENetConnectState.e_connected);

        if (Window<WndWait>.Instance.IsVisible)
        {
            Window<WndWait>.Instance.Hide();
        }
        if (Window<WndMain>.Exist)
        {
            Window<WndMain>.Instance.closeTurnAround();
        }

        switch (m_connect_type)
        {
            case EConnectType.e_connect_center:
                // Reaching the central server turns automatic reconnection off. A later drop from
                // it does not retry unless reconnectSwitch or OnApplicationFocus turns
                // reconnection back on.
                if (m_isReconnect)
                {
                    m_isReconnect = false;
                }
                switch (Singleton<PlayerDataManager>.Instance.att_user_type)
                {
                    case EUserType.e_Guest:
                        Singleton<GameNetwork>.Instance.guestLogin();
                        break;
                    case EUserType.e_FBUser:
                        Singleton<GameNetwork>.Instance.fbLogin();
                        break;
                }
                break;

            case EConnectType.e_connect_game:
                Debug.Log("连接 ---> 游戏服务器");
                if (m_cgs_success_callback != null)
                {
                    m_cgs_success_callback();
                    
                }
                // Cleared after firing, so a later game connect made without new callbacks cannot
                // rerun this one; reconnect attempts get theirs back from onClosePass.
                m_cgs_success_callback = null;
                m_cgs_fail_callback = null;
                break;
        }

    }
    /// <summary>
    /// Handles a lost or stopped connection in a fixed order: clear login state, settle the overlay
    /// windows, fire and clear the failure callback for the server in use, then either arm a 3 s
    /// retry or forget the connect type. The failure callback fires before the reconnect callbacks
    /// are installed. So the original caller hears of the first drop, and later attempts report
    /// through the reconnect pair.
    /// </summary>
    protected override void onClosePass()
    {
        DebugLog.Log("---------- notConnect");
        gameObject.name = "LoginClient_IsNotConned[_]";

        // Any disconnect logs the player out locally, including the deliberate switch from the
        // central server to a game server.
        m_player_info = null;
        m_isLogin = false;
        Window<WndMain>.Instance.setLoginState(ELoginState.e_not_login);
        m_change_login_type = EUserType.e_None;


        Window<WndMsg>.Instance.setConnectMsg(ENetConnectState.e_disconnect);

        // On a deliberate exit the occlusion mask stays up through the server switch, because
        // handleMsg_EnteRoomGameSer hides it later. It is hidden here only when the device reports
        // no network reachability.
        if (m_is_activeExit)
        {
            if (WndOcclusion.Exist && Application.internetReachability == NetworkReachability.NotReachable)
            {
                WndOcclusion.Instance.Hide();
            }
        }
        else
        {
            // An unexpected drop removes the mask and closes the matching search window.
            if (WndOcclusion.Exist)
            {
                WndOcclusion.Instance.Hide();
            }
            if (WndMatchingSeek.Exist)
            {
                WndMatchingSeek.Instance.Close();
            }
        }

        // m_connect_type still names the server just lost; it is cleared further down only when
        // reconnection is off.
        switch (m_connect_type)
        {
            case EConnectType.e_connect_center:
                if (m_login_fail_callback != null)
                {
                    m_login_fail_callback();
                }
                m_login_success_callback = null;
                m_login_fail_callback = null;
                break;

            case EConnectType.e_connect_game:
                Debug.Log("断开 ---> 游戏服务器");
                if (m_cgs_fail_callback != null)
                {
                    m_cgs_fail_callback();
                }
                m_cgs_success_callback = null;
                m_cgs_fail_callback = null;
                break;
        }

        // Reconnect path: the wait window is shown if it exists and is hidden. The reconnect
        // callbacks then move into the live slot for the current server type, so onConnectPass or
        // the next close fires them.
        if (m_isReconnect)
        {
            if (WndWait.Exist && !WndWait.Instance.IsVisible)
            {
                WndWait.Instance.Show();
            }
            switch (m_connect_type)
            {
                case EConnectType.e_connect_center:
                    m_login_success_callback = m_reconnect_success_callback;
                    m_login_fail_callback = m_reconnect_fail_callback;
                    break;
                case EConnectType.e_connect_game:
                    m_cgs_success_callback = m_reconnect_success_callback;
                    m_cgs_fail_callback = m_reconnect_fail_callback;
                    break;
            }

            // The retry runs 3 s later through TimerManager. needReconnect does nothing if a
            // connection was made in the meantime.
            Singleton<TimerManager>.Instance.AddTimer(3f, false, 0, param =>
            {
                needReconnect();
                Window<WndMsg>.Instance.setConnectMsg(ENetConnectState.e_connecting);
            });                   
        }
        else
        {
            // With reconnection off, the connect type and reconnect callbacks are forgotten, so a
            // later needReconnect would fall back to the central address.
            m_connect_type = EConnectType.e_connect_none;
            m_reconnect_success_callback = null;
            m_reconnect_fail_callback = null;
        }

        // Cleared last, so the active-exit branch above applies only to this one close.
        m_is_activeExit = false;
    }
    /// <summary>
    /// Turns one received frame into a typed response. deserializePass maps the type ID to a
    /// protobuf class, and the switch hands the result to its handler. A type ID with no
    /// deserialize case yields null, and the frame is dropped with an error log. Exception and
    /// heartbeat replies are handled inline; every other handler casts m_kObj to its own response
    /// class.
    /// </summary>
    protected override void msgProcessPass(ClientTcp.MsgTypeByteStream msgbs)
    {
        short typeID = msgbs.m_shTypeID;
        if (typeID != (short)MsgType.e_Heartbeat)
        {
            DebugLog.Log("recv msg : " + ((MsgType)typeID).ToString());
        }

        ClientTcp.MsgTypeObject msgObj = new ClientTcp.MsgTypeObject();
        msgObj.m_kObj = deserializePass(msgbs.m_bsStream, msgbs.m_shTypeID);
        msgObj.m_shTypeID = msgbs.m_shTypeID;
        if (msgObj.m_kObj == null)
        {
            DebugLog.LogError("反序列化失败");
            return;
        }

        switch ((MsgType)msgObj.m_shTypeID)
        {
            case MsgType.e_Exp:
                ExpRes expRes = (ExpRes)msgObj.m_kObj;
                DebugLog.LogWarning(expRes.m_returnInfo);
                break;
            case MsgType.e_Heartbeat:
                HeartbeatRes heartbeatRes = (HeartbeatRes)msgObj.m_kObj;
                if (heartbeatRes.m_returnValue != 0)
                {
                    DebugLog.LogWarning(heartbeatRes.m_returnInfo);
                }
                // Any heartbeat reply, even one with a nonzero return value, counts as a sign of
                // life and resets the timeout.
                m_accumSecForHbOvertime = 0;
                break;

            case MsgType.e_Register:
                handleMsg_Register(msgObj);
                break;
            case MsgType.e_Login:
                handleMsg_Login(msgObj);
                break;
            case MsgType.e_Logout:
                handleMsg_Logout(msgObj);
                break;
            case MsgType.e_SearchPlayer:
                handleMsg_SearchPlayer(msgObj);
                break;

            case MsgType.e_ReferFriendList:
                handleMsg_ReferFriendList(msgObj);
                break;
            case MsgType.e_AddFriend:
                handleMsg_AddFriend(msgObj);
                break;
            case MsgType.e_MakeFriendTimelyNotify:
                handleMsg_MakeFriendTimelyNotify(msgObj);
                break;
            case MsgType.e_AcceptFriend:
                handleMsg_AcceptFriend(msgObj);
                break;
            case MsgType.e_DelFriend:
                handleMsg_DelFriend(msgObj);
                break;
            case MsgType.e_FriendList:
                handleMsg_FriendList(msgObj);
                break;

            case MsgType.e_MailList:
                handleMsg_MailList(msgObj);
                break;
            case MsgType.e_MailDelete:
                handleMsg_MailDelete(msgObj);
                break;

            case MsgType.e_NewMailNotice:
                handleMsg_NewMailNotice(msgObj);
                break;
            case MsgType.e_FriendOnlineStateNote:
                handleMsg_FriendOnlineStateNote(msgObj);
                break;

            case MsgType.e_Invite:
                handleMsg_Invite(msgObj);
                break;
            case MsgType.e_InviteNote:
                handleMsg_InviteNote(msgObj);
                break;
            case MsgType.e_EnterAndUpdateRoom:
                handleMsg_EnterAndUpdateRoom(msgObj);
                break;
            case MsgType.e_JoinRoom:
                handleMsg_JoinRoom(msgObj);
                break;
            case MsgType.e_LeaveRoom:
                handleMsg_LeaveRoom(msgObj);
                break;
            case MsgType.e_FindRoom:
                handleMsg_FindRoom(msgObj);
                break;

            case MsgType.e_StartPlayChess:
                handleMsg_StartPlayChess(msgObj);
                break;
            case MsgType.e_EnterPlayChessNote:
                handleMsg_EnterPlayChessNote(msgObj);
                break;
            case MsgType.e_EnteRoomGameSer:
                handleMsg_EnteRoomGameSer(msgObj);
                break;
            case MsgType.e_ThrowDiceGameSer:
                handleMsg_ThrowDiceGameSer(msgObj);
                break;
            case MsgType.e_PlayerCtrlChangeGameSer:
                handleMsg_PlayerCtrlChangeGameSer(msgObj);
                break;
            case MsgType.e_MoveChess:
                handleMsg_MoveChess(msgObj);
                break;
            case MsgType.e_GoHome:
                handleMsg_GoHome(msgObj);
                break;
            case MsgType.e_PlayerWin:
                handleMsg_PlayerWin(msgObj);
                break;
            case MsgType.e_PlayChessEndGameSer:
                handleMsg_PlayChessEndGameSer(msgObj);
                break;
            case MsgType.e_CreateRoom:
                handleMsg_CreateRoom(msgObj);
                break;
            case MsgType.e_EnterMatch:
                handleMsg_EnterMatch(msgObj);
                break;
            case MsgType.e_MatchSuccess:
                handleMsg_MatchSuccess(msgObj);
                break;
            case MsgType.e_LeaveMatch:
                handleMsg_LeaveMatch(msgObj);
                break;
            case MsgType.e_ExitRoomGameSer:
                handleMsg_ExitRoomGameSer(msgObj);
                break;
                
            case MsgType.e_ModifyPlayerAttribute:
                handleMsg_ModifyPlayerAttribute(msgObj);
                break;
            case MsgType.e_PlayerRecord:
                handleMsg_PlayerRecord(msgObj);
                break;
            case MsgType.e_PlayerRankings:
                handleMsg_PlayerRankings(msgObj);
                break;

            case MsgType.e_SendMsg:
                handleMsg_SendMsg(msgObj);
                break;
            case MsgType.e_SendEmoji:
                handleMsg_SendEmoji(msgObj);
                break;

            case MsgType.e_PlayerCountNotice:
                handleMsg_PlayerCountNotice(msgObj);
                break;
            case MsgType.e_LocalPlayerCountNotice:
                handleMsg_LocalPlayerCountNotice(msgObj);
                break;
            case MsgType.e_StartDlg:
                handleMsg_StartDlg(msgObj);
                break;
            case MsgType.e_CancelDlg:
                handleMsg_CancelDlg(msgObj);
                break;
            case MsgType.e_AddFriendInGameSer:
                handleMsg_AddFriendInGameSer(msgObj);
                break;
            case MsgType.e_AddFriendNoticeInGameSer:
                handleMsg_AddFriendNoticeInGameSer(msgObj);
                break;
            case MsgType.e_AcceptFriendInGameSer:
                handleMsg_AcceptFriendInGameSer(msgObj);
                break;

            case MsgType.e_ContinuePlayChessNotice:
                handleMsg_ContinuePlayChessNotice(msgObj);
                break;
            case MsgType.e_ContinuePlayChessConfirm:
                handleMsg_ContinuePlayChessConfirm(msgObj);
                break;

            case MsgType.e_OfflineAccountInfo   :
                handleMsg_OfflineAccountInfo(msgObj);
                break;
        }
    }

    /// <summary>
    /// Called every frame from Update. It uses the unscaled delta, so a change to Time.timeScale,
    /// such as a pause, does not slow the heartbeat. Because the check is strict, a send happens on
    /// the first frame past one second: at 60 fps that is after about 60 to 61 frames. The
    /// accumulator then restarts at 0 and drops any leftover fraction.
    /// </summary>
    private void sendHeartbeatMsg()
    {
        if (!isConnected())
        {
            return;
        }

        m_accumSecForHeartbeat += Time.unscaledDeltaTime;
        if (m_accumSecForHeartbeat > cm_heartbeatCycle)
        {
            m_accumSecForHeartbeat = 0;

            HeartbeatReq req = new HeartbeatReq();
            req.m_code = 0x800;
            // m_time carries the unscaled clock value at the moment of sending.
            req.m_time = Time.unscaledTime;
            byte[] bsMsg = serializePass(req, (short)req.m_typeID);
            if (bsMsg == null)
            {
                DebugLog.LogError("序列化失败");
            }
            sendMsg(bsMsg, (short)req.m_typeID);
        }
    }
    /// <summary>
    /// Counts unscaled seconds since the last heartbeat reply or connect. At 6 s or more it zeroes
    /// the counter and stops the client. For example, with replies stalled, frames summing to 6.01
    /// s trigger stopClient on that frame, while a reply at 5.9 s would have reset the count to 0.
    /// </summary>
    private void heatbeatOverTimeProcess()
    {
        m_accumSecForHbOvertime += Time.unscaledDeltaTime;
        if (m_accumSecForHbOvertime >= cm_heartbeatOvertime)
        {
            m_accumSecForHbOvertime = 0;

            DebugLog.LogWarning("服务器心跳回复超时,主动断开连接");
            stopClient();
        }
    }

    /// <summary>
    /// Picks the request class from typeID, casts obj to it with as, and serializes it with
    /// protobuf-net. Only request types listed here can be sent through sendMsgObj; any other
    /// typeID leaves bs null. Sending a new request message needs a case here as well as its
    /// MsgType value. It is static and needs no connection.
    /// </summary>
    public static byte[] serializePass(object obj, short typeID)
    {
        byte[] bs = null;
        switch (typeID)
        {
            #region 心跳
            case (short)MsgType.e_Heartbeat:
                HeartbeatReq heartbeatReq = obj as HeartbeatReq;
                bs = ProtoRuntimeSerialize(heartbeatReq);
                break;
            #endregion

            #region 基础
            case (short)MsgType.e_Login:
                LoginReq loginReq = obj as LoginReq;
                bs = ProtoRuntimeSerialize(loginReq);
                break;
            case (short)MsgType.e_Logout:
                LogoutReq logoutReq = obj as LogoutReq;
                bs = ProtoRuntimeSerialize(logoutReq);
                break;
            case (short)MsgType.e_Register:
                RegisterReq registerReq = obj as RegisterReq;
                bs = ProtoRuntimeSerialize(registerReq);
                break;
            case (short)MsgType.e_PlayerInfo:
                PlayerInfoReq playerInfoReq = obj as PlayerInfoReq;
                bs = ProtoRuntimeSerialize(playerInfoReq);
                break;
            #endregion

            #region 好友
            case (short)MsgType.e_ReferFriendList:
                ReferFriendListReq referFriendListReq = obj as ReferFriendListReq;
                bs = ProtoRuntimeSerialize(referFriendListReq);
                break;
            case (short)MsgType.e_AddFriend:
                AddFriendReq addFriendReq = obj as AddFriendReq;
                bs = ProtoRuntimeSerialize(addFriendReq);
                break;
            case (short)MsgType.e_AcceptFriend:
                AcceptFriendReq acceptFriendReq = obj as AcceptFriendReq;
                bs = ProtoRuntimeSerialize(acceptFriendReq);
                break;
            case (short)MsgType.e_FriendList:
                FriendListReq friendListReq = obj as FriendListReq;
                bs = ProtoRuntimeSerialize(friendListReq);
                break;

            case (short)MsgType.e_MailList:
                MailListReq mailListReq = obj as MailListReq;
                bs = ProtoRuntimeSerialize(mailListReq);
                break;
            case (short)MsgType.e_MailDelete:
                MailDeleteReq mailDeleteReq = obj as MailDeleteReq;
                bs = ProtoRuntimeSerialize(mailDeleteReq);
                break;
            #endregion

            #region 好友房+快开房
            case (short)MsgType.e_Invite:
                InviteReq inviteReq = obj as InviteReq;
                bs = ProtoRuntimeSerialize(inviteReq);
                break;
            case (short)MsgType.e_JoinRoom:
                JoinRoomReq joinRoomReq = obj as JoinRoomReq;
                bs = ProtoRuntimeSerialize(joinRoomReq);
                break;
            case (short)MsgType.e_LeaveRoom:
                LeaveRoomReq leaveRoomReq = obj as LeaveRoomReq;
                bs = ProtoRuntimeSerialize(leaveRoomReq);
                break;
            case (short)MsgType.e_StartPlayChess:
                StartPlayChessReq startPlayChessReq = obj as StartPlayChessReq;
                bs = ProtoRuntimeSerialize(startPlayChessReq);
                break;
            #endregion

            #region 游戏服
            case (short)MsgType.e_EnteRoomGameSer:
                EnteRoomGameSerReq enteRoomGameSerReq = obj as EnteRoomGameSerReq;
                bs = ProtoRuntimeSerialize(enteRoomGameSerReq);
                break;
            case (short)MsgType.e_ThrowDiceGameSer:
                ThrowDiceGameSerReq throwDiceGameSerReq = obj as ThrowDiceGameSerReq;
                bs = ProtoRuntimeSerialize(throwDiceGameSerReq);
                break;
            case (short)MsgType.e_MoveChess:
                MoveChessReq moveChessReq = obj as MoveChessReq;
                bs = ProtoRuntimeSerialize(moveChessReq);
                break;
            #endregion

            #region 匹配
            case (short)MsgType.e_CreateRoom:
                CreateRoomReq createRoomReq = obj as CreateRoomReq;
                bs = ProtoRuntimeSerialize(createRoomReq);
                break;
            case (short)MsgType.e_EnterMatch:
                EnterMatchReq enterMatchReq = obj as EnterMatchReq;
                bs = ProtoRuntimeSerialize(enterMatchReq);
                break;
            case (short)MsgType.e_LeaveMatch:
                LeaveMatchReq leaveMatchReq = obj as LeaveMatchReq;
                bs = ProtoRuntimeSerialize(leaveMatchReq);
                break;
            case (short)MsgType.e_ExitRoomGameSer:
                ExitRoomGameSerReq exitRoomGameSerReq = obj as ExitRoomGameSerReq;
                bs = ProtoRuntimeSerialize(exitRoomGameSerReq);
                break;
            #endregion

            #region 新协议
            case (short)MsgType.e_SearchPlayer://SearchPlayer玩家搜索 
                SearchPlayerReq searchPlayerReq = obj as SearchPlayerReq;
                bs = ProtoRuntimeSerialize(searchPlayerReq);
                break;
            case (short)MsgType.e_DelFriend://DelFriend 删除好友 
                DelFriendReq delFriendReq = obj as DelFriendReq;
                bs = ProtoRuntimeSerialize(delFriendReq);
                break;
            case (short)MsgType.e_FindRoom://FindRoom查找房间 
                FindRoomReq findRoomReq = obj as FindRoomReq;
                bs = ProtoRuntimeSerialize(findRoomReq);
                break;
            case (short)MsgType.e_ModifyPlayerAttribute://ModifyPlayerAttribute修改玩家属性 
                ModifyPlayerAttributeReq modifyPlayerAttributeReq = obj as ModifyPlayerAttributeReq;
                bs = ProtoRuntimeSerialize(modifyPlayerAttributeReq);
                break;
            case (short)MsgType.e_PlayerRecord://PlayerRecord 玩家战绩大厅
                PlayerRecordReq playerRecordReq = obj as PlayerRecordReq;
                bs = ProtoRuntimeSerialize(playerRecordReq);
                break;
            case (short)MsgType.e_PlayerRankings://PlayerRankings 玩家排行榜
                PlayerRankingsReq playerRankingsReq = obj as PlayerRankingsReq;
                bs = ProtoRuntimeSerialize(playerRankingsReq);
                break;
            case (short)MsgType.e_SendMsg://sendMsg 发送文字消息
                SendMsgReq sendMsgReq = obj as SendMsgReq;
                bs = ProtoRuntimeSerialize(sendMsgReq);
                break;
            case (short)MsgType.e_SendEmoji://sendEmoji 发送表情消息
                SendEmojiReq sendEmojiReq = obj as SendEmojiReq;
                bs = ProtoRuntimeSerialize(sendEmojiReq);
                break;
            case (short)MsgType.e_LocalPlayerCountNotice://LocalPlayerCountNotice 玩家本地人数通知
                LocalPlayerCountNoticeReq localPlayerCountNoticeReq = obj as LocalPlayerCountNoticeReq;
                bs = ProtoRuntimeSerialize(localPlayerCountNoticeReq);
                break;
            case (short)MsgType.e_StartDlg://StartDlg 开始托管
                StartDlgReq startDlgReq = obj as StartDlgReq;
                bs = ProtoRuntimeSerialize(startDlgReq);
                break;
            case (short)MsgType.e_CancelDlg://CancelDlg 取消托管
                CancelDlgReq cancelDlgReq = obj as CancelDlgReq;
                bs = ProtoRuntimeSerialize(cancelDlgReq);
                break;
            case (short)MsgType.e_AddFriendInGameSer://AddFriendInGameSer 游戏中添加好友
                AddFriendInGameSerReq addFriendInGameSerReq = obj as AddFriendInGameSerReq;
                bs = ProtoRuntimeSerialize(addFriendInGameSerReq);
                break;
            case (short)MsgType.e_AcceptFriendInGameSer://AcceptFriendInGameSer 游戏中接受好友
                AcceptFriendInGameSerReq acceptFriendInGameSerReq = obj as AcceptFriendInGameSerReq;
                bs = ProtoRuntimeSerialize(acceptFriendInGameSerReq);
                break;
            case (short)MsgType.e_ContinuePlayChessConfirm://ContinuePlayChessConfirm 继续对弈确认
                ContinuePlayChessConfirmReq continuePlayChessConfirmReq = obj as ContinuePlayChessConfirmReq;
                bs = ProtoRuntimeSerialize(continuePlayChessConfirmReq);
                break;

                #endregion
        }
        return bs;
    }
    /// <summary>
    /// Mirror of serializePass for replies: typeID selects the response class the bytes are parsed
    /// as. A new server message therefore needs a case here and a dispatch case in msgProcessPass.
    /// Unknown IDs return null, which msgProcessPass treats as a failure. Some IDs, such as
    /// MakeFriendTimelyNotify, InviteNote and MatchSuccess, appear only here and have no serialize
    /// case.
    /// </summary>
    private static object deserializePass(byte[] bs, short typeID)
    {
        object obj = null;
        switch (typeID)
        {
            case (short)MsgType.e_Exp:
                ExpRes expRes = ProtoRuntimeDeserialize<ExpRes>(bs);
                obj = expRes;
                break;

            #region 心跳
            case (short)MsgType.e_Heartbeat:
                HeartbeatRes heartbeatRes = ProtoRuntimeDeserialize<HeartbeatRes>(bs);
                obj = heartbeatRes;
                break;
            #endregion

            #region 基础
            case (short)MsgType.e_Login:
                LoginRes loginRes = ProtoRuntimeDeserialize<LoginRes>(bs);
                obj = loginRes;
                break;
            case (short)MsgType.e_Logout:
                LogoutRes logoutRes = ProtoRuntimeDeserialize<LogoutRes>(bs);
                obj = logoutRes;
                break;
            case (short)MsgType.e_Register:
                RegisterRes registerRes = ProtoRuntimeDeserialize<RegisterRes>(bs);
                obj = registerRes;
                break;
            case (short)MsgType.e_PlayerInfo:
                PlayerInfoRes playerInfoRes = ProtoRuntimeDeserialize<PlayerInfoRes>(bs);
                obj = playerInfoRes;
                break;
            #endregion

            #region 好友
            case (short)MsgType.e_ReferFriendList:
                ReferFriendListRes referFriendListRes = ProtoRuntimeDeserialize<ReferFriendListRes>(bs);
                obj = referFriendListRes;
                break;
            case (short)MsgType.e_AddFriend:
                AddFriendRes addFriendRes = ProtoRuntimeDeserialize<AddFriendRes>(bs);
                obj = addFriendRes;
                break;
            case (short)MsgType.e_MakeFriendTimelyNotify:
                MakeFriendTimelyNotifyRes makeFriendTimelyNotifyRes = ProtoRuntimeDeserialize<MakeFriendTimelyNotifyRes>(bs);
                obj = makeFriendTimelyNotifyRes;
                break;
            case (short)MsgType.e_AcceptFriend:
                AcceptFriendRes acceptFriendRes = ProtoRuntimeDeserialize<AcceptFriendRes>(bs);
                obj = acceptFriendRes;
                break;
            case (short)MsgType.e_FriendList:
                FriendListRes friendListRes = ProtoRuntimeDeserialize<FriendListRes>(bs);
                obj = friendListRes;
                break;
            case (short)MsgType.e_MailList:
                MailListRes mailListRes = ProtoRuntimeDeserialize<MailListRes>(bs);
                obj = mailListRes;
                break;
            case (short)MsgType.e_MailDelete:
                MailDeleteRes mailDeleteRes = ProtoRuntimeDeserialize<MailDeleteRes>(bs);
                obj = mailDeleteRes;
                break;
            case (short)MsgType.e_FriendOnlineStateNote:
                FriendOnlineStateNoteRes friendOnlineStateNoteRes = ProtoRuntimeDeserialize<FriendOnlineStateNoteRes>(bs);
                obj = friendOnlineStateNoteRes;
                break;
            #endregion

            #region 好友房
            case (short)MsgType.e_Invite:
                InviteRes inviteRes = ProtoRuntimeDeserialize<InviteRes>(bs);
                obj = inviteRes;
                break;
            case (short)MsgType.e_InviteNote:
                InviteNoteRes inviteNoteRes = ProtoRuntimeDeserialize<InviteNoteRes>(bs);
                obj = inviteNoteRes;
                break;
            case (short)MsgType.e_EnterAndUpdateRoom:
                EnterAndUpdateRoomRes enterAndUpdateRoomRes = ProtoRuntimeDeserialize<EnterAndUpdateRoomRes>(bs);
                obj = enterAndUpdateRoomRes;
                break;
            case (short)MsgType.e_JoinRoom:
                JoinRoomRes joinRoomRes = ProtoRuntimeDeserialize<JoinRoomRes>(bs);
                obj = joinRoomRes;
                break;
            case (short)MsgType.e_LeaveRoom:
                LeaveRoomRes leaveRoomRes = ProtoRuntimeDeserialize<LeaveRoomRes>(bs);
                obj = leaveRoomRes;
                break;
            case (short)MsgType.e_StartPlayChess:
                StartPlayChessRes startPlayChessRes = ProtoRuntimeDeserialize<StartPlayChessRes>(bs);
                obj = startPlayChessRes;
                break;
            case (short)MsgType.e_EnterPlayChessNote:
                EnterPlayChessNoteRes enterPlayChessNoteRes = ProtoRuntimeDeserialize<EnterPlayChessNoteRes>(bs);
                obj = enterPlayChessNoteRes;
                break;
            #endregion

            #region 游戏服
            case (short)MsgType.e_EnteRoomGameSer:
                EnteRoomGameSerRes enteRoomGameSerRes = ProtoRuntimeDeserialize<EnteRoomGameSerRes>(bs);
                obj = enteRoomGameSerRes;
                break;
            case (short)MsgType.e_ThrowDiceGameSer:
                ThrowDiceGameSerRes throwDiceGameSerRes = ProtoRuntimeDeserialize<ThrowDiceGameSerRes>(bs);
                obj = throwDiceGameSerRes;
                break;
            case (short)MsgType.e_PlayerCtrlChangeGameSer:
                PlayerCtrlChangeGameSerRes playerCtrlChangeGameSerRes = ProtoRuntimeDeserialize<PlayerCtrlChangeGameSerRes>(bs);
                obj = playerCtrlChangeGameSerRes;
                break;
            case (short)MsgType.e_MoveChess:
                MoveChessRes moveChessRes = ProtoRuntimeDeserialize<MoveChessRes>(bs);
                obj = moveChessRes;
                break;
            case (short)MsgType.e_GoHome:
                GoHomeRes goHomeRes = ProtoRuntimeDeserialize<GoHomeRes>(bs);
                obj = goHomeRes;
                break;
            case (short)MsgType.e_PlayerWin:
                PlayerWinRes playerWinRes = ProtoRuntimeDeserialize<PlayerWinRes>(bs);
                obj = playerWinRes;
                break;
            case (short)MsgType.e_PlayChessEndGameSer:
                PlayChessEndGameSerRes playChessEndGameSerRes = ProtoRuntimeDeserialize<PlayChessEndGameSerRes>(bs);
                obj = playChessEndGameSerRes;
                break;
            #endregion

            #region 匹配
            case (short)MsgType.e_CreateRoom:
                CreateRoomRes createRoomRes = ProtoRuntimeDeserialize<CreateRoomRes>(bs);
                obj = createRoomRes;
                break;
            case (short)MsgType.e_EnterMatch:
                EnterMatchRes enterMatchRes = ProtoRuntimeDeserialize<EnterMatchRes>(bs);
                obj = enterMatchRes;
                break;
            case (short)MsgType.e_LeaveMatch:
                LeaveMatchRes leaveMatchRes = ProtoRuntimeDeserialize<LeaveMatchRes>(bs);
                obj = leaveMatchRes;
                break;
            case (short)MsgType.e_ExitRoomGameSer:
                ExitRoomGameSerRes exitRoomGameSerRes = ProtoRuntimeDeserialize<ExitRoomGameSerRes>(bs);
                obj = exitRoomGameSerRes;
                break;
            #endregion

            #region 新协议
            case (short)MsgType.e_SearchPlayer://SearchPlayer玩家搜索 
                SearchPlayerRes searchPlayerRes = ProtoRuntimeDeserialize<SearchPlayerRes>(bs);
                obj = searchPlayerRes;
                break;
            case (short)MsgType.e_MatchSuccess://MatchSuccess 游服本地推游服匹配成功 
                MatchSuccessRes matchSuccessRes = ProtoRuntimeDeserialize<MatchSuccessRes>(bs);
                obj = matchSuccessRes;
                break;
            case (short)MsgType.e_NewMailNotice://NewMailNotice 新邮件通知 
                NewMailNoticeRes newMailNoticeRes = ProtoRuntimeDeserialize<NewMailNoticeRes>(bs);
                obj = newMailNoticeRes;
                break;
            case (short)MsgType.e_DelFriend://DelFriend删除好友 
                DelFriendRes deerroomRes = ProtoRuntimeDeserialize<DelFriendRes>(bs);
                obj = deerroomRes;
                break;
            case (short)MsgType.e_FindRoom://FindRoom查找房间  
                FindRoomRes findRoomRes = ProtoRuntimeDeserialize<FindRoomRes>(bs);
                obj = findRoomRes;
                break;
            case (short)MsgType.e_ModifyPlayerAttribute://ModifyPlayerAttribute修改玩家属性 
                ModifyPlayerAttributeRes modifyPlayerAttributeRes = ProtoRuntimeDeserialize<ModifyPlayerAttributeRes>(bs);
                obj = modifyPlayerAttributeRes;
                break;
            case (short)MsgType.e_PlayerRecord://PlayerRecord玩家战绩大厅 
                PlayerRecordRes playerRecordRes = ProtoRuntimeDeserialize<PlayerRecordRes>(bs);
                obj = playerRecordRes;
                break;
            case (short)MsgType.e_PlayerRankings://PlayerRankings玩家排行榜 
                PlayerRankingsRes playerRankingsRes = ProtoRuntimeDeserialize<PlayerRankingsRes>(bs);
                obj = playerRankingsRes;
                break;
            case (short)MsgType.e_SendMsg://SendMsg发送文字消息 
                SendMsgRes sendMsgRes = ProtoRuntimeDeserialize<SendMsgRes>(bs);
                obj = sendMsgRes;
                break;
            case (short)MsgType.e_SendEmoji://SendEmoji发送表情消息 
                SendEmojiRes sendEmojiRes = ProtoRuntimeDeserialize<SendEmojiRes>(bs);
                obj = sendEmojiRes;
                break;
            case (short)MsgType.e_PlayerCountNotice://玩家人数通知 
                PlayerCountNoticeRes playerCountNoticeRes = ProtoRuntimeDeserialize<PlayerCountNoticeRes>(bs);
                obj = playerCountNoticeRes;
                break;
            case (short)MsgType.e_LocalPlayerCountNotice://LocalPlayerCountNotice玩家本地人数通知
                LocalPlayerCountNoticeRes localPlayerCountNoticeRes = ProtoRuntimeDeserialize<LocalPlayerCountNoticeRes>(bs);
                obj = localPlayerCountNoticeRes;
                break;
            case (short)MsgType.e_StartDlg://StartDlg开始托管 
                StartDlgRes startDlgRes = ProtoRuntimeDeserialize<StartDlgRes>(bs);
                obj = startDlgRes;
                break;
            case (short)MsgType.e_CancelDlg://CancelDlg取消托管 
                CancelDlgRes cancelDlgRes = ProtoRuntimeDeserialize<CancelDlgRes>(bs);
                obj = cancelDlgRes;
                break;
            case (short)MsgType.e_AddFriendInGameSer://AddFriendInGameSer 游戏中添加好友
                AddFriendInGameSerRes addFriendInGameSerRes = ProtoRuntimeDeserialize<AddFriendInGameSerRes>(bs);
                obj = addFriendInGameSerRes;
                break;
            case (short)MsgType.e_AddFriendNoticeInGameSer://AddFriendNoticeInGameSer游戏中添加好友通知
                AddFriendNoticeInGameSerRes addFriendNoticeInGameSerRes = ProtoRuntimeDeserialize<AddFriendNoticeInGameSerRes>(bs);
                obj = addFriendNoticeInGameSerRes;
                break;
            case (short)MsgType.e_AcceptFriendInGameSer://AcceptFriendInGameSer游戏中接受添加好友 
                AcceptFriendInGameSerRes acceptFriendInGameSerRes = ProtoRuntimeDeserialize<AcceptFriendInGameSerRes>(bs);
                obj = acceptFriendInGameSerRes;
                break;
            case (short)MsgType.e_ContinuePlayChessNotice://ContinuePlayChessNotice继续对弈通知 
                ContinuePlayChessNoticeRes continuePlayChessNoticeRes = ProtoRuntimeDeserialize<ContinuePlayChessNoticeRes>(bs);
                obj = continuePlayChessNoticeRes;
                break;
            case (short)MsgType.e_ContinuePlayChessConfirm://ContinuePlayChessConfirm 继续对弈确认回应  
                ContinuePlayChessConfirmRes continuePlayChessConfirmRes = ProtoRuntimeDeserialize<ContinuePlayChessConfirmRes>(bs);
                obj = continuePlayChessConfirmRes;
                break;
            case (short)MsgType.e_OfflineAccountInfo://玩家下线离线结算回应 
                OfflineAccountInfoRes offlineAccountInfoRes = ProtoRuntimeDeserialize<OfflineAccountInfoRes>(bs);
                obj = offlineAccountInfoRes;
                break;

            #endregion
        }


        return obj;
    }

    /// <summary>
    /// Writes t into a fresh MemoryStream with protobuf-net and copies the written bytes out with
    /// ToArray. The using block disposes the stream before the array is returned.
    /// </summary>
    static byte[] ProtoRuntimeSerialize<T>(T t)
    {
        byte[] bsMsg;
        using (MemoryStream stream = new MemoryStream())
        {
            Serializer.Serialize(stream, t);
            bsMsg = stream.ToArray();
        }
        return bsMsg;
    }
    /// <summary>
    /// Parses the whole byte array as one T with protobuf-net; the MemoryStream wraps bs directly.
    /// </summary>
    static T ProtoRuntimeDeserialize<T>(byte[] bs)
    {
        T t = default(T);
        using (MemoryStream stream = new MemoryStream(bs))
        {
            t = Serializer.Deserialize<T>(stream);
        }
        return t;
    }

    #region 消息处理
    /// <summary>
    /// Return values 0 and 302 both take the success path. Local registration is recorded, and one
    /// second later the login for the current user type is sent again, so its reply returns to
    /// handleMsg_Login. Any other value is only logged.
    /// </summary>
    private void handleMsg_Register(ClientTcp.MsgTypeObject msgObj)
    {
        RegisterRes registerRes = (RegisterRes)msgObj.m_kObj;
        if (registerRes.m_returnValue == 0 || registerRes.m_returnValue == 302)
        {
            Singleton<PlayerDataManager>.Instance.register();

            //这里一定要模拟真实的玩家操作，否则会被请求过快踢下线
            Singleton<TimerManager>.Instance.AddTimer(1f, false, 0, param =>
            {
                switch (Singleton<PlayerDataManager>.Instance.att_user_type)
                {
                    case EUserType.e_Guest:
                        Singleton<GameNetwork>.Instance.guestLogin();
                        break;
                    case EUserType.e_FBUser:
                        Singleton<GameNetwork>.Instance.fbLogin();
                        break;
                }
            });

            //打点：注册成功
            MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.SuccessRegistEventId);
        }
        else
        {
            DebugLog.LogWarning(registerRes.m_returnInfo);
        }
    }
    /// <summary>
    /// On success it stores the player, marks login, fires the success callback once, then
    /// schedules follow-up requests at 2, 3, 4 and 5 s so they go out one second apart. On failure
    /// it clears the player and fires the fail callback. For return value 102 it also sends a
    /// RegisterReq after 0.5 s, and a successful register leads back here through
    /// handleMsg_Register.
    /// </summary>
    private void handleMsg_Login(ClientTcp.MsgTypeObject msgObj)
    {
        LoginRes loginRes = (LoginRes)msgObj.m_kObj;
        if (loginRes.m_returnValue == 0)
        {
            m_player_info = loginRes.m_playerInfoSt;
            Global.PlayerId = m_player_info.m_playerID;
            // The server's user type overwrites the local one before the callback runs, so the
            // success callback sees the confirmed type.
            Singleton<PlayerDataManager>.Instance.setUserType(loginRes.m_userType);
            m_isLogin = true;
            Window<WndMain>.Instance.setLoginState(ELoginState.e_on_login);

            if (m_login_success_callback != null)
            {
                m_login_success_callback();
            }
            // Both callbacks are cleared whichever one fired, which keeps them one-shot.
            m_login_success_callback = null;
            m_login_fail_callback = null;

            if (Singleton<PlayerDataManager>.Instance.att_user_type == EUserType.e_Guest)
            {
                Helper.DotLinearEvent(3, DotConfig.LinearEventIdArray[3], "guest login success");
            }
            else
            {              
                Helper.DotLinearEvent(3, DotConfig.LinearEventIdArray[3], "facebook login success");
            }

            //获取玩家属性
            Singleton<TimerManager>.Instance.AddTimer(2f, false, 0, param =>
            {
                Singleton<GameNetwork>.Instance.modifyPlayerAttribute();
            });

            //拉取FB好友
            Singleton<TimerManager>.Instance.AddTimer(3f, false, 0, param =>
            {
                FacebookMessage.Instance.getMyfBFriendsOnRank();
            });

            //获取人机模式对局数
            Singleton<TimerManager>.Instance.AddTimer(4f, false, 0, param =>
            {
                if (Singleton<PlayerDataManager>.Instance.att_cache_combatcomputernums > 0)
                {
                    // The cached count is checked when the timer fires and sent negated, so 3
                    // cached games become localPlayerCountNotice(1, -3); mode 2 below follows the
                    // same pattern. Nothing is sent when the cache is 0.
                    Singleton<GameNetwork>.Instance.localPlayerCountNotice(1, -Singleton<PlayerDataManager>.Instance.att_cache_combatcomputernums);
                }
            });

            //获取联机模式对局数
            Singleton<TimerManager>.Instance.AddTimer(5f, false, 0, param =>
            {
                if (Singleton<PlayerDataManager>.Instance.att_cache_multiplayernums > 0)
                {
                    Singleton<GameNetwork>.Instance.localPlayerCountNotice(2, -Singleton<PlayerDataManager>.Instance.att_cache_multiplayernums);
                }
            });

            // A shared room id is offered only once. Global.RoomIdFromShare is set before the
            // prompt, so later logins skip it for as long as it stays non-empty.
            string roomid = Helper.GetRoomidFromShare();
            if (string.IsNullOrEmpty(Global.RoomIdFromShare)
                && !string.IsNullOrEmpty(roomid))
            {
                Global.RoomIdFromShare = roomid;

                string message = "Do you want to join the room?";//分享的房间信息  
                if (!Window<WndNotice>.Exist)
                {
                    Window<WndNotice>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                }
                Window<WndNotice>.Instance.setNotice(message, () =>
                {
                    long zRoomid;
                    // The stored id must parse as a long. "12345" leads to findRoom(12345) and
                    // then handleMsg_FindRoom, while "12a" only shows the private-code tip.
                    if (long.TryParse(Global.RoomIdFromShare, out zRoomid))
                    {
                        Singleton<GameNetwork>.Instance.findRoom(zRoomid);
                    }
                    else
                    {
                        Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                        string message_2 = "please enter right private code";
                        Window<WndTips>.Instance.setNotice(message_2);
                    }
                });
            }

            // Runs on every successful login, after the share prompt is set up.
            Singleton<PlayerDataManager>.Instance.setPlayerRecord(m_player_info);

            //打点：连接服务器成功
            MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.SuccessServersEventId);
        }
        else
        {
            m_player_info = null;
            m_isLogin = false;

            // Return value 102 moves the UI to register state and, after 0.5 s, registers with
            // att_id as the name. Every other failure returns the UI to not-logged-in.
            if (loginRes.m_returnValue == 102)
            {
                Window<WndMain>.Instance.setLoginState(ELoginState.e_register);
                //这里一定要模拟真实的玩家操作，否则会被请求过快踢下线
                Singleton<TimerManager>.Instance.AddTimer(0.5f, false, 0, param =>
                {
                    RegisterReq registerReq = new RegisterReq();
                    registerReq.m_name = Singleton<PlayerDataManager>.Instance.att_id;
                    // Sent through the static Instance, so it goes through whichever Client holds
                    // that slot when the timer fires.
                    Instance.sendMsgObj(registerReq, (short)registerReq.m_typeID);

                    //打点：主动发起注册动作
                    MyUmengMng.Instance.AnalyticsEvent_Common(DotConfig.InitiateRegistEventId);
                });

            }
            else
            {
                Window<WndMain>.Instance.setLoginState(ELoginState.e_not_login);
            }

            if (m_login_fail_callback != null)
            {
                m_login_fail_callback();
            }
            m_login_success_callback = null;
            m_login_fail_callback = null;
        }
    }
    /// <summary>
    /// A successful logout clears the player. If att_change_login_type was set, it logs in again
    /// with that type one second later, and the field is reset inside the timer. If a disconnect
    /// resets the field to e_None within that second, the timer's switch sends nothing. A failed
    /// logout leaves login state unchanged.
    /// </summary>
    private void handleMsg_Logout(ClientTcp.MsgTypeObject msgObj)
    {
        LogoutRes logoutRes = (LogoutRes)msgObj.m_kObj;
        if (logoutRes.m_returnValue == 0)
        {
            m_player_info = null;
            m_isLogin = false;
            Window<WndMain>.Instance.setLoginState(ELoginState.e_not_login);

            if (m_change_login_type != EUserType.e_None)
            {
                Singleton<TimerManager>.Instance.AddTimer(1f, false, 0, param =>
                {
                    switch (m_change_login_type)
                    {
                        case EUserType.e_Guest:
                            Singleton<GameNetwork>.Instance.guestLogin();
                            break;
                        case EUserType.e_FBUser:
                            Singleton<GameNetwork>.Instance.fbLogin();
                            break;
                    }
                    m_change_login_type = EUserType.e_None;
                });
            }
        }
        else
        {
            Debug.Log("now logout fail");
            Debug.LogWarning(logoutRes.m_returnInfo);
        }
    }
    /// <summary>
    /// On success the player info window opens, and the friends window is deactivated through its
    /// GameObject rather than Hide. Every failure shows the same not-found tip.
    /// </summary>
    private void handleMsg_SearchPlayer(ClientTcp.MsgTypeObject msgObj)
    {
        SearchPlayerRes searchPlayerRes = (SearchPlayerRes)msgObj.m_kObj;
        if (searchPlayerRes.m_returnValue == 0)
        {
            Debug.Log("now search Player success");
            Window<WndNetPlayerInfo>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
            Window<WndFriends>.Instance.WndObject.SetActive(false);//界面统一控制
            Window<WndNetPlayerInfo>.Instance.setInfo(searchPlayerRes.m_playerInfo);
        }
        else
        {
            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            string message = "No search for buddy";
            Window<WndTips>.Instance.setNotice(message);

            Debug.Log("now search Player failure");
            Debug.LogWarning(searchPlayerRes.m_returnInfo);
        }
    }

    /// <summary>
    /// A null list and an empty list are both only logged. The refer window is filled only if it
    /// exists, so a reply that arrives after it closes has no visible effect.
    /// </summary>
    private void handleMsg_ReferFriendList(ClientTcp.MsgTypeObject msgObj)
    {
        ReferFriendListRes referFriendListRes = (ReferFriendListRes)msgObj.m_kObj;
        if (referFriendListRes.m_returnValue == 0)
        {
            List<FriendInfoSt> list = referFriendListRes.m_friendInfoList;
            if (list == null)
            {
                Debug.Log("refer friend list is null");
            }
            else
            {
                if (list.Count > 0)
                {
                    if (Window<WndReferFriend>.Exist)
                    {
                        Window<WndReferFriend>.Instance.createReferFriendItem(list);
                    }
                }
                else
                {
                    Debug.Log("no recommended friends");
                }
            }
        }
        else
        {
            Debug.Log("now get refer friend list fail");
            Debug.LogWarning(referFriendListRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Only logs. Return value 701 gets its own log line, separate from other failures, and no
    /// window reacts.
    /// </summary>
    private void handleMsg_AddFriend(ClientTcp.MsgTypeObject msgObj)
    {
        AddFriendRes addFriendRes = (AddFriendRes)msgObj.m_kObj;
        if (addFriendRes.m_returnValue == 0)
        {
            Debug.Log("now add friend success");
        }
        else if (addFriendRes.m_returnValue == 701)
        {
            Debug.Log("the player you added before is already your friend");
        }
        else
        {
            Debug.Log("now add friend fail");
            Debug.LogWarning(addFriendRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Shows an accept prompt for an incoming friend request. The display name uses the FB nickname
    /// only when FB is logged in and that nickname is non-empty; otherwise it shows the game
    /// nickname. Accepting sends acceptFriendRequest with the applicant's id captured in the
    /// lambda, and its reply arrives in handleMsg_AcceptFriend.
    /// </summary>
    private void handleMsg_MakeFriendTimelyNotify(ClientTcp.MsgTypeObject msgObj)
    {
        MakeFriendTimelyNotifyRes makeFriendTimelyNotifyRes = (MakeFriendTimelyNotifyRes)msgObj.m_kObj;
        if (makeFriendTimelyNotifyRes.m_returnValue == 0)
        {
            Debug.Log("now receive prompt notification from friends return success");
            FriendInfoSt ApplicantInfo = makeFriendTimelyNotifyRes.m_friendInfo;
                    
            string nickname = ApplicantInfo.m_playerInfo.m_nickname;
            if (Facebook.Unity.FB.IsLoggedIn && !string.IsNullOrEmpty(ApplicantInfo.m_playerInfo.m_nickname_fb))
            {
                nickname = ApplicantInfo.m_playerInfo.m_nickname_fb;
            }
            string str = nickname + "\n";
            str += "Want to add you as friend";

            if (!Window<WndNotice>.Exist)
            {
                Window<WndNotice>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            }
            Window<WndNotice>.Instance.setNotice(str, () =>
            {
                Singleton<GameNetwork>.Instance.acceptFriendRequest(ApplicantInfo.m_playerInfo.m_playerID);
            });
                      
        }
        else
        {
            Debug.Log("now add friend timely notify fail");
            Debug.LogWarning(makeFriendTimelyNotifyRes.m_returnInfo);
        }
    }
    /// <summary>
    /// The friend list is fetched again 0.5 s later only when no chess game exists and the friends
    /// window is visible when the timer fires. The local friend count goes up on every success
    /// regardless.
    /// </summary>
    private void handleMsg_AcceptFriend(ClientTcp.MsgTypeObject msgObj)
    {
        AcceptFriendRes acceptFriendRes = (AcceptFriendRes)msgObj.m_kObj;
        if (acceptFriendRes.m_returnValue == 0)
        {
            Debug.Log("now accept friend success");
            if (Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                Singleton<TimerManager>.Instance.AddTimer(0.5f, false, 0, param =>
                {
                    if (Window<WndFriends>.Exist && Window<WndFriends>.Instance.IsVisible)
                    {
                        Singleton<GameNetwork>.Instance.getFriendList();
                    }
                });
            }

            Singleton<PlayerDataManager>.Instance.addFriendnum();
        }
        else
        {
            Debug.Log("now accept friend fail");
            Debug.LogWarning(acceptFriendRes.m_returnInfo);
        }
    }
    /// <summary>
    /// After a successful delete, the friend list is fetched again 0.5 s later if the friends
    /// window is visible then; that list comes back through handleMsg_FriendList.
    /// </summary>
    private void handleMsg_DelFriend(ClientTcp.MsgTypeObject msgObj)
    {
        DelFriendRes delFriendRes = (DelFriendRes)msgObj.m_kObj;
        if (delFriendRes.m_returnValue == 0)
        {
            Debug.Log("now delete friend success");
            Singleton<TimerManager>.Instance.AddTimer(0.5f, false, 0, param =>
            {
                if (Window<WndFriends>.Exist && Window<WndFriends>.Instance.IsVisible)
                {
                    Singleton<GameNetwork>.Instance.getFriendList();
                }
            });
        }
        else
        {
            Debug.Log("now delete friend fail");
            Debug.LogWarning(delFriendRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Fills whichever of the friends and room-invite windows is visible with the same list. An
    /// empty list calls neither window, so both keep whatever they showed; a failed reply clears
    /// both visible lists.
    /// </summary>
    private void handleMsg_FriendList(ClientTcp.MsgTypeObject msgObj)
    {
        FriendListRes friendListRes = (FriendListRes)msgObj.m_kObj;
        if (friendListRes.m_returnValue == 0)
        {
            List<FriendInfoSt> list = friendListRes.m_friendInfoList;
            if (list == null)
            {
                Debug.Log("friend list is null");
            }
            else
            {
                if (list.Count > 0)
                {
                    if (Window<WndFriends>.Exist && Window<WndFriends>.Instance.IsVisible)
                    {
                        Window<WndFriends>.Instance.createLudoFriendsList(list);
                    }
                    if (Window<WndRoomInvite>.Exist && Window<WndRoomInvite>.Instance.IsVisible)
                    {
                        Window<WndRoomInvite>.Instance.createLudoFriendsList(list);
                    }
                }
                else
                {
                    Debug.Log("the number of friend list is 0");
                }
            }
        }
        else
        {
            Debug.Log("now get friend list fail");
            Debug.LogWarning(friendListRes.m_returnInfo);
            if (Window<WndFriends>.Exist && Window<WndFriends>.Instance.IsVisible)
            {
                Window<WndFriends>.Instance.clearLudoFriendsList();
            }
            if (Window<WndRoomInvite>.Exist && Window<WndRoomInvite>.Instance.IsVisible)
            {
                Window<WndRoomInvite>.Instance.clearLudoFriendsList();
            }
        }
    }
    /// <summary>
    /// Processed only while the friends window is visible; otherwise nothing is shown. Mail is
    /// split by type into friend requests (apply list) and room invitations (challenge list). Other
    /// types go into neither list but are still logged. Each list is pushed to the window only when
    /// it is non-empty.
    /// </summary>
    private void handleMsg_MailList(ClientTcp.MsgTypeObject msgObj)
    {
        MailListRes mailListRes = (MailListRes)msgObj.m_kObj;
        if (mailListRes.m_returnValue == 0)
        {
            List<MailInfoSt> list = mailListRes.m_mailList;
            if (list == null)
            {
                Debug.Log("mail list is null");
            }
            else
            {
                if (list.Count > 0)
                {
                    if (Window<WndFriends>.Exist && Window<WndFriends>.Instance.IsVisible)
                    {
                        List<MailInfoSt> me_makeFriend = new List<MailInfoSt>();
                        List<MailInfoSt> me_roomInvitation = new List<MailInfoSt>();

                        for (int i = 0; i < list.Count; i++)
                        {
                            switch (list[i].m_mailType)
                            {
                                case EMailType.e_makeFriend://让我加好友
                                    me_makeFriend.Add(list[i]);
                                    break;
                                case EMailType.e_invite://在房间里邀请我
                                    me_roomInvitation.Add(list[i]);
                                    break;
                            }

                            Debug.Log("---------------一条邮件信息如下:---------------");
                            Debug.Log(list[i].m_mailContent);
                            Debug.Log("-----------------------------------------------");
                        }

                        if (me_makeFriend.Count > 0)
                        {
                            Window<WndFriends>.Instance.createApplyList(me_makeFriend);
                        }
                        if (me_roomInvitation.Count > 0)
                        {
                            Window<WndFriends>.Instance.createChallengeList(me_roomInvitation);
                        }
                    }
                }
                else
                {
                    Debug.Log("the number of mail list is 0");
                }
            }
        }
        else
        {
            Debug.Log("now get mail list fail");
            Debug.LogWarning(mailListRes.m_returnInfo);
        }
    }
    /// <summary>
    /// The notice carries no mail itself. It only triggers getMailList, and only while the friends
    /// window is visible, so the new list arrives through handleMsg_MailList.
    /// </summary>
    private void handleMsg_NewMailNotice(ClientTcp.MsgTypeObject msgOb)
    {
        NewMailNoticeRes newMailNoticeRes = (NewMailNoticeRes)msgOb.m_kObj;
        if (newMailNoticeRes.m_returnValue == 0)
        {
            Debug.Log("there are new mail");
            if (Window<WndFriends>.Exist && Window<WndFriends>.Instance.IsVisible)
            {
                Singleton<GameNetwork>.Instance.getMailList();               
            }
        }
        else
        {
            Debug.Log("new mail notification error received");
            Debug.LogWarning(newMailNoticeRes.m_returnInfo);      
        }
    }
    /// <summary>
    /// The mail id is tried against the apply items first; deleteChallengeItem runs only when
    /// deleteApplyItem returns false.
    /// </summary>
    private void handleMsg_MailDelete(ClientTcp.MsgTypeObject msgObj)
    {
        MailDeleteRes mailDeleteRes = (MailDeleteRes)msgObj.m_kObj;
        if (mailDeleteRes.m_returnValue == 0)
        {
            if (Window<WndFriends>.Exist && Window<WndFriends>.Instance.IsVisible)
            {
                //通过mail id找到Apply的Item或者Challenge的Item将其销毁
                if (!Window<WndFriends>.Instance.deleteApplyItem(mailDeleteRes.m_mailid))
                {
                    Window<WndFriends>.Instance.deleteChallengeItem(mailDeleteRes.m_mailid);
                }
            } 
        }
        else
        {
            Debug.Log("now delete Mail fail");
            Debug.LogWarning(mailDeleteRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Pushes the friend's new state and placement to the friends and room-invite windows, each
    /// only if visible.
    /// </summary>
    private void handleMsg_FriendOnlineStateNote(ClientTcp.MsgTypeObject msgObj)
    {
        FriendOnlineStateNoteRes friendOnlineStateNoteRes = (FriendOnlineStateNoteRes)msgObj.m_kObj;
        if (friendOnlineStateNoteRes.m_returnValue == 0)
        {
            if (Window<WndFriends>.Exist && Window<WndFriends>.Instance.IsVisible)
            {
                Window<WndFriends>.Instance.changeLudoFriendItemState(friendOnlineStateNoteRes.m_friendPlayerInfo,
                                                                 friendOnlineStateNoteRes.m_friendPlacement);
            }
            if (Window<WndRoomInvite>.Exist && Window<WndRoomInvite>.Instance.IsVisible)
            {
                Window<WndRoomInvite>.Instance.changeLudoFriendItemState(friendOnlineStateNoteRes.m_friendPlayerInfo,
                                                                 friendOnlineStateNoteRes.m_friendPlacement);
            }
        }
        else
        {
            Debug.Log("friend online status notification fail");
            Debug.LogWarning(friendOnlineStateNoteRes.m_returnInfo);
        }
    }

    /// <summary>
    /// Success is only logged. Among the failures, only return value 5 shows the player a tip; the
    /// others are only logged.
    /// </summary>
    private void handleMsg_Invite(ClientTcp.MsgTypeObject msgObj)
    {
        InviteRes inviteRes = (InviteRes)msgObj.m_kObj;
        if (inviteRes.m_returnValue == 0)
        {
            Debug.Log("building and invitation to enter the room successfully");
        }
        else
        {
            Debug.Log("building and invitation to enter the room fail");
            Debug.LogWarning(inviteRes.m_returnInfo);
            if (inviteRes.m_returnValue == 5)
            {
                Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                string message = "buddy is in other rooms";
                Window<WndTips>.Instance.setNotice(message);
            }
        }
    }
    /// <summary>
    /// Shows an invite prompt naming the inviter, with the FB nickname when available. The coin
    /// check happens when the player accepts, not on arrival. With 500 coins and a round cost of
    /// 1000, the player only gets a not-enough-coins tip. With enough coins, an open room is left
    /// first and the join is sent 1 s later; otherwise the join goes out at once.
    /// </summary>
    private void handleMsg_InviteNote(ClientTcp.MsgTypeObject msgObj)
    {
        InviteNoteRes res = (InviteNoteRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("now received notice of room invitation");
            PlayerInfoSt inviterInfo = res.m_inviterPlayerInfo;

            string nickname = inviterInfo.m_nickname;
            if (Facebook.Unity.FB.IsLoggedIn && !string.IsNullOrEmpty(inviterInfo.m_nickname_fb))
            {
                nickname = inviterInfo.m_nickname_fb;
            }

            string str = nickname + "\n";
            str += "Invite you to join the room";

            if (!Window<WndNotice>.Exist)
            {
                Window<WndNotice>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            }           
            Window<WndNotice>.Instance.setNotice(str, () =>{
                RoomInfoSt roomInfo = res.m_roomInfo;
                if (Singleton<PlayerDataManager>.Instance.getCoin() >= roomInfo.m_roundCoin)
                {
                    if (Window<WndRoom>.Exist)
                    {
                        Window<WndRoom>.Instance.leaveRoom();
                        Singleton<TimerManager>.Instance.AddTimer(1f, false, 0, param => {
                            Singleton<GameNetwork>.Instance.joinRoom(res.m_roomid);
                        });
                    }
                    else
                    {
                        Singleton<GameNetwork>.Instance.joinRoom(res.m_roomid);
                    }
                }
                else
                {
                    Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                    string message = "Gold coin is not enough";
                    Window<WndTips>.Instance.setNotice(message);
                }
            });              
        }
        else
        {
            Debug.Log("notification of room invitation fail");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Handles both entering a room and later updates to it. If Helper.isLevelRoom is set, this one
    /// reply is used to leave instead: the flag is cleared and leaveRoom goes out 1 s later with
    /// the unchanged Global.RooomId. Otherwise any running map is torn down, the room id and
    /// per-round coin are stored, and in room mode the room window is opened or refreshed.
    /// </summary>
    private void handleMsg_EnterAndUpdateRoom(ClientTcp.MsgTypeObject msgObj)
    {
        EnterAndUpdateRoomRes enterAndUpdateRoomRes = (EnterAndUpdateRoomRes)msgObj.m_kObj;
        if (enterAndUpdateRoomRes.m_returnValue == 0)
        {
            Debug.Log("now notification of entering and updating rooms success");

            if (Helper.isLevelRoom)
            {
                Helper.isLevelRoom = false;

                Singleton<TimerManager>.Instance.AddTimer(1f, false, 0, param =>
                {
                    Singleton<GameNetwork>.Instance.leaveRoom(Global.RooomId);
                });
            }
            else
            {
                if (!Singleton<MapManager>.Instance.att_is_destroy)
                {
                    Singleton<MapManager>.Instance.destroyMap();
                    Helper.closeLocalHud();
                    Window<WndMain>.Instance.Show();
                    Helper.PlayBgm("bgm_zhujiemian");
                }

                // The PlayingChessCoin stored here is what handleMsg_EnteRoomGameSer later uses to
                // compute the win reward.
                Global.RooomId = enterAndUpdateRoomRes.m_roomid;
                Global.PlayingChessCoin = enterAndUpdateRoomRes.m_roomInfo.m_roundCoin;

                // In other play modes the id and coin are still recorded, but no room window
                // opens.
                if (Global.PlayingChessWay == EPlayingChessWay.e_pcw_room)
                {
                    Helper.closeLowPriorityWnd();
                    if (!Window<WndRoom>.Exist)
                    {
                        Window<WndRoom>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                    }

                    Window<WndRoom>.Instance.setRoom(enterAndUpdateRoomRes);
                }
            }

        }
        else
        {
            Debug.Log("notification of entering and updating rooms fail");
            Debug.LogWarning(enterAndUpdateRoomRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Any failure shows the private-code tip, whatever the return value.
    /// </summary>
    private void handleMsg_JoinRoom(ClientTcp.MsgTypeObject msgObj)
    {
        JoinRoomRes joinRoomRes = (JoinRoomRes)msgObj.m_kObj;
        if (joinRoomRes.m_returnValue == 0)
        {
            Debug.Log("join the room success");
        }
        else
        {
            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            string message = "please enter right private code";
            Window<WndTips>.Instance.setNotice(message);
            Debug.Log("join the room fail");
            Debug.LogWarning(joinRoomRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Checks coins before joining. With 200 coins and a round cost of 500, only a tip is shown;
    /// otherwise joinRoom is sent 0.5 s later, and its reply comes back to handleMsg_JoinRoom. A
    /// failed search shows the private-code tip.
    /// </summary>
    private void handleMsg_FindRoom(ClientTcp.MsgTypeObject msgObj)
    {
        FindRoomRes res = (FindRoomRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("found the corresponding room");
            if (Singleton<PlayerDataManager>.Instance.getCoin() < res.m_roomInfo.m_roundCoin)
            {
                Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
                string message = "Your coins are not enough";
                Window<WndTips>.Instance.setNotice(message);
            }
            else
            {
                Singleton<TimerManager>.Instance.AddTimer(0.5f, false, 0, param =>
                {
                    Singleton<GameNetwork>.Instance.joinRoom(res.m_roomid);
                });
            }
        }
        else
        {
            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            string message = "please enter right private code";
            Window<WndTips>.Instance.setNotice(message);
            Debug.Log("no corresponding room was found");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Resets Global.RooomId to 0 and unwinds the room UI: the room window closes, the build-room
    /// and friends windows are hidden if visible, and the main window is shown.
    /// </summary>
    private void handleMsg_LeaveRoom(ClientTcp.MsgTypeObject msgObj)
    {
        LeaveRoomRes leaveRoomRes = (LeaveRoomRes)msgObj.m_kObj;
        if (leaveRoomRes.m_returnValue == 0)
        {
            Debug.Log("leave the room success");
            Global.RooomId = 0;
            if (Window<WndRoom>.Exist)
            {
                Window<WndRoom>.Instance.closeRoom();
            }
            if (Window<WndBuildRoom>.Instance.IsVisible)
            {
                Window<WndBuildRoom>.Instance.Hide();
            }
            if (Window<WndFriends>.Instance.IsVisible)
            {
                Window<WndFriends>.Instance.Hide();//关闭好友详情界面 
            }
            Window<WndMain>.Instance.Show();//子界面关闭时显示主界面
        }
        else
        {
            Debug.Log("leave the room fail");
            Debug.LogWarning(leaveRoomRes.m_returnInfo);
        }
    }

    /// <summary>
    /// Only logs the outcome; no state changes here.
    /// </summary>
    private void handleMsg_StartPlayChess(ClientTcp.MsgTypeObject msgObj)
    {
        StartPlayChessRes startPlayChessRes = (StartPlayChessRes)msgObj.m_kObj;
        if (startPlayChessRes.m_returnValue == 0)
        {
            Debug.Log("the game start play chess started success");
        }
        else
        {
            Debug.Log("the game start play chess started fail");
            Debug.LogWarning(startPlayChessRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Moves the client from the central server to the game server named in the push. The occlusion
    /// mask goes up first; onClosePass keeps it up for an active exit, and
    /// handleMsg_EnteRoomGameSer hides it. In matching mode the switch waits 3 s while the match
    /// animation plays; other modes switch at once.
    /// </summary>
    private void handleMsg_EnterPlayChessNote(ClientTcp.MsgTypeObject msgObj)
    {
        EnterPlayChessNoteRes res = (EnterPlayChessNoteRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("now receive notification of entering play chess");

            //显示遮罩
            Window<WndOcclusion>.Instance.Show();

            //播放匹配完成动画
            if (Global.PlayingChessWay == EPlayingChessWay.e_pcw_matching)
            {
                if (Window<WndMatchingSeek>.Exist)
                {
                    Window<WndMatchingSeek>.Instance.playMatchingAnim();
                }
                Singleton<TimerManager>.Instance.AddTimer(3f, false, 0, param => {

                    // Order matters. m_is_activeExit is set before stopClient so the close is
                    // handled as deliberate. The reconnect callback is stored before
                    // connectGameSer, so the first connect and any automatic retry both send
                    // enteRoomGameSer.
                    m_is_activeExit = true;
                    stopClient();

                    Global.RooomId = res.m_roomid;
                    setRconnectCallback(Singleton<GameNetwork>.Instance.enteRoomGameSer);
                    connectGameSer(res.m_gameSerIp, res.m_gameSerPort
                                            , Singleton<GameNetwork>.Instance.enteRoomGameSer);
                });
            }
            else
            {
                // Same switch as above, without the animation delay.
                m_is_activeExit = true;
                stopClient();

                Global.RooomId = res.m_roomid;
                setRconnectCallback(Singleton<GameNetwork>.Instance.enteRoomGameSer);
                connectGameSer(res.m_gameSerIp, res.m_gameSerPort
                                        , Singleton<GameNetwork>.Instance.enteRoomGameSer);
            }
        }
        else
        {
            // On failure no switch happens, so the mask shown for it is removed.
            Window<WndOcclusion>.Instance.Hide();
            Debug.Log("failure to receive play chess notification");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Builds the networked chess game once the game server accepts the room entry. Every lobby
    /// window is hidden or closed, any running chess game is destroyed, and a new one is created
    /// with the local colour, win reward and extra reward. On failure any game and map are torn
    /// down and the client returns to the central server. The occlusion mask from
    /// handleMsg_EnterPlayChessNote is hidden on every path.
    /// </summary>
    private void handleMsg_EnteRoomGameSer(ClientTcp.MsgTypeObject msgObj)
    {
        EnteRoomGameSerRes enteRoomGameSerRes = (EnteRoomGameSerRes)msgObj.m_kObj;
        if (enteRoomGameSerRes.m_returnValue == 0)
        {
            Debug.Log("enter the chess room successfully, you can play this game");
            // A success with no sync info is only logged, so no game is created and the lobby
            // windows stay as they are.
            if (enteRoomGameSerRes.m_playChessSyncInfo == null)
            {
                Debug.Log("信息为空 不能创建网络对弈棋局");
            }
            else
            {

                // Windows are hidden here only when visible; further down, the matching, room and
                // tip windows are closed outright when they exist.
                if (Window<WndSingleModeReady>.Instance.IsVisible)
                {
                    Window<WndSingleModeReady>.Instance.Hide();
                }
                if (Window<WndSingleModeMpReady>.Instance.IsVisible)
                {
                    Window<WndSingleModeMpReady>.Instance.Hide();
                }
                if (Window<WndFriends>.Instance.IsVisible)
                {
                    Window<WndFriends>.Instance.Hide();
                }
                if (Window<WndBuildRoom>.Instance.IsVisible)
                {
                    Window<WndBuildRoom>.Instance.Hide();
                }
                if (Window<WndMatching>.Instance.IsVisible)
                {
                    Window<WndMatching>.Instance.Hide();
                }
                if (Window<WndRoomInvite>.Instance.IsVisible)
                {
                    Window<WndRoomInvite>.Instance.Hide();
                }
                if (Window<WndInfoEditor>.Instance.IsVisible)
                {
                    Window<WndInfoEditor>.Instance.Hide();
                }
                if (Window<WndSetting>.Instance.IsVisible)
                {
                    Window<WndSetting>.Instance.Hide();
                }
                if (Window<WndAchievement>.Instance.IsVisible)
                {
                    Window<WndAchievement>.Instance.Hide();
                }
                if (Window<WndSpin>.Instance.IsVisible)
                {
                    Window<WndSpin>.Instance.Hide();
                }
                if (Window<WndBox>.Instance.IsVisible)
                {
                    Window<WndBox>.Instance.Hide();
                }
                if (Window<WndRank>.Instance.IsVisible)
                {
                    Window<WndRank>.Instance.Hide();
                }
                if (Window<WndShop>.Instance.IsVisible)
                {
                    Window<WndShop>.Instance.Hide();
                }
                if (Window<WndMatchingReady>.Exist)
                {
                    Window<WndMatchingReady>.Instance.Close();
                }
                if (Window<WndMatchingSeek>.Exist)
                {
                    Window<WndMatchingSeek>.Instance.Close();
                }
                if (Window<WndRoom>.Exist)
                {
                    Window<WndRoom>.Instance.Close();
                }
                if (Window<WndTips>.Exist)
                {
                    Window<WndTips>.Instance.Close();
                }
                if (Window<WndMain>.Instance.IsVisible)
                {
                    Window<WndMain>.Instance.Hide();
                }

                Debug.Log("信息不为空 创建网络对弈棋局");
                Helper.StopBgm();


                // Any existing game is destroyed first so the att_is_destroy check below can let
                // the new one be created.
                if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
                {
                    Singleton<ChessGameMng>.Instance.destroyChessGame();
                    Window<WndSingleModeHud>.Instance.Close();
                }

                if (Singleton<ChessGameMng>.Instance.att_is_destroy)
                {
                    // Colour defaults to red and is replaced by the player's choice in room or
                    // matching mode.
                    EColorType rePorColor = EColorType.e_ct_red;
                    if (Global.PlayingChessWay == EPlayingChessWay.e_pcw_room)
                    {
                        rePorColor = Global.RoomPlaySelColor;
                    }
                    else if (Global.PlayingChessWay == EPlayingChessWay.e_pcw_matching)
                    {
                        rePorColor = Global.MatchingPlaySelColor;
                    }

                    // A positive per-round coin is saved to PlayerPrefs. A zero or negative one is
                    // restored from the last saved value, or 0 if none was ever saved, which then
                    // gives a reward of 1.
                    if (Global.PlayingChessCoin > 0)
                    {
                        PlayerPrefs.SetInt("PlayingChessCoin", (int)Global.PlayingChessCoin);
                    }
                    else
                    {
                        Global.PlayingChessCoin = PlayerPrefs.GetInt("PlayingChessCoin");
                    }

                    // Two-player reward: players × coin − 10% of coin, truncated, plus 1. With 2
                    // players and 100 coins: 2×100 − 10 = 190, which gives 191.
                    int winCoin = (int)(enteRoomGameSerRes.m_playChessSyncInfo.m_playChessInfoList.Count * Global.PlayingChessCoin
                                        - Global.PlayingChessCoin * 0.1f) + 1;

                    int addCoin = 0;//额外奖励(第三第四名的奖励)
                    // With more than two players the reward is (players − 1) × coin − (players −
                    // 2) × 10% of coin, truncated, plus 1, with a fixed extra reward of 100. With
                    // 4 players and 100 coins: 3×100 − 2×10 = 280, which gives 281. With 3
                    // players: 200 − 10 = 190, which gives 191.
                    if (enteRoomGameSerRes.m_playChessSyncInfo.m_playChessInfoList.Count > 2)//如果为四人局
                    {
                        winCoin = (int)((enteRoomGameSerRes.m_playChessSyncInfo.m_playChessInfoList.Count - 1) * Global.PlayingChessCoin
                                        - (enteRoomGameSerRes.m_playChessSyncInfo.m_playChessInfoList.Count - 2) * Global.PlayingChessCoin * 0.1f) + 1;

                        //额外奖励(第三第四名的奖励)
                        addCoin = 100;
                    }
                    Singleton<ChessGameMng>.Instance.createChessGame(Global.PlayingChessWay, enteRoomGameSerRes.m_playChessSyncInfo, rePorColor
                                                                                                            , winCoin, addCoin);

                    Helper.PlayAudio("sound_kaishi");

                    // A freshly created game is not a replay; handleMsg_ExitRoomGameSer reads this
                    // flag when deciding whether to reopen room or matching.
                    Global.NetFightIsReplay = false;
                }
            }
        }
        else
        {
            Debug.Log("failing to enter the chess room, you cannot play this game");
            Debug.LogWarning(enteRoomGameSerRes.m_returnInfo);
            // Teardown runs only if a game exists, but returnCenterSer is called either way.
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                Singleton<MapManager>.Instance.destroyMap();
                Singleton<ChessGameMng>.Instance.destroyChessGame();
                if (Window<WndSingleModeHud>.Exist)
                {
                    Window<WndSingleModeHud>.Instance.Close();
                }
                Window<WndMain>.Instance.Show();
                Helper.PlayBgm("bgm_zhujiemian");
            }
            Singleton<GameNetwork>.Instance.returnCenterSer();
        }

        // Reached on success, on empty sync info and on failure alike.
        Window<WndOcclusion>.Instance.Hide();
    }

    /// <summary>
    /// Game-server replies such as this one are applied only while a chess game exists; one that
    /// arrives after teardown is logged and otherwise ignored. Here the server's dice number for a
    /// force goes to ChessGameMng, with a sound.
    /// </summary>
    private void handleMsg_ThrowDiceGameSer(ClientTcp.MsgTypeObject msgObj)
    {
        ThrowDiceGameSerRes res = (ThrowDiceGameSerRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("request to throw the dice successed");
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                Helper.PlayAudio("sound_touzi");
                Singleton<ChessGameMng>.Instance.getThrowNumFromGameSer(res.m_force, res.m_diceNum);
            }
        }
        else
        {
            Debug.Log("request to throw the dice failed");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Passes the whole response to ChessGameMng.playerCtrlChange, but only while a game exists.
    /// </summary>
    private void handleMsg_PlayerCtrlChangeGameSer(ClientTcp.MsgTypeObject msgObj)
    {
        PlayerCtrlChangeGameSerRes res = (PlayerCtrlChangeGameSerRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("player switching success");
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                Singleton<ChessGameMng>.Instance.playerCtrlChange(res);
            }

        }
        else
        {
            Debug.Log("failure of player operation switching");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Applies the server's move to the local board, but only while a game exists.
    /// </summary>
    private void handleMsg_MoveChess(ClientTcp.MsgTypeObject msgObj)
    {
        MoveChessRes res = (MoveChessRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("successful access to chess message");
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                Singleton<ChessGameMng>.Instance.moveChess(res.m_moveChess);
            }
        }
        else
        {
            Debug.Log("there is a mistake in getting the chess message");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Plays a sound and vibrates, then passes the piece and the server's cooldown time to goHome.
    /// </summary>
    private void handleMsg_GoHome(ClientTcp.MsgTypeObject msgObj)
    {
        GoHomeRes res = (GoHomeRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("get home news successfully");
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                Helper.PlayAudio("sound_caizi");
                Helper.VibrateShack(140);//振动140毫秒
                Singleton<ChessGameMng>.Instance.goHome(res.m_chess, res.m_cdTime);
            }
        }
        else
        {
            Debug.Log("there is a mistake in getting home news");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Passes the winner's force, taken from the account info, along with the whole response to
    /// chessPlayerWin.
    /// </summary>
    private void handleMsg_PlayerWin(ClientTcp.MsgTypeObject msgObj)
    {
        PlayerWinRes res = (PlayerWinRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("successful player wins news");
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                Helper.PlayAudio("sound_shengli");
                Singleton<ChessGameMng>.Instance.chessPlayerWin(res.m_accountInfo.m_force, res);
            }
        }
        else
        {
            Debug.Log("winning player victory message failed");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Passes the final account info to chessGameEnd; a result that arrives after teardown is
    /// dropped.
    /// </summary>
    private void handleMsg_PlayChessEndGameSer(ClientTcp.MsgTypeObject msgObj)
    {
        PlayChessEndGameSerRes res = (PlayChessEndGameSerRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("get the end of the game successfully");
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                Helper.PlayAudio("sound_jiesuan");
                Singleton<ChessGameMng>.Instance.chessGameEnd(res.m_accountInfo);
            }
        }
        else
        {
            Debug.Log("error in getting game end message");
            Debug.LogWarning(res.m_returnInfo);
        }
    }

    /// <summary>
    /// Only logs; this reply changes no UI or state.
    /// </summary>
    private void handleMsg_CreateRoom(ClientTcp.MsgTypeObject msgObj)
    {
        CreateRoomRes res = (CreateRoomRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("get the initiative to create the room successfully");
        }
        else
        {
            Debug.Log("failure to create rooms voluntarily");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Only logs whether entering the match worked.
    /// </summary>
    private void handleMsg_EnterMatch(ClientTcp.MsgTypeObject msgObj)
    {
        EnterMatchRes res = (EnterMatchRes)msgObj.m_kObj;
        if (res.m_returnValue == 0)
        {
            Debug.Log("entry matching success");
        }
        else
        {
            Debug.Log("entry matching fail");
            Debug.LogWarning(res.m_returnInfo);
        }
    }
    /// <summary>
    /// Passes the joined players to the matching search window if it exists.
    /// </summary>
    private void handleMsg_MatchSuccess(ClientTcp.MsgTypeObject msgObj)
    {
        MatchSuccessRes matchSuccessRes = (MatchSuccessRes)msgObj.m_kObj;
        if (matchSuccessRes.m_returnValue == 0)
        {
            Debug.Log("get the matching success message");
            if (Window<WndMatchingSeek>.Exist)
            {
                Window<WndMatchingSeek>.Instance.matchSussced(matchSuccessRes.m_joinPlayerInfoList);
            }

        }
        else
        {
            Debug.Log("error in getting matching success message");
            Debug.LogWarning(matchSuccessRes.m_returnInfo);
        }
    }
    /// <summary>
    /// A successful leave makes the matching search window run its timeOut handling.
    /// </summary>
    private void handleMsg_LeaveMatch(ClientTcp.MsgTypeObject msgObj)
    {
        LeaveMatchRes leaveMatchRes = (LeaveMatchRes)msgObj.m_kObj;
        if (leaveMatchRes.m_returnValue == 0)
        {
            Debug.Log("leave matching success");
            if (Window<WndMatchingSeek>.Exist)
            {
                Window<WndMatchingSeek>.Instance.timeOut();
            }
        }
        else
        {
            Debug.Log("leave matching fail");
            Debug.LogWarning(leaveMatchRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Once the server confirms leaving the game, the incomplete-game analytics event is sent, then
    /// the map and chess game are destroyed, the HUD closes and the client returns to the central
    /// server. If NetFightIsReplay was set, the room or matching window reopens 1.5 s later. The
    /// flag is cleared right away, so that reopen is scheduled only once.
    /// </summary>
    private void handleMsg_ExitRoomGameSer(ClientTcp.MsgTypeObject msgObj)
    {
        ExitRoomGameSerRes exitRoomGameSerRes = (ExitRoomGameSerRes)msgObj.m_kObj;
        if (exitRoomGameSerRes.m_returnValue == 0)
        {
            Debug.Log("give up chess successfully");

            Singleton<ChessGameMng>.Instance.noCompleteDot();//没有完成一局的打点
            Singleton<MapManager>.Instance.destroyMap();
            Singleton<ChessGameMng>.Instance.destroyChessGame();
            Window<WndSingleModeHud>.Instance.Close();
            Window<WndMain>.Instance.Show();
            Helper.PlayBgm("bgm_zhujiemian");

            Singleton<GameNetwork>.Instance.returnCenterSer();

            if (Global.NetFightIsReplay)
            {
                Singleton<TimerManager>.Instance.AddTimer(1.5f, false, 0, param =>
                {
                    if (Global.PlayingChessWay == EPlayingChessWay.e_pcw_room)
                    {
                        Window<WndMain>.Instance.openRoom();
                    }
                    else
                    {
                        Window<WndMain>.Instance.openMatching(true);
                    }
                });
                Global.NetFightIsReplay = false;
            }
        }
        else
        {
            Debug.Log("give up chess fail");
            Debug.LogWarning(exitRoomGameSerRes.m_returnInfo);
        }

        // Fires whether or not the exit succeeded.
        Helper.DotPlayChessFinishEvent();
    }

    /// <summary>
    /// Replaces the cached player with the server's copy and pushes coin and experience into
    /// PlayerDataManager. It then refreshes the coin and level displays that exist and reports the
    /// level to analytics. handleMsg_Login schedules this request 2 s after login.
    /// </summary>
    private void handleMsg_ModifyPlayerAttribute(ClientTcp.MsgTypeObject msgObj)
    {
        ModifyPlayerAttributeRes modifyPlayerAttributeRes = (ModifyPlayerAttributeRes)msgObj.m_kObj;
        if (modifyPlayerAttributeRes.m_returnValue == 0)
        {
            m_player_info = modifyPlayerAttributeRes.m_playerInfo;
            Global.PlayerId = m_player_info.m_playerID;
            Singleton<PlayerDataManager>.Instance.setCoin(m_player_info.m_coin);
            Singleton<PlayerDataManager>.Instance.setExp(m_player_info.m_exp);
            if (Window<WndMain>.Exist)
            {
                Window<WndMain>.Instance.updateCoinLvShow();
            }
            if (Window<WndInfoEditor>.Exist)
            {
                Window<WndInfoEditor>.Instance.updateCoinLvShow();
            }
            MyUmengMng.Instance.AnalyticsLv(Singleton<PlayerDataManager>.Instance.getLevel());
            Debug.Log("modify player attributes successfully");
        }
        else
        {
            Debug.Log("modify player attributes fail");
            Debug.LogWarning(modifyPlayerAttributeRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Only logs; the record data is not read here.
    /// </summary>
    private void handleMsg_PlayerRecord(ClientTcp.MsgTypeObject msgObj)
    {
        PlayerRecordRes playerRecordRes = (PlayerRecordRes)msgObj.m_kObj;
        if (playerRecordRes.m_returnValue == 0)
        {
            Debug.Log("achieving player record successfully");
        }
        else
        {
            Debug.Log("achieving player record fail");
            Debug.LogWarning(playerRecordRes.m_returnInfo);
        }
    }

    /// <summary>
    /// For the FB ranking, the list is reordered here and the player's own rank is worked out from
    /// it. Otherwise the server's order and self rank go to the rank window unchanged, and only if
    /// that window exists.
    /// </summary>
    private void handleMsg_PlayerRankings(ClientTcp.MsgTypeObject msgObj)
    {
        PlayerRankingsRes playerRankingsRes = (PlayerRankingsRes)msgObj.m_kObj;
        if (playerRankingsRes.m_returnValue == 0)
        {
            Debug.Log("get the list of success");
            if (Singleton<GameNetwork>.Instance.att_isFbRank)
            {
                List<PlayerInfoRankingSt> list = playerRankingsRes.m_rankingList;
                int rank = (int)playerRankingsRes.m_selfRank;
                // Selection sort, descending by m_ladderAccum, in place on the response list. [5,
                // 9, 7] becomes [9, 5, 7] after the first pass and [9, 7, 5] after the second. The
                // comparison is strict, so among equal values the first one found is picked.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    int tmp = i;
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[j].m_ladderAccum > list[tmp].m_ladderAccum)
                        {
                            tmp = j;
                        }
                    }

                    PlayerInfoRankingSt info = list[tmp];
                    list[tmp] = list[i];
                    list[i] = info;
                }

                // Own rank is the 1-based position of the local player's id. If that id is absent,
                // the server's m_selfRank is kept. An own entry at index 1 gives rank 2.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].m_playerID == m_player_info.m_playerID)//本身
                    {
                        rank = i + 1;
                    }
                }

                // The top-three display is set from the sorted list even when the rank window is
                // not open.
                Window<WndMain>.Instance.setFbTopThree(list);
                if (Window<WndRank>.Exist)
                {
                    Window<WndRank>.Instance.setSelfRankingInfo(rank);
                    Window<WndRank>.Instance.resetRanking(list);
                }                
            }
            else
            {
                if (Window<WndRank>.Exist)
                {
                    Window<WndRank>.Instance.setSelfRankingInfo((int)playerRankingsRes.m_selfRank);
                    Window<WndRank>.Instance.resetRanking(playerRankingsRes.m_rankingList);
                }
            }

        }
        else
        {
            Debug.Log("failed to get ranking list");
            Debug.LogWarning(playerRankingsRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Shows the chat phrase at the given index, from the sending force, in the HUD if it exists.
    /// </summary>
    private void handleMsg_SendMsg(ClientTcp.MsgTypeObject msgObj)
    {
        SendMsgRes sendMsgRes = (SendMsgRes)msgObj.m_kObj;
        if (sendMsgRes.m_returnValue == 0)
        {
            Debug.Log("successful Access to Dialogue Text Information");
            if (Window<WndSingleModeHud>.Exist)
            {
                Window<WndSingleModeHud>.Instance.openTalkBox_Talk(sendMsgRes.m_msgIndex, sendMsgRes.m_forceFrom);
            }
        }
        else
        {
            Debug.Log("errors in obtaining dialogue text information");
            Debug.LogWarning(sendMsgRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Shows the emoji at the given index, from one force to another, in the HUD if it exists.
    /// </summary>
    private void handleMsg_SendEmoji(ClientTcp.MsgTypeObject msgObj)
    {
        SendEmojiRes sendEmojiRes = (SendEmojiRes)msgObj.m_kObj;
        if (sendEmojiRes.m_returnValue == 0)
        {
            Debug.Log("successful acquisition of facial expression information");
            if (Window<WndSingleModeHud>.Exist)
            {
                Window<WndSingleModeHud>.Instance.openTalkBox_Emotion(sendEmojiRes.m_imojiIndex, sendEmojiRes.m_forceFrom, sendEmojiRes.m_forceTo);
            }
        }
        else
        {
            Debug.Log("errors in obtaining facial expression information");
            Debug.LogWarning(sendEmojiRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Passes the whole player-count notice to the main window if it exists.
    /// </summary>
    private void handleMsg_PlayerCountNotice(ClientTcp.MsgTypeObject msgObj)
    {
        PlayerCountNoticeRes playerCountNoticeRes = (PlayerCountNoticeRes)msgObj.m_kObj;
        if (playerCountNoticeRes.m_returnValue == 0)
        {
            Debug.Log("success in getting player number notification");
            if (Window<WndMain>.Exist)
            {
                Window<WndMain>.Instance.setFourModePlayerNums(playerCountNoticeRes);
            }
        }
        else
        {
            Debug.Log("error getting player number notification");
            Debug.LogWarning(playerCountNoticeRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Only logs the server's answer to the negated counts sent after login.
    /// </summary>
    private void handleMsg_LocalPlayerCountNotice(ClientTcp.MsgTypeObject msgObj)
    {
        LocalPlayerCountNoticeRes localPlayerCountNoticeRes = (LocalPlayerCountNoticeRes)msgObj.m_kObj;
        if (localPlayerCountNoticeRes.m_returnValue == 0)
        {
            Debug.Log("inform local players of successful changes");
        }
        else
        {
            Debug.Log("failure to inform local players of changes in the number of players");
            Debug.LogWarning(localPlayerCountNoticeRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Finds the chess player whose id matches. Only when that player is the local force does it
    /// show the marker at that player's HUD slot, set att_is_dlg and switch the auto-play button to
    /// the second sprite. Messages about other players change nothing here.
    /// </summary>
    private void handleMsg_StartDlg(ClientTcp.MsgTypeObject msgObj)
    {
        StartDlgRes startDlgRes = (StartDlgRes)msgObj.m_kObj;
        if (startDlgRes.m_returnValue == 0)
        {
            Debug.Log("start hosting successfully");
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                long playerid = startDlgRes.m_playerid;
                foreach (var item in Singleton<ChessGameMng>.Instance.att_chessPlayers)
                {
                    if (playerid == item.Value.att_player_info.m_playerID)
                    {
                        if (item.Key == Singleton<ChessGameMng>.Instance.att_local_chessForce)
                        {
                            int hud_index = item.Value.att_hud_index;
                            Window<WndSingleModeHud>.Instance.showGuaji(hud_index);
                            Singleton<ChessGameMng>.Instance.att_is_dlg = true;
                            Window<WndSingleModeHud>.Instance.att_button_guaji.image.sprite = SpriteManager.Instance.AutoPlayerSp2;
                        }
                        else
                        {
                            //断线重连获取数据中也会收到此消息（玩家托管确认消息） 这里主要是判断一下ChessPlayer是不是自己 不是自己就让他处理 
                        }
                    }
                }
            }
        }
        else
        {
            Debug.Log("start hosting error");
            Debug.LogWarning(startDlgRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Reverse of handleMsg_StartDlg: for the local force only, it hides the marker, clears
    /// att_is_dlg and restores the first auto-play sprite.
    /// </summary>
    private void handleMsg_CancelDlg(ClientTcp.MsgTypeObject msgObj)
    {
        CancelDlgRes cancelDlgRes = (CancelDlgRes)msgObj.m_kObj;
        if (cancelDlgRes.m_returnValue == 0)
        {
            Debug.Log("cancel hosting successfully");
            if (!Singleton<ChessGameMng>.Instance.att_is_destroy)
            {
                long playerid = cancelDlgRes.m_playerid;
                foreach (var item in Singleton<ChessGameMng>.Instance.att_chessPlayers)
                {
                    if (playerid == item.Value.att_player_info.m_playerID)
                    {
                        if (item.Key == Singleton<ChessGameMng>.Instance.att_local_chessForce)
                        {
                            int hud_index = item.Value.att_hud_index;
                            Window<WndSingleModeHud>.Instance.hideGuaji(hud_index);
                            Singleton<ChessGameMng>.Instance.att_is_dlg = false;
                            Window<WndSingleModeHud>.Instance.att_button_guaji.image.sprite = SpriteManager.Instance.AutoPlayerSp1;
                        }
                        else
                        {
                            //断线重连获取数据中也会收到此消息（玩家托管取消确认消息） 这里主要是判断一下ChessPlayer是不是自己 不是自己就让他处理 
                        }
                    }
                }
            }
        }
        else
        {
            Debug.Log("cancel hosting error");
            Debug.LogWarning(cancelDlgRes.m_returnInfo);
        }
    }

    /// <summary>
    /// Only logs the result of the in-game friend request.
    /// </summary>
    private void handleMsg_AddFriendInGameSer(ClientTcp.MsgTypeObject msgObj)
    {
        AddFriendInGameSerRes addFriendInGameSerRes = (AddFriendInGameSerRes)msgObj.m_kObj;
        if (addFriendInGameSerRes.m_returnValue == 0)
        {
            Debug.Log("Success in Adding Friends in the Game");
        }
        else
        {
            Debug.Log("Failed to add friends in the game");
            Debug.LogWarning(addFriendInGameSerRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Same prompt as handleMsg_MakeFriendTimelyNotify, but accepting sends acceptFriendInGame,
    /// whose reply comes to handleMsg_AcceptFriendInGameSer.
    /// </summary>
    private void handleMsg_AddFriendNoticeInGameSer(ClientTcp.MsgTypeObject msgObj)
    {
        AddFriendNoticeInGameSerRes addFriendNoticeInGameSerRes = (AddFriendNoticeInGameSerRes)msgObj.m_kObj;
        if (addFriendNoticeInGameSerRes.m_returnValue == 0)
        {
            Debug.Log("Successfully received notice with friends in the game");
            FriendInfoSt ApplicantInfo = addFriendNoticeInGameSerRes.m_wantMakeFriendPlayerInfo;

            string nickname = ApplicantInfo.m_playerInfo.m_nickname;
            if (Facebook.Unity.FB.IsLoggedIn && !string.IsNullOrEmpty(ApplicantInfo.m_playerInfo.m_nickname_fb))
            {
                nickname = ApplicantInfo.m_playerInfo.m_nickname_fb;
            }
            string str = nickname + "\n";
            str += "Want to add you as friend";


            if (!Window<WndNotice>.Exist)
            {
                Window<WndNotice>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            }
            Window<WndNotice>.Instance.setNotice(str, () =>
            {
                Singleton<GameNetwork>.Instance.acceptFriendInGame(ApplicantInfo.m_playerInfo.m_playerID);
            });
        }
        else
        {
            Debug.Log("There was a mistake in receiving notification of adding friends to the game");
            Debug.LogWarning(addFriendNoticeInGameSerRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Tells the player the outcome with a tip, both on success and on any failure.
    /// </summary>
    private void handleMsg_AcceptFriendInGameSer(ClientTcp.MsgTypeObject msgObj)
    {
        AcceptFriendInGameSerRes acceptFriendInGameSerRes = (AcceptFriendInGameSerRes)msgObj.m_kObj;
        if (acceptFriendInGameSerRes.m_returnValue == 0)
        {
            Debug.Log("Get the message that allows friends in the game to succeed");
            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            string message = "You and your partner have become buddy";
            Window<WndTips>.Instance.setNotice(message);
        }
        else
        {
            Debug.Log("there was an error in getting messages that allowed friends in the game");
            Debug.LogWarning(acceptFriendInGameSerRes.m_returnInfo);
            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            string message = "Failed to add buddy";
            Window<WndTips>.Instance.setNotice(message);
        }
    }

    /// <summary>
    /// Asks whether to return to a game in another room. The two callbacks send
    /// continuePlayChessConfirm with true or false, and the reply comes back to
    /// handleMsg_ContinuePlayChessConfirm.
    /// </summary>
    private void handleMsg_ContinuePlayChessNotice(ClientTcp.MsgTypeObject msgObj)
    {
        ContinuePlayChessNoticeRes continuePlayChessNoticeRes = (ContinuePlayChessNoticeRes)msgObj.m_kObj;
        if (continuePlayChessNoticeRes.m_returnValue == 0)
        {
            Debug.Log("Successful Acquisition of Continuing Game Notice");

            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            string message = "You are playing in another room\nReturn to the room";
            Window<WndTips>.Instance.setNotice(message, 2, () =>
            {
                Singleton<GameNetwork>.Instance.continuePlayChessConfirm(true);
            }, () =>
            {
                Singleton<GameNetwork>.Instance.continuePlayChessConfirm(false);
            }, true);
        }
        else
        {
            Debug.Log("Error in getting notification to continue playing");
            Debug.LogWarning(continuePlayChessNoticeRes.m_returnInfo);
        }
    }
    /// <summary>
    /// Only logs whether the decision was accepted.
    /// </summary>
    private void handleMsg_ContinuePlayChessConfirm(ClientTcp.MsgTypeObject msgObj)
    {
        ContinuePlayChessConfirmRes continuePlayChessConfirmRes = (ContinuePlayChessConfirmRes)msgObj.m_kObj;
        if (continuePlayChessConfirmRes.m_returnValue == 0)
        {
            Debug.Log("Send Continuous Game to Decide Success");
        }
        else
        {
            Debug.Log("Send Continuous Game Decision Failed");
            Debug.LogWarning(continuePlayChessConfirmRes.m_returnInfo);
        }
    }

    /// <summary>
    /// The result arrives as a JSON string, parsed with JsonUtility into AccountForJson. A winCoin
    /// above 0 counts as a win and reports the coins as a bonus; 0 or below shows the loss message.
    /// In both cases a tip is shown and the offline level event is sent.
    /// </summary>
    private void handleMsg_OfflineAccountInfo(ClientTcp.MsgTypeObject msgObj)
    {
        OfflineAccountInfoRes offlineAccountInfoRes = (OfflineAccountInfoRes)msgObj.m_kObj;
        if (offlineAccountInfoRes.m_returnValue == 0)
        {
            Debug.Log("Achieving successful offline settlement");
            string message = string.Empty;
            AccountForJson afj = JsonUtility.FromJson<AccountForJson>(offlineAccountInfoRes.m_infoStr);
            if (afj.m_winCoin > 0)
            {
                message = "You win the last game.";
                MyUmengMng.Instance.AnalyticsBonus((int)afj.m_winCoin, DotConfig.GetCoinSource_2);
            }
            else
            {
                message = "You lost in the last game.";
            }
            Window<WndTips>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            Window<WndTips>.Instance.setNotice(message);
            Helper.OffLineDotLevelNet();
        }
        else
        {
            Debug.Log("Failure to obtain offline settlement");
            Debug.LogWarning(offlineAccountInfoRes.m_returnInfo);
        }
    }
    #endregion

    #region 生命周期
    /// <summary>
    /// Keeps the first Client as Instance; any later one logs an error and leaves Instance pointing
    /// at the first.
    /// </summary>
    void Awake()
    {
        if (Instance != null)
        {
            DebugLog.LogError("Instance != null");
            return;
        }
        Instance = this;
    }
    /// <summary>
    /// Only forwards to the base class.
    /// </summary>
    protected override void Start()
    {
        base.Start();
    }
	/// <summary>
	/// After the base update, each frame sends a heartbeat if one is due and then advances the
	/// reply timeout, in that order.
	/// </summary>
	protected override void Update()
    {
        base.Update();

        sendHeartbeatMsg();
        heatbeatOverTimeProcess();
    }
	/// <summary>
	/// Clears the static Instance so callers stop reaching a destroyed client.
	/// </summary>
	protected override void OnDestroy()
    {
        base.OnDestroy();
        Instance = null;
    }
    #endregion

    /// <summary>
    /// On regaining focus, waits 1 s and, if a room window exists but the player is not logged in,
    /// connects to the central server. If still not logged in 3 s later, it shows the wait window,
    /// tries again and turns reconnection on. m_isReconnect is set after connectCenterSer because a
    /// fresh connect sets it to false.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            // Both checks read m_isLogin when their timer fires, so a login that finishes in
            // between cancels the next step.
            Singleton<TimerManager>.Instance.AddTimer(1, false, 0, param => { 
                if (Window<WndRoom>.Exist && !m_isLogin)
                {
                    Instance.connectCenterSer();
                    Singleton<TimerManager>.Instance.AddTimer(3, false, 0, param2 => {
                        if (Window<WndRoom>.Exist && !m_isLogin)//断线重连速度太慢 强制重连
                        {
                            Window<WndWait>.Instance.Show();
                            Instance.connectCenterSer();
                            m_isReconnect = true;
                        }
                    });
                }
            });           
        }
    }
}
