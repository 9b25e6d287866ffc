/*
 * Builds and owns one player's pieces and per-match statistics. The constructor copies the server
 * info and sorts the airport's slot objects into a fixed order. It then loads the piece prefab for
 * the player's colour and creates one ChessPiece per chess entry, keyed by serial number, before
 * registering the player's HUD. The sort must run before piece creation, because each piece takes
 * the slot at the index of its serial number. Most remaining members are get/set counters that the
 * class itself never updates. destroy releases every piece's scene object.
 */
using System.Collections.Generic;
using UnityEngine;
using LudoProto;

namespace JALMEDEX
{
    public class ChessPlayer
    {
        //玩家数据
        private PlayerInfoSt m_player_info;

        //棋子阵营
        private EChessForce m_force;

        //当前骰子点数
        private int m_cur_diceNum;

        //棋手六点数
        private int m_six_num;

        //棋手所属机场
        private Area m_belonged_area;

        //颜色类型
        private EColorType m_color;

        //棋子预制体
        private GameObject m_chess_prefab;

        /// <summary>
        /// Slot index passed to the HUD window when registering this player.
        /// </summary>
        private int m_hud_index;

        private bool m_is_local;


        //棋手排名
        private int m_ranking;

        //当前场次比赛棋手是否停止更新数据
        private bool m_is_settlement;

        //棋手比赛的局数
        private int m_rounds;

        //棋手单局脱机次数
        private int m_oneround_tackoff;

        //棋手单局吃棋子数
        private int m_oneround_eat;

        //棋手单局被吃棋子数
        private int m_oneround_beeat;

        //棋手单次进入终点棋子数
        private int m_oneround_enterend;

        //棋手单场吃棋子数
        private int m_onegame_eat;

        //棋手单场被吃棋子数
        private int m_onegame_beeat;

        //棋手棋子集合
        private Dictionary<EChessSerialNum, ChessPiece> m_chessPieces = new Dictionary<EChessSerialNum, ChessPiece>();

        /// <summary>
        /// maxRanking becomes the starting ranking.
        /// </summary>
        public ChessPlayer(PlayChessPlayerInfoSt info, Area area, EColorType color, int hudIndex, bool isLocal, int maxRanking)
        {
            m_player_info = info.m_playerInfo;
            m_force = info.m_force;
            m_cur_diceNum = info.m_currentDiceNum;
            m_belonged_area = area;
            m_color = color;
            m_hud_index = hudIndex;
            m_is_local = isLocal;
            m_ranking = maxRanking;

            //排序机场位置1234
            sortAirportPos();

            // Prefab path is "Chess/" followed by the name at the colour's index in
            // Global.ChessNames.
            string name = string.Concat("Chess/", Global.ChessNames[(int)m_color]);
            m_chess_prefab = Singleton<ResourceManager>.Instance.LoadGameObject(name) as GameObject;
            for (int i = 0; i < info.m_chessList.Count; ++i)
            {
                GameObject go = GameObject.Instantiate(m_chess_prefab);

                EChessSerialNum serNum = info.m_chessList[i].m_chessSerialNum;
                // The serial number cast to int selects the airport slot, so it must be below the
                // slot count.
                ChessPiece chess = new ChessPiece(this, info.m_chessList[i], m_color, go, m_belonged_area.m_airport.m_positionObjList[(int)serNum]);
                // Dictionary.Add throws if two entries share a serial number.
                m_chessPieces.Add(serNum, chess);
            }

            Window<WndSingleModeHud>.Instance.SetNwHud(m_hud_index, m_color, m_player_info, m_is_local);

        }

        public PlayerInfoSt att_player_info
        {
            get { return m_player_info; }
        }

        public EChessForce att_force
        {
            get
            {
                return m_force;
            }
        }

        public Area att_belonged_area
        {
            get
            {
                return m_belonged_area;
            }
        }

        public int att_hud_index
        {
            get
            {
                return m_hud_index;
            }
        }

        public int att_cur_diceNum
        {
            get
            {
                return m_cur_diceNum;
            }
            set
            {
                m_cur_diceNum = value;
            }
        }

        public int att_six_num
        {
            get
            {
                return m_six_num;
            }
            set
            {
                m_six_num = value;
            }
        }

        public int att_ranking
        {
            get { return m_ranking; }
            set { m_ranking = value; }
        }
        public Dictionary<EChessSerialNum, ChessPiece> att_chessPieces
        {
            get
            {
                return m_chessPieces;
            }
        }

        public bool att_is_settlement
        {
            get { return m_is_settlement; }
            set { m_is_settlement = value; }
        }

        public int att_rounds
        {
            get { return m_rounds; }
            set { m_rounds = value; }
        }

        public int att_oneround_tackoff
        {
            get { return m_oneround_tackoff; }
            set { m_oneround_tackoff = value; }
        }
        public int att_oneround_eat
        {
            get { return m_oneround_eat; }
            set { m_oneround_eat = value; }
        }
        public int att_oneround_beeat
        {
            get { return m_oneround_beeat; }
            set { m_oneround_beeat = value; }
        }
        public int att_oneround_enterend
        {
            get { return m_oneround_enterend; }
            set { m_oneround_enterend = value; }
        }
        public int att_onegame_eat
        {
            get { return m_onegame_eat; }
            set { m_onegame_eat = value; }
        }
        public int att_onegame_beeat
        {
            get { return m_onegame_beeat; }
            set { m_onegame_beeat = value; }
        }

        /// <summary>
        /// Destroys every piece's object, then empties the map; the pieces themselves are not
        /// reused afterwards by this class.
        /// </summary>
        public void destroy()
        {
            foreach (KeyValuePair<EChessSerialNum, ChessPiece> info in m_chessPieces)
            {
                info.Value.destroy();
            }
            m_chessPieces.Clear();
            m_chess_prefab = null;
        }

        //排序机场位置
        private void sortAirportPos()
        {
            List<GameObject> posList = m_belonged_area.m_airport.m_positionObjList;

            //小->大
            for (int i = 0; i < posList.Count - 1; ++i)
            {
                for (int j = 0; j < posList.Count - 1 - i; ++j)
                {
                    // A strict greater-than comparison keeps equal-y slots in their existing
                    // order.
                    if (posList[j].transform.position.y > posList[j + 1].transform.position.y)
                    {
                        GameObject temp = posList[j + 1];
                        posList[j + 1] = posList[j];
                        posList[j] = temp;
                    }
                }
            }

            if (posList[0].transform.position.x > posList[1].transform.position.x)
            {
                GameObject temp = posList[0];
                posList[0] = posList[1];
                posList[1] = temp;
            }

            if (posList[2].transform.position.x > posList[3].transform.position.x)
            {
                GameObject temp = posList[2];
                posList[2] = posList[3];
                posList[3] = temp;
            }

            

        }
    }
}
