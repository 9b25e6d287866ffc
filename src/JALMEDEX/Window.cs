using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// A window with one instance. Reading Instance creates the object but not the prefab; Open
    /// loads it, and Close destroys it and forgets the instance.
    /// </summary>
    public abstract class Window<T> : WindowBase where T : Window<T>, new()
    {
        private static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new T();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// True between Open and Close.
        /// </summary>
        public static bool Exist
        {
            get { return mInstance != null && mInstance.mWndObject != null; }
        }

        public void Open(EUIcanvas canvas = EUIcanvas.e_ui_canvas_front, bool show = true)
        {
            if (mWndObject != null)
            {
                // Already open: bring it to the front of its layer.
                mWndObject.transform.SetAsLastSibling();
                if (show)
                {
                    Show();
                }
                return;
            }

            if (!create(Singleton<UIManager>.Instance.GetRoot(canvas).transform))
            {
                return;
            }
            // The root is active during OnOpen, as a freshly instantiated prefab is.
            OnOpen();
            if (show)
            {
                Show();
            }
            else
            {
                mWndObject.SetActive(false);
            }
        }

        protected override void OnRelease()
        {
            if (mInstance == this)
            {
                mInstance = null;
            }
        }
    }

    /// <summary>
    /// A list row: its prefab is created under parent and renamed; its buttons go to the row's
    /// own OnClicked.
    /// </summary>
    public abstract class WindowItem : WindowBase
    {
        protected WindowItem(WindowBase owner, GameObject parent, string rename)
        {
            if (create(parent.transform))
            {
                mWndObject.name = rename;
            }
        }
    }
}
