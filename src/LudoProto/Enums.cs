/*
 * Defines the protocol's enumerations with explicit values. MsgType gives 60 message ids, 1 to 60
 * without gaps; the others name board seats, pieces, control kinds, board and join states, mail
 * types, play modes, player placements and user types. Because these numbers are sent or used as
 * indexes, changing a value changes its meaning outside this code.
 */
namespace LudoProto
{
    /// <summary>
    /// Message ids. A request and its response share one id; the id travels as a short in the frame header.
    /// </summary>
    public enum MsgType
    {
        /// <summary>
        /// Each id must stay unique, since the number alone tells which message a frame carries.
        /// </summary>
        e_Heartbeat = 1,
        e_Login = 2,
        e_Logout = 3,
        e_Register = 4,
        e_PlayerInfo = 5,
        e_ReferFriendList = 6,
        e_AddFriend = 7,
        e_AcceptFriend = 8,
        e_FriendList = 9,
        e_MailList = 10,
        e_MailDelete = 11,
        e_Invite = 12,
        e_JoinRoom = 13,
        e_LeaveRoom = 14,
        e_StartPlayChess = 15,
        e_EnteRoomGameSer = 16,
        e_ThrowDiceGameSer = 17,
        e_MoveChess = 18,
        e_CreateRoom = 19,
        e_EnterMatch = 20,
        e_LeaveMatch = 21,
        e_ExitRoomGameSer = 22,
        e_SearchPlayer = 23,
        e_DelFriend = 24,
        e_FindRoom = 25,
        e_ModifyPlayerAttribute = 26,
        e_PlayerRecord = 27,
        e_PlayerRankings = 28,
        e_SendMsg = 29,
        e_SendEmoji = 30,
        e_LocalPlayerCountNotice = 31,
        e_StartDlg = 32,
        e_CancelDlg = 33,
        e_AddFriendInGameSer = 34,
        e_AcceptFriendInGameSer = 35,
        e_ContinuePlayChessConfirm = 36,
        e_Exp = 37,
        e_MakeFriendTimelyNotify = 38,
        e_NewMailNotice = 39,
        e_FriendOnlineStateNote = 40,
        e_InviteNote = 41,
        e_EnterAndUpdateRoom = 42,
        e_EnterPlayChessNote = 43,
        e_PlayerCtrlChangeGameSer = 44,
        e_GoHome = 45,
        e_PlayerWin = 46,
        e_PlayChessEndGameSer = 47,
        e_MatchSuccess = 48,
        e_PlayerCountNotice = 49,
        e_AddFriendNoticeInGameSer = 50,
        e_ContinuePlayChessNotice = 51,
        e_OfflineAccountInfo = 52,
        e_AroundTheGridOfChessInfoRb = 53,
        e_BeforeTheGridOfChessInfoRb = 54,
        e_AfterTheGridOfChessInfoRb = 55,
        e_IsInRoom = 56,
        e_RoomDestroyGameSer = 57,
        e_DmUpdateSer = 58,
        e_HpUpdate = 59,
        e_CoinUpdate = 60,
    }

    /// <summary>
    /// Seat of a player on the board; the value indexes the map's areas.
    /// </summary>
    public enum EChessForce
    {
        /// <summary>
        /// Values 0 to 3 give four seats.
        /// </summary>
        e_force_0 = 0,
        e_force_1 = 1,
        e_force_2 = 2,
        e_force_3 = 3,
    }

    /// <summary>
    /// Piece of a player; the value indexes the airport's slots.
    /// </summary>
    public enum EChessSerialNum
    {
        /// <summary>
        /// Values 0 to 3 give four pieces per seat.
        /// </summary>
        e_serial_0 = 0,
        e_serial_1 = 1,
        e_serial_2 = 2,
        e_serial_3 = 3,
    }

    public enum ECtrlType
    {
        e_none_ct = 0,
        e_throwDice_ct = 1,
        e_moveChess_ct = 2,
    }

    /// <summary>
    /// Only the zero value is named; any other int still casts to this enum, just without a name.
    /// </summary>
    public enum EChessboardState
    {
        e_none_cbs = 0,
    }

    /// <summary>
    /// Only the zero value is named, as in EChessboardState.
    /// </summary>
    public enum EJoinRoomType
    {
        e_none_jrt = 0,
    }

    /// <summary>
    /// e_makeFriend is 0, so a default EMailType reads as e_makeFriend.
    /// </summary>
    public enum EMailType
    {
        e_makeFriend = 0,
        e_invite = 1,
    }

    public enum EPlayChessMode
    {
        /// <summary>
        /// e_classic_pcm is 0 and so is the default mode.
        /// </summary>
        e_classic_pcm = 0,
        e_classic_quick_pcm = 1,
    }

    public enum EPlayerPlacement
    {
        /// <summary>
        /// e_offline is 0 and so is the default placement.
        /// </summary>
        e_offline = 0,
        e_atCenterSer = 1,
        e_atGameSer = 2,
    }

    /// <summary>
    /// The names are kept in PlayerPrefs "UserType".
    /// </summary>
    public enum EUserType
    {
        /// <summary>
        /// e_None is 0, so an unset field reads as no user type; since names are stored, renaming a
        /// member stops saved values from matching.
        /// </summary>
        e_None = 0,
        e_Guest = 1,
        e_FBUser = 2,
    }
}
