/*
 * Creates, runs and tears down one board-game match in a Unity scene. createMap picks a map id and
 * effect scales from the global game mode and player count, instantiates the map prefab, rotates
 * its board node, builds the units through createUnit and preloads six hit and six path effects.
 * While a match exists, updateMap ticks every unit each frame and polls debug keys. Turn order
 * lives in m_cur_unit and m_cur_unitIndex: beginRound starts with unit 0, and alternateRound
 * either lets the same unit throw again or calls endRound then beginRound to reach the next
 * unfinished unit. gameOver ends the match once all but one unit are ranked and fills the
 * settlement window; destroyMap resets all state so createMap can run again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace JALMEDEX
{
    /// <summary>
    /// 地图管理器
    /// </summary>
    public sealed class MapManager : Singleton<MapManager>
    {
        #region ---成员变量---
        /// <summary>
        /// Copied from Global.GameMode in createMap, and reset to e_null by destroyMap or when no
        /// map id is found. gameOver reads Global.GameMode directly rather than this field.
        /// </summary>
        private EGameMode m_game_mode;                               // 游戏模式
        /// <summary>
        /// Chosen from the mode and player count: Map_01 for the single modes and for up to four
        /// players, Map_02 for five, Map_03 for six.
        /// </summary>
        private string m_id;                                         // 创建地图ID
        private MapProperty m_property;                              // 创建地图属性
        private GameObject m_prefab;                                 // 地图预制体                     
        private Map m_map;                                           // 地图脚本
        private Transform m_mapObj;                                  // 地图节点
        /// <summary>
        /// Guards updateMap and onegameAchiStatistics. It is true only between a successful
        /// createMap and the next destroyMap.
        /// </summary>
        private bool m_is_create;                                    // 是否创建了游戏
        /// <summary>
        /// Null with index -1 means no turn has started yet, and beginRound then starts at unit 0.
        /// </summary>
        private Unit m_cur_unit;                                     // 当前回合单位
        private int m_cur_unitIndex;                                 // 当前回合单位编号
        /// <summary>
        /// Counts units that have finished. gameOver ends the match when this reaches one less than
        /// the unit count.
        /// </summary>
        private int m_ranking_num;                                   // 排名完成人数
        /// <summary>
        /// Filled in turn order by createUnit. Its index is the turn index, and in synchronousMap
        /// it is also the index into the six chess-info lists.
        /// </summary>
        private List<Unit> m_unit_list = new List<Unit>();           // 单位列表
        /// <summary>
        /// Set by gameOver. Once it is true, alternateRound returns at once, so no further turns
        /// start.
        /// </summary>
        private bool m_is_over;                                      // 游戏是否结束


        private int m_throw_num;                                     // 掷骰子有几次(默认一次，当点数为特殊点数时加一次)
        private GameObject m_arrow;                                  // 星级箭头

        /// <summary>
        /// createMap adds six prefabs to each list, in order from Global.HitFxNanmes and
        /// Global.PathFxNanmes. Only destroyMap empties them.
        /// </summary>
        private List<GameObject> m_hit_fxs = new List<GameObject>();   // 命中特效
        private List<GameObject> m_path_fxs = new List<GameObject>();  // 拖行特效

        /// <summary>
        /// cheatInput sets this to 1 through 6 from the number keys, and H toggles m_is_cheat. Both
        /// fields are public, so other code can read them.
        /// </summary>
        public int m_cheat_num;       // 作弊数
        public bool m_is_cheat;       // 是否开启作弊
        /// <summary>
        /// The scales are 1.0 and 0.5 on Map_01, and 0.8 and 0.4 on the five- and six-player maps.
        /// </summary>
        private float m_hitfx_scale;  // 命中特效缩放比
        private float m_pathfx_scale; // 拖行特效缩放比
        /// <summary>
        /// Starts true, so a destroyMap call before any createMap returns at once. createMap clears
        /// it and destroyMap sets it again.
        /// </summary>
        private bool m_is_destroy = true;
        #endregion
        #region ---属性---
        public EGameMode att_game_mode
        {
            get
            {
                return m_game_mode;
            }
        }
        /// <summary>
        /// Written by other code as units finish. gameOver compares it with the unit count.
        /// </summary>
        public int att_ranking_num
        {
            get
            {
                return m_ranking_num;
            }
            set
            {
                m_ranking_num = value;
            }
        }
        /// <summary>
        /// createMap and destroyMap both reset this to 1.
        /// </summary>
        public int att_throw_num
        {
            get
            {
                return m_throw_num;
            }
            set
            {
                m_throw_num = value;
            }
        }
        public GameObject att_arrow
        {
            get
            {
                return m_arrow;
            }
            set
            {
                m_arrow = value;
            }
        }
        /// <summary>
        /// This is -1 before the first round and after the units are destroyed.
        /// </summary>
        public int att_cur_unitIndex
        {
            get
            {
                return m_cur_unitIndex;
            }
        }
        /// <summary>
        /// Returns the field itself, not a copy, so callers see units that are added or cleared
        /// later.
        /// </summary>
        public List<Unit> att_unit_list
        {
            get
            {
                return m_unit_list;
            }
        }
        public bool att_is_destroy
        {
            get
            {
                return m_is_destroy;
            }
        }
        public List<GameObject> att_hit_fxs
        {
            get
            {
                return m_hit_fxs;
            }
        }
        public List<GameObject> att_path_fxs
        {
            get
            {
                return m_path_fxs;
            }
        }
        public float att_hitfx_scale
        {
            get
            {
                return m_hitfx_scale;
            }
        }

        public float att_pathfx_scale
        {
            get
            {
                return m_pathfx_scale;
            }
        }
        #endregion
        /// <summary>
        /// 创建游戏地图
        /// </summary>
        public bool createMap()
        {
            // Without a selected mode nothing is built and no field changes.
            if (Global.GameMode == EGameMode.e_null)
            {
                return false;
            }

            m_game_mode = Global.GameMode; // 选择的游戏模式

            switch (m_game_mode)
            {
                case EGameMode.e_mapfour_single_two:
                case EGameMode.e_mapfour_single_four:
                    
                    m_id = "Map_01";
                    m_hitfx_scale = 1.0f; // 命中特效缩放比
                    m_pathfx_scale = 0.5f; // 拖行特效缩放比
                    break;
                // Only counts of four or fewer, exactly five, or exactly six set an id here; any
                // other count falls through to the empty-id check below.
                case EGameMode.e_mapfour_multiplayer:
                    if (Global.MultiplayerSelNum <= 4)
                    {
                        m_id = "Map_01";
                        m_hitfx_scale = 1.0f; // 命中特效缩放比
                        m_pathfx_scale = 0.5f; // 拖行特效缩放比
                    }
                    else if (Global.MultiplayerSelNum == 5)
                    {
                        m_id = "Map_02";
                        m_hitfx_scale = 0.8f; // 命中特效缩放比
                        m_pathfx_scale = 0.4f; // 拖行特效缩放比
                    }
                    else if (Global.MultiplayerSelNum == 6)
                    {
                        m_id = "Map_03";
                        m_hitfx_scale = 0.8f; // 命中特效缩放比
                        m_pathfx_scale = 0.4f; // 拖行特效缩放比
                    }

                    break;
            }

            // An empty id means the mode or player count matched no map. The mode is reset so the
            // manager does not look active.
            if (String.IsNullOrEmpty(m_id))
            {
                m_game_mode = EGameMode.e_null;
                return false;
            }

            // The property gives the prefab name, which is appended to MapProperty.PrefabPath, and
            // later the piece count that createUnit passes to every unit.
            m_property = Singleton<PropertyManager>.Instance.getMapProperty(m_id);
            string path = MapProperty.PrefabPath + m_property.att_prefab;
            m_prefab = Singleton<ResourceManager>.Instance.LoadGameObject(path) as GameObject;
            // m_prefab keeps the loaded template, and the scene object is a separate instantiated
            // copy. destroyMap destroys only that copy.
            GameObject map_obj = UnityEngine.Object.Instantiate(m_prefab);
            m_map = map_obj.GetComponent<Map>();
            // Each area's no-entry marker, where one exists, is hidden at the start of a match.
            for (int i = 0; i < m_map.m_areaList.Count; i++)
            {
                if (m_map.m_areaList[i].m_NoEntry != null)
                {
                    m_map.m_areaList[i].m_NoEntry.gameObject.SetActive(false);
                }
            }

            // The rotation below is applied to this child node found under the map, not to the
            // map's root object.
            m_mapObj = Helper.Find(m_map.transform, "Map", false);
            float rotate = 0;
            switch(m_game_mode)
            {
                case EGameMode.e_mapfour_single_two:
                case EGameMode.e_mapfour_single_four:
                    // Single modes turn the board by a per-color angle from
                    // Global.MapFourMapNodeRotates, indexed by the color the player chose.
                    rotate = Global.MapFourMapNodeRotates[(int)Global.SingleModeSelColor];//设置默认的旋转
                    break;
                case EGameMode.e_mapfour_multiplayer:
                    // This switch reads the player count from PlayerDataManager, while createUnit
                    // reads Global.MultiplayerSelNum. With two players, choice 1 (the blue and
                    // green seats in createUnit) gives -90 degrees; choice 0 and three to six
                    // players keep 0.
                    switch (Singleton<PlayerDataManager>.Instance.att_mp_player_num)
                    {
                        case 2:
                            if (Singleton<PlayerDataManager>.Instance.att_mp_twoplayer_sel == 0)
                            {
                                rotate = 0;
                            }
                            else if (Singleton<PlayerDataManager>.Instance.att_mp_twoplayer_sel == 1)
                            {
                                rotate = -90;
                            }
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            rotate = 0; // 默认为0
                            break;
                    }
                    break;
            }
 
            // The angle turns the board about the Z axis (Vector3.forward). The same angle goes to
            // initCompletedText so its display can take the board's turn into account.
            m_mapObj.localRotation = Quaternion.AngleAxis(rotate, Vector3.forward);
            m_map.initCompletedText(rotate);
            // Match state is reset before createUnit runs, so a new match starts with no rankings,
            // one throw, no arrow and not over.
            m_ranking_num = 0;
            m_throw_num = 1;
            m_arrow = null;
            m_is_over = false;
            m_is_destroy = false;
            m_is_create = true;
            // createUnit must run after m_map and m_property are set above, because it reads the
            // areas and the piece count from them.
            createUnit();

            // Level-start and play-begin events are sent only after the map and units are built.
            Helper.DotLevelLocalEvent(m_game_mode, Helper.EDotLevelType.e_startLvel);
            Helper.DotPlayChessBeginEvent();

            // Six effects are loaded into each list, one for each index of the name tables. These
            // lists are emptied only in destroyMap, so each createMap is expected to follow a
            // destroyMap.
            for (int i = 0; i < 6; i++)      
            {
                GameObject hitfx = Singleton<ResourceManager>.Instance.LoadGameObject(Global.HitFxNanmes[i]) as GameObject;
                m_hit_fxs.Add(hitfx);
                GameObject pathfx = Singleton<ResourceManager>.Instance.LoadGameObject(Global.PathFxNanmes[i]) as GameObject;
                m_path_fxs.Add(pathfx);
            }
            // The screen stays awake during a match, and destroyMap restores the system setting.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            return true;
        }

        /// <summary>
        /// 销毁游戏地图
        /// </summary>
        public void destroyMap()
        {
            // When no map exists this returns at once, so a second call does nothing.
            if (m_is_destroy) return;

            m_mapObj = null;

            if (m_map != null)
            {
                // Destroys the instantiated map object together with its children.
                UnityEngine.Object.Destroy(m_map.gameObject);
                m_map = null;
            }

            m_prefab = null;
            m_property = null;
            m_id = null;

            m_game_mode = EGameMode.e_null;
            m_is_destroy = true;
            m_is_create = false;
            m_ranking_num = 0;
            m_is_over = false;
            m_throw_num = 1;
            m_arrow = null;
            // destroyUnit calls Destroy on every unit, empties the list and resets the turn
            // pointer to null and -1.
            destroyUnit();
            m_hit_fxs.Clear();
            m_path_fxs.Clear();
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }

        /// <summary>
        /// 地图逻辑更新
        /// </summary>
        /// <param name="fTick"></param>
        public void updateMap(float fTick)
        {
            // Nothing runs until createMap succeeds.
            if (!m_is_create)
            {
                return;
            }
            
            for (int i = 0; i < m_unit_list.Count; i++)
            {
                m_unit_list[i].update(fTick);
            }

            // Debug keys are polled after the units update, once per call.
            cheatInput();
        }

        public void synchronousMap(CombatComputerPro pro)
        {
            // The round index from the data picks the current unit directly, without the skipping
            // of completed units that endRound does.
            m_cur_unitIndex = pro.att_curround_index;
            m_cur_unit = m_unit_list[m_cur_unitIndex];
            // Six lists, one per possible seat, are matched to units by their position in
            // m_unit_list. Each list needs an entry for every chess piece of its unit.
            List<SCCchessInfo>[] chess_infos = new List<SCCchessInfo>[] {pro.att_chess_infos_0, pro.att_chess_infos_1, pro.att_chess_infos_2,pro.att_chess_infos_3,pro.att_chess_infos_4,pro.att_chess_infos_5 };
            for (int i = 0; i< m_unit_list.Count; i++)
            {
                List<SCCchessInfo> chess_infos2 = chess_infos[i];
                for (int j = 0; j < m_unit_list[i].att_chess_list.Count; j++)
                {
                    // Pieces in state e_none are skipped and stay where they are. Other pieces are
                    // placed on the lattice at the given area and grid index; for example, area 2
                    // and grid 5 select m_areaList[2].m_grid_list[5].
                    if(chess_infos2[j].m_state != EChessState.e_none)
                    {
                        Lattice lattice = m_map.m_areaList[chess_infos2[j].m_area_index].m_grid_list[chess_infos2[j].m_grid_index];
                        m_unit_list[i].att_chess_list[j].setInGrid(lattice, chess_infos2[j]);
                    }
                }
            }
        }

        #region ---单位相关---
        /// <summary>
        /// 创建单位
        /// </summary>
        private void createUnit()
        {
            // Each branch adds units in turn order. The third constructor argument is the HUD
            // slot, which also indexes the HUD window's images, numbers and throw buttons.
            switch(m_game_mode)
            {
                case EGameMode.e_mapfour_single_two:
                    int head_id = Singleton<PlayerDataManager>.Instance.att_head_id;
                    Unit unit = new Player(m_map.m_areaList[(int)Global.SingleModeSelColor], Global.SingleModeSelColor, 0, Window<WndSingleModeHud>.Instance.att_image_nums[0],
                        Window<WndSingleModeHud>.Instance.att_hudNums[0], Window<WndSingleModeHud>.Instance.att_button_throws[0], m_property.att_pieceNum, Global.MapFourStep, head_id, 1.0f);
                    m_unit_list.Add(unit);   
                    
                    // Random.Range with int arguments excludes the upper bound, so the AI id is
                    // from 1 to 17.
                    int ran_ai_id = UnityEngine.Random.Range(1, 18);
                    int color = (int)Global.SingleModeSelColor;
                    // Two steps with wrap-around past 3 pick the seat opposite the player. For
                    // example, color 3 goes to 0 and then 1, and color 1 goes to 3.
                    for (int i = 0; i < 2; i++)
                    {
                        color += 1;
                        if(color > 3)
                        {
                            color = 0;
                        }
                    }
              
                    // The computer always takes HUD slot 2, across from the player's slot 0.
                    Unit unit2 = new Computer(m_map.m_areaList[color], (EColorType)color, 2, Window<WndSingleModeHud>.Instance.att_image_nums[2],
                        Window<WndSingleModeHud>.Instance.att_hudNums[2], Window<WndSingleModeHud>.Instance.att_button_throws[2], m_property.att_pieceNum, Global.MapFourStep, ran_ai_id, 1.0f);
                    m_unit_list.Add(unit2);
                    break;
                case EGameMode.e_mapfour_single_four:
                    int head_id1 = Singleton<PlayerDataManager>.Instance.att_head_id;
                    Unit unit1 = new Player(m_map.m_areaList[(int)Global.SingleModeSelColor], Global.SingleModeSelColor, 0, Window<WndSingleModeHud>.Instance.att_image_nums[0],
                        Window<WndSingleModeHud>.Instance.att_hudNums[0], Window<WndSingleModeHud>.Instance.att_button_throws[0], m_property.att_pieceNum, Global.MapFourStep, head_id1, 1.0f);
                    m_unit_list.Add(unit1);

                    int color1 = (int)Global.SingleModeSelColor;
                    // The three computers take the next seats in order with wrap-around, each with
                    // its own random AI id. For example, player color 2 puts computers on 3, 0 and
                    // 1 in HUD slots 1, 2 and 3.
                    for (int i = 1; i <= 3; i++)
                    {
                        int ran_ai_id1 = UnityEngine.Random.Range(1, 18);
                        color1 += 1;
                        if (color1 > 3)
                        {
                            color1 = 0;
                        }

                        Unit unit3 = new Computer(m_map.m_areaList[color1], (EColorType)color1, i, Window<WndSingleModeHud>.Instance.att_image_nums[i],
                        Window<WndSingleModeHud>.Instance.att_hudNums[i], Window<WndSingleModeHud>.Instance.att_button_throws[i], m_property.att_pieceNum, Global.MapFourStep, ran_ai_id1, 1.0f);
                        m_unit_list.Add(unit3);
                    }
                    break;
                case EGameMode.e_mapfour_multiplayer:
                    // Two players sit opposite each other. Choice 0 uses areas 0 and 2 as red and
                    // yellow, and choice 1 uses areas 3 and 1 as blue and green; the HUD slots are
                    // 0 and 2 either way.
                    if (Global.MultiplayerSelNum == 2)
                    {
                        Area area1 = null;
                        Area area2 = null;
                        EColorType color2 = EColorType.e_ct_red;
                        EColorType color3 = EColorType.e_ct_red;
                        if (Singleton<PlayerDataManager>.Instance.att_mp_twoplayer_sel == 0)
                        {
                            area1 = m_map.m_areaList[0];
                            area2 = m_map.m_areaList[2];
                            color2 = EColorType.e_ct_red;
                            color3 = EColorType.e_ct_yellow;
                        }
                        else if (Singleton<PlayerDataManager>.Instance.att_mp_twoplayer_sel == 1)
                        {
                            area1 = m_map.m_areaList[3];
                            area2 = m_map.m_areaList[1];
                            color2 = EColorType.e_ct_blue;
                            color3 = EColorType.e_ct_green;
                        }

                        int head_id2 = Singleton<PlayerDataManager>.Instance.att_mp_player1_headId;
                        Unit unit3 = new Player(area1, color2, 0, Window<WndSingleModeHud>.Instance.att_image_nums[0],
                        Window<WndSingleModeHud>.Instance.att_hudNums[0], Window<WndSingleModeHud>.Instance.att_button_throws[0], m_property.att_pieceNum, Global.MapFourStep, head_id2, 1.0f);
                        m_unit_list.Add(unit3);

                        head_id2 = Singleton<PlayerDataManager>.Instance.att_mp_player2_headId;
                        Unit unit4 = new Player(area2, color3, 2, Window<WndSingleModeHud>.Instance.att_image_nums[2],
                            Window<WndSingleModeHud>.Instance.att_hudNums[2], Window<WndSingleModeHud>.Instance.att_button_throws[2], m_property.att_pieceNum, Global.MapFourStep, head_id2, 1.0f);
                        m_unit_list.Add(unit4);
                    }
                    else if (Global.MultiplayerSelNum == 3)
                    {
                        // The chosen seats are copied into a new array, so the sort below leaves
                        // PlayerDataManager's array unchanged.
                        int[] sel = new int[3];
                        for (int i = 0; i < Singleton<PlayerDataManager>.Instance.att_mp_threeplayer_sel.Length; i++)
                        {
                            sel[i] = Singleton<PlayerDataManager>.Instance.att_mp_threeplayer_sel[i];
                        }
                        int[] headIds = new int[] { Singleton<PlayerDataManager>.Instance.att_mp_player1_headId, Singleton<PlayerDataManager>.Instance.att_mp_player2_headId, Singleton<PlayerDataManager>.Instance.att_mp_player3_headId};
                        // Bubble sort by seat, swapping head ids alongside so each head id stays
                        // with its seat. For example, seats {2,0,3} with heads {a,b,c} become
                        // {0,2,3} with {b,a,c}, so units are added in seat order.
                        for (int i = 0; i < sel.Length - 1; i++)
                        for (int j = 0; j < sel.Length - 1 - i; j++)
                        {
                            if (sel[j] > sel[j+1])
                            {
                                int temp = sel[j+1];
                                sel[j+1] = sel[j];
                                sel[j] = temp;

                                int headSel = headIds[j + 1];
                                headIds[j + 1] = headIds[j];
                                headIds[j] = headSel;
                            }
                        }

                        int index = 0;
                        for (int i = 0; i < sel.Length; i++)
                        {
                            Area area1 = m_map.m_areaList[sel[i]];
                            // The seat number serves as the area index, the color and the HUD
                            // slot.
                            EColorType color2 = (EColorType)sel[i];
                            index = (int)color2;
                            Unit unit3 = new Player(area1, color2, index, Window<WndSingleModeHud>.Instance.att_image_nums[index],
                            Window<WndSingleModeHud>.Instance.att_hudNums[index], Window<WndSingleModeHud>.Instance.att_button_throws[index], m_property.att_pieceNum, Global.MapFourStep, headIds[i], 1.0f);
                            m_unit_list.Add(unit3);
                        }
                    }
                    else if (Global.MultiplayerSelNum == 4)
                    {
                        int[] headIds = new int[] { Singleton<PlayerDataManager>.Instance.att_mp_player1_headId, Singleton<PlayerDataManager>.Instance.att_mp_player2_headId, Singleton<PlayerDataManager>.Instance.att_mp_player3_headId, Singleton<PlayerDataManager>.Instance.att_mp_player4_headId };
                        // Four players take seats 0 to 3 in order, and seat, color and HUD slot
                        // are equal.
                        for (int i = 0; i < Global.MultiplayerSelNum; i++)
                        {                          
                            Unit unit3 = new Player(m_map.m_areaList[i], (EColorType)i, i, Window<WndSingleModeHud>.Instance.att_image_nums[i],
                            Window<WndSingleModeHud>.Instance.att_hudNums[i], Window<WndSingleModeHud>.Instance.att_button_throws[i], m_property.att_pieceNum, Global.MapFourStep, headIds[i], 1.0f);
                            m_unit_list.Add(unit3);
                        }
                    }
                    else if (Global.MultiplayerSelNum == 5)
                    {
                        // Five and six players use their own HUD windows. They pass null for the
                        // HUD numbers, use the five- or six-player step count and pass 0.78
                        // instead of 1.0.
                        int[] headIds = new int[] { Singleton<PlayerDataManager>.Instance.att_mp_player1_headId, Singleton<PlayerDataManager>.Instance.att_mp_player2_headId, Singleton<PlayerDataManager>.Instance.att_mp_player3_headId, Singleton<PlayerDataManager>.Instance.att_mp_player4_headId ,
                            Singleton<PlayerDataManager>.Instance.att_mp_player5_headId};
                        for (int i = 0; i < Global.MultiplayerSelNum; i++)
                        {
                            Unit unit3 = new Player(m_map.m_areaList[i], (EColorType)i, i, Window<WndSingleModeMpFiveHud>.Instance.att_image_nums[i],
                            null, Window<WndSingleModeMpFiveHud>.Instance.att_button_throws[i], m_property.att_pieceNum, Global.MapFiveStep, headIds[i], 0.78f);
                            m_unit_list.Add(unit3);
                        }
                    }
                    else if (Global.MultiplayerSelNum == 6)
                    {
                        int[] headIds = new int[] { Singleton<PlayerDataManager>.Instance.att_mp_player1_headId, Singleton<PlayerDataManager>.Instance.att_mp_player2_headId, Singleton<PlayerDataManager>.Instance.att_mp_player3_headId, Singleton<PlayerDataManager>.Instance.att_mp_player4_headId ,
                            Singleton<PlayerDataManager>.Instance.att_mp_player5_headId,Singleton<PlayerDataManager>.Instance.att_mp_player6_headId};
                        for (int i = 0; i < Global.MultiplayerSelNum; i++)
                        {
                            Unit unit3 = new Player(m_map.m_areaList[i], (EColorType)i, i, Window<WndSingleModeMpSixHud>.Instance.att_image_nums[i],
                            null, Window<WndSingleModeMpSixHud>.Instance.att_button_throws[i], m_property.att_pieceNum, Global.MapSixStep, headIds[i], 0.78f);
                            m_unit_list.Add(unit3);
                        }
                    }
                    break;
            }
            // A new match has no current unit, so beginRound starts from index 0.
            m_cur_unit = null;
            m_cur_unitIndex = -1;
        }

        /// <summary>
        /// 销毁单位
        /// </summary>
        private void destroyUnit()
        {
            // Units are destroyed before the list is cleared, and the turn pointer goes back to
            // the no-turn state that beginRound expects.
            foreach (Unit item in m_unit_list)
            {
                item.Destroy();
            }
            m_unit_list.Clear();
            m_cur_unit = null;
            m_cur_unitIndex = -1;
        }

        /// <summary>
        /// 开启下一回合
        /// </summary>
        public void beginRound()
        {
            // With no units there is no turn to start.
            if (m_unit_list.Count == 0)
            {
                return;
            }

            // Only the first round of a match takes this branch. After that, endRound has already
            // picked the next unit.
            if (m_cur_unit == null)
            {
                m_cur_unitIndex = 0;
                m_cur_unit = m_unit_list[m_cur_unitIndex];
            }

            // The turn sound plays only when the current unit is a Player.
            m_cur_unit.Throw();
            if(m_cur_unit is Player)
            {
                Helper.PlayAudio("sound_wanjiahuihe", 1);
            }
        }

        /// <summary>
        /// 结束回合
        /// </summary>
        public void endRound()
        {
            if(m_cur_unit == null)
            {
                return;
            }

            // The finished unit is set back to waiting before the index moves on.
            m_cur_unit.Wait();
            // The index wraps to 0 after the last unit, and the loop below then skips every
            // completed unit. For example, with four units, index 3 and unit 0 completed, the next
            // unit is 1. The loop needs at least one unfinished unit; gameOver sets m_is_over
            // while exactly one remains, and alternateRound then stops calling here.
            m_cur_unitIndex += 1;
            if(m_cur_unitIndex >= m_unit_list.Count)
            {
                m_cur_unitIndex = 0;
            }
            m_cur_unit = m_unit_list[m_cur_unitIndex];
            while (m_cur_unit.att_is_completed)
            {
                m_cur_unitIndex += 1;
                if (m_cur_unitIndex >= m_unit_list.Count)
                {
                    m_cur_unitIndex = 0;
                }
                m_cur_unit = m_unit_list[m_cur_unitIndex];
            }
        }

        /// <summary>
        /// 连续回合
        /// </summary>
        public void continuityRound()
        {
            if (m_cur_unit == null)
            {
                return;
            }

            // The same unit throws again, with no Wait and no index change.
            m_cur_unit.Throw();
        }

        /// <summary>
        /// 交替回合
        /// </summary>
        /// <param name="continuity">true 连续回合, false 结束回合并开启下一个回合</param>
        public void alternateRound(bool continuity)
        {
            if (m_is_over)
            {
                return;
            }

            // A repeat turn is given only when requested and the current unit has not finished; a
            // finished unit always passes the turn. This path needs a current unit, so beginRound
            // must have run first.
            if (continuity && m_cur_unit.att_is_completed == false)
            {
                continuityRound();
            }
            else
            {
                endRound();
                beginRound();
            }
        }

        /// <summary>
        /// 掷骰子几次
        /// </summary>
        public void ThrowNum()
        {
            if (m_cur_unit == null)
            {
                return;
            }

            // Forwards to the current unit, and does nothing before the first round.
            m_cur_unit.ThrowNum();
        }

        /// <summary>
        /// 游戏对局结束
        /// </summary>
        public void gameOver()
        {
            // The match ends when all but one unit have a ranking; for example, with four units a
            // count of 3 ends it. Below that count this call does nothing.
            if (m_ranking_num >= m_unit_list.Count - 1)
            {
                Helper.PlayAudio("sound_jiesuan", 1);
                m_is_over = true;
                Debug.Log("本局结束");

                //设置未完成玩家排名
                for (int i = 0; i < m_unit_list.Count; i++)
                {
                    if (!m_unit_list[i].att_is_completed)
                    {
                        // Every unfinished unit gets last place, equal to the unit count. In the
                        // single modes, a Player that did not finish still gains
                        // Global.CombatComputerGetExp experience.
                        m_unit_list[i].att_ranking = m_unit_list.Count;
                        if ((Global.GameMode == EGameMode.e_mapfour_single_two) || 
                            (Global.GameMode == EGameMode.e_mapfour_single_four))
                        {
                            if (m_unit_list[i] is Player)
                            {
                                Singleton<PlayerDataManager>.Instance.addExp(Global.CombatComputerGetExp);
                            }
                        }                     
                    }
                    // Every unit, finished or not, is set to waiting and its throw-count image is
                    // hidden.
                    m_unit_list[i].Wait();
                    m_unit_list[i].att_throwNum_image.gameObject.SetActive(false); 
                }

                // Finds the highest hit and hited counts, then flags every unit that matches a
                // maximum above zero, so ties give several killers or sheep. For example, hits
                // {2,3,3,0} flag units 1 and 2, and all zeros flag nobody.
                int hitnum = 0;
                int hitednum = 0;
                for (int i = 0; i< m_unit_list.Count; i++)
                {
                    if (m_unit_list[i].att_hit_num > hitnum)
                    {
                        hitnum = m_unit_list[i].att_hit_num;
                    }
                    if (m_unit_list[i].att_hited_num > hitednum)
                    {
                        hitednum = m_unit_list[i].att_hited_num;
                    }
                }

                for (int i = 0; i< m_unit_list.Count; i++)
                {
                    if ((m_unit_list[i].att_hit_num == hitnum) && hitnum > 0)
                    {
                        m_unit_list[i].att_is_killer = true;
                    }
                    if ((m_unit_list[i].att_hited_num == hitednum) && hitednum > 0)
                    {
                        m_unit_list[i].att_is_sheep = true;
                    }
                }

                switch (Global.GameMode)
                {
                    case EGameMode.e_mapfour_single_two:                       
                        Window<WndSettlementTwo>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                        int MyRanking = 0;
                        // Rows are indexed by unit position, so the two units fill both rows. The
                        // row score is 1 for first place and 10 otherwise.
                        ItemSettlementData[] rowDatas2 = new ItemSettlementData[2];
                        for (int i = 0; i < m_unit_list.Count; i++)
                        {
                            if (m_unit_list[i] is Player)
                            {
                                MyRanking = m_unit_list[i].att_ranking;
                                int myScore2 = (m_unit_list[i].att_ranking == 1) ? 1 : 10;
                                rowDatas2[i] = new ItemSettlementData(m_unit_list[i].att_ranking == 1, true, myScore2, Singleton<PlayerDataManager>.Instance.att_head_id, Singleton<PlayerDataManager>.Instance.att_name, -1L, m_unit_list[i].att_is_killer, m_unit_list[i].att_is_sheep);
                            }
                            else
                            {
                                int myScore2 = (m_unit_list[i].att_ranking == 1) ? 1 : 10;
                                rowDatas2[i] = new ItemSettlementData(m_unit_list[i].att_ranking == 1, false, myScore2, 0, "Computer", -1L, m_unit_list[i].att_is_killer, m_unit_list[i].att_is_sheep);
                            }
                        }
                        // The coin and score tables are indexed by the Player's ranking minus one;
                        // for example, ranking 2 reads index 1.
                        int coin1 = Global.CombatComputerGetCoin[MyRanking - 1];
                        int score1 = Global.CombatComputerGetScore[MyRanking - 1];
                        Window<WndSettlementTwo>.Instance.init((MyRanking == 1), Singleton<PlayerDataManager>.Instance.getLevel(), Singleton<PlayerDataManager>.Instance.getExp(), coin1, score1, rowDatas2, -1);                    
                        if (MyRanking == 1) Singleton<PlayerDataManager>.Instance.addCombatComputerWinnum();
                        break;
                    case EGameMode.e_mapfour_single_four:
                        Window<WndSettlementFour>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                        int MyRanking1 = 0;
                        // In the four-unit single mode, the row score is the ranking itself.
                        ItemSettlementData[] rowDatas4 = new ItemSettlementData[4];
                        for (int i = 0; i < m_unit_list.Count; i++)
                        {
                            if (m_unit_list[i] is Player)
                            {
                                MyRanking1 = m_unit_list[i].att_ranking;
                                rowDatas4[i] = new ItemSettlementData(m_unit_list[i].att_ranking == 1, true, m_unit_list[i].att_ranking, Singleton<PlayerDataManager>.Instance.att_head_id, Singleton<PlayerDataManager>.Instance.att_name, -1L, m_unit_list[i].att_is_killer, m_unit_list[i].att_is_sheep);
                            }
                            else
                            {
                                rowDatas4[i] = new ItemSettlementData(m_unit_list[i].att_ranking == 1, false, m_unit_list[i].att_ranking, 0, "Computer", -1L, m_unit_list[i].att_is_killer, m_unit_list[i].att_is_sheep);
                            }
                        }
                        int coin2 = Global.CombatComputerGetCoin[MyRanking1 - 1];
                        int score2 = Global.CombatComputerGetScore[MyRanking1 - 1];
                        Window<WndSettlementFour>.Instance.init((MyRanking1 == 1), Singleton<PlayerDataManager>.Instance.getLevel(), Singleton<PlayerDataManager>.Instance.getExp(), coin2, score2, rowDatas4, -1);
                        if (MyRanking1 == 1) Singleton<PlayerDataManager>.Instance.addCombatComputerWinnum();
                        break;
                    case EGameMode.e_mapfour_multiplayer:
                        if (Global.MultiplayerSelNum == 2)
                        {
                            // Each row takes its name and head image from the HUD slot its unit
                            // was created with. Multiplayer settlements pass 0 coins, 0 score and
                            // a win flag of true to init.
                            ItemSettlementData[] rowDatas = new ItemSettlementData[Global.MultiplayerSelNum];
                            for (int i = 0; i < m_unit_list.Count; i++)
                            {
                                int myScore1 = (m_unit_list[i].att_ranking == 1) ? 1 : 10;
                                rowDatas[i] = new ItemSettlementData(m_unit_list[i].att_ranking == 1, true, myScore1, Window<WndSingleModeHud>.Instance.att_hudImageIds[m_unit_list[i].att_hud_index],
                            Window<WndSingleModeHud>.Instance.att_hudIds[m_unit_list[i].att_hud_index].text, -1L, m_unit_list[i].att_is_killer, m_unit_list[i].att_is_sheep);
                            }
                            Window<WndSettlementTwo>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                            Window<WndSettlementTwo>.Instance.init(true, Singleton<PlayerDataManager>.Instance.getLevel(), Singleton<PlayerDataManager>.Instance.getExp(), 0, 0, rowDatas, -1);
                        }
                        else
                        {
                            ItemSettlementData[] rowDatas = new ItemSettlementData[Global.MultiplayerSelNum];
                            for (int i = 0; i < m_unit_list.Count; i++)
                            {
                                // For three to five players, last place is shown as 10 and other
                                // places as their ranking; with six players the ranking is used as
                                // is. For example, four-player rankings 1, 2, 3, 4 give 1, 2, 3,
                                // 10.
                                int addRank = 0;
                                if (Global.MultiplayerSelNum == 3)
                                {
                                    addRank = m_unit_list[i].att_ranking == 3 ? 10 : m_unit_list[i].att_ranking;
                                }
                                else if (Global.MultiplayerSelNum == 4)
                                {
                                    addRank = m_unit_list[i].att_ranking == 4 ? 10 : m_unit_list[i].att_ranking;
                                }
                                else if (Global.MultiplayerSelNum == 5)
                                {
                                    addRank = m_unit_list[i].att_ranking == 5 ? 10 : m_unit_list[i].att_ranking;
                                }
                                else
                                {
                                    addRank = m_unit_list[i].att_ranking;
                                }

                                // Whichever HUD window exists supplies names and images, matching
                                // the window createUnit used for that player count.
                                if (Window<WndSingleModeHud>.Exist)
                                {
                                    rowDatas[i] = new ItemSettlementData(m_unit_list[i].att_ranking == 1, true, addRank, Window<WndSingleModeHud>.Instance.att_hudImageIds[m_unit_list[i].att_hud_index],
                            Window<WndSingleModeHud>.Instance.att_hudIds[m_unit_list[i].att_hud_index].text, -1L, m_unit_list[i].att_is_killer, m_unit_list[i].att_is_sheep);
                                }
                                else if (Window<WndSingleModeMpFiveHud>.Exist)
                                {
                                    rowDatas[i] = new ItemSettlementData(m_unit_list[i].att_ranking == 1, true, addRank, Window<WndSingleModeMpFiveHud>.Instance.att_hudImageIds[m_unit_list[i].att_hud_index],
                            Window<WndSingleModeMpFiveHud>.Instance.att_hudIds[m_unit_list[i].att_hud_index].text, -1L, m_unit_list[i].att_is_killer, m_unit_list[i].att_is_sheep);
                                }
                                else if (Window<WndSingleModeMpSixHud>.Exist)
                                {
                                    rowDatas[i] = new ItemSettlementData(m_unit_list[i].att_ranking == 1, true, addRank, Window<WndSingleModeMpSixHud>.Instance.att_hudImageIds[m_unit_list[i].att_hud_index],
                            Window<WndSingleModeMpSixHud>.Instance.att_hudIds[m_unit_list[i].att_hud_index].text, -1L, m_unit_list[i].att_is_killer, m_unit_list[i].att_is_sheep);
                                }
                            }
                            // Three to six players all share the WndSettlementFour window.
                            Window<WndSettlementFour>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
                            Window<WndSettlementFour>.Instance.init(true, Singleton<PlayerDataManager>.Instance.getLevel(), Singleton<PlayerDataManager>.Instance.getExp(), 0, 0, rowDatas, -1);
                        }
                        break;
                }
                // Finish events are sent only when the match has actually ended in this call.
                Helper.DotPlayChessFinishEvent();
                Helper.DotLevelLocalEvent(m_game_mode, Helper.EDotLevelType.e_finishLvel);
            }
        }

        /// <summary>
        /// 单局成就统计
        /// </summary>
        public void onegameAchiStatistics()
        {
            if (!m_is_create)
            {
                return;
            }

            // Achievements are counted only in the single modes, and only for the first Player in
            // the list.
            if ((Global.GameMode == EGameMode.e_mapfour_single_two) || (Global.GameMode == EGameMode.e_mapfour_single_four))
            {
                for (int i = 0; i < m_unit_list.Count; i++)
                {
                    if (m_unit_list[i] is Player)
                    {
                        Singleton<AchievementMng>.Instance.completeAchi_OneGameEat(m_unit_list[i].att_onegame_eat);
                        Singleton<AchievementMng>.Instance.completeAchi_OneGameBeEat(m_unit_list[i].att_onegame_beeat);
                        break;
                    }
                }
            }
        }
        #endregion
        #region ---台子相关---
        private void cheatInput()
        {
            // H toggles the flag each time it is pressed. For the number keys, the else-if chain
            // means the lowest pressed key from 1 to 6 wins in a given frame.
            if (Input.GetKeyDown(KeyCode.H))
            {
                m_is_cheat = !m_is_cheat;
                Debug.Log(m_is_cheat ? "开启作弊!" : "关闭作弊!");
            }

            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                m_cheat_num = 1;
                Debug.Log("作弊点数: " + m_cheat_num);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                m_cheat_num = 2;
                Debug.Log("作弊点数: " + m_cheat_num);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                m_cheat_num = 3;
                Debug.Log("作弊点数: " + m_cheat_num);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                m_cheat_num = 4;
                Debug.Log("作弊点数: " + m_cheat_num);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha5))
            {
                m_cheat_num = 5;
                Debug.Log("作弊点数: " + m_cheat_num);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha6))
            {
                m_cheat_num = 6;
                Debug.Log("作弊点数: " + m_cheat_num);
            }
        }
        #endregion
    }
}
