using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// Tutorial mask: darkens the screen but for a hole over the current target.
    /// </summary>
    public class TeachingMask : MonoBehaviour
    {
        private Image m_target;
        private Vector2 m_holeCenter;
        private Vector2 m_holeSize;

        public Image att_target { get { return m_target; } }
        public Vector2 att_holeCenter { get { return m_holeCenter; } }
        public Vector2 att_holeSize { get { return m_holeSize; } }

        /// <summary>
        /// Puts the hole over target, measured from the centre of canvas.
        /// </summary>
        public void Init(Image target, Canvas canvas)
        {
            m_target = target;
            RectTransform rt = target.rectTransform;
            Vector3 offset = rt.position - canvas.transform.position;
            m_holeCenter = new Vector2(offset.x, offset.y);
            m_holeSize = rt.sizeDelta;
        }
    }
}
