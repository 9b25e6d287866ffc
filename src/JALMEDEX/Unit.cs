/*
 * Runs one side of a board race game. It owns that side's pieces, rolls the die, and animates
 * takeoffs, grid-by-grid moves and knock-backs frame by frame; when an action finishes it hands
 * the turn back through MapManager.alternateRound. The constructor sorts the airport slots and
 * spawns the pieces. After that, Throw opens a turn and ThrowNum starts the die animation. When
 * the timer runs out, update settles the roll through ruleOfPoints, cheat, teachJudge and
 * continuitySix, then calls policyDecision, which derived classes extend to pick a piece and call
 * takeOff or move. m_state, plus the m_is_launch and m_is_move flags, tells update which animation
 * to advance each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public abstract class Unit
    {
        protected Area m_belonged_area;                         // 单位所属区域
        protected EColorType m_color;                           // 阵营颜色
        protected int m_surplus_chessNum;                       // 剩余棋子数量
        protected int m_throw_num;                              // 投骰子的点数
        protected bool m_is_completed;                          // 是否以完成全部棋子
        protected GameObject m_chess_prefab;                    // 棋子预设
        protected List<Chess> m_chess_list = new List<Chess>(); // 棋子列表
        protected Chess m_cur_chess;                            // 当前选中棋子
        protected List<Chess> m_opChess_list;                   // 当前可操作的棋子列表

        protected Image m_throwNum_image;                       // 投骰子的图片
        protected Text m_throwNum_text;                         // 投骰子的文本
        protected Button m_throwNum_btn;                        // 投骰子的按钮
        protected EUnitState m_state;                           // 棋手状态
        protected int m_ranking;                                // 名次
        protected int m_hud_index;                              // 展示的Hud下标
        /// <summary>
        /// Only advances in the wait state while the roll image is visible and the HUD window
        /// exists. It is reset to 0 once it reaches 1.25 seconds, and by Wait and the knock-back
        /// finish.
        /// </summary>
        protected float m_wait_time;                            // 等待的时间
        protected bool m_is_throw;                              // 是否是扔骰子了
        /// <summary>
        /// Counts down from Global.PointBeatingTime after ThrowNum. The roll itself is drawn only
        /// when it reaches zero.
        /// </summary>
        protected float m_throw_time;                           // 扔骰子的时间
        /// <summary>
        /// Index into SpriteManager.PointAniSpList during the die animation. It wraps back to 0 at
        /// the list's end.
        /// </summary>
        protected int m_throw_index;                            // 扔骰子的下标
        protected bool m_can_input;                             // 是否可以输入控制棋子

        protected bool m_is_launch;                             // 是否通过[检查]发射了
        protected float m_launch_time;                          // 发射的时间
        protected Vector3 m_launch_dir;                         // 发射的方向
        /// <summary>
        /// Set by takeOff to distance / Global.LaunchTime, so the piece covers the full distance to
        /// the start grid in LaunchTime seconds.
        /// </summary>
        private float m_launch_speed;                           // 发射的速度
        protected bool m_is_move;                               // 是否移动了
        protected float m_move_time;                            // 移动的时间
        protected Lattice m_move_target;                        // 移动的目标端点
        protected Vector3 m_move_dir;                           // 移动的方向

        /// <summary>
        /// Percent chance (out of 1..100) that a non-6 roll is turned into a 6 while no piece is
        /// active or secure. It grows by 5 after each miss, is capped at 100, and is reset to 17
        /// whenever a 6 comes up or a piece is on the board.
        /// </summary>
        protected int m_no_six_num = 17;                        // 无6的随机时间轴
        /// <summary>
        /// Consecutive sixes rolled. It is reset to 0 by any other value and by the third six in a
        /// row.
        /// </summary>
        protected int m_six_num;                                // 棋手投出6的数量
        /// <summary>
        /// True after a first or second consecutive six, false otherwise. It is passed to
        /// alternateRound when a launch or non-end landing finishes.
        /// </summary>
        protected bool m_is_continuity;                         // 是否连续投6
        protected Unit m_attacker;                              // 攻击者,谁击打了该单位
        protected Chess m_beAttack_chess;                       // 被击打的棋子
        protected Vector3 m_regress_dir;                        // 被打棋子回退的方向
        protected float m_regress_time;                         // 被打棋子回退的时间
        protected float m_regress_speed;                        // 被打棋子回退的速度
        protected List<GameObject> m_destinationFx_list = new List<GameObject>(); //目的地特效列表
        /// <summary>
        /// Pieces greyed out by playCanNotControl. stopChessOperate sets them back to white and
        /// clears the list.
        /// </summary>
        protected List<Chess> m_canNoControl_list = new List<Chess>();            //不可让战力列表

        // 玩家统计数据
        protected int m_rounds;  //出航次数
        protected int m_oneround_tackoff;   // 一回合几只离开起点
        protected int m_oneround_eat; // 一回合棋力吃掉棋子数
        protected int m_oneround_beeat; // 一回合被吃次数
        protected int m_oneround_enterend; // 一回合冲刺到终点数
        protected int m_onegame_eat; // 一局吃他人次数
        protected int m_onegame_beeat; // 一局被吃次数
        protected int m_head_id; // 头像的id
        protected int m_hit_num; // 单位打击次数 不会减
        protected bool m_is_killer; // 单位是否是杀手
        protected int m_hited_num; // 单位被打击次数 不会减
        protected bool m_is_sheep; // 会否是软柿子

        public abstract EUnitType UnitType
        {
            get;
        }

        // 构造函数
        public Unit(Area area, EColorType color, int hudIndex, Image throwNumBg,
                    Text throwNumTx, Button throwNumBtn, int chessNum, int step, int headId, float scale)
        {
            // chessNum becomes the number of pieces spawned below. Each index i must have a
            // matching airport slot.
            m_belonged_area = area;
            m_color = color;
            m_surplus_chessNum = chessNum;
            m_hud_index = hudIndex;
            m_head_id = headId;
            m_throwNum_image = throwNumBg;
            m_throwNum_text = throwNumTx;
            m_throwNum_btn = throwNumBtn;
            // The throw button starts hidden. Nothing in this class shows it again.
            m_throwNum_btn.gameObject.SetActive(false);
            //加载棋子预设
            string chess_path = "Chess/" + Global.ChessNames[(int)m_color];
            m_chess_prefab = Singleton<ResourceManager>.Instance.LoadGameObject(chess_path) as GameObject;

            // Must run before spawning, so that piece i is placed at the i-th slot in sorted order
            // rather than the scene's original order.
            sortAirportPos();

            //实例化单位的棋子
            for (int i = 0; i < m_surplus_chessNum; ++i)
            {
                GameObject temp_chess = GameObject.Instantiate(m_chess_prefab);
                // Each piece keeps a reference to this unit and its slot object, and receives the
                // index plus the step and scale values unchanged.
                Chess chess = new Chess(this, temp_chess, m_belonged_area.m_airport.m_positionObjList[i], i, step, scale);
                m_chess_list.Add(chess);
            }

            // 设置投骰子状态
            m_state = EUnitState.e_us_wait;
        }

        public EUnitState att_state
        {
            get { return m_state; }
            set { m_state = value; }
        }

        public bool att_is_completed
        {
            get { return m_is_completed; }
            set { m_is_completed = value; }
        }

        public List<Chess> att_chess_list
        {
            get { return m_chess_list; }
        }

        public List<Chess> att_opChess_list
        {
            get { return m_opChess_list; }
        }

        public Area att_belonged_area
        {
            get { return m_belonged_area; }
        }

        public Text att_throwNum_text
        {
            get { return m_throwNum_text; }
        }

        public Image att_throwNum_image
        {
            get { return m_throwNum_image; }
        }

        public int att_ranking
        {
            get { return m_ranking; }
            set { m_ranking = value; }
        }

        public int att_hud_index
        {
            get { return m_hud_index; }
            set { m_hud_index = value; }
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

        public int att_head_id
        {
            get { return m_head_id; }
        }

        public int att_hit_num
        {
            get { return m_hit_num; }
            set { m_hit_num = value; }
        }

        public int att_hited_num
        {
            get { return m_hited_num; }
            set { m_hited_num = value; }
        }

        public bool att_is_killer
        {
            get { return m_is_killer; }
            set { m_is_killer = value; }
        }

        public bool att_is_sheep
        {
            get { return m_is_sheep; }
            set { m_is_sheep = value; }
        }

        // 销毁
        public virtual void Destroy()
        {
            // Destroys any destination and hit effects still shown, then lets each piece destroy
            // itself. The prefab is only dereferenced, not destroyed.
            if (m_destinationFx_list.Count > 0)
            {
                foreach (GameObject obj in m_destinationFx_list)
                {
                    Object.Destroy(obj);
                }
                m_destinationFx_list.Clear();
            }

            foreach (Chess chess in m_chess_list)
            {
                chess.Destroy();
            }

            m_chess_list.Clear();
            m_chess_prefab = null;
        }

        // 更新
        public virtual void update(float fTick)
        {
            // Dispatches on m_state. Each branch either advances an animation by fTick or, when
            // its timer runs out, finalises the action. The e_us_attack state has no branch, so a
            // unit in that state does nothing here.
            if (m_state == EUnitState.e_us_wait)
            {
                // 掷骰子光影
                if (m_throwNum_image.gameObject.activeSelf)
                {
                    // 如果HUD还在显示
                    if (Window<WndSingleModeHud>.Exist)
                    {
                        m_wait_time += fTick;
                        // The roll result stays visible for 1.25 seconds of accumulated frame
                        // time. If the HUD window is gone, the image is hidden at once.
                        if (m_wait_time >= 1.25f)
                        {
                            m_throwNum_image.gameObject.SetActive(false);
                            m_wait_time = 0.0f;
                        }
                    }
                    else
                    {
                        // 如果HUD已经关闭
                        m_throwNum_image.gameObject.SetActive(false);
                    }
                }
            }
            else if (m_state == EUnitState.e_us_throw)
            {
                // 扔骰子总时间
                if (m_is_throw)
                {
                    m_throw_time -= fTick;
                    if (m_throw_time <= 0.0f)
                    {
                        // 制定读取下标
                        m_is_throw = false;
                        m_throw_time = 0.0f;
                        m_throw_index = 0;
                        // 制定投出点数
                        m_throw_num = Random.Range(1, 7);
                        // The raw roll is published first. ruleOfPoints and cheat republish it if
                        // they change it.
                        Singleton<MapManager>.Instance.att_throw_num = m_throw_num;
                        // 点数修正
                        ruleOfPoints();

                        cheat();
                        teachJudge();
                        bool is_continuity = continuitySix();
                        
                        // Picks the final face sprite, which requires the settled value to be
                        // within 1 to 6.
                        m_throwNum_image.sprite = SpriteManager.Instance.PointSpList[m_throw_num - 1];
                        
                        // 没有连续投6点优先选择行动，有则进入回合结束
                        if (!is_continuity)
                        {
                            policyDecision(m_throw_num);
                        }
                        else
                        {
                            // On a third consecutive six the decision step is skipped entirely and
                            // the turn passes with false.
                            Singleton<MapManager>.Instance.alternateRound(false);
                        }
                    }
                    else
                    {
                        // 投骰子状态1/8秒切换一次点数
                        m_throwNum_image.sprite = SpriteManager.Instance.PointAniSpList[m_throw_index];
                        // Moves to the next animation frame on every update call while the timer
                        // is still running.
                        m_throw_index++;
                        if (m_throw_index >= SpriteManager.Instance.PointAniSpList.Count)
                        {
                            m_throw_index = 0;
                        }
                    }
                }
            }
            else if (m_state == EUnitState.e_us_decision)
            {
                // A launch in progress is handled before a move. takeOff and move each set only
                // their own flag.
                if (m_is_launch)
                {
                    if (m_launch_time <= 0.0f)
                    {
                        // When the launch timer expires, the piece is snapped exactly onto the
                        // start grid at z = -10, which absorbs any overshoot from the last frame.
                        // It is then registered on that grid before the launch state is cleared.
                        m_cur_chess.att_obj.transform.position = new Vector3(m_belonged_area.m_start_grid.transform.position.x, m_belonged_area.m_start_grid.transform.position.y, -10.0f);
                        m_belonged_area.m_start_grid.addChess(m_cur_chess);
                        m_cur_chess.att_hold_grid = m_belonged_area.m_start_grid;

                        m_is_launch = false;
                        m_launch_time = 0.0f;
                        m_launch_dir = Vector3.zero;
                        m_cur_chess = null;
                        m_launch_speed = 0.0f;

                        Singleton<MapManager>.Instance.alternateRound(m_is_continuity);
                    }
                    else
                    {
                        // Straight-line motion at constant speed. Over Global.LaunchTime seconds
                        // the steps add up to the full distance computed in takeOff.
                        m_cur_chess.att_obj.transform.position = m_cur_chess.att_obj.transform.position + m_launch_dir * m_launch_speed * fTick;
                        m_launch_time -= fTick;
                    }
                }
                else if (m_is_move)
                {

                    // A move is a chain of one-grid hops, each lasting Global.MoveTime. When a
                    // hop's timer runs out, the piece either lands for good or is aimed at the
                    // next grid.
                    if (m_move_time <= 0.0f)
                    {
                        m_cur_chess.att_obj.transform.position = new Vector3(m_move_target.transform.position.x, m_move_target.transform.position.y, -10.0f);
                        // 设置棋子
                        m_cur_chess.att_obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                        // m_throw_num drops by one per hop, the first in move and the rest below.
                        // For a roll of 3, move leaves 2, then two more hops here reach 0 and the
                        // piece lands.
                        if (m_throw_num <= 0)
                        {
                            m_cur_chess.att_move_effect.SetActive(false);
                            // Only the final grid receives the piece; intermediate grids are
                            // passed over without addChess.
                            m_move_target.addChess(m_cur_chess);
                            m_cur_chess.att_hold_grid = m_move_target;
                            if (m_move_target is LatticeEnd)
                            {
                                // Per-turn statistic, reported to achievements at the next Throw.
                                m_oneround_enterend++;
                            }
                            bool is_end = m_move_target.att_type == EGridType.e_gt_end ? true : false;

                            m_is_move = false;
                            m_move_time = 0.0f;
                            m_move_target = null;
                            m_move_dir = Vector3.zero;

                            // If the unit's state became e_us_attack by the time the piece landed,
                            // alternateRound is not called here.
                            if (m_state != EUnitState.e_us_attack)
                            {
                                if (!is_end)
                                {
                                    Singleton<MapManager>.Instance.alternateRound(m_is_continuity);
                                }
                                else
                                {
                                    // Reaching the end grid always passes true, regardless of
                                    // m_is_continuity.
                                    Singleton<MapManager>.Instance.alternateRound(true);
                                }
                            }                           
                        }
                        else
                        {
                            // A carry grid of this unit's own area jumps to its linked grid. Carry
                            // grids of other areas behave like normal grids. getCanOperateChess
                            // and playDestinationEffect walk the track with the same rule, so
                            // their predicted destination matches the real path.
                            if (m_move_target.att_type == EGridType.e_gt_carry && m_move_target.m_owner == m_belonged_area)
                            {
                                LatticeCarry lat_carry = m_move_target as LatticeCarry;
                                m_move_target = lat_carry.m_carry_grid;
                            }
                            else
                            {
                                m_move_target = m_move_target.m_next_grid;
                            }
                            m_move_time = Global.MoveTime;
                            Helper.PlayAudio("sound_yidong");
                            // The hop vector runs from the piece's current position to the next
                            // grid, both flattened to z = -10. Dividing the distance by MoveTime
                            // makes m_move_dir a velocity that covers the hop in exactly MoveTime
                            // seconds.
                            Vector3 dir = new Vector3(m_move_target.transform.position.x, m_move_target.transform.position.y, -10.0f) - new Vector3(m_cur_chess.att_obj.transform.position.x, m_cur_chess.att_obj.transform.position.y, -10.0f);
                            m_move_dir = dir.normalized * (dir.magnitude / m_move_time);
                            m_throw_num--;
                            // The piece's own step counter drops once per hop, in step with
                            // m_throw_num.
                            m_cur_chess.att_step_num--;
                        }
                    }
                    else
                    {
                        m_cur_chess.att_obj.transform.position = m_cur_chess.att_obj.transform.position + m_move_dir * fTick;
                        //利用贝塞尔曲线实现跳动效果
                        Vector3 start = new Vector3(0.0f, 1.0f, 1.0f);
                        // The y values of the start, control and end points feed
                        // Helper.BezierCurve. Only the y of the result is used, as a uniform x/y
                        // scale.
                        Vector3 control = new Vector3(0.5f, 1.6f, 1.0f);//第二个参数1.6f是棋子跳起最大阶段的缩放倍数，修改这个值可以修改缩放效果
                        Vector3 end = new Vector3(1.0f, 1.0f, 1.0f);
                        // Fraction of the current hop already elapsed. m_move_time counts down
                        // from MoveTime and is read before this frame's decrement, so delta starts
                        // at 0 and stays below 1.
                        float delta = (Global.MoveTime - m_move_time) / Global.MoveTime;
                        Vector3 result = Helper.BezierCurve(start, control, end, delta);
                        m_cur_chess.att_obj.transform.localScale = new Vector3(result.y, result.y, 1);
                        m_move_time -= fTick;
                    }
                }
            }
            else if (m_state == EUnitState.e_us_beAttacked)
            {
                // When the knock-back timer expires, the piece is snapped onto its own airport
                // slot at z = -4, detached from the board, deactivated and has its steps reset.
                // The owning unit returns to waiting and alternateRound(true) is called.
                if (m_regress_time <= 0.0f)
                {
                    m_beAttack_chess.att_obj.transform.position = new Vector3(m_beAttack_chess.att_pos_obj.transform.position.x,
                                                                               m_beAttack_chess.att_pos_obj.transform.position.y, -4.0f);
                    m_beAttack_chess.att_hold_grid = null;
                    m_beAttack_chess.att_state = EChessState.e_cs_notactive;
                    m_beAttack_chess.reductionStep();
                    m_state = EUnitState.e_us_wait;
                    m_wait_time = 0.0f;

                    Singleton<MapManager>.Instance.alternateRound(true);

                    m_attacker = null;
                    m_beAttack_chess = null;
                    m_regress_dir = Vector3.zero;
                    m_regress_time = 0.0f;

                }
                else
                {
                    // Same constant-speed motion as the launch, but towards the airport slot at
                    // m_regress_speed.
                    m_beAttack_chess.att_obj.transform.position = m_beAttack_chess.att_obj.transform.position + m_regress_dir * m_regress_speed * fTick;
                    m_regress_time -= fTick;
                }
            }
        }

        // 等待状态
        public virtual void Wait()
        {
            // Also clears m_wait_time, so a roll image shown later gets its full 1.25 seconds.
            m_state = EUnitState.e_us_wait;
            m_wait_time = 0.0f;
            m_belonged_area.m_animator.Play("Idle");
        }

        // 投骰子转换
        public virtual void Throw()
        {
            // 玩家统计
            m_rounds++;

            // 设置投骰子状态
            m_state = EUnitState.e_us_throw;
            // m_rounds counts this unit's turns. takeOff checks it to detect a takeoff on the very
            // first turn.
            m_belonged_area.m_animator.Play("AirportFlashing");

            // 显示投骰子点数光圈
            m_throwNum_image.gameObject.SetActive(true);
            // Shows the value currently stored on MapManager, which must be within 1 to 6 for this
            // index.
            m_throwNum_image.sprite = SpriteManager.Instance.PointSpList[Singleton<MapManager>.Instance.att_throw_num - 1];

            //显示箭头
            if (Singleton<MapManager>.Instance.att_arrow != null)
            {
                Singleton<MapManager>.Instance.att_arrow.SetActive(false);
                Singleton<MapManager>.Instance.att_arrow = null;
            }

            // Only Player units get a turn arrow. It is taken at m_hud_index from whichever of the
            // three HUD windows exists, checked in that order.
            if (this is Player)
            {
                if (Window<WndSingleModeHud>.Exist)
                {
                    Singleton<MapManager>.Instance.att_arrow = Window<WndSingleModeHud>.Instance.att_image_arrows[m_hud_index].gameObject;
                }
                else if (Window<WndSingleModeMpFiveHud>.Exist)
                {
                    Singleton<MapManager>.Instance.att_arrow = Window<WndSingleModeMpFiveHud>.Instance.att_image_arrows[m_hud_index].gameObject;
                }
                else if (Window<WndSingleModeMpSixHud>.Exist)
                {
                    Singleton<MapManager>.Instance.att_arrow = Window<WndSingleModeMpSixHud>.Instance.att_image_arrows[m_hud_index].gameObject; 
                }

                Singleton<MapManager>.Instance.att_arrow.SetActive(true);

            }

            // 玩家统计
            if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                if (this is Player)
                {
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityTackOff(m_oneround_tackoff);
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityEat(m_oneround_eat);
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityBeEat(m_oneround_beeat);
                    Singleton<AchievementMng>.Instance.completeAchi_ContinuityEnterEnd(m_oneround_enterend);
                }
                
            }
            m_oneround_tackoff = 0;
            m_oneround_eat = 0;
            m_oneround_beeat = 0;
            m_oneround_enterend = 0;

        }

        // 触发投骰子
        public virtual void ThrowNum()
        {
            // Only arms the timer. update draws and settles the roll when m_throw_time reaches
            // zero, and only while m_state is e_us_throw, so Throw must come first.
            m_is_throw = true;
            m_throw_time = Global.PointBeatingTime;
            m_throw_index = 0;
            Helper.PlayAudio("sound_touzi");
            //隐藏箭头
            if (Singleton<MapManager>.Instance.att_arrow != null)
            {
                Singleton<MapManager>.Instance.att_arrow.SetActive(false);
                Singleton<MapManager>.Instance.att_arrow = null;
            }
        }

        // policy决策
        public virtual void policyDecision(int num)
        {
            // The base version only enters the decision state. Derived classes extend this to
            // choose a piece from the settled roll.
            m_state = EUnitState.e_us_decision;
        }

        // 输入
        protected virtual void input()
        {

        }

        // 教学判定
        protected virtual void teachJudge()
        {

        }

        // 作弊
        private void cheat()
        {
            // 作弊
            if (Singleton<MapManager>.Instance.m_is_cheat == true)
            {
                // Runs after ruleOfPoints, so a fixed cheat value replaces any 6 the bonus chance
                // produced.
                m_throw_num = Singleton<MapManager>.Instance.m_cheat_num;
                Singleton<MapManager>.Instance.att_throw_num = m_throw_num;
            }
        }

        // 点数规则
         protected virtual void _ruleOfPoints()
        {

        }

        /// <summary>
        /// Adds a bonus chance of a 6 while none of this unit's pieces is active or secure. A first
        /// eligible non-6 becomes a 6 when Random.Range(1,101) gives 17 or less. Each miss adds 5
        /// (22, 27, ...). The 17th miss gives 102, which is capped to 100, so the next eligible
        /// roll is certain to be a 6.
        /// </summary>
        private void ruleOfPoints()
        {
            if (m_throw_num == 6)
            {
                m_no_six_num = 17;
                // The _ruleOfPoints hook runs only when the roll is already a 6 or a piece is on
                // the board. It does not run on the bonus-chance path.
                _ruleOfPoints();
            }
            else
            {
                bool catch_six = true;
                for (int i = 0; i < m_chess_list.Count; i++)
                {
                    if (m_chess_list[i].att_state == EChessState.e_cs_active ||
                        m_chess_list[i].att_state == EChessState.e_cs_security)
                    {
                        catch_six = false;
                        break;
                    }
                }
                if (catch_six)
                {
                    int num = Random.Range(1, 101);
                    if (num <= m_no_six_num)
                    {
                        m_throw_num = 6;
                        Singleton<MapManager>.Instance.att_throw_num = m_throw_num;
                        m_no_six_num = 17; 
                    }
                    else
                    {
                        m_no_six_num += 5;
                        if (m_no_six_num > 100)
                        {
                            m_no_six_num = 100;
                        }
                    }
                }
                else
                {
                    m_no_six_num = 17;
                    _ruleOfPoints();
                }
            }
        }

        /// <summary>
        /// Tracks runs of sixes. For a sequence 6, 6, 6: the first sets the count to 1 and
        /// m_is_continuity to true, the second sets it to 2, and the third resets it to 0, clears
        /// continuity and returns true so update passes the turn. Any other value resets the run
        /// and returns false.
        /// </summary>
        private bool continuitySix()
        {
            if (m_throw_num == 6)
            {
                m_six_num++;
                if (m_six_num >= 3)
                {
                    m_six_num = 0;
                    m_is_continuity = false;
                    //播放霸气70％%，嫉妒20％，斗志10％
                    Helper.playTalk(m_head_id, 2, m_hud_index);
                    // Only the third six returns true; every other path falls through to return
                    // false.
                    return true;
                }
                else
                {
                    m_is_continuity = true;
                    //播放变色龙、蜥蜴、老虎的模型动画
                    if (m_six_num == 1)
                    {
                        Helper.playTalk(m_head_id, 0, m_hud_index);
                    }
                    else if (m_six_num == 2)
                    {
                        Helper.playTalk(m_head_id, 1, m_hud_index);
                    }

                    // 玩家统计
                    if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
                    {
                        if (this is Player)
                        {
                            if (m_six_num == 2)
                            {
                                // Achievement for the second six in a row, only in the four-map
                                // single modes and only for Player.
                                Singleton<AchievementMng>.Instance.completeAchi_ContinuityTwiSix();
                            }

                        }

                     }

                }
            }
            else
            {
                m_six_num = 0;
                m_is_continuity = false;
            }
            return false;
        }

        /// <summary>
        /// Reorders the area's airport slot list in place, so every other holder of that list sees
        /// the new order. It bubble-sorts by ascending y, then orders pairs 0–1 and 2–3 by x. This
        /// assumes at least four slots laid out in two rows, giving lower-left, lower-right,
        /// upper-left, upper-right.
        /// </summary>
        private void sortAirportPos()
        {
            List<GameObject> pos = m_belonged_area.m_airport.m_positionObjList;
            //按安检口的Y坐标键世界坐标键从矮到高排序
            for (int i = 0; i < pos.Count - 1; i++)
            {
                for (int j = 0; j < pos.Count - 1 - i; j++)
                {
                    if (pos[j].transform.position.y > pos[j + 1].transform.position.y)
                    {
                        GameObject temp = pos[j + 1];
                        pos[j + 1] = pos[j];
                        pos[j] = temp;
                    }
                }
            }
            //将Y坐标相同的安检口，将右边X坐标较大的根据X坐标从矮到高排序
            if (pos[0].transform.position.x > pos[1].transform.position.x)
            {
                GameObject temp = pos[0];
                pos[0] = pos[1];
                pos[1] = temp;
            }
            if (pos[2].transform.position.x > pos[3].transform.position.x)
            {
                GameObject temp = pos[2];
                pos[2] = pos[3];
                pos[3] = temp;
            }
        }

        // 获取可操控棋子列表
        protected List<Chess> getCanOperateChess(int num)
        {
            // 是否是6点，是6点制定开局棋子
            bool is_six = num == 6 ? true : false;
            List<Chess> opchess_list = new List<Chess>();

            // 遍历棋手所属棋子
            for (int i = 0; i < m_chess_list.Count; i++)
            {
                // 如果是6点且棋子是未激活，则能够开局，不可开局跳出本次循环
                if (m_chess_list[i].att_state == EChessState.e_cs_notactive &&
                    is_six == true)
                {
                    opchess_list.Add(m_chess_list[i]);
                    continue;
                }
                else if (m_chess_list[i].att_state != EChessState.e_cs_active && m_chess_list[i].att_state != EChessState.e_cs_security)
                {
                    // Pieces in any other state, including not-active pieces on a non-6 roll, are
                    // never operable.
                    continue;
                }

                // 如果棋子是激活或安全状态：则判断需要的点数是否会导致棋子走过终点
                Lattice next_grid;
                int temp_nowlat_num = num;
                next_grid = m_chess_list[i].att_hold_grid;
                bool temp_notGrid = false;
                // Walks the same path update will take, following this area's carry grids to their
                // linked grid.
                for (; temp_nowlat_num > 0; temp_nowlat_num--)
                {
                    if (next_grid.att_type == EGridType.e_gt_carry && next_grid.m_owner == m_belonged_area)
                    {
                        LatticeCarry lat_carry = next_grid as LatticeCarry;
                        next_grid = lat_carry.m_carry_grid;
                    }
                    else
                    {
                        next_grid = next_grid.m_next_grid;
                    }
                    //下一个节点为空
                    if (next_grid == null)
                    {
                        temp_notGrid = true;
                        break;
                    }
                }
                if (temp_notGrid)
                {
                    continue;
                }
                //判断目的地是否为普通格子或传送格子，是则检查目的地上的棋子
                if (next_grid.att_type == EGridType.e_gt_normal ||
                    next_grid.att_type == EGridType.e_gt_carry)
                {
                    //判断目的地是否有其他颜色棋子超过2个，是则不能操作
                    if (next_grid.att_chess_list.Count > 1 && next_grid.att_chess_list[0].att_owner != this)
                    {
                        Debug.Log("目的地为非安全和终点，且有其他颜色棋子数超过2个 " + m_chess_list[i].att_obj.name + " 不能操作");
                        continue;
                    }
                }

                opchess_list.Add(m_chess_list[i]);
            }

            return opchess_list;
        }

        // 停止棋子操作
        private void stopChessOperate()
        {
            // Requires m_opChess_list to have been assigned. It ends each candidate's operate
            // state, disables input, destroys the destination effects and restores greyed pieces
            // to white.
            for (int i = 0; i < m_opChess_list.Count; i++)
            {
                m_opChess_list[i].endOperate();
            }
            m_can_input = false;

            if (m_destinationFx_list.Count > 0)
            {
                foreach (GameObject obj in m_destinationFx_list)
                {
                    Object.Destroy(obj);
                }
                m_destinationFx_list.Clear();
            }
            if (m_canNoControl_list.Count > 0)
            {
                for (int i = 0; i < m_canNoControl_list.Count; ++i)
                {
                    m_canNoControl_list[i].att_sprite.color = Color.white;
                }
                m_canNoControl_list.Clear();
            }
        }

        // 棋子起飞
        protected void takeOff(Chess chess, bool stop)
        {
            // Only sets up the launch; update moves the piece and registers it on the start grid
            // when m_launch_time expires. With stop set, candidate highlighting and effects are
            // cleared immediately.
            m_cur_chess = chess;
            float x = m_cur_chess.att_obj.transform.position.x;
            float y = m_cur_chess.att_obj.transform.position.y;
            m_cur_chess.att_obj.transform.position = new Vector3(x, y, -10.0f);
            // The target is the start grid at z = -10; the piece was lifted to the same z just
            // above, so the vector has no depth component.
            Vector3 dir = new Vector3(m_belonged_area.m_start_grid.transform.position.x, m_belonged_area.m_start_grid.transform.position.y, -10.0f) - m_cur_chess.att_obj.transform.position;
            m_launch_time = Global.LaunchTime;
            m_launch_speed = dir.magnitude / m_launch_time;
            m_launch_dir = dir.normalized;
            m_is_launch = true;
            if (stop)
            {
                stopChessOperate();
            }
            // A takeoff uses one step from the piece's own counter, like a single hop.
            m_cur_chess.att_step_num--;

            // 玩家统计
            m_oneround_tackoff++;
            if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                if (this is Player)
                {
                    // m_rounds is 1 only during this unit's first turn, so this rewards a takeoff
                    // on that turn.
                    if (m_rounds == 1)
                    {
                        Singleton<AchievementMng>.Instance.completeAchi_FirstTackOff();
                    }
                }
 
            }

        }

        // 棋子移动
        protected void move(Chess chess, bool stop)
        {
            // Starts the first hop and sets m_is_move; update chains the remaining hops until
            // m_throw_num reaches 0.
            m_cur_chess = chess;
            float x = m_cur_chess.att_obj.transform.position.x;
            float y = m_cur_chess.att_obj.transform.position.y;
            m_cur_chess.att_obj.transform.position = new Vector3(x, y, -10.0f);
            // 设置棋子吸附在端点
            if (m_cur_chess.att_hold_grid.att_type == EGridType.e_gt_carry && m_cur_chess.att_hold_grid.m_owner == m_belonged_area)
            {
                LatticeCarry lat_carry = m_cur_chess.att_hold_grid as LatticeCarry;
                m_move_target = lat_carry.m_carry_grid;
            }
            else
            {
                m_move_target = m_cur_chess.att_hold_grid.m_next_grid;
            }

            m_move_time = Global.MoveTime;
            Helper.PlayAudio("sound_yidong");
            // The first hop is measured from the held grid's position, not the piece's current
            // position.
            Vector3 dir = new Vector3(m_move_target.transform.position.x, m_move_target.transform.position.y, -10.0f) - new Vector3(m_cur_chess.att_hold_grid.transform.position.x, m_cur_chess.att_hold_grid.transform.position.y, -10.0f);
            m_move_dir = dir.normalized * (dir.magnitude / m_move_time);
            // The piece leaves its grid immediately and has no grid until it lands, where update
            // calls addChess on the final grid.
            m_cur_chess.att_hold_grid.removeChess(m_cur_chess);
            m_cur_chess.att_hold_grid = null;
            m_is_move = true;
            m_throw_num--;
            m_cur_chess.att_step_num--;
            if (stop)
            {
                stopChessOperate();
            }

            m_cur_chess.att_move_effect.SetActive(true);
        }

        // 攻击
        public void attack()
        {
            // Entering e_us_attack makes update's landing branch skip alternateRound. Since update
            // has no branch for this state, the unit stays idle until its state is changed.
            m_state = EUnitState.e_us_attack;
            Helper.PlayAudio("sound_caizi");
            Helper.VibrateShack(140);
            Helper.playTalk(m_head_id, 4, m_hud_index);

            // 玩家统计
            m_oneround_eat++;
            m_onegame_eat++;
            m_hit_num++;
            if (Global.GameMode == EGameMode.e_mapfour_single_two || Global.GameMode == EGameMode.e_mapfour_single_four)
            {
                if (this is Player)
                {
                    // Persistent eaten-piece count is added only for Player in the four-map single
                    // modes; the per-turn and per-game counters above always increase.
                    Singleton<PlayerDataManager>.Instance.addEatChessnum();
                }

            }

        }

        // 被攻击
        public void beAttack(Unit attacker, Chess chess)
        {
            // Sets up the knock-back animation, which update's e_us_beAttacked branch plays over
            // Global.LaunchTime seconds. The attacker reference is held until the piece reaches
            // its airport slot.
            m_state = EUnitState.e_us_beAttacked;
            m_attacker = attacker;
            m_beAttack_chess = chess;
            float x = m_beAttack_chess.att_obj.transform.position.x;
            float y = m_beAttack_chess.att_obj.transform.position.y;
            m_beAttack_chess.att_obj.transform.position = new Vector3(x, y, -10.0f);
            // The piece returns to its own airport slot object; the vector is measured after the
            // piece is lifted to z = -10.
            Vector3 dir = new Vector3(m_beAttack_chess.att_pos_obj.transform.position.x, m_beAttack_chess.att_pos_obj.transform.position.y, -10.0f) - m_beAttack_chess.att_obj.transform.position;
            m_regress_time = Global.LaunchTime;
            m_regress_speed = dir.magnitude / m_regress_time;
            m_regress_dir = dir.normalized;

            // 玩家数据统计
            m_oneround_beeat++;
            m_onegame_beeat++;
            m_hited_num++;
            Helper.playTalk(m_head_id, 6, m_hud_index);
        }

        // 播放棋子目的地特效
        protected List<GameObject> playDestinationEffect(Chess chess, int step)
        {
            // 判断是否出航，出航了就设定到达的地点并返回
            if (chess.att_hold_grid == null)
            {
                return null;
            }
            List<Lattice> temp_list = new List<Lattice>();
            Lattice destination = chess.att_hold_grid;
            // Uses the same carry rule as move and getCanOperateChess, recording each grid
            // entered.
            for (int i = 0; i < step; ++i)
            {
                if (destination.att_type == EGridType.e_gt_carry && destination.m_owner == m_belonged_area)
                {
                    LatticeCarry lat_carry = destination as LatticeCarry;
                    destination = lat_carry.m_carry_grid;
                }
                else
                {
                    destination = destination.m_next_grid;
                }
                temp_list.Add(destination);
            }
            // 如果下一个端点为空，则走过终点了，没有目的地
            if (destination == null)
            {
                return null;
            }
            // 目的地为安全格子是哪个也没有目的地
            if (destination.att_type == EGridType.e_gt_safe ||
               destination.att_type == EGridType.e_gt_start ||
               destination.att_type == EGridType.e_gt_end)
            {
                return null;
            }
            // 如果目的地存在超过2个棋子，则也没有目的地
            if (destination.att_chess_list.Count > 1)
            {
                return null;
            }
            // 如果目的地上的棋子都是自己阵营的话，则也没有目的地（容错）
            bool existUnit = false;
            for (int i = 0; i < destination.att_chess_list.Count; ++i)
            {
                if (destination.att_chess_list[i].att_owner != this)
                {
                    existUnit = true;
                    break;
                }
            }
            if (existUnit == false)
            {
                return null;
            }

            //如果前面有路径将每个节点上加上路径特效
            if (temp_list.Count > 0)
            {
                // 脚下出现该阵营色的脚印光圈（节点上加）
                List<GameObject> fx_list = new List<GameObject>();
                // The loop stops one short of the last grid, which gets the hit effect instead of
                // a path mark.
                for (int i = 0; i < temp_list.Count - 1; ++i)
                {
                    GameObject fx_temp = GameObject.Instantiate(Singleton<MapManager>.Instance.att_path_fxs[(int)m_color]);
                    Lattice lat = temp_list[i];
                    fx_temp.transform.position = new Vector3(lat.transform.position.x, lat.transform.position.y, 0.0f);
                    fx_temp.transform.localScale = new Vector3(Singleton<MapManager>.Instance.att_pathfx_scale, Singleton<MapManager>.Instance.att_pathfx_scale, 1.0f);
                    fx_list.Add(fx_temp);
                }
                // 目标点节点上加施放攻击的攻击命中特效
                GameObject hit_temp = GameObject.Instantiate(Singleton<MapManager>.Instance.att_hit_fxs[(int)m_color]);
                Lattice hit_lt = temp_list[temp_list.Count - 1];
                // The hit effect sits 0.1 higher in y than the grid, at z = 0 like the path marks.
                hit_temp.transform.position = new Vector3(hit_lt.transform.position.x, hit_lt.transform.position.y + 0.1f, 0.0f);
                hit_temp.transform.localScale = new Vector3(Singleton<MapManager>.Instance.att_hitfx_scale, Singleton<MapManager>.Instance.att_hitfx_scale, 1.0f);
                fx_list.Add(hit_temp);
                // The caller owns the returned objects; Destroy and stopChessOperate destroy
                // whatever m_destinationFx_list holds.
                return fx_list;
            }


            return null;
        }

        // 播放棋子不可让战
        protected List<Chess> playCanNotControl()
        {
            // Collects pieces that are on the board (active or secure) but not in m_opChess_list,
            // so pieces still at the airport or finished are never greyed.
            List<Chess> cannotcontrol_list = new List<Chess>();
            for (int i = 0; i < m_chess_list.Count; ++i)
            {
                bool should_add = true;
                for (int j = 0; j < m_opChess_list.Count; ++j)
                {
                    if (m_chess_list[i] == m_opChess_list[j])
                    {
                        should_add = false;
                        break;
                    }
                }
                if (should_add == false)
                {
                    continue;
                }
                // 如果没有上位置没有棋子则不添加
                if (m_chess_list[i].att_state != EChessState.e_cs_active && m_chess_list[i].att_state != EChessState.e_cs_security)
                {
                    continue;
                }
                cannotcontrol_list.Add(m_chess_list[i]);
            }
            if (cannotcontrol_list.Count > 0)
            {
                for (int i = 0; i < cannotcontrol_list.Count; ++i)
                {
                    // The grey tint stays until stopChessOperate resets these pieces to white.
                    cannotcontrol_list[i].att_sprite.color = new Color(0.4f, 0.4f, 0.4f);
                }
                return cannotcontrol_list;
            }
            // Returns null rather than an empty list when no piece needs greying.
            return null;
        }
    }
}
