/*
 * Runs the coin spin wheel. wheelCoins picks one of 16 slots at random and computes a target angle
 * for it, which starts the wheel rolling. It then credits that slot's coins, refreshes the coin
 * display, syncs player attributes and reports the bonus. When the wheel reaches top speed,
 * canStop is called through the callback set in OnEnable. canStop ends the roll and shows the
 * money node once the stop time plus half a second has passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using JALMEDEX;

public class WheelGame : MonoBehaviour
{

    public WheelDiscTools.WheelDisc m_wheel;
    public List<int> m_wheelCoinsValue = new List<int>()
    { 5000, 10000, 3000, 1000, 5000, 8000, 3000, 1000, 300, 100, 500, 1000, 500, 100, 1000, 500 };   //金币奖励数额

    private const float cm_goalRotation = 0f;				//设定转盘最终应该转到的角度
    private const float cm_wheelCellCount = 16f;			//转盘格子数量
    private const float cm_wheelDeflectionAngle = 10f;     //转盘指针偏离角度

    private float m_cellCenterAngle;
    private float m_cellMaxEdgeAngle;

    private bool m_canStop;

    public enum EWheelGamePos
    {
        e_wheel00 = 0,
        e_wheel01,
        e_wheel02,
        e_wheel03,
        e_wheel04,
        e_wheel05,
        e_wheel06,
        e_wheel07,
        e_wheel08,
        e_wheel09,
        e_wheel10,
        e_wheel11,
        e_wheel12,
        e_wheel13,
        e_wheel14,
        e_wheel15
    }
    //随机金币
    public void wheelCoins()
    {
        // The int overload of Random.Range excludes its upper bound, so the slot is 0 to 15. The
        // loop runs the reward only for the index that matches.
        int wheelCoinPos = Random.Range(0, 16);
        for (int i = 0; i < m_wheelCoinsValue.Count; i++)
        {
            if (wheelCoinPos == i)
            {
                setTargetAngle((EWheelGamePos)i);
                Window<WndSpin>.Instance.m_text_Coin.text = m_wheelCoinsValue[i].ToString();
                // The coins are credited as soon as the spin starts, not when it stops.
                Singleton<PlayerDataManager>.Instance.addCoin(m_wheelCoinsValue[i]);
                Window<WndMain>.Instance.updateCoinLvShow();
                Singleton<GameNetwork>.Instance.modifyPlayerAttribute();
                MyUmengMng.Instance.AnalyticsBonus(m_wheelCoinsValue[i], DotConfig.GetCoinSource_4);
            }
        }
    }

    #region 设置指针指向的钻石角度
    private void setTargetAngle(EWheelGamePos targetPos)
    {
        // Gives the center of the slot: slot 3 gives 11.25 + 22.5 × 3 = 78.75.
        float targetAngle = m_cellCenterAngle + m_cellMaxEdgeAngle * (int)targetPos;
        float wheelDeflection = Random.Range(targetAngle - m_cellCenterAngle, targetAngle + m_cellCenterAngle) * 0.8f;
        // The random value, scaled by 0.8, is clamped to the cell's range shifted by the 10°
        // deflection. For slot 3 the bounds are 77.5 to 100.
        wheelDeflection = Mathf.Clamp(wheelDeflection, targetAngle - m_cellCenterAngle + cm_wheelDeflectionAngle, targetAngle + m_cellCenterAngle + cm_wheelDeflectionAngle);
        // Angles above 180 move into the negative half-turn, so 200 becomes -160.
        if (wheelDeflection > 180f)
        {
            wheelDeflection = wheelDeflection - 360f;
        }
        Debug.Log(wheelDeflection + "****");
        m_wheel.m_targetAngle = wheelDeflection;
        m_wheel.startRoll();
    }
    #endregion

    IEnumerator testStopWheel()
    {
        yield return new WaitForSeconds(2);
        m_wheel.endRoll();
    }

    #region 可以转动的轮盘

    void pullWheelGame()
    {
    }

    void stopWheel()
    {
    }

    #endregion

    #region 广告结束转盘可以旋转
    void canStop()
    {
        m_wheel.endRoll();
        // Invoke calls Stop by name, so renaming Stop would break this call.
        Invoke("Stop", m_wheel.m_stopSecond + 0.5f);
    }

    void Stop()
    {
        Window<WndSpin>.Instance.ShowNode_Money();
    }
    #endregion

    private void Start()
    {
        #region  钻石界面停留角度
        #region 有3个钻石，正中间和两边： 16个；4大
        // 22.5 is 360 divided by 16 cells, and 11.25 is half a cell.
        m_cellCenterAngle = 11.25f;    //11.25f 和             
        m_cellMaxEdgeAngle = 22.5f;    //22.5相加为钻石落地点
        #endregion
        #endregion
    }

    private void OnEnable()
    {
        // Registered on every enable, so canStop runs once the wheel reaches its top speed.
        m_wheel.att_dlgArrivalMaxSpeedCallback = new WheelDiscTools.WheelDisc.DlgRollEvent(canStop);   //转到最高指定转速后的回调函数
    }
    private void Update()
    {
    }

    private void LoadTimer()
    {
        Window<WndSpin>.Instance.SetTimerText(PlaySpinTimeDB.Instance.GetTime());
    }
}
