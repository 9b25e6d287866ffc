using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// A Facebook portrait fetched for a player who is not a friend; null until loaded.
    /// </summary>
    public class CacheFb
    {
        public Sprite m_portrait;
    }
}
