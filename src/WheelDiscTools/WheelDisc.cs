/*
 * Drives the transform's z rotation from a four-state machine in Update. startRoll, when idle,
 * reads the current angle and enters speed-up; Update ramps the speed linearly to m_maxSpeed over
 * m_speedUpSecond and calls the callback on reaching it. endRoll plans a distance from the current
 * speed and angle, and Update then eases out along it over m_stopSecond before snapping to
 * m_targetAngle and returning to idle.
 */
using System;
using UnityEngine;

namespace WheelDiscTools
{
    /// <summary>
    /// Spinning disc: startRoll speeds it up clockwise and reports full speed once; endRoll then
    /// slows it down so it rests at m_targetAngle after m_stopSecond.
    /// </summary>
    public class WheelDisc : MonoBehaviour
    {
        public delegate void DlgRollEvent();

        public float m_targetAngle;
        public float m_stopSecond = 3f;
        public float m_maxSpeed = 720f;         // degrees per second
        public float m_speedUpSecond = 1f;

        private enum ERollState { e_idle, e_speedUp, e_fullSpeed, e_slowDown }

        private ERollState m_state = ERollState.e_idle;
        /// <summary>
        /// Unwrapped degrees: while spinning it keeps falling past -360 and is never brought back
        /// into one turn.
        /// </summary>
        private float m_angle;
        private float m_speed;
        private float m_time;
        private float m_slowStartAngle;
        private float m_slowDistance;
        private DlgRollEvent m_dlgArrivalMaxSpeedCallback;

        public DlgRollEvent att_dlgArrivalMaxSpeedCallback
        {
            get { return m_dlgArrivalMaxSpeedCallback; }
            set { m_dlgArrivalMaxSpeedCallback = value; }
        }

        public void startRoll()
        {
            if (m_state == ERollState.e_idle)
            {
                m_angle = transform.localRotation.eulerAngles.z;
            }
            // Calling again while rolling re-enters speed-up from the current speed; at full speed
            // this fires the callback again on the next frame.
            m_state = ERollState.e_speedUp;
        }

        public void endRoll()
        {
            if (m_state == ERollState.e_idle)
            {
                return;
            }
            // About the turn of an even slow-down, lengthened to land on the target.
            float turn = m_speed * m_stopSecond * 0.5f;
            // C# % keeps the sign of the dividend, so adding 360 and taking % again gives rest in
            // [0, 360). At angle -100 with target 30: -1210 % 360 is -130, +360 is 230, distance
            // 1310, end -1410, which is 30 modulo 360.
            float rest = ((m_angle - turn - m_targetAngle) % 360f + 360f) % 360f;
            m_slowStartAngle = m_angle;
            m_slowDistance = turn + rest;
            m_time = 0f;
            m_state = ERollState.e_slowDown;
        }

        void Update()
        {
            float dt = Time.deltaTime;
            switch (m_state)
            {
                case ERollState.e_speedUp:
                    // Linear ramp: with 720 deg/s over 1 s, each 0.1 s adds 72 deg/s.
                    m_speed = Math.Min(m_maxSpeed, m_speed + m_maxSpeed * dt / m_speedUpSecond);
                    setAngle(m_angle - m_speed * dt);
                    if (m_speed >= m_maxSpeed)
                    {
                        m_state = ERollState.e_fullSpeed;
                        if (m_dlgArrivalMaxSpeedCallback != null)
                        {
                            m_dlgArrivalMaxSpeedCallback();
                        }
                    }
                    break;
                case ERollState.e_fullSpeed:
                    setAngle(m_angle - m_speed * dt);
                    break;
                case ERollState.e_slowDown:
                    m_time += dt;
                    // u runs from 0 to 1; a stop time of zero or less ends the slow-down on its
                    // first frame.
                    float u = m_stopSecond > 0f ? Math.Min(m_time / m_stopSecond, 1f) : 1f;
                    // Ease-out: the speed falls evenly to zero.
                    setAngle(m_slowStartAngle - m_slowDistance * (1f - (1f - u) * (1f - u)));
                    // At u = 1 the disc stands at m_slowStartAngle - m_slowDistance, equal to the
                    // target modulo 360; the snap then sets m_angle to the target itself, dropping
                    // the unwrapped turns.
                    if (u >= 1f)
                    {
                        setAngle(m_targetAngle);
                        // Speed is zeroed only here, so an endRoll during the slow-down plans from
                        // the speed before it, and the next startRoll from idle ramps up from 0.
                        m_speed = 0f;
                        m_state = ERollState.e_idle;
                    }
                    break;
            }
        }

        private void setAngle(float angle)
        {
            m_angle = angle;
            transform.localRotation = Quaternion.Euler(0f, 0f, angle);
        }
    }
}
