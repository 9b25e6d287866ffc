/*
 * Handles the human-controlled unit, whose turn waits on mouse clicks instead of timers. Throw
 * shows the throw button, and ThrowNum and Wait hide it. policyDecision plays a forced single move
 * at once. With several choices, it marks the candidates, collects destination and no-control
 * effects, and sets m_can_input. After that, input runs each frame before base.update and raycasts
 * clicks onto operable pieces or the unit's own hangar to take off or move. While WndTeach is
 * open, throws and takeoffs end the current tutorial step through PlayerDataManager, and
 * teachJudge forces a six.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace JALMEDEX
{
    public class Player : Unit
    {
        #region 构造函数
        public Player(Area area, EColorType color, int hudIndex, Image throwNumBg, Text throwNumTx, Button throwNumBtn,
                    int chessNum, int step, int headId, float scale = 1f)
            : base(area, color, hudIndex, throwNumBg, throwNumTx, throwNumBtn, chessNum, step, headId, scale)
        {
        }
        #endregion

        #region  属性
        public override EUnitType UnitType
        {
            get
            {
                return EUnitType.e_ut_player;
            }
        }
        #endregion

        #region 方法
        public override void update(float fTick)
        {
            input();
            base.update(fTick);
        }

        protected override void input()
        {
            // Reacts only on the frame the left button goes down, and only while m_can_input is
            // set.
            if (m_can_input && Input.GetMouseButtonDown(0))
            {
                //检测是否点击到库存或者机轨棋子
                Ray ray = Singleton<UIManager>.Instance.GameCamera.ScreenPointToRay(Input.mousePosition);

                RaycastHit hit;
                //玩家选定棋子
                int layerMask = LayerMask.NameToLayer("Chess");
                // NameToLayer returns a layer index, and shifting 1 by it gives the bitmask that
                // Raycast expects, so the 1000-unit ray only tests that layer.
                layerMask = 1 << layerMask;
                if (Physics.Raycast(ray, out hit, 1000f, layerMask))
                {
                    for (int i = 0; i < m_chess_list.Count; i++)
                    {
                        // A hit counts only if it is one of this unit's own pieces with
                        // att_is_operate set. The first match acts and returns, so the hangar test
                        // below runs only when no such piece was hit.
                        if (m_chess_list[i].att_is_operate && hit.transform.gameObject == m_chess_list[i].att_obj)
                        {
                            if (m_chess_list[i].att_state == EChessState.e_cs_hangar)
                            {
                                takeOff(m_chess_list[i], true);
                                if (Window<WndTeach>.Exist)
                                {
                                    Singleton<PlayerDataManager>.Instance.endCCTeachStep();
                                }
                            }
                            else
                            {
                                move(m_chess_list[i], true);
                            }
                            return;
                        }
                    }
                }
                //掷出6点时可点击机库起飞
                if (Singleton<MapManager>.Instance.att_throw_num == 6)
                {
                    layerMask = LayerMask.NameToLayer("Hangar");
                    layerMask = 1 << layerMask;
                    if (Physics.Raycast(ray, out hit, 1000f, layerMask))
                    {
                        if (hit.transform.gameObject == m_belonged_area.m_hangar)
                        {
                            for (int i = 0; i < m_opChess_list.Count; i++)
                            {
                                if (m_opChess_list[i].att_state == EChessState.e_cs_hangar)
                                {
                                    takeOff(m_opChess_list[i], true);
                                    if (Window<WndTeach>.Exist)
                                    {
                                        Singleton<PlayerDataManager>.Instance.endCCTeachStep();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        public override void Wait()
        {
            base.Wait();
            // The throw button is visible only between Throw and ThrowNum; Wait also hides it.
            m_throwNum_btn.gameObject.SetActive(false);
        }

        public override void Throw()
        {
            base.Throw();

            m_throwNum_btn.gameObject.SetActive(true);
        }

        public override void ThrowNum()
        {
            base.ThrowNum();
            m_throwNum_btn.gameObject.SetActive(false);

            if (Window<WndTeach>.Exist)
            {
                Singleton<PlayerDataManager>.Instance.endCCTeachStep();
            }
        }

        public override void policyDecision(int num)
        {
            base.policyDecision(num);
            //可以操作的棋子集合
            m_opChess_list = getCanOperateChess(num);
            if (m_opChess_list.Count <= 0)
            {
                Singleton<MapManager>.Instance.alternateRound(false);
            }
            else
            {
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
                //只能操作一个棋子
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
                    for (int i = 0; i < m_opChess_list.Count; i++)
                    {
                        //操作中的棋子放大
                        m_opChess_list[i].beginOperate();
                        //操作范围目的地金光特效
                        List<GameObject> fxList = playDestinationEffect(m_opChess_list[i], num);
                        // playDestinationEffect and playCanNotControl may return null, and only
                        // non-null results are added to the tracking lists.
                        if(fxList != null)
                        {
                            m_destinationFx_list.AddRange(fxList);
                        }

                        List<Chess> chessList = playCanNotControl();
                        if(chessList != null)
                        {
                            m_canNoControl_list.AddRange(chessList);
                        }
                    }
                    // Input is enabled only when there are several choices; the no-choice and
                    // single-choice outcomes play out without a click.
                    m_can_input = true;
                }
            }
        }

        protected override void _ruleOfPoints()
        {
        }

        protected override void teachJudge()
        {
            //教学的六的情况
            if (Global.GameMode == EGameMode.e_mapfour_single_two ||
                  Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                // In e_mapfour_single_two and e_mapfour_single_four, once the teaching step
                // reaches cc_teachStep_max, the roll is forced to 6. It is also copied to
                // MapManager.att_throw_num, the value input checks before allowing a hangar click.
                if (Singleton<PlayerDataManager>.Instance.att_cc_teachStep == PlayerDataManager.cc_teachStep_max)
                {
                    m_throw_num = 6;
                    Singleton<MapManager>.Instance.att_throw_num = m_throw_num;
                    Singleton<PlayerDataManager>.Instance.beginCCTeachStep();
                }
            }
        }
        #endregion
    }
}
