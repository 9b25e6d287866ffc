/*
 * Gathers the state of a match, including computer-match settings, up to six multiplayer names,
 * head ids and selection values, the current round index and one piece list per side, and converts
 * it to and from JSON with LitJson. setInfo fills the fields from the PlayerDataManager singleton
 * and a caller's unit list. Serialize writes every field under a fixed key, and Deserialize reads
 * the same keys back, so the key strings in the two methods must stay identical. The list getters
 * hand out the live lists held by this object, not copies.
 */
using System.Collections.Generic;
using UnityEngine;
using JALMEDEX;
using LitJson;

namespace JALMEDEX
{
    public sealed class CombatComputerPro : IProperty
    {
        /// <summary>
        /// Every att_ property is read-only from outside, and its value changes only through
        /// setInfo or Deserialize on this object.
        /// </summary>
        public int att_cc_computer_num { get { return m_cc_computer_num; } }
        public int att_cc_select_color { get { return m_cc_select_color; } }


        public int att_mp_player_num { get { return m_mp_player_num; } }
        public string att_mp_player1_name { get { return m_mp_player1_name; } }
        public string att_mp_player2_name { get { return m_mp_player2_name; } }
        public string att_mp_player3_name { get { return m_mp_player3_name; } }
        public string att_mp_player4_name { get { return m_mp_player4_name; } }
        public string att_mp_player5_name { get { return m_mp_player5_name; } }
        public string att_mp_player6_name { get { return m_mp_player6_name; } }
        public int att_mp_player1_headId { get { return m_mp_player1_headId; } }
        public int att_mp_player2_headId { get { return m_mp_player2_headId; } }
        public int att_mp_player3_headId { get { return m_mp_player3_headId; } }
        public int att_mp_player4_headId { get { return m_mp_player4_headId; } }
        public int att_mp_player5_headId { get { return m_mp_player5_headId; } }
        public int att_mp_player6_headId { get { return m_mp_player6_headId; } }
        public int att_mp_twoplayer_sel { get { return m_mp_twoplayer_sel; } }
        public int att_mp_threeplayer1_sel { get { return m_mp_threeplayer1_sel; } }
        public int att_mp_threeplayer2_sel { get { return m_mp_threeplayer2_sel; } }
        public int att_mp_threeplayer3_sel { get { return m_mp_threeplayer3_sel; } }

        public int att_curround_index { get { return m_curround_index; } }
        /// <summary>
        /// These return the list objects themselves, so a caller that adds or removes entries
        /// changes what Serialize writes later.
        /// </summary>
        public List<SCCchessInfo> att_chess_infos_0 { get { return m_chess_infos_0; } }
        public List<SCCchessInfo> att_chess_infos_1 { get { return m_chess_infos_1; } }
        public List<SCCchessInfo> att_chess_infos_2 { get { return m_chess_infos_2; } }
        public List<SCCchessInfo> att_chess_infos_3 { get { return m_chess_infos_3; } }
        public List<SCCchessInfo> att_chess_infos_4 { get { return m_chess_infos_4; } }
        public List<SCCchessInfo> att_chess_infos_5 { get { return m_chess_infos_5; } }

        /// <summary>
        /// Always returns an empty string, whatever the object holds.
        /// </summary>
        public string DebugName { get { return string.Empty; } }

        #region ComputerInfo

        /// <summary>
        /// Set from PlayerDataManager in setInfo and from the computer_num and select_color keys in
        /// Deserialize.
        /// </summary>
        private int m_cc_computer_num;
        private int m_cc_select_color;

        #endregion

        #region multiplayer

        private int m_mp_player_num;
        private string m_mp_player1_name;
        private string m_mp_player2_name;
        private string m_mp_player3_name;
        private string m_mp_player4_name;
        private string m_mp_player5_name;
        private string m_mp_player6_name;
        private int m_mp_player1_headId;
        private int m_mp_player2_headId;
        private int m_mp_player3_headId;
        private int m_mp_player4_headId;
        private int m_mp_player5_headId;
        private int m_mp_player6_headId;
        /// <summary>
        /// The three threeplayer fields hold elements 0, 1 and 2 of PlayerDataManager's
        /// att_mp_threeplayer_sel, and JSON stores them as three separate integer keys rather than
        /// as one array.
        /// </summary>
        private int m_mp_twoplayer_sel;
        private int m_mp_threeplayer1_sel;
        private int m_mp_threeplayer2_sel;
        private int m_mp_threeplayer3_sel;

        #endregion

        #region ChessInfo

        /// <summary>
        /// Round index passed to setInfo. List N below receives the pieces of unitList[N], in the
        /// order the unit lists them.
        /// </summary>
        private int m_curround_index;
        private List<SCCchessInfo> m_chess_infos_0 = new List<SCCchessInfo>();
        private List<SCCchessInfo> m_chess_infos_1 = new List<SCCchessInfo>();
        private List<SCCchessInfo> m_chess_infos_2 = new List<SCCchessInfo>();
        private List<SCCchessInfo> m_chess_infos_3 = new List<SCCchessInfo>();
        private List<SCCchessInfo> m_chess_infos_4 = new List<SCCchessInfo>();
        private List<SCCchessInfo> m_chess_infos_5 = new List<SCCchessInfo>();

        #endregion

        #region 反序列化
        /// <summary>
        /// Reads one side's pieces from the object that _Serialize wraps in a one-element array,
        /// and adds a new SCCchessInfo to the given list for each property. LitJson's integer
        /// indexer walks the object's properties by position, so the keys "0", "1" and so on are
        /// visited in stored order and their text is never parsed. Each value is itself a
        /// one-element array, and j[0] is the object with the fields. For example
        /// {"0":[{...}],"1":[{...}]} gives jd.Count = 2 and two added records.
        /// </summary>
        private void _Deserialize(JsonData jd, List<SCCchessInfo> m_chess_infos)
        {
            for (int i = 0; i < jd.Count; ++i)
            {
                SCCchessInfo chessInfo = new SCCchessInfo();
                JsonData j = jd[i];
                // Enum.Parse turns the member name written by ToString in _Serialize back into an
                // EChessState. It is case-sensitive, and a name matching no member throws
                // ArgumentException, which stops Deserialize part-way with earlier fields already
                // overwritten.
                chessInfo.m_state = (EChessState)System.Enum.Parse(typeof(EChessState), j[0]["state"].ToString());
                chessInfo.m_area_index = Helper.GetIntByJson(j[0]["area_index"]);
                chessInfo.m_grid_index = Helper.GetIntByJson(j[0]["grid_index"]);
                chessInfo.m_step = Helper.GetIntByJson(j[0]["step"]);
                m_chess_infos.Add(chessInfo);
            }
        }

        /// <summary>
        /// Restores the fields from an object in the shape Serialize produces. Scalar fields are
        /// overwritten in place. Each piece list gets the stored pieces added to whatever it
        /// already holds.
        /// </summary>
        public void Deserialize(JsonData jd)
        {
            m_cc_computer_num = Helper.GetIntByJson(jd["computer_num"]);
            m_cc_select_color = Helper.GetIntByJson(jd["select_color"]);

            m_mp_player_num = Helper.GetIntByJson(jd["player_num"]);

            m_mp_player1_name = Helper.GetStringByJson(jd["player1_name"]);
            m_mp_player2_name = Helper.GetStringByJson(jd["player2_name"]);
            m_mp_player3_name = Helper.GetStringByJson(jd["player3_name"]);
            m_mp_player4_name = Helper.GetStringByJson(jd["player4_name"]);
            m_mp_player5_name = Helper.GetStringByJson(jd["player5_name"]);
            m_mp_player6_name = Helper.GetStringByJson(jd["player6_name"]);

            m_mp_player1_headId = Helper.GetIntByJson(jd["player1_headId"]);
            m_mp_player2_headId = Helper.GetIntByJson(jd["player2_headId"]);
            m_mp_player3_headId = Helper.GetIntByJson(jd["player3_headId"]);
            m_mp_player4_headId = Helper.GetIntByJson(jd["player4_headId"]);
            m_mp_player5_headId = Helper.GetIntByJson(jd["player5_headId"]);
            m_mp_player6_headId = Helper.GetIntByJson(jd["player6_headId"]);

            m_mp_twoplayer_sel = Helper.GetIntByJson(jd["twoplayer_sel"]);
            m_mp_threeplayer1_sel = Helper.GetIntByJson(jd["threeplayer1_sel"]);
            m_mp_threeplayer2_sel = Helper.GetIntByJson(jd["threeplayer2_sel"]);
            m_mp_threeplayer3_sel = Helper.GetIntByJson(jd["threeplayer3_sel"]);

            m_curround_index = Helper.GetIntByJson(jd["curround_index"]);
            // The trailing [0] steps into the single-element array that _Serialize puts around
            // each side's object. A missing key makes LitJson throw here, so all six chess_infos
            // keys must be present even for sides without pieces.
            _Deserialize(jd["chess_infos_0"][0], m_chess_infos_0);
            _Deserialize(jd["chess_infos_1"][0], m_chess_infos_1);
            _Deserialize(jd["chess_infos_2"][0], m_chess_infos_2);
            _Deserialize(jd["chess_infos_3"][0], m_chess_infos_3);
            _Deserialize(jd["chess_infos_4"][0], m_chess_infos_4);
            _Deserialize(jd["chess_infos_5"][0], m_chess_infos_5);
        }
        #endregion

        #region 序列化
        /// <summary>
        /// Writes one side as name: [ { "0": [ {state, area_index, grid_index, step} ], "1": [ ...
        /// ] } ], keyed by each piece's position in the list. _Deserialize unwraps exactly this
        /// nesting with two [0] steps, so changing the shape here requires the same change there.
        /// An empty list still produces name: [ {} ], which _Deserialize reads as zero pieces.
        /// </summary>
        private void _Serialize(ref JsonWriter writer, List<SCCchessInfo> m_chess_infos, string name)
        {
            writer.WritePropertyName(name);
            writer.WriteArrayStart();

            writer.WriteObjectStart();
            for (int i = 0; i < m_chess_infos.Count; ++i)
            {
                writer.WritePropertyName((i).ToString());
                writer.WriteArrayStart();
                writer.WriteObjectStart();
                // The state is stored as its enum member name rather than its number, which is
                // what Enum.Parse in _Deserialize expects.
                Helper.WriterJsonValue(ref writer, "state", m_chess_infos[i].m_state.ToString());
                Helper.WriterJsonValue(ref writer, "area_index", m_chess_infos[i].m_area_index);
                Helper.WriterJsonValue(ref writer, "grid_index", m_chess_infos[i].m_grid_index);
                Helper.WriterJsonValue(ref writer, "step", m_chess_infos[i].m_step);
                writer.WriteObjectEnd();
                writer.WriteArrayEnd();
            }
            writer.WriteObjectEnd();

            writer.WriteArrayEnd();
        }
        /// <summary>
        /// Writes all fields as one JSON object on the given writer and returns that same writer,
        /// so the caller can keep using it. The scalar keys come first, then the six side lists.
        /// </summary>
        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();

            Helper.WriterJsonValue(ref writer, "computer_num", m_cc_computer_num);
            Helper.WriterJsonValue(ref writer, "select_color", m_cc_select_color);

            Helper.WriterJsonValue(ref writer, "player_num", m_mp_player_num);

            Helper.WriterJsonValue(ref writer, "player1_name", m_mp_player1_name);
            Helper.WriterJsonValue(ref writer, "player2_name", m_mp_player2_name);
            Helper.WriterJsonValue(ref writer, "player3_name", m_mp_player3_name);
            Helper.WriterJsonValue(ref writer, "player4_name", m_mp_player4_name);
            Helper.WriterJsonValue(ref writer, "player5_name", m_mp_player5_name);
            Helper.WriterJsonValue(ref writer, "player6_name", m_mp_player6_name);

            Helper.WriterJsonValue(ref writer, "player1_headId", m_mp_player1_headId);
            Helper.WriterJsonValue(ref writer, "player2_headId", m_mp_player2_headId);
            Helper.WriterJsonValue(ref writer, "player3_headId", m_mp_player3_headId);
            Helper.WriterJsonValue(ref writer, "player4_headId", m_mp_player4_headId);
            Helper.WriterJsonValue(ref writer, "player5_headId", m_mp_player5_headId);
            Helper.WriterJsonValue(ref writer, "player6_headId", m_mp_player6_headId);

            Helper.WriterJsonValue(ref writer, "twoplayer_sel", m_mp_twoplayer_sel);
            Helper.WriterJsonValue(ref writer, "threeplayer1_sel", m_mp_threeplayer1_sel);
            Helper.WriterJsonValue(ref writer, "threeplayer2_sel", m_mp_threeplayer2_sel);
            Helper.WriterJsonValue(ref writer, "threeplayer3_sel", m_mp_threeplayer3_sel);

            Helper.WriterJsonValue(ref writer, "curround_index", m_curround_index);
            // All six chess_infos keys are written even when a list is empty, because Deserialize
            // indexes each of them unconditionally.
            _Serialize(ref writer, m_chess_infos_0, "chess_infos_0");
            _Serialize(ref writer, m_chess_infos_1, "chess_infos_1");
            _Serialize(ref writer, m_chess_infos_2, "chess_infos_2");
            _Serialize(ref writer, m_chess_infos_3, "chess_infos_3");
            _Serialize(ref writer, m_chess_infos_4, "chess_infos_4");
            _Serialize(ref writer, m_chess_infos_5, "chess_infos_5");
            writer.WriteObjectEnd();
            return writer;
        }
        #endregion

        #region 功能
        /// <summary>
        /// Copies the player settings from the PlayerDataManager singleton, then converts the units
        /// into piece records. The pieces of unit i go into list i for i from 0 to 5. Each record
        /// keeps state, step count, area index and grid index. Records already in a list stay
        /// there, and the new ones are added after them.
        /// </summary>
        public void setInfo(int curroundIndex, List<Unit> unitList)
        {
            // 玩家信息
            m_cc_computer_num = Singleton<PlayerDataManager>.Instance.att_cc_computer_num;
            m_cc_select_color = Singleton<PlayerDataManager>.Instance.att_cc_select_color;

            m_mp_player_num = Singleton<PlayerDataManager>.Instance.att_mp_player_num;

            m_mp_player1_name = Singleton<PlayerDataManager>.Instance.att_mp_player1_name;
            m_mp_player2_name = Singleton<PlayerDataManager>.Instance.att_mp_player2_name;
            m_mp_player3_name = Singleton<PlayerDataManager>.Instance.att_mp_player3_name;
            m_mp_player4_name = Singleton<PlayerDataManager>.Instance.att_mp_player4_name;
            m_mp_player5_name = Singleton<PlayerDataManager>.Instance.att_mp_player5_name;
            m_mp_player6_name = Singleton<PlayerDataManager>.Instance.att_mp_player6_name;

            m_mp_player1_headId = Singleton<PlayerDataManager>.Instance.att_mp_player1_headId;
            m_mp_player2_headId = Singleton<PlayerDataManager>.Instance.att_mp_player2_headId;
            m_mp_player3_headId = Singleton<PlayerDataManager>.Instance.att_mp_player3_headId;
            m_mp_player4_headId = Singleton<PlayerDataManager>.Instance.att_mp_player4_headId;
            m_mp_player5_headId = Singleton<PlayerDataManager>.Instance.att_mp_player5_headId;
            m_mp_player6_headId = Singleton<PlayerDataManager>.Instance.att_mp_player6_headId;

            m_mp_twoplayer_sel = Singleton<PlayerDataManager>.Instance.att_mp_twoplayer_sel;
            // att_mp_threeplayer_sel must hold at least three elements. With fewer, indexing
            // throws before any piece is recorded, while the fields above are already updated.
            m_mp_threeplayer1_sel = Singleton<PlayerDataManager>.Instance.att_mp_threeplayer_sel[0];
            m_mp_threeplayer2_sel = Singleton<PlayerDataManager>.Instance.att_mp_threeplayer_sel[1];
            m_mp_threeplayer3_sel = Singleton<PlayerDataManager>.Instance.att_mp_threeplayer_sel[2];

            // 棋子信息
            m_curround_index = curroundIndex;
            for (int i = 0; i < unitList.Count; ++i)
            {
                List<SCCchessInfo> chessInfos = new List<SCCchessInfo>();
                // Chooses the destination list by unit position. For example the third unit (i =
                // 2) fills m_chess_infos_2, which Serialize writes as chess_infos_2.
                switch (i)
                {
                    case 0: chessInfos = m_chess_infos_0; break;
                    case 1: chessInfos = m_chess_infos_1; break;
                    case 2: chessInfos = m_chess_infos_2; break;
                    case 3: chessInfos = m_chess_infos_3; break;
                    case 4: chessInfos = m_chess_infos_4; break;
                    case 5: chessInfos = m_chess_infos_5; break;
                    default:
                        break;
                }
                for (int j = 0; j < unitList[i].att_chess_list.Count; j++)
                {
                    // getAreaIndex and getGridIndex supply the two position values that _Serialize
                    // writes as area_index and grid_index. att_step_num becomes the step key.
                    var chessData = unitList[i].att_chess_list[j];
                    SCCchessInfo chessInfo = new SCCchessInfo();
                    chessInfo.m_state = chessData.att_state;
                    chessInfo.m_step = chessData.att_step_num;
                    chessInfo.m_area_index = chessData.getAreaIndex();
                    chessInfo.m_grid_index = chessData.getGridIndex();

                    chessInfos.Add(chessInfo);
                }
            }
        }

        #endregion

    }

}
