/*
 * Runs delayed and repeating callbacks. AddTimer appends a timer and returns its id; Update must
 * be called once per frame with the elapsed seconds, and it counts every timer down, fires the
 * handlers that reach zero, then re-arms the looping ones or drops the rest. Destroy discards
 * every pending timer.
 */
using System.Collections.Generic;

namespace JALMEDEX
{
    /// <summary>
    /// Delayed callbacks, run on the main thread from GameManager.Update.
    /// </summary>
    public sealed class TimerManager : Singleton<TimerManager>
    {
        public delegate void TimerHandler(object[] param);

        private sealed class Timer
        {
            public int m_id;
            public float m_time;
            public float m_left;
            public bool m_loop;
            public int m_count;
            public TimerHandler m_handler;
            public object[] m_param;
        }

        private List<Timer> m_timers = new List<Timer>();
        private int m_next_id;

        /// <summary>
        /// Calls handler with param after time seconds. A looping timer repeats; count, when
        /// above 0, limits how many times it runs.
        /// </summary>
        public int AddTimer(float time, bool loop, int count, TimerHandler handler, params object[] param)
        {
            Timer timer = new Timer();
            // Ids start at 1 and only grow, so none is handed out twice.
            timer.m_id = ++m_next_id;
            timer.m_time = time;
            timer.m_left = time;
            timer.m_loop = loop;
            timer.m_count = count;
            timer.m_handler = handler;
            timer.m_param = param;
            m_timers.Add(timer);
            return timer.m_id;
        }

        public void Update(float dt)
        {
            // Timers added by a callback wait for the next frame.
            Timer[] timers = m_timers.ToArray();
            for (int i = 0; i < timers.Length; i++)
            {
                Timer timer = timers[i];
                // Skips a timer that left the list earlier in this pass, for example after a
                // handler called Destroy.
                if (!m_timers.Contains(timer))
                {
                    continue;
                }
                timer.m_left -= dt;
                if (timer.m_left > 0)
                {
                    continue;
                }

                // With loop set, count 3 runs three times: 3 becomes 2, 2 becomes 1, and at 1 the
                // timer is removed on its last run. A count of 0 or less loops with no end, while
                // a timer without loop is removed after one run whatever its count.
                bool again = timer.m_loop && timer.m_count != 1;
                if (again)
                {
                    // Adding keeps the overshoot: a 0.5 s timer found at -0.1 fires again 0.4 s
                    // later. A timer still fires at most once per Update, even when dt spans
                    // several periods.
                    timer.m_left += timer.m_time;
                    if (timer.m_count > 0)
                    {
                        timer.m_count--;
                    }
                }
                else
                {
                    m_timers.Remove(timer);
                }
                if (timer.m_handler != null)
                {
                    // The handler runs after the timer is re-armed or removed, so the handler sees
                    // the timer list already updated.
                    timer.m_handler(timer.m_param);
                }
            }
        }

        public void Destroy()
        {
            m_timers.Clear();
        }
    }
}
