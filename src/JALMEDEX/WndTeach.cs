/*
 * Shows a three-step tutorial overlay. OnOpen caches a panel and a target image for each step and
 * hides all three panels. setTeachStep takes a 1-based step, points the TeachingMask at that
 * step's target on the front canvas and reveals the step's panel. Button_Ok only reports the
 * Facebook tutorial as complete.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// 窗口：教学界面
    /// </summary>
    public sealed class WndTeach : Window<WndTeach>
    {
        public WndTeach() { }

        public override string PrefabName
        {
            get { return "UI/WndTeach"; }
        }

        protected override void OnOpen()
        {
            m_image_teachingMask = GetImage("Image_TeachingMask");
            m_teachingMask = m_image_teachingMask.GetComponent<TeachingMask>();

            // Prefab names run 1 to 3 while the arrays run 0 to 2, hence i + 1.
            for (int i = 0; i < 3; i++)
            {
                m_nodeTeachArrays[i] = GetNode("Node_Teach#" + (i + 1));
                m_targetTeachArrays[i] = GetImage("Image_Target#" + (i + 1));
                m_nodeTeachArrays[i].gameObject.SetActive(false);
            }

            m_node_fbPanel = GetNode("Node_FbPanel");
        }

        protected override void OnClicked(GameObject go)
        {
            switch (go.name)
            {
                case "Button_Ok":
                    Singleton<PlayerDataManager>.Instance.completeFacebookTeach();
                    break;
            }
        }

        /// <summary>
        /// 设置引导的进度
        /// </summary>
        /// <param name="step">进度</param>
        public void setTeachStep(int step)
        {
            // step must be 1 to 3, because it maps to index step - 1, so step 1 uses slot 0.
            // Panels from earlier steps aren't hidden here.
            m_teachingMask.Init(m_targetTeachArrays[step - 1], Singleton<UIManager>.Instance.UIRoot_Front.GetComponent<Canvas>());
            m_nodeTeachArrays[step - 1].gameObject.SetActive(true);
        }

        private Image m_image_teachingMask;

        private TeachingMask m_teachingMask;

        private RectTransform m_node_fbPanel;

        private RectTransform[] m_nodeTeachArrays = new RectTransform[3];

        private Image[] m_targetTeachArrays = new Image[3];
    }
}
