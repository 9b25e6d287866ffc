/*
 * Per-frame driver for the game's manager singletons: Awake enters the play state, Update,
 * FixedUpdate and LateUpdate forward the frame time to the managers, and OnDestroy tears them
 * down. It also saves box timing when the app loses focus and reloads it when focus returns.
 */
using UnityEngine;

namespace JALMEDEX 
{  
    public sealed class GameManager : MonoBehaviour 
    {
        static private GameManager  mInstance = null;
        bool                        m_lose_focus;

        public static GameManager Instance
        {
            get
            {
                return mInstance;
            }
        }

	    void Awake () 
        {
            mInstance = this;

            Singleton<GameStateManager>.Instance.Init();
            Singleton<GameStateManager>.Instance.ChangeState(EGameStateType.EGST_Play);
        }

        /// <summary>
        /// Runs when GameOver destroys this object; ResourceManager is unloaded only after the
        /// other managers are destroyed.
        /// </summary>
        private void OnDestroy()
        {
            Singleton<TimerManager>.Instance.Destroy();
            Singleton<MsgManager>.Instance.Destroy();
            Singleton<AudioManager>.Instance.Destroy();
            Singleton<UEffectManager>.Instance.Destroy();
            Singleton<GameStateManager>.Instance.Destroy();
            Singleton<ObjectPoolManager>.Instance.Destroy();
            Singleton<PropertyManager>.Instance.Destroy();
            Singleton<PlayerDataManager>.Instance.Destroy();
            Singleton<EmotionMng>.Instance.Destroy();
            Singleton<ResourceManager>.Instance.UnLoad();

            // Clearing the static reference makes Instance return null once this object is gone.
            mInstance = null;
        }

        private void FixedUpdate()
        {
            Singleton<GameStateManager>.Instance.FixedUpdate(Time.fixedDeltaTime);
        }

        // Update is called once per frame
        private void Update () 
        {
            // Messages and timers are advanced before the game state in each frame.
            Singleton<MsgManager>.Instance.Update(Time.deltaTime);
            Singleton<TimerManager>.Instance.Update(Time.deltaTime);
            Singleton<GameStateManager>.Instance.Update(Time.deltaTime);
            Singleton<AudioManager>.Instance.Update(Time.deltaTime);
            Singleton<PlayerDataManager>.Instance.Update(Time.deltaTime);
            Singleton<EmotionMng>.Instance.update(Time.deltaTime);
        }

        private void LateUpdate()
        {
            Singleton<GameStateManager>.Instance.LateUpdate(Time.deltaTime);
        }

        private void OnGUI()
        {
        }
        
        /// <summary>
        /// Destroys only the timer, audio and object-pool managers, leaving state, message,
        /// property and player data in place.
        /// </summary>
        public void Reset()
        {
            Singleton<TimerManager>.Instance.Destroy();
            Singleton<AudioManager>.Instance.Destroy();
            Singleton<ObjectPoolManager>.Instance.Destroy();
        }
        
        public void GameOver()
        {
            Destroy(gameObject);
            Application.Quit();
        }

        private void OnApplicationFocus(bool focus)
        {
            if (focus)
            {
                if (m_lose_focus)
                {
                    Singleton<PlayerDataManager>.Instance.loadBoxTime();
                    m_lose_focus = false;
                }
            }
            else
            {
                // m_lose_focus pairs each save with one later load: repeated focus-loss events
                // save only once, and a focus gain with no earlier loss loads nothing.
                if (!m_lose_focus)
                {
                    Singleton<PlayerDataManager>.Instance.saveBoxTime();
                    m_lose_focus = true;
                }
            }
        }
    }
}
