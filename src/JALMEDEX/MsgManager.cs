/*
 * Delivers named messages one frame late: SendMessage only queues a message, and Update hands each
 * queued message to the delegate registered for its name. Listeners are kept as one multicast
 * delegate per name.
 */
using System;
using System.Collections.Generic;

namespace JALMEDEX
{
    /// <summary>
    /// A named event between parts of the game.
    /// </summary>
    public sealed class Message
    {
        private string m_name;

        public Message(string name)
        {
            m_name = name;
        }

        public string att_name
        {
            get { return m_name; }
        }
    }

    /// <summary>
    /// Queues messages and hands them to the listeners of their name on the next Update.
    /// </summary>
    public sealed class MsgManager : Singleton<MsgManager>
    {
        private List<Message> m_queue = new List<Message>();
        private Dictionary<string, Action<Message>> m_listeners = new Dictionary<string, Action<Message>>();

        public void AddListener(string name, Action<Message> listener)
        {
            Action<Message> current;
            m_listeners.TryGetValue(name, out current);
            // Adding under a new name starts from null, and adding the same listener twice makes
            // it run twice per message.
            m_listeners[name] = current + listener;
        }

        public void RemoveListener(string name, Action<Message> listener)
        {
            Action<Message> current;
            if (m_listeners.TryGetValue(name, out current))
            {
                // Removing the last listener leaves a null delegate under the name, which Update
                // skips.
                m_listeners[name] = current - listener;
            }
        }

        public void SendMessage(Message msg)
        {
            m_queue.Add(msg);
        }

        public void Update(float dt)
        {
            if (m_queue.Count == 0)
            {
                return;
            }
            // The queue is copied and cleared first, so messages that a listener sends go to the
            // next Update rather than into this loop.
            Message[] msgs = m_queue.ToArray();
            m_queue.Clear();
            for (int i = 0; i < msgs.Length; i++)
            {
                Action<Message> listener;
                if (m_listeners.TryGetValue(msgs[i].att_name, out listener) && listener != null)
                {
                    listener(msgs[i]);
                }
            }
        }

        public void Destroy()
        {
            m_queue.Clear();
            m_listeners.Clear();
        }
    }
}
