using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// The UI layers: one canvas root per EUIcanvas, drawn back to front, kept across scenes.
    /// </summary>
    public sealed class UIManager : Singleton<UIManager>
    {
        private GameObject[] m_roots;

        public GameObject UIRoot_Back
        {
            get { return GetRoot(EUIcanvas.e_ui_canvas_back); }
        }

        public GameObject UIRoot_Front
        {
            get { return GetRoot(EUIcanvas.e_ui_canvas_front); }
        }

        /// <summary>
        /// The world camera that pieces are picked with.
        /// </summary>
        public Camera GameCamera
        {
            get { return Singleton<CameraManager>.Instance.GameCamera; }
        }

        public void Init()
        {
            if (m_roots != null)
            {
                return;
            }
            string[] names = { "UIRoot_Back", "UIRoot_Front", "UIRoot_Overall" };
            m_roots = new GameObject[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                GameObject root = new GameObject(names[i], typeof(RectTransform), typeof(Canvas));
                // The design screen is 720 x 1280; CameraManager sizes the camera from the height.
                root.GetComponent<RectTransform>().sizeDelta = new Vector2(720, 1280);
                Object.DontDestroyOnLoad(root);
                m_roots[i] = root;
            }
        }

        public GameObject GetRoot(EUIcanvas canvas)
        {
            if (m_roots == null)
            {
                Init();
            }
            return m_roots[(int)canvas];
        }
    }
}
