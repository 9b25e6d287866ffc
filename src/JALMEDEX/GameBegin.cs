/*
 * Boot step that shows the start canvas, loads the "launcher" scene through the shared
 * HelperAsynLoading singleton, and then hands off to GameLancher.startUp. Awake builds the canvas,
 * Start begins the load, and Update ticks the loader until the finish callback removes the canvas
 * and stops the ticking.
 */
using UnityEngine;

namespace JALMEDEX 
{  
    public sealed class GameBegin : MonoBehaviour 
    {
        public MyUmengMng m_umengMng;
        GameObject      m_prefab;
        GameObject      m_canvasBegin;
        bool            m_is_finished;
        
	    void Awake () 
        {
            m_prefab = Resources.Load("UI/CanvasBegin", typeof(GameObject)) as GameObject;
            m_canvasBegin = Instantiate(m_prefab);
            Helper.AddChild(m_canvasBegin, gameObject);
            // Keeps this object and the analytics object alive across the "launcher" load, so the
            // finish callback can still run after the scene switch.
            DontDestroyOnLoad(this);
            DontDestroyOnLoad(m_umengMng.gameObject);
        }
        
        // Use this for initialization
        void Start () 
        {
            MyUmengMng.Instance.AnalyticsEvent_Common ( DotConfig.LoginConversionEventIds[1] );

            m_is_finished = false;
            Singleton<HelperAsynLoading>.Instance.LoadSceneAsyn(this, "launcher", onSceneLoadFinished, 1.0f);
        }
        
        // Update is called once per frame
        void Update () 
        {
            if (m_is_finished)
                return;
            
            Singleton<HelperAsynLoading>.Instance.Update(Time.deltaTime);
        }
        
        private void onSceneLoadFinished()
        {     
            m_is_finished = true;
            StopAllCoroutines();
            Destroy(m_canvasBegin);
            m_prefab  = null;
            m_canvasBegin = null;

            gameObject.SetActive(false);
             
            // Requires an object tagged GameLancher, carrying a GameLancher component, in the
            // loaded scene.
            GameObject obj = GameObject.FindWithTag("GameLancher");
            GameLancher game_lancher = obj.GetComponent<GameLancher>();
            game_lancher.startUp();

            MyUmengMng.Instance.AnalyticsEvent_Common ( DotConfig.LoginConversionEventIds[2] );
        }
    }
}
