namespace JALMEDEX
{
    /// <summary>
    /// Piece and seat colours; the value indexes Global's colour tables.
    /// </summary>
    public enum EColorType
    {
        e_ct_red = 0,
        e_ct_green = 1,
        e_ct_yellow = 2,
        e_ct_blue = 3,
        e_ct_orange = 4,
        e_ct_purple = 5,
    }

    /// <summary>
    /// The names are part of saved PlayerPrefs keys.
    /// </summary>
    public enum EGameMode
    {
        e_null = 0,
        e_mapfour_single_two,
        e_mapfour_single_four,
        e_mapfour_multiplayer,
    }

    /// <summary>
    /// A piece in the hangar is not active yet, and a saved piece without a grid is in the
    /// hangar, so the first three share one value.
    /// </summary>
    public enum EChessState
    {
        e_none = 0,
        e_cs_notactive = 0,
        e_cs_hangar = 0,
        e_cs_active,
        e_cs_security,
        e_cs_completed,
    }

    /// <summary>
    /// A plain grid is a normal grid.
    /// </summary>
    public enum EGridType
    {
        e_gt_lattice = 0,
        e_gt_normal = 0,
        e_gt_start,
        e_gt_safe,
        e_gt_carry,
        e_gt_end,
    }

    public enum EUnitType
    {
        e_ut_player = 0,
        e_ut_computer,
    }

    public enum EUnitState
    {
        e_us_wait = 0,
        e_us_throw,
        e_us_decision,
        e_us_attack,
        e_us_beAttacked,
    }

    public enum EmotionState
    {
        e_ems_appear = 0,
        e_ems_selfhold,
        e_ems_fly,
        e_ems_otherhold,
        e_ems_die,
    }

    public enum EMoveChessShow
    {
        e_mc_idle = 0,
        e_mc_tackoff,
        e_mc_move,
        e_mc_beattack,
    }

    public enum ELoginState
    {
        e_not_login = 0,
        e_logining,
        e_register,
        e_on_login,
    }

    public enum ENetConnectState
    {
        e_disconnect = 0,
        e_connecting,
        e_connected,
    }

    public enum EConnectType
    {
        e_connect_none = 0,
        e_connect_center,
        e_connect_game,
    }

    /// <summary>
    /// Read from AchievementData "Type" as an int.
    /// </summary>
    public enum EAchieType
    {
        e_act_singletime = 0,
        e_act_manytimes = 1,
    }

    public enum EAchieState
    {
        e_acs_unfinished = 0,
        e_acs_finished,
        e_acs_geted,
    }

    public enum EnumSignState
    {
        e_Ess_Lock = 0,
        e_Ess_Get,
        e_Ess_Geted,
    }

    /// <summary>
    /// UI layers, back to front.
    /// </summary>
    public enum EUIcanvas
    {
        e_ui_canvas_back = 0,
        e_ui_canvas_front,
        e_ui_canvas_overall,
    }

    public enum EnumPropertyType
    {
        e_Pt_Int = 0,
        e_Pt_String,
    }

    public enum EGameStateType
    {
        EGST_Play = 0,
    }

    /// <summary>
    /// Feature ids sent to analytics by PlayerDataManager.functionalConcerns.
    /// </summary>
    public static class EClickTypes
    {
        public const int e_ct_enter_ui = 1;
        public const int e_ct_single_model = 2;
        public const int e_ct_multi_model = 3;
        public const int e_ct_p2p_model = 4;
        public const int e_ct_network_model = 5;
        public const int e_ct_get_box = 6;
        public const int e_ct_ranking_list = 7;
        public const int e_ct_share = 8;
        public const int e_ct_friends_list = 9;
    }
}
