// Stands in for Unity's yield instructions: YieldInstruction, Coroutine, WaitForSeconds, AsyncOperation, WWW.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using UnityStandIn;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        object m_wait;
        int m_frame;
        internal bool m_done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_stack.Push(routine);
        }

        internal bool Ready()
        {
            if (m_frame == Runtime.s_frame)
                return false;
            switch (m_wait)
            {
                case WaitForSeconds w: return Time.time >= w.m_until;
                case AsyncOperation op: return op.m_done;
                case WWW www: return www.isDone;
                case Coroutine co: return co.m_done;
                default: return true;
            }
        }

        internal void Step()
        {
            m_frame = Runtime.s_frame;
            while (m_stack.Count > 0)
            {
                IEnumerator top = m_stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Runtime.LogException(e);
                    m_done = true;
                    return;
                }
                if (!moved)
                {
                    m_stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator inner)
                {
                    m_stack.Push(inner);
                    continue;
                }
                m_wait = top.Current;
                if (m_wait is WaitForSeconds w)
                    w.m_until = Time.time + w.m_seconds;
                return;
            }
            m_done = true;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        internal float m_until;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    // Scene loads: progress rises over four frames and reaches exactly 1 once the scene is built.
    public sealed class AsyncOperation : YieldInstruction
    {
        internal readonly string m_scene;
        readonly int m_frames;
        int m_step;
        internal bool m_done;
        float m_progress;

        internal AsyncOperation(string scene, int frames)
        {
            m_scene = scene;
            m_frames = frames;
        }

        public float progress { get { return m_progress; } }

        internal bool Advance()
        {
            m_step++;
            m_progress = Math.Min(0.9f, (float)m_step / (m_frames + 1));
            return m_step >= m_frames;
        }

        internal void Finish()
        {
            m_progress = 1;
            m_done = true;
        }
    }

    // A real HTTP GET on a background task; texture is a blank Texture2D once the body has arrived.
    public sealed class WWW
    {
        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        volatile bool m_done;
        string m_error;
        Texture2D m_texture;

        public WWW(string url)
        {
            Task.Run(async () =>
            {
                try
                {
                    byte[] body = await s_http.GetByteArrayAsync(url);
                    m_texture = new Texture2D(156, 156) { m_name = url };
                }
                catch (Exception e)
                {
                    m_error = e.Message;
                }
                m_done = true;
            });
        }

        internal bool isDone { get { return m_done; } }
        public string error { get { return m_done ? m_error : null; } }
        public Texture2D texture { get { return m_done ? m_texture : null; } }
    }
}
