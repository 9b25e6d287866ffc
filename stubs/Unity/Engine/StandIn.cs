// The host's handle on the stand-in engine (not part of Unity's API).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandIn
{
    public static class StandIn
    {
        // The builder creates a scene's root objects; their Awake/OnEnable run after it returns.
        public static void RegisterScene(string name, Action build) { Runtime.s_builders[name] = build; }

        // Unloads the current scene and builds the named one at once.
        public static void LoadScene(string name) { Runtime.LoadNow(name); }

        // Runs one frame of dt game-seconds.
        public static void Frame(float dt) { Runtime.Frame(dt); }

        // The next frame's Input.GetMouseButtonDown(0) and Physics.Raycast report a tap on go.
        public static void Tap(GameObject go) { Input.s_tapped = go; }

        // The next frame's Input.GetKeyDown(key) is true.
        public static void Key(KeyCode key) { Input.s_key = key; }

        // The player ends: every live object is destroyed (OnDisable, OnDestroy), as Unity does on quit.
        public static void Quit()
        {
            foreach (GameObject go in Roots)
                Runtime.DestroyNow(go);
        }

        public static int FrameCount { get { return Runtime.s_frame; } }

        // Live root objects in creation order.
        public static IEnumerable<GameObject> Roots
        {
            get
            {
                foreach (GameObject go in Runtime.s_objects.ToArray())
                    if (!go.m_destroyed && (object)go.transform.m_parent == null)
                        yield return go;
            }
        }
    }
}
