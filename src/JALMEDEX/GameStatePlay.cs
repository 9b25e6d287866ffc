using UnityEngine;
using LudoProto;

namespace JALMEDEX
{
    /// <summary>
    /// The game after loading: the first window, the main music, the login messages of
    /// WndGameLogin, and the per-frame update of the board.
    /// </summary>
    public sealed class GameStatePlay : GameState
    {
        public override void Enter()
        {
            MsgManager msg = Singleton<MsgManager>.Instance;
            msg.AddListener("MSG_GuestLogin", onGuestLogin);
            msg.AddListener("MSG_FbLogin", onFbLogin);
            msg.AddListener("MSG_FbLoginSuccess", onFbLoginSuccess);

            PlayerDataManager player = Singleton<PlayerDataManager>.Instance;
            if (player.att_is_first)
            {
                // The id is the device's; completeFirstGame stores it once the player logs in.
                if (string.IsNullOrEmpty(player.att_id))
                {
                    player.att_id = SystemInfo.deviceUniqueIdentifier;
                }
                Window<WndGameLogin>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
            }
            else
            {
                enterMain();
            }
            Helper.PlayBgm("bgm_zhujiemian");
        }

        public override void Exit()
        {
            MsgManager msg = Singleton<MsgManager>.Instance;
            msg.RemoveListener("MSG_GuestLogin", onGuestLogin);
            msg.RemoveListener("MSG_FbLogin", onFbLogin);
            msg.RemoveListener("MSG_FbLoginSuccess", onFbLoginSuccess);
        }

        public override void Update(float dt)
        {
            Singleton<MapManager>.Instance.updateMap(dt);
            Singleton<ChessGameMng>.Instance.updateChessGame(dt);
        }

        /// <summary>
        /// The main menu, and the sign-in when today's reward is waiting.
        /// </summary>
        private void enterMain()
        {
            Global.GameStart = true;
            Window<WndMain>.Instance.Open(EUIcanvas.e_ui_canvas_back, true);
            Window<WndMain>.Instance.setHeadAndCountry();
            if (Global.OpenSignIn)
            {
                Window<WndSignIn>.Instance.Open(EUIcanvas.e_ui_canvas_front, true);
            }
        }

        /// <summary>
        /// The first login: keeps the account type, leaves the login window and signs in.
        /// </summary>
        private void firstLogin(EUserType type)
        {
            PlayerDataManager player = Singleton<PlayerDataManager>.Instance;
            player.setUserType(type);
            player.completeFirstGame();
            Window<WndGameLogin>.Instance.Close();
            // The main menu opens when the login ends, so WndMsg shows its progress until then.
            Client.Instance.connectCenterSer(enterMain, enterMain);
        }

        private void onGuestLogin(Message msg)
        {
            firstLogin(EUserType.e_Guest);
        }

        /// <summary>
        /// Before the game has started, a successful Facebook login comes back as
        /// MSG_FbLoginSuccess (Helper.fbGetUserId).
        /// </summary>
        private void onFbLogin(Message msg)
        {
            FacebookMessage.Instance.FacebookLogin();
        }

        private void onFbLoginSuccess(Message msg)
        {
            firstLogin(EUserType.e_FBUser);
        }
    }
}
