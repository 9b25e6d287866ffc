/*
 * Plays a computer-controlled unit's turn without any input. Throw starts a 0.25 second timer that
 * calls ThrowNum. Once the roll is known, policyDecision acts at once when zero or one piece can
 * move. With several movable pieces, it calls getOperationChess, which simulates each move along
 * the grid chain, sorts the pieces into eight candidate lists and checks them in a fixed priority
 * order. processingResults carries out the chosen takeOff or move after a further half-second
 * delay. The methods in the old-rule region overwrite m_throw_num with biased values, using the
 * same forward grid walk.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// Shares turn state with Unit through m_opChess_list, m_throw_num, m_hud_index and
    /// m_belonged_area, which the methods below read and overwrite.
    /// </summary>
    public class Computer : Unit

    {
        #region 构造函数
        public Computer(Area area, EColorType color, int hudIndex, Image throwNumBg, Text throwNumTx, Button throwNumBtn,
                        int chessNum, int step, int headId, float scale = 1f)
            : base(area, color, hudIndex, throwNumBg, throwNumTx, throwNumBtn, chessNum, step, headId, scale)
        {
            // The head portrait is set only when WndSingleModeHud is open; the MpFive and MpSix
            // HUDs that policyDecision checks get no portrait here.
            if (Window<WndSingleModeHud>.Exist)
            {
                Window<WndSingleModeHud>.Instance.att_headImages[hudIndex].sprite = SpriteManager.Instance.HeadPortraitList[headId];
            }
        }
        #endregion

        #region  属性
        public override EUnitType UnitType
        {
            get
            {
                return EUnitType.e_ut_computer;
            }
        }
        #endregion

        #region 方法
        public override void update(float fTick)
        {
            base.update(fTick);
        }

        public override void Wait()
        {
            base.Wait();
        }

        public override void Throw()
        {
            base.Throw();
            // No button click is awaited, so the roll is resolved by a 0.25 second timer; the
            // callback ignores its parameter array.
            Singleton<TimerManager>.Instance.AddTimer(0.25f, false, 0, delegate(object[] param)
            {

                ThrowNum();
            });
        }

        public override void ThrowNum()
        {
            base.ThrowNum();
        }

        /// <summary>
        /// Runs once the roll num is known. With no movable piece, the turn passes through
        /// alternateRound(false). With exactly one, that piece takes off or moves at once, with
        /// false passed to takeOff or move. With several, every candidate is marked and the choice
        /// goes through getOperationChess and the delayed processingResults, which pass true
        /// instead.
        /// </summary>
        public override void policyDecision(int num)
        {
            base.policyDecision(num);
            m_opChess_list = getCanOperateChess(num);

            if (m_opChess_list.Count <= 0)
            {
                Singleton<MapManager>.Instance.alternateRound(false);
            }
            else
            {
                // On a six, the lucky effect plays on the first HUD window found, checked in the
                // order single, MpFive, MpSix, so at most one window plays it.
                if (num == 6)
                {
                    if (Window<WndSingleModeHud>.Exist)
                    {
                        Window<WndSingleModeHud>.Instance.playLucky(m_hud_index);
                    }
                    else if (Window<WndSingleModeMpFiveHud>.Exist)
                    {
                        Window<WndSingleModeMpFiveHud>.Instance.playLucky(m_hud_index);
                    }
                    else if (Window<WndSingleModeMpSixHud>.Exist)
                    {
                        Window<WndSingleModeMpSixHud>.Instance.playLucky(m_hud_index);
                    }
                }
                if (m_opChess_list.Count == 1)
                {
                    if (m_opChess_list[0].att_state == EChessState.e_cs_hangar)
                    {
                        takeOff(m_opChess_list[0], false);
                    }
                    else
                    {
                        move(m_opChess_list[0], false);
                    }
                }
                else
                {
                    // Marks every candidate with beginOperate before the choice is made, and the
                    // choice is only acted on after the 0.5 second delay in processingResults.
                    for (int i = 0; i < m_opChess_list.Count; i++)
                    {
                        m_opChess_list[i].beginOperate();
                    }

                    Chess chess;
                    int result = getOperationChess(num, out chess);
                    processingResults(result, chess);
                }
            }
        }

        /// <summary>
        /// Tier helper for getOperationChess. It returns false with chess null when the list is
        /// empty or when a 1–100 roll exceeds Global.CombatComputerAiProbability, so even a filled
        /// tier can be skipped. Otherwise type 1 picks a random entry, and any other type picks the
        /// entry with the lowest att_step_num (the earlier entry wins ties). A positive chance adds
        /// a second roll: probability 80 with chance 50 passes about 40% of the time. If the second
        /// roll fails, chess stays set but false is returned, and the caller overwrites it.
        /// </summary>
        bool _getOperationChess(List<Chess> list, int type, int chance, out Chess chess)
        {
            if (list.Count <= 0)
            {
                chess = null;
                return false;
            }

            // Random.Range with int arguments excludes the upper bound, so this gives 1 to 100.
            int randnum = Random.Range(1, 101);
            if (randnum <= Global.CombatComputerAiProbability)
            {
                if (type == 1)
                {
                    int index = Random.Range(0, list.Count);
                    chess = list[index];
                }
                else
                {
                    chess = list[0];
                    int step = chess.att_step_num;
                    for (int i = 1; i < list.Count; i++)
                    {
                        if (list[i].att_step_num < step)
                        {
                            chess = list[i];
                            step = chess.att_step_num;
                        }
                    }
                }
                if (chance <= 0)
                {
                    return true;
                }
                randnum = Random.Range(1, 101);
                if (randnum <= chance)
                {
                    return true;
                }
                return false;
            }

            chess = null;
            return false;
        }

        /// <summary>
        /// Sorts every movable piece by simulating its move, and returns the chosen piece with 1
        /// (take off) or 2 (move on the track); it never returns 0. Tiers are tried in this order:
        /// canInsure, canEat, hangar, combat, safeArea, isRunning, safeAfterwards, provocation,
        /// then a fallback to the lowest att_step_num. A track piece can land in several lists, but
        /// a hangar piece goes only into hangar_list. Only canEat and combat use the
        /// difficulty-based second roll.
        /// </summary>
        int getOperationChess(int num, out Chess chess)
        {
            List<Chess> canInsure_list = new List<Chess>(); //判定为可以进入终点的棋子列表
            List<Chess> canEat_list = new List<Chess>();					//判定为可以吃电脑棋子的棋子列表
            List<Chess> hangar_list = new List<Chess>();					//机库中的棋子列表
            List<Chess> combat_list = new List<Chess>();                  //可以吃玩家的棋子表
            List<Chess> safeArea_list = new List<Chess>();                //可进入安全区的棋子表
            List<Chess> isRunning_list = new List<Chess>();               //正在逃跑的棋子表
            List<Chess> safeAfterwards_list = new List<Chess>();          //走完后就安全的棋子表
            List<Chess> provocation_list = new List<Chess>();             //主动给玩家踩的棋子表

            for (int i = 0; i < m_opChess_list.Count; i++)
            {
                if (m_opChess_list[i].att_state == EChessState.e_cs_hangar)
                {
                    hangar_list.Add(m_opChess_list[i]);
                    continue;
                }
                Lattice tempGrid = m_opChess_list[i].att_hold_grid;
                // Walks num grids forward. An own-area carry grid sends the piece to m_carry_grid,
                // and that jump uses one of the num steps. For example, a piece standing on its
                // own carry grid with num 2 jumps first, then moves to the m_next_grid of the
                // carry target.
                for (int j = 1; j <= num; j++)
                {
                    if (tempGrid.att_type == EGridType.e_gt_carry &&
                        tempGrid.m_owner == m_belonged_area)
                    {
                        LatticeCarry carryGrid = tempGrid as LatticeCarry;
                        tempGrid = carryGrid.m_carry_grid;
                    }
                    else
                    {
                        tempGrid = tempGrid.m_next_grid;
                    }
                }
                // Only the landing grid is classified. End, and then safe or start, take
                // precedence, so pieces landing there never enter combat, canEat or
                // safeAfterwards.
                if (tempGrid.att_type == EGridType.e_gt_end)//可以进入终点的棋子表
                {
                    canInsure_list.Add(m_opChess_list[i]);
                }
                else if (tempGrid.att_type == EGridType.e_gt_safe || tempGrid.att_type == EGridType.e_gt_start)//可进入安全区的棋子表
                {
                    safeArea_list.Add(m_opChess_list[i]);
                }
                else
                {
                    // Only the first piece on the landing grid decides the capture list. A Player
                    // owner puts the mover in combat_list, and any other unit except this one puts
                    // it in canEat_list; own pieces add nothing.
                    if (tempGrid.att_chess_list.Count > 0)
                    {
                        if (tempGrid.att_chess_list[0].att_owner is Player) //可吃玩家的棋子表
                        {
                            
                            combat_list.Add(m_opChess_list[i]);
                        }
                        else if (tempGrid.att_chess_list[0].att_owner != this) //可吃电脑棋子的棋子表
                        {
                            canEat_list.Add(m_opChess_list[i]);
                        }
                    }
                    Lattice getGrid = tempGrid;
                    bool isEat = true;
                    // Looks back six grids from the landing point. At distance j, any piece of
                    // another unit whose att_step_num minus j is at least 6 clears isEat and stops
                    // the scan; for example, a piece two grids back with step 9 gives 9 − 2 = 7
                    // and blocks. The move counts as safe afterwards only if all six grids pass.
                    for (int j = 1; j <= 6; j++)
                    {
                        getGrid = getGrid.m_last_grid;
                        bool judge = true;
                        for (int k = 0; k < getGrid.att_chess_list.Count; k++)
                        {
                            if (getGrid.att_chess_list[k].att_owner != this &&
                                getGrid.att_chess_list[k].att_step_num - j >= 6)
                            {
                                judge = false;
                                break;
                            }
                        }
                        if (!judge)//如果不满足被吃的条件
                        {
                            isEat = false;
                            break;
                        }
                    }
                    if (isEat)//如果满足走完就安全的条件
                    {
                        safeAfterwards_list.Add(m_opChess_list[i]);
                    }
                }


                //当前棋子不在起点或安全区时，判定身后是否有追击的棋子
                Lattice tempGrid1 = m_opChess_list[i].att_hold_grid;
                // Applies the same backward test from the current grid. It is skipped when the
                // piece stands on a safe or start grid or its own att_step_num is below 6. The
                // first matching grid adds the piece to isRunning_list once.
                if (tempGrid1.att_type != EGridType.e_gt_safe &&
                   tempGrid1.att_type != EGridType.e_gt_start &&
                   m_opChess_list[i].att_step_num >= 6)
                {
                    for (int j = 1; j <= 6; j++)
                    {
                        tempGrid1 = tempGrid1.m_last_grid;
                        bool isRunning = false;
                        for (int k = 0; k < tempGrid1.att_chess_list.Count; k++)
                        {
                            if (tempGrid1.att_chess_list[k].att_owner != this &&
                                tempGrid1.att_chess_list[k].att_step_num - j >= 6)
                            {
                                isRunning = true;
                                break;
                            }
                        }
                        if(isRunning)
                        {
                            isRunning_list.Add(m_opChess_list[i]);
                            break;
                        }
                    }
                }
            }

            // This list is built only when no move is safe afterwards. Here only Player pieces
            // count as threats, unlike the tests above, which count every other unit.
            if (safeAfterwards_list.Count <= 0)
            {
                //找出走完后可能被玩家踩到的棋子
                for (int j = 0; j < m_opChess_list.Count; j++)
                {
                    if (m_opChess_list[j].att_state != EChessState.e_cs_hangar)
                    {
                        Lattice tempGrid2 = m_opChess_list[j].att_hold_grid;
                        for (int k = 1; k <= num; k++)
                        {
                            if (tempGrid2.att_type == EGridType.e_gt_carry &&
                                tempGrid2.m_owner == m_belonged_area)
                            {
                                LatticeCarry carryGrid = tempGrid2 as LatticeCarry;
                                tempGrid2 = carryGrid.m_carry_grid;
                            }
                            else
                            {
                                tempGrid2 = tempGrid2.m_next_grid;
                            }
                        }
                        // Pieces that land on end, safe or start grids, or whose own att_step_num
                        // is below 6, never become provocation candidates.
                        if (tempGrid2.att_type != EGridType.e_gt_end &&
                        tempGrid2.att_type != EGridType.e_gt_safe &&
                        tempGrid2.att_type != EGridType.e_gt_start &&
                        m_opChess_list[j].att_step_num >= 6)
                        {
                            Lattice tempGrid3 = tempGrid2;
                            for (int k = 1; k <= 6; k++)
                            {
                                tempGrid3 = tempGrid3.m_last_grid;
                                bool judge = false;
                                for (int m = 0; m < tempGrid3.att_chess_list.Count; m++)
                                {
                                    if (tempGrid3.att_chess_list[m].att_owner is Player &&
                                        tempGrid3.att_chess_list[m].att_step_num - k >= 6)
                                    {
                                        judge = true;
                                        break;
                                    }
                                }
                                if (judge)
                                {
                                    provocation_list.Add(m_opChess_list[j]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Nested tiers: each else branch logs the tier that won and returns its code. Only the
            // hangar tier returns 1.
            if (!_getOperationChess(canInsure_list, 1, 0, out chess))
            {
                // The capture tiers pass the chance indexed by Global.Difficulty, so a smaller
                // value skips captures more often. All other tiers pass 0 and make no second roll.
                if (!_getOperationChess(canEat_list, 2, Global.CombatComputerAiDifficultys[Global.Difficulty], out chess))
                {
                    if (!_getOperationChess(hangar_list, 1, 0, out chess))
                    {
                        if (!_getOperationChess(combat_list, 2, Global.CombatComputerAiDifficultys[Global.Difficulty], out chess))
                        {
                            if (!_getOperationChess(safeArea_list, 2, 0, out chess))
                            {
                                if (!_getOperationChess(isRunning_list, 2, 0, out chess))
                                {
                                    if (!_getOperationChess(safeAfterwards_list, 2, 0, out chess))
                                    {
                                        if (!_getOperationChess(provocation_list, 1, 0, out chess))
                                        {
                                            // Used when every tier was empty or failed its rolls.
                                            // It takes the lowest att_step_num among all movable
                                            // pieces; that piece may still be in the hangar, hence
                                            // the 1 or 2 split.
                                            chess = m_opChess_list[0];
                                            int step = chess.att_step_num;
                                            for (int i = 1; i < m_opChess_list.Count; i++)
                                            {
                                                if (m_opChess_list[i].att_step_num < step)
                                                {
                                                    chess = m_opChess_list[i];
                                                    step = chess.att_step_num;
                                                }
                                            }
                                            Debug.Log("优先级9.移动最接近终点的棋子");
                                            if (chess.att_state == EChessState.e_cs_hangar)
                                            {
                                                return 1;
                                            }
                                            return 2;
                                        }
                                        else
                                        {
                                            Debug.Log("优先级8.主动给玩家踩得的");
                                        }
                                        return 2;
                                    }
                                    else
                                    {
                                        Debug.Log("优先级7.移动后安全的");
                                    }
                                    return 2;
                                }
                                else
                                {
                                    Debug.Log("优先级6,躲避追击");
                                }
                                return 2;

                            }
                            else
                            {
                                Debug.Log("优先级5.可进安全区的棋子表");
                            }
                            return 2;

                        }
                        else
                        {
                            Debug.Log("优先级4.可吃玩家的棋子表");
                        }
                        return 2;

                    }
                    else
                    {
                        Debug.Log("优先级3.可起飞的棋子表");
                    }
                    return 1;

                }
                else
                {
                    Debug.Log("优先级2.可吃电脑棋子的棋子表");
                }
                return 2;

            }
            else
            {
                Debug.Log("执行：优先级1.可进入终点的棋子表");
            }
            return 2;
        }

        // resultn:0不可操作，1可操作的是机库棋子,2可操作机轨上的棋子 
        void processingResults(int resultn, Chess chess)
        {
            // Acts after 0.5 seconds. If the map was destroyed in the meantime, the callback
            // returns without acting. A null piece, or any code other than 1 or 2, does nothing.
            Singleton<TimerManager>.Instance.AddTimer(0.5f, false, 0, delegate(object[] param)
            {
                if (Singleton<MapManager>.Instance.att_is_destroy)
                {
                    return;
                }
                switch (resultn)
                {
                    case 1:
                        if (chess != null)
                        {
                            takeOff(chess, true);
                        }
                        break;
                    case 2:
                        if (chess != null)
                        {
                            move(chess, true);
                        }
                        break;
                }
            });
        }
        #region 老规则
        /// <summary>
        /// Overwrites m_throw_num from a skewed table. A 1–100 roll of 20 or less gives 5 or 6,
        /// then a 1–20 roll of 8 or less picks 6, so 6 comes up 8% and 5 comes up 12% overall. The
        /// other 80% is split evenly over 1 to 4, 20% each, because Range(1, 5) excludes 5.
        /// </summary>
        void _ruleOfPointsStep3()
        {
            int ran = UnityEngine.Random.Range(1, 101);
            //20%的几率得到5或6（其中6占40%），否则得到1~4
            if (ran <= 20)
            {
                int ranHundred = UnityEngine.Random.Range(1, 21);
                if (ranHundred <= 8)
                {
                    m_throw_num = 6;
                }
                else
                {
                    m_throw_num = 5;
                }
            }
            else
            {
                int ranFive = UnityEngine.Random.Range(1, 5);
                m_throw_num = ranFive;
            }
            Debug.Log("<电脑> " + m_color.ToString() + " 在降低丢到5、6的几率的处理中得到点数：" + m_throw_num);
        }

        /// <summary>
        /// For each roll value j+1 from 1 to 6, marks the value if it brings at least one given
        /// piece exactly onto an end grid, using the same carry rule. The !trueGrid[j] guard counts
        /// each value in judgeN at most once. When something is marked, the new roll comes from the
        /// marked values with a 10 + 4 × (judgeN − 2) percent chance, otherwise from the unmarked
        /// ones: one marked value gives 6%, three give 14%. When nothing is marked, m_throw_num is
        /// left unchanged.
        /// </summary>
        bool _ruleOfPointsStep2(List<Chess> onRoadChessList)
        {
            bool judge = false;
            bool[] trueGrid = new bool[6];
            List<int> trueList = new List<int>();
            List<int> falseList = new List<int>();
            int judgeN = 0;

            for (int i = 0; i < onRoadChessList.Count; i++)
            {
                for (int j = 0; j < trueGrid.Length; j++)
                {
                    if (!trueGrid[j])
                    {
                        Lattice tempLattice = onRoadChessList[i].att_hold_grid;
                        for (int k = 0; k <= j; k++)
                        {
                            if (tempLattice.att_type == EGridType.e_gt_carry &&
                                tempLattice.m_owner == m_belonged_area)
                            {
                                LatticeCarry carryGrid = tempLattice as LatticeCarry;
                                tempLattice = carryGrid.m_carry_grid;
                            }
                            else
                            {
                                tempLattice = tempLattice.m_next_grid;
                                // Reaching an end grid before the last step stops the walk without
                                // marking, so only an exact finish counts.
                                if (k != j && tempLattice.att_type == EGridType.e_gt_end)
                                {
                                    break;
                                }
                            }
                            if (k == j && tempLattice.att_type == EGridType.e_gt_end)
                            {
                                trueGrid[j] = true;
                                judge = true;
                                judgeN++;
                            }
                        }
                    }
                }
            }

            if (judge)
            {
                Debug.Log("有可以进入终点");
                for (int i = 0; i < trueGrid.Length; i++)
                {
                    int iP = i + 1;
                    if (trueGrid[i])
                    {
                        trueList.Add(iP);
                    }
                    else
                    {
                        falseList.Add(iP);
                    }
                }

                List<int> theList;
                int randP = 10 + 4 * (judgeN - 2);
                int randomN = UnityEngine.Random.Range(1, 101);
                if (randomN <= randP)
                {
                    theList = trueList;
                }
                else
                {
                    theList = falseList;
                }
                Debug.Log("进入终点的概率为: " + randP + " 随机结果为: " + randomN);
                int randIndex = UnityEngine.Random.Range(0, theList.Count);
                m_throw_num = theList[randIndex];
                Debug.Log("<电脑> " + m_color.ToString() + " 在避免进入终点的处理中得到点数：" + m_throw_num);
            }

            return judge;
        }

        /// <summary>
        /// Works like _ruleOfPointsStep2, but a value is marked when its landing grid is normal or
        /// carry and holds any Player piece. The walk stops at an end grid on any step, and end
        /// grids fail the type test, so passing the end never marks. The marked-list chance is 10 +
        /// 5 × (judgeN − 1): one marked value gives 10%, six give 35%.
        /// </summary>
        bool _ruleOfPointsStep1(List<Chess> onRoadChessList)
        {
            bool judge = false;
            bool[] trueGrid = new bool[6];
            List<int> trueList = new List<int>();
            List<int> falseList = new List<int>();
            int judgeN = 0;

            for (int i = 0; i < onRoadChessList.Count; i++)
            {
                for (int j = 0; j < trueGrid.Length; j++)
                {
                    if (!trueGrid[j])
                    {
                        Lattice tempLattice = onRoadChessList[i].att_hold_grid;
                        for (int k = 0; k <= j; k++)
                        {
                            if (tempLattice.att_type == EGridType.e_gt_carry &&
                                tempLattice.m_owner == m_belonged_area)
                            {
                                LatticeCarry carryGrid = tempLattice as LatticeCarry;
                                tempLattice = carryGrid.m_carry_grid;
                            }
                            else
                            {
                                tempLattice = tempLattice.m_next_grid;
                                if (tempLattice.att_type == EGridType.e_gt_end)
                                {
                                    break;
                                }
                            }
                        }
                        if (tempLattice.att_type == EGridType.e_gt_normal ||
                            tempLattice.att_type == EGridType.e_gt_carry)
                        {
                            for (int k = 0; k < tempLattice.att_chess_list.Count; k++)
                            {
                                if (tempLattice.att_chess_list[k].att_owner is Player)
                                {
                                    trueGrid[j] = true;
                                    judge = true;
                                    judgeN++;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (judge)
            {
                Debug.Log("有玩家可以吃");
                for (int i = 0; i < trueGrid.Length; i++)
                {
                    int iP = i + 1;
                    if (trueGrid[i])
                    {
                        trueList.Add(iP);
                    }
                    else
                    {
                        falseList.Add(iP);
                    }
                }

                List<int> theList;
                int randP = 10 + 5 * (judgeN - 1);
                int randomN = UnityEngine.Random.Range(1, 101);       
                if (randomN <= randP)
                {
                    theList = trueList;
                }
                else
                {
                    theList = falseList;
                }
                Debug.Log("吃玩家的概率为: " + randP + " 随机结果为: " + randomN);
                int randIndex = UnityEngine.Random.Range(0, theList.Count);
                m_throw_num = theList[randIndex];
                Debug.Log("<电脑> " + m_color.ToString() + " 在避免吃到玩家的处理中得到点数：" + m_throw_num);
            }

            return judge;
        }
        #endregion

        /// <summary>
        /// Left empty, so none of the old-rule adjustments above runs through this hook.
        /// </summary>
        protected override void _ruleOfPoints()
        {
        }
    }
    #endregion
}
