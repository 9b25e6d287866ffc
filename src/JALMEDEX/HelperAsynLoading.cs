/*
 * Tracks one async scene load at a time and fires its callback only when the scene is fully loaded
 * and a minimum display time has passed, driven by whoever calls Update each frame. A new
 * LoadSceneAsyn call replaces any load still pending.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace JALMEDEX
{
    public sealed class HelperAsynLoading : Singleton<HelperAsynLoading> 
    {
        public delegate void DelegateOnLoadFinished();

        private string mSceneName;
        private bool   mIsDone;
        private AsyncOperation mAsynLoad = null;
        private DelegateOnLoadFinished mOnFinished = null;

        private float mExpectTime;
        private float mCurTime;

        public float LoadSceneProgress
        {
            get { return mAsynLoad.progress; }
        }
        public float TimeProgress
        {
            get { return mCurTime / mExpectTime; }
        }
        public float ExpectTime
        {
            get { return mExpectTime; }
        }
        public float CurTime
        {
            get { return mCurTime; }
        }
        
        public void LoadSceneAsyn(MonoBehaviour mono, string name, DelegateOnLoadFinished callback, float expectTime)
        {
            mSceneName = name;
            mIsDone = false;
            mExpectTime = expectTime;
            mCurTime = 0;
            mOnFinished = callback;
            mAsynLoad = SceneManager.LoadSceneAsync(mSceneName);
        }
        
        public void Update(float fTick)
        {
            if (mIsDone)
                return;

            mCurTime += fTick;
            // Both conditions must hold: with expectTime 1.0, a scene loaded in 0.3 s fires on the
            // first tick past 1.0 s, while one that takes 2.5 s fires at 2.5 s.
            if (mAsynLoad.progress >= 1 && mCurTime >= mExpectTime)
            {
                // Set before the callback runs, so a callback that starts another load keeps that
                // load's freshly reset state.
                mIsDone = true;
                if (mOnFinished != null)
                    mOnFinished();
                else
                    Debug.LogWarning("场景加载完成函数为空!!!");
            }
        }
    }
}
