/*
 * Second boot step: after GameBegin calls startUp, it waits for ResourceManager.PrepareSystem,
 * then starts loading the "game" scene, initialises the manager singletons and pre-opens the UI
 * windows while that load runs. Its Update ticks the same HelperAsynLoading singleton that
 * GameBegin used, but only after startUp. When the load completes, it shows the background panel
 * and attaches GameManager to the persisted object tagged GameManager, which starts the game loop.
 */
using UnityEngine;

namespace JALMEDEX 
{  
    public sealed class GameLancher : MonoBehaviour 
    {
        static GameLancher  mInstance = null;
        GameObject          m_game_mng;
        bool                m_is_finished;

        public RectTransform m_panel_launcher;
        public RectTransform m_panel_background;

        static public GameLancher Instance
        {
            get
            {
                return mInstance;
            }
        }
        public RectTransform att_panel_launcher
        {
            get { return m_panel_launcher; }
        }
        
	    void Awake () 
        {
            mInstance = this;

            // Starts idle so that Update does not tick the loader while GameBegin is still driving
            // its own load; startUp clears this flag.
            m_is_finished = true;
            Application.targetFrameRate = 60;
            DontDestroyOnLoad(this);
        }
        
        // Use this for initialization
        void Start () 
        {
        }

        // Update is called once per frame
        void Update () 
        {
            if (m_is_finished)
                return;

            // Until the next load is started, the loader's done flag is still set from the
            // finished "launcher" load, so this call returns early instead of firing a callback
            // again.
            Singleton<HelperAsynLoading>.Instance.Update(Time.deltaTime);
        }

        private void initManager()
        {
            Singleton<UIManager>.Instance.Init();
            Singleton<AudioManager>.Instance.Init();
            Singleton<CameraManager>.Instance.Init();
            Helper.AndroidOrIosInit();
            Helper.DotLinearEventInit();
            Helper.DotPlayChessInit();
            Singleton<PropertyManager>.Instance.Init();
            Singleton<PlayerDataManager>.Instance.Init();
        }

        private void initUiPre()
        {
            // Runs after initManager, so UIManager.Init has already been called before any window
            // opens; WndMsg is the only window opened with true.
            Window<WndMain>.Instance.Open(EUIcanvas.e_ui_canvas_back, false);
            Window<WndSingleModeReady>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndSingleModeMpReady>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndFriends>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndBuildRoom>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndMatching>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndRoomInvite>.Instance.Open(EUIcanvas.e_ui_canvas_overall, false);
            Window<WndMsg>.Instance.Open(EUIcanvas.e_ui_canvas_overall, true);
            Window<WndWait>.Instance.Open(EUIcanvas.e_ui_canvas_overall, false);
            Window<WndOcclusion>.Instance.Open(EUIcanvas.e_ui_canvas_overall, false);
            Window<WndInfoEditor>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndSetting>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndAchievement>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndSpin>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndBox>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndRank>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndShop>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
            Window<WndGameLogin>.Instance.Open(EUIcanvas.e_ui_canvas_front, false);
        }

        private void onSceneLoadFinished()
        {
            m_is_finished = true;
            StopAllCoroutines();

            m_panel_background.gameObject.SetActive(true);
            // GameManager's Awake initialises GameStateManager and enters the play state, so game
            // updates begin only now, after the managers were set up in the startUp delegate.
            m_game_mng.AddComponent<GameManager>();
        }

        public void startUp()
        {
            m_is_finished = false;
            m_game_mng = GameObject.FindWithTag("GameManager");
            // Persisted so the object survives the switch to the "game" scene and can receive
            // GameManager when the load finishes.
            GameObject.DontDestroyOnLoad(m_game_mng);

            Singleton<ResourceManager>.Instance.PrepareSystem( delegate {
                Singleton<HelperAsynLoading>.Instance.LoadSceneAsyn(this, "game", onSceneLoadFinished, 1);
                initManager();
                initUiPre();
                MyUmengMng.Instance.AnalyticsEvent_Common ( DotConfig.LoginConversionEventIds[3] );
            });
        }
    }
}
