/*
 * A window or row is built by create, which loads the prefab named by PrefabName, instantiates it
 * under a parent, keeps the root's Animator and wires every Button and InputField under the root,
 * inactive ones too, to OnClicked and OnInputSubmit with the source object. A WindowAniReceiver
 * added to the root sends OnAniCompleted messages back through aniCompleted. Show and Hide toggle
 * the root and then call their hooks; Close calls OnClose, destroys the root, clears the
 * references and finally calls OnRelease, through which Window<T> forgets its instance. Once Close
 * has run, Show, Hide and Close do nothing until create runs again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    /// <summary>
    /// A window or list row: a prefab from Resources whose buttons, inputs and animator are
    /// routed to the virtual handlers below.
    /// </summary>
    public abstract class WindowBase
    {
        protected GameObject mWndObject;
        protected Animator mAnim;

        /// <summary>
        /// The Resources path that create loads.
        /// </summary>
        public abstract string PrefabName { get; }

        public GameObject WndObject
        {
            get { return mWndObject; }
        }

        public bool IsVisible
        {
            get { return mWndObject != null && mWndObject.activeSelf; }
        }

        protected virtual void OnOpen() { }
        protected virtual void OnShow() { }
        protected virtual void OnHide() { }
        protected virtual void OnClose() { }
        protected virtual void OnClicked(GameObject go) { }
        protected virtual void OnInputSubmit(GameObject go, string value) { }
        protected virtual void OnAniCompleted(string clipName) { }

        /// <summary>
        /// Loads the prefab under parent; returns false when the prefab is missing.
        /// </summary>
        protected bool create(Transform parent)
        {
            GameObject prefab = Resources.Load(PrefabName, typeof(GameObject)) as GameObject;
            if (prefab == null)
            {
                Debug.LogError("Window prefab not found: " + PrefabName);
                return false;
            }

            mWndObject = Object.Instantiate(prefab);
            mWndObject.transform.SetParent(parent, false);
            // Null when the root itself has no Animator; children are not searched.
            mAnim = mWndObject.GetComponent<Animator>();
            // The receiver forwards OnAniCompleted messages sent to the root's scripts into
            // aniCompleted on this window.
            mWndObject.AddComponent<WindowAniReceiver>().m_window = this;

            foreach (Button button in mWndObject.GetComponentsInChildren<Button>(true))
            {
                GameObject go = button.gameObject;
                // Each listener captures its own button's object, so one OnClicked can tell
                // buttons apart by the object passed in.
                button.onClick.AddListener(() => OnClicked(go));
            }
            foreach (InputField input in mWndObject.GetComponentsInChildren<InputField>(true))
            {
                GameObject go = input.gameObject;
                // Unity's onEndEdit fires when editing ends, on submit or loss of focus, with the
                // field's text.
                input.onEndEdit.AddListener(value => OnInputSubmit(go, value));
            }
            return true;
        }

        internal void aniCompleted(string clipName)
        {
            // Drops messages that arrive after Close has cleared the root.
            if (mWndObject != null)
            {
                OnAniCompleted(clipName);
            }
        }

        public void Show()
        {
            if (mWndObject == null)
            {
                return;
            }
            // Activating the root lets its Animator play the open state.
            mWndObject.SetActive(true);
            OnShow();
        }

        public void Hide()
        {
            if (mWndObject == null)
            {
                return;
            }
            mWndObject.SetActive(false);
            OnHide();
        }

        public void Close()
        {
            if (mWndObject == null)
            {
                return;
            }
            // OnClose runs while the root still exists, so it can still read the window's objects.
            OnClose();
            // Unity destroys the object at the end of the frame, but mWndObject is cleared at
            // once, so IsVisible and Exist read false right away and a second Close returns early.
            Object.Destroy(mWndObject);
            mWndObject = null;
            mAnim = null;
            // Runs last, so for Window<T> the instance is forgotten only after the object is gone,
            // and the next Instance read builds a new window.
            OnRelease();
        }

        /// <summary>
        /// Destroys a row object.
        /// </summary>
        public void Destroy()
        {
            Close();
        }

        protected virtual void OnRelease() { }

        private T find<T>(string name) where T : Component
        {
            if (mWndObject == null)
            {
                return null;
            }
            // The search includes the root and inactive children; the first object in the returned
            // order whose name matches and that has a T wins, and a matching name without a T is
            // passed over.
            foreach (Transform t in mWndObject.GetComponentsInChildren<Transform>(true))
            {
                if (t.name == name)
                {
                    T comp = t.GetComponent<T>();
                    if (comp != null)
                    {
                        return comp;
                    }
                }
            }
            return null;
        }

        protected Button GetButton(string name) { return find<Button>(name); }
        protected RectTransform GetNode(string name) { return find<RectTransform>(name); }
        protected Text GetText(string name) { return find<Text>(name); }
        protected Image GetImage(string name) { return find<Image>(name); }
        protected InputField GetInput(string name) { return find<InputField>(name); }
        protected GridLayoutGroup GetGrid(string name) { return find<GridLayoutGroup>(name); }
        protected ScrollRect GetScrollRect(string name) { return find<ScrollRect>(name); }
        protected Slider GetSlider(string name) { return find<Slider>(name); }
        protected Spine.Unity.SkeletonGraphic GetSpine(string name) { return find<Spine.Unity.SkeletonGraphic>(name); }
    }

    /// <summary>
    /// Sits on a window root beside its Animator and passes finished states to the window.
    /// </summary>
    public sealed class WindowAniReceiver : MonoBehaviour
    {
        public WindowBase m_window;

        /// <summary>
        /// Reached by name as a message on the root, not by a direct call.
        /// </summary>
        private void OnAniCompleted(string clipName)
        {
            if (m_window != null)
            {
                m_window.aniCompleted(clipName);
            }
        }
    }
}
