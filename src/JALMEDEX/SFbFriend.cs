using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// One Facebook friend: id, name and portrait.
    /// </summary>
    public struct SFbFriend
    {
        public string m_id;
        public string m_name;
        public Sprite m_portrait;
    }
}
