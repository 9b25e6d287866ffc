// The root objects of each scene, as the scene files would hold them.
using System;
using System.Collections;
using System.Reflection;
using JALMEDEX;
using UnityEngine;
using UnityStandIn;

namespace LudoHost
{
    static class Scenes
    {
        internal static void Register()
        {
            StandIn.RegisterScene("begin", Begin);
            StandIn.RegisterScene("launcher", Launcher);
            StandIn.RegisterScene("game", Game);
        }

        // The first scene: the splash with its loader, and the analytics object it keeps.
        static void Begin()
        {
            MyUmengMng umeng = new GameObject("MyUmengMng").AddComponent<MyUmengMng>();
            new GameObject("GameBegin").AddComponent<GameBegin>().m_umengMng = umeng;
        }

        static void Launcher()
        {
            GameObject lancherObj = new GameObject("GameLancher") { tag = "GameLancher" };
            GameLancher lancher = lancherObj.AddComponent<GameLancher>();
            lancher.m_panel_launcher = Panel("Panel_Launcher", lancherObj, true);
            lancher.m_panel_background = Panel("Panel_Background", lancherObj, false);

            // GameLancher keeps this object through the "game" load, and so the services on it.
            GameObject mng = new GameObject("GameManager") { tag = "GameManager" };
            Child("Client", mng).AddComponent<Client>();
            Child("FacebookMessage", mng).AddComponent<FacebookMessage>();
            Fill(Child("SpriteManager", mng).AddComponent<SpriteManager>());
            Camera();
        }

        // CameraManager finds the new camera after the launcher's one is gone.
        static void Game()
        {
            Camera();
        }

        static void Camera()
        {
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        }

        static GameObject Child(string name, GameObject parent)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        static RectTransform Panel(string name, GameObject parent, bool active)
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent.transform, false);
            go.SetActive(active);
            return (RectTransform)go.transform;
        }

        // The Inspector lists of SpriteManager, filled with blank placeholders in the counts the code indexes.
        static void Fill(SpriteManager sm)
        {
            foreach (FieldInfo f in typeof(SpriteManager).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType))
                    f.SetValue(sm, Resources.Load("SpriteManager/" + f.Name, f.FieldType));
                else if (typeof(IList).IsAssignableFrom(f.FieldType) && f.FieldType.IsGenericType)
                {
                    Type item = f.FieldType.GetGenericArguments()[0];
                    IList list = (IList)Activator.CreateInstance(f.FieldType);
                    int count = f.Name == "NationalFlagList" ? Global.CountryNames.Length : f.Name == "HeadPortraitList" ? 18 : f.Name == "PointAniSpList" ? 5 : 6;
                    for (int i = 0; i < count; i++)
                        list.Add(Resources.Load("SpriteManager/" + f.Name + "/" + i, item));
                    f.SetValue(sm, list);
                }
            }
        }
    }
}
