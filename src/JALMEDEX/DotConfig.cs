/*
 * Collects the string identifiers and bonus-source values used to tag analytics events. These
 * cover level ids, linear and ad event ids, prefixes for match begin and finish, login-conversion
 * and functional-concern event ids, and registration and server-connection events. Every value is
 * a public static field set once by the static initialiser, and a nested enum lists the talk
 * animation kinds.
 */
using UnityEngine;

namespace JALMEDEX
{
    public static class DotConfig
    {
        // 楼层情况 关卡id
        public static string LevelId_1 = "Computer_01";
        public static string LevelId_2 = "Computer_02";
        public static string LevelId_3 = "Local_01";
        public static string LevelId_4 = "Local_02";
        public static string LevelId_5 = "Local_03";
        public static string LevelId_6 = "Local_04";
        public static string LevelId_7 = "Local_05";
        public static string LevelId_8 = "Buddy_01";
        public static string LevelId_9 = "Buddy_02";
        public static string LevelId_10 = "Buddy_03";
        public static string LevelId_11 = "M_Class_01";
        public static string LevelId_12 = "M_Class_02";
        public static string LevelId_13 = "M_Quick_01";
        public static string LevelId_14 = "M_Quick_02";

        /// <summary>
        /// Built from LevelId_1 to LevelId_14 by value during static initialisation, which runs in
        /// textual order after those fields are assigned. Assigning a LevelId field later does not
        /// change this array. Index n holds LevelId_(n+1), so there are 14 entries, indices 0 to
        /// 13.
        /// </summary>
        public static string[] LevelId_Arrays = new string[] { LevelId_1, LevelId_2, LevelId_3, LevelId_4, LevelId_5,
            LevelId_6, LevelId_7, LevelId_8, LevelId_9,LevelId_10,LevelId_11,LevelId_12,LevelId_13,LevelId_14};


        // 关卡中需要完成的关联广告等事件
        public static string[] LinearEventIdArray = { "Login_01", "Login_02", "PlayChessInto_01","Login_03"};

        public static string AdsEventId_1 = "Ads_01";
        public static string AdsEventId_2 = "Ads_02";
        public static string AdsEventId_3 = "Ads_03";
        public static string AdsEventId_4 = "Ads_04";


        // 进入局的标识
        public static string PlayChessBeginPrefix = "PlayChessBegin_";
        // 完成局打完的标识
        public static string PlayChessFinishPrefix = "PlayChessFinish_";


        //增加金币数量的来源
        public static Umeng.GA.BonusSource GetCoinSource_1 = Umeng.GA.BonusSource.Source2;
        /// <summary>
        /// Each GetCoinSource_n uses BonusSource member n+1 (1 to Source2, 4 to Source5), so
        /// Source1 is used by none of these four fields.
        /// </summary>
        public static Umeng.GA.BonusSource GetCoinSource_2 = Umeng.GA.BonusSource.Source3;
        public static Umeng.GA.BonusSource GetCoinSource_3 = Umeng.GA.BonusSource.Source4;
        public static Umeng.GA.BonusSource GetCoinSource_4 = Umeng.GA.BonusSource.Source5;


        // 游戏模式 3种关卡的 无局的关卡id 
        public static string Item_FriendRoom = "FriendRoom_01";
        public static string Item_ClassicMatching = "ClassRoom_01";
        public static string Item_QuickMatching = "QuickRoom_01";


        //各种技术节点的转化list
        public static string[] LoginConversionEventIds = new string[] { "LCE_StartUp", "LCE_Logo1", "LCE_Logo2", "LCE_EnterGame" };
    

        //为了解决功能性担忧的
        public static string[] FunctionalConcernsEventIds = new string[] { "FCE_First", "FCE_Second", "FCE_Third", };
        /// <summary>
        /// Kept apart from FunctionalConcernsEventIds, which has three entries; the trailing comma
        /// in that initializer adds no element.
        /// </summary>
        public static string FunctionalConcernFirstEventId = "FCE_OnlyFirst";


        //中途退出事件埋点
        public static string HalfwayOutOfTheGameEventId = "HalfwayOutOfTheGame";
        //游戏结束事件埋点
        public static string FinishTheGameEventId = "FinishTheGame";

        public static string InitiateRegistEventId = "InitiateRegist";
        public static string SuccessRegistEventId = "SuccessRegist";

        /// <summary>
        /// Unlike the other event ids here, these two values are spelled the same as their own
        /// field names.
        /// </summary>
        public static string ConnectServersEventId = "ConnectServersEventId";
        public static string SuccessServersEventId = "SuccessServersEventId";

        // Talk animation kinds passed to Helper.playTalk.
        public enum EDongHuaType
        {
            /// <summary>
            /// The members take the implicit values 0, 1 and 2 in declaration order, so reordering
            /// them changes any integer that was stored or compared.
            /// </summary>
            TypeReady,
            TypeMove,
            TypeFinish,
        }


    }
}
