/*
 * Caches the camera tagged MainCamera, found lazily by GameCamera or at once by Init, which also
 * sizes its view from the back UI root.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALMEDEX
{
    public sealed class CameraManager : Singleton<CameraManager>
    {
        private Camera mGameCamera;

        public Camera GameCamera
        {
            get
            {
                if (mGameCamera == null)
                {
                    mGameCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
                }
                return mGameCamera;
            }
        }

        public void Init()
        {
            mGameCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
            // A back root 1280 high gives 1280 / 100 / 2 = 6.4 as the view's half-height.
            mGameCamera.orthographicSize = Singleton<UIManager>.Instance.UIRoot_Back.GetComponent<RectTransform>().rect.height / 100 / 2;
        }
    }
}
