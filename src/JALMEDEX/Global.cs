/*
 * Holds the game's process-wide state and tuning tables as static fields. These include the
 * current mode and colour choices, room and matching parameters, player and room ids, and fixed
 * arrays of colours, prefab paths, UI positions and rotations, chat texts and deposit amounts.
 * None of the fields is readonly, so any code can overwrite them, and what one screen stores is
 * what the next one reads. Three methods fill the WndRank window: two with generated entries, and
 * one with the robot properties from PropertyManager, which also lowers the local player's ladder
 * score below the last robot's.
 */
using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// The first member is explicitly 0, and e_pcw_matching follows with the implicit value 1.
    /// </summary>
    public enum EPlayingChessWay
    {
        e_pcw_room = 0, // 房间内打比赛场次
        e_pcw_matching, // 匹配打比赛场次
    }

    public static class Global
    {
        /// <summary>
        /// 游戏类型
        /// </summary>
        public static EGameMode GameMode;

        /// <summary>
        /// Starts false, and nothing in this class sets it.
        /// </summary>
        public static bool GameStart = false;

        /// <summary>
        /// 单机模式下当前选择的颜色
        /// </summary>
        public static EColorType SingleModeSelColor;

        public static EColorType RoomPlaySelColor;
        /// <summary>
        /// 房间赌注下标
        /// </summary>
        public static int RoomPlayDepositIndex;
        /// <summary>
        /// 单机模式中中心服的IP
        /// </summary>
        public static string CenterSerIp = "203.0.113.10";
        /// <summary>
        /// 单机模式中中心服的Port
        /// </summary>
        public static int CenterSerPort = 9080;

        /// <summary>
        /// 房间ID
        /// </summary>
        public static long RooomId;

        /// <summary>
        /// 2、4人模式数量选择
        /// </summary>
        public static  int MultiplayerSelNum = 2;

        /// <summary>
        /// 匹配玩法
        /// </summary>
        public static LudoProto.EPlayChessMode MatchingSelMode;
        /// <summary>
        /// 匹配玩家数量
        /// </summary>
        public static int MatchingPlayerNum;
        public static EColorType MatchingPlaySelColor;
        public static int MatchingDepositIndex;
        /// <summary>
        /// 本地游戏上点击的间隔时间
        /// </summary>
        public static float PointBeatingTime = 0.525f;

        public static long PlayerId;


        /// <summary>
        /// Defaults to room play until other code assigns the matching value.
        /// </summary>
        public static EPlayingChessWay PlayingChessWay = EPlayingChessWay.e_pcw_room;

        /// <summary>
        /// Each channel is written as value/255 because Unity's Color takes components from 0 to 1.
        /// Alpha is left out and so defaults to 1. The array has six entries, the same count as
        /// ChessNames, HitFxNanmes and PathFxNanmes.
        /// </summary>
        public static Color[] MapColors = new Color[]
        {
            new Color(243f/255f, 61f/255f, 41f/255f),
            new Color(34f/255f, 202f/255f, 87f/255f),
            new Color(255f/255f, 194f/255f, 0f),
            new Color(0f, 129f/255f, 255f/255f),
            new Color(255f/255f, 132f/255f, 0f),
            new Color(146f/255f, 0f, 223f/255f)
        };

        public static string[] ChessNames = new string[]
        {
            "Chess_Red",
            "Chess_Green",
            "Chess_Yellow",
            "Chess_Blue",
            "Chess_Orange",
            "Chess_Purple"
        };

        /// <summary>
        /// Four button positions with z at 0. The x values are not exact mirrors of each other:
        /// 62.3 against -60.3.
        /// </summary>
        public static Vector3[] LocalModeFourBtnPoses = new Vector3[]
        {
            new Vector3(62.3f, 7.5f, 0f),
            new Vector3(62.3f, -7.5f, 0f),
            new Vector3(-60.3f, -7.5f, 0f),
            new Vector3(-60.3f, 7.5f, 0f)
        };

        /// <summary>
        /// Rotations in degrees, one quarter turn apart. -270 gives the same orientation as +90, so
        /// the four entries cover all four right-angle orientations.
        /// </summary>
        public static float[] MapFourMapNodeRotates = new float[]
        {
            0,
            -270f,
            -180,
            -90
        };

        /// <summary>
        /// The three step counts grow by 13 each time: 57, 70 and 83.
        /// </summary>
        public static int MapFourStep = 57;
        public static int MapFiveStep = 70;
        public static int MapSixStep = 83;

        /// <summary>
        /// Launch and move durations have equal values but are separate fields, so changing one
        /// leaves the other at 0.25.
        /// </summary>
        public static float LaunchTime = 0.25f;
        public static float MoveTime = 0.25f;

        public static string[] CountryNames = new string[]
        {
                "India",
                "Indonesia",
                "Vietnam",
                "Japan",
                "Nepal",
                "Singapore",
                "the Philippines",
                "Cambodia",
                "Burma",
                "Malaysia",
                "U.S.A",
                "Afghanistan",
                "Argentina",
                "Austria",
                "Bangladesh",
                "Belarus",
                "Belgium",
                "Bhutan",
                "Brazil",
                "Brunei",
                "Bulgaria",
                "Canada",
                "China",
                "Columbia",
                "Croatia",
                "Czech",
                "Denmark",
                "Ecuador",
                "England",
                "Finland",
                "France",
                "Germany",
                "Greece",
                "Honduras",
                "Hungary",
                "Iceland",
                "Iran",
                "Iraq",
                "Ireland",
                "Israel",
                "Italy",
                "Jamaica",
                "Jordan",
                "Laos",
                "Lebanon",
                "Macedonia",
                "Mexico",
                "Monaco",
                "Netherlands",
                "Norway",
                "Oman",
                "Pakistan",
                "Panama",
                "Paraguay",
                "Peru",
                "Poland",
                "Portugal",
                "Russia",
                "Saudi Arabia",
                "Serbia",
                "Slovakia",
                "Spain",
                "Sri Lanka",
                "Sweden",
                "Switzerland",
                "Syria",
                "Thailand",
                "Turkey",
                "Ukraine",
                "United Arab Emirates",
                "Uruguay",
                "Vatican",
                "Venezuela",
        };

        public static string[] TalkTexts = new string[]
        {
                "HI!",
                "Play Fast!",
                "Add me as Buddy!",
                "Don't Run!",
                "Why you hit me?" ,
                "Can i help you?",
                "COOL!",
                "LOL~",
                "Sorry!",
                "Hello!",
                "Okay!",
                "I need to go!",
                "Bye Bye!",
                "I AM  THE BEST!",
                "Today is My day",
                "YEAH!",
                "OOPS!",
                "O M G"
        };

        public static string[] EmotionPrefabs = new string[]
        {
            "BiaoQing/biaoqing_01",
            "BiaoQing/biaoqing_02",
            "BiaoQing/biaoqing_03",
            "BiaoQing/biaoqing_04",
            "BiaoQing/biaoqing_05",
            "BiaoQing/biaoqing_06",
            "BiaoQing/biaoqing_07",
            "BiaoQing/biaoqing_08"
        };

        /// <summary>
        /// Twelve amounts in ascending order. The largest, 50,000,000, is well inside the int
        /// range, but new entries above about 2.1 billion would not fit an int.
        /// </summary>
        public static int[] DepositList = { 100, 500, 1000, 5000, 10000, 50000, 100000, 500000, 1000000, 5000000, 10000000, 50000000 };


        public static int FbFriendsPreloadingNum = 10;
        public static int ApplyItemPreloadingNum = 10;
        public static int ChallengeItemPreloadingNum = 10;

        /// <summary>
        /// AirportSr1Color and GridColor repeat the first four MapColors values. The three Airport
        /// tables and GridColor each have four entries, against six in MapColors.
        /// </summary>
        public static Color[] AirportSr1Color = new Color[]
        {
            new Color(243f/255f, 61f/255f, 41f/255f),
            new Color(34f/255f, 202f/255f, 87f/255f),
            new Color(255f/255f, 194f/255f, 0f),
            new Color(0f, 129f/255f, 255f/255f)
        };

        public static Color[] AirportSr2Color = new Color[]
        {
            new Color(179f/255f, 18f/255f, 0f),
            new Color(0f, 153f/255f, 48f/255f),
            new Color(204f/255f, 156f/255f, 0f),
            new Color(0f, 97f/255f, 192f/255f)
        };

        public static Color[] AirportPosColor = new Color[]
        {
            new Color(128f/255f, 13f/255f, 0f),
            new Color(0f, 115f/255f, 36f/255f),
            new Color(153f/255f, 117f/255f, 0f),
            new Color(0f, 69f/255f, 136f/255f)
        };

        public static Color[] GridColor = new Color[]
        {
            new Color(243f/255f, 61f/255f, 41f/255f),
            new Color(34f/255f, 202f/255f, 87f/255f),
            new Color(255f/255f, 194f/255f, 0f),
            new Color(0f, 129f/255f, 255f/255f)
        };

        /// <summary>
        /// Four amounts, of which only the first two are non-zero.
        /// </summary>
        public static int[] CombatComputerGetCoin = new int[]
        {
            500, 100, 0, 0
        };

        public static int CombatComputerGetExp = 45;

        /// <summary>
        /// Sized explicitly to 4 with every entry 0.
        /// </summary>
        public static int[] CombatComputerGetScore = new int[4] { 0, 0, 0, 0 };

        /// <summary>
        /// The two-argument Vector3 constructor leaves z at 0 in each of these four positions.
        /// </summary>
        public static Vector3[] CombatComputerNamePos = new Vector3[]
        {
            new Vector3(100, 168),
            new Vector3(98, -158),
            new Vector3(-98, -158),
            new Vector3(-100, 168)
        };


        public static int CombatComputerAiProbability = 100;

        public static Vector3[] MultiplayerNamePos = new Vector3[]
        {
            new Vector3(98, 168),
            new Vector3(-12, -267),
            new Vector3(-98, -160),
            new Vector3(12, 278)
        };

        /// <summary>
        /// Euler angles in degrees, one per seat in the same four-entry order as
        /// MultiplayerNamePos.
        /// </summary>
        public static Vector3[] MultiplayerNameRotate = new Vector3[]
        {
            new Vector3(0f, 0f, 0f),
            new Vector3(0f, 0f, -90f),
            new Vector3(-180f, -180f, 0f),
            new Vector3(0f, 0f, 90f),
        };

        public static Vector3[] MultiplayerHeadRotate = new Vector3[]
        {
            new Vector3(0f, 0f, 0f),
            new Vector3(-180f, 0f, 0f),
            new Vector3(-180f, 0f, 0f),
            new Vector3(0f, 0f, 0f),
        };

        public static Vector3[] MultiplayerTalkRotate = new Vector3[]
        {
            new Vector3(0f, 0f, 0f),
            new Vector3(-180f, 0f, 180f),
            new Vector3(0f, 0f, 0f),
            new Vector3(0f, -180f, 0f)
        };

        /// <summary>
        /// The default and big collision sizes share the 0.1 depth and differ only in x and y.
        /// </summary>
        public static Vector3 ChessCollisionSizeDefault = new Vector3(0.6f, 0.6f, 0.1f);
        public static Vector3 ChessCollisionSizeBig = new Vector3(0.85f, 0.85f, 0.1f);
        public static float ChessCollisionRadius = 0.6f;

        /// <summary>
        /// Three values in ascending order, 50, 80 and 100, while Difficulty starts at 0.
        /// </summary>
        public static int[] CombatComputerAiDifficultys = { 50, 80, 100 };
        public static int Difficulty = 0;

        public static bool NetFightIsReplay = false;

        public static bool OpenSignIn = false;

        /// <summary>
        /// 玩家行动时起始点光效
        /// </summary>
        public static string[] HitFxNanmes = new string[]
        {
            "Chess/Hit_Red",
            "Chess/Hit_Green",
            "Chess/Hit_Yellow",
            "Chess/Hit_Blue",
            "Chess/Hit_Orange",
            "Chess/Hit_Purple"
        };

        /// <summary>
        /// 玩家行动时光点的预设
        /// </summary>
        public static string[] PathFxNanmes = new string[]
        {
            "Chess/Point_Red",
            "Chess/Point_Green",
            "Chess/Point_Yellow",
            "Chess/Point_Blue",
            "Chess/Point_Orange",
            "Chess/Point_Purple"
        };

        /// <summary>
        /// Has no initializer, so it is null until something assigns it.
        /// </summary>
        public static string RoomIdFromShare;

        /// <summary>
        /// Declared long, so coin amounts beyond the int range fit.
        /// </summary>
        public static long PlayingChessCoin = 0L;



        /// <summary>
        /// Does nothing unless the WndRank window exists. Otherwise it fills the window with 100
        /// generated entries, with ids 0 to 99 and scores from 99999 down to 99900, so the list
        /// arrives already sorted from the highest score. It reports the local rank as 1.
        /// </summary>
        public static void testLudoRanking()
        {
            if (Window<WndRank>.Exist)
            {
                int reaNum = 100;
                int selfRankingInfo = 1;

                System.Collections.Generic.List<LudoProto.PlayerInfoRankingSt> testRanking = new System.Collections.Generic.List<LudoProto.PlayerInfoRankingSt>();
                for (int i = 0; i < reaNum; i++)
                {
                    LudoProto.PlayerInfoRankingSt PlayerInfoRankingSt = new LudoProto.PlayerInfoRankingSt();
                    PlayerInfoRankingSt.m_playerID = i;
                    PlayerInfoRankingSt.m_nickname = "ludo player";
                    // Random.Range with int bounds excludes the upper bound, so the index falls in
                    // 0..Count-1. With an empty HeadPortraitList both bounds are 0 and the call
                    // returns 0.
                    PlayerInfoRankingSt.m_portraitid = UnityEngine.Random.Range(0, SpriteManager.Instance.HeadPortraitList.Count);
                    PlayerInfoRankingSt.m_ladderAccum = 99999 - i;

                    testRanking.Add(PlayerInfoRankingSt);
                }

                Window<WndRank>.Instance.setSelfRankingInfo(selfRankingInfo);
                Window<WndRank>.Instance.resetRanking(testRanking);
            }
          
        }

        /// <summary>
        /// Works like testLudoRanking, but with 30 entries scoring 500 down to 471 and a local rank
        /// of 3.
        /// </summary>
        public static void testFbRanking()
        {
            if (Window<WndRank>.Exist)
            {
                int reaNum =30;
                int selfRankingInfo =3;

                System.Collections.Generic.List<LudoProto.PlayerInfoRankingSt> testRanking = new System.Collections.Generic.List<LudoProto.PlayerInfoRankingSt>();
                for (int i = 0; i < reaNum; i++)
                {
                    LudoProto.PlayerInfoRankingSt PlayerInfoRankingSt = new LudoProto.PlayerInfoRankingSt();
                    PlayerInfoRankingSt.m_playerID = i;
                    PlayerInfoRankingSt.m_nickname = "fb player";
                    PlayerInfoRankingSt.m_portraitid = UnityEngine.Random.Range(0, SpriteManager.Instance.HeadPortraitList.Count);
                    PlayerInfoRankingSt.m_ladderAccum = 500 - i;

                    testRanking.Add(PlayerInfoRankingSt);
                }

                Window<WndRank>.Instance.setSelfRankingInfo(selfRankingInfo);
                Window<WndRank>.Instance.resetRanking(testRanking);
            }
        }

        /// <summary>
        /// Shows every robot from PropertyManager as a ranking entry and places the local player
        /// directly after them. The local player's ladder score is lowered to just below the last
        /// robot's before the window is refreshed.
        /// </summary>
        public static void robotRanking()
        {
            // Returns before building anything when there is no local player info, since that
            // object's score is rewritten further down.
            if (Client.Instance.att_player_info == null)
            {
                return;
            }

            System.Collections.Generic.Dictionary<string, RobotProperty> robotPropertys = Singleton<PropertyManager>.Instance.att_robotPropertys;
            System.Collections.Generic.List<LudoProto.PlayerInfoRankingSt> testRanking = new System.Collections.Generic.List<LudoProto.PlayerInfoRankingSt>();

            // index starts at 1 and grows once per robot, so after the loop it equals the robot
            // count plus one. With 10 robots, the local player is shown at rank 11.
            int index = 1;
            long insertScore = 0;
            // The dictionary's enumeration order decides both the order of the list given to
            // WndRank and which robot's score is left in insertScore.
            foreach (System.Collections.Generic.KeyValuePair<string, RobotProperty> robotProperty in robotPropertys)
            {
                LudoProto.PlayerInfoRankingSt PlayerInfoRankingSt = new LudoProto.PlayerInfoRankingSt();
                PlayerInfoRankingSt.m_playerID = robotProperty.Value.att_userId;
                PlayerInfoRankingSt.m_nickname = robotProperty.Value.att_nickname;
                PlayerInfoRankingSt.m_portraitid = robotProperty.Value.att_portraitId;
                PlayerInfoRankingSt.m_ladderAccum = robotProperty.Value.att_score;
                testRanking.Add(PlayerInfoRankingSt);

                index++;
                insertScore = PlayerInfoRankingSt.m_ladderAccum;

            }

            int selfRankingInfo = index;
            // 自己的排名应该比racer10的名次小 并且分数也应该少 根据情况而定
            if (Client.Instance.att_player_info != null)
            {
                // Ten below the last enumerated robot's score, and never below 0. A last score of
                // 35 gives 25; a last score of 4 gives -6, which is raised to 0. With no robots,
                // insertScore stays 0 and the result is 0.
                long myScore = insertScore - 10;
                if (myScore < 0)
                {
                    myScore = 0;
                }
                Client.Instance.att_player_info.m_ladderAccum = myScore;
            }

            Window<WndRank>.Instance.setSelfRankingInfo(selfRankingInfo);
            Window<WndRank>.Instance.resetRanking(testRanking);
        }
    }
}
