// The host: does Unity's part for the Ludo scripts. It builds the first scene, runs the player loop at 60 frames
// per game-second and reads commands from stdin, one a line:
//   wait S | click NAME | type NAME TEXT | tap NAME | key CODE | show | quit
// click and type print "missing NAME" when no active, interactable control of that name is drawn, "blocked NAME"
// when an active panel backdrop (a Node_ object with a raycast Image, such as Node_Shield) is drawn in front of it,
// and nothing on success. show prints:
//   window NAME                  an active child of a UI root canvas, back to front
//     text NAME = VALUE          each active Text under it (line breaks as \n)
//     input NAME = VALUE         each active InputField
//     button NAME [disabled]     each active Button; disabled when not interactable
//   world NAME layer=L pos=(x,y,z)   each active object on layer Chess or Hangar
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using JALMEDEX;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandIn;

namespace LudoHost
{
    public static class Program
    {
        const int FPS = 60;
        static bool s_unpaced;

        public static int Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            s_unpaced = Array.IndexOf(args, "--unpaced") >= 0;
            // The central server is on this machine: 127.0.0.1:9080 unless LUDO_SERVER says otherwise.
            string server = Environment.GetEnvironmentVariable("LUDO_SERVER");
            if (string.IsNullOrEmpty(server))
            {
                server = "127.0.0.1:9080";
            }
            int colon = server.LastIndexOf(':');
            Global.CenterSerIp = server.Substring(0, colon);
            Global.CenterSerPort = int.Parse(server.Substring(colon + 1));
            Helper.robotURL = "http://" + server + "/portrait/";
            Scenes.Register();
            StandIn.LoadScene("begin");
            string line;
            while ((line = Console.ReadLine()) != null && Run(line.Trim()))
            {
            }
            StandIn.Quit();
            return 0;
        }

        static bool Run(string line)
        {
            try
            {
                return Command(line);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Exception: " + e);
                return true;
            }
            finally
            {
                Console.Out.Flush();
            }
        }

        static bool Command(string line)
        {
            string[] parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string arg = parts.Length > 1 ? parts[1] : "";
            switch (parts.Length > 0 ? parts[0] : "")
            {
                case "":
                    break;
                case "quit":
                    return false;
                case "wait":
                    Wait(float.Parse(arg, CultureInfo.InvariantCulture));
                    break;
                case "click":
                    if (Control<Button>(arg) is Button button)
                        button.onClick.Invoke();
                    break;
                case "type":
                    if (Control<InputField>(arg) is InputField input)
                    {
                        input.text = parts.Length > 2 ? parts[2] : "";
                        input.onEndEdit.Invoke(input.text);
                    }
                    break;
                case "tap":
                    GameObject target = null;
                    foreach (Transform t in Walk(true))
                        if (t.name == arg)
                            target = t.gameObject;
                    if (target == null)
                        Console.WriteLine("missing " + arg);
                    else
                    {
                        StandIn.Tap(target);
                        Wait(1f / FPS);
                    }
                    break;
                case "scroll":
                    // A drag of the list to its end: the position reaches the bottom, then the drag ends.
                    if (Control<ScrollRect>(arg) is ScrollRect scroll)
                    {
                        scroll.onValueChanged.Invoke(new Vector2(0f, 0f));
                        scroll.GetComponent<IEndDragHandler>()?.OnEndDrag(new PointerEventData());
                    }
                    break;
                case "key":
                    StandIn.Key(Enum.Parse<KeyCode>(arg));
                    Wait(1f / FPS);
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.Error.WriteLine("Unknown command: " + line);
                    break;
            }
            return true;
        }

        static void Wait(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds * FPS));
            Stopwatch clock = Stopwatch.StartNew();
            for (int i = 1; i <= frames; i++)
            {
                StandIn.Frame(1f / FPS);
                int ahead = (int)(i * 1000L / FPS - clock.ElapsedMilliseconds);
                if (!s_unpaced && ahead > 0)
                    Thread.Sleep(ahead);
            }
        }

        // Active objects depth-first (later = drawn in front): from the roots, or from the windows only.
        static List<Transform> Walk(bool all)
        {
            List<Transform> list = new List<Transform>();
            foreach (Transform w in all ? Roots() : Windows())
                Add(w, list);
            return list;
        }

        static IEnumerable<Transform> Roots()
        {
            foreach (GameObject go in StandIn.Roots)
                if (go.activeSelf)
                    yield return go.transform;
        }

        // The active direct children of the top-level Canvas objects, in creation order.
        static IEnumerable<Transform> Windows()
        {
            foreach (Transform t in Walk(true))
                if (t.GetComponent<Canvas>() != null && !HasCanvasAbove(t))
                    for (int i = 0; i < t.childCount; i++)
                        if (t.GetChild(i).gameObject.activeSelf)
                            yield return t.GetChild(i);
        }

        static bool HasCanvasAbove(Transform t)
        {
            for (Transform p = t.parent; p != null; p = p.parent)
                if (p.GetComponent<Canvas>() != null)
                    return true;
            return false;
        }

        static void Add(Transform t, List<Transform> list)
        {
            list.Add(t);
            for (int i = 0; i < t.childCount; i++)
                if (t.GetChild(i).gameObject.activeSelf)
                    Add(t.GetChild(i), list);
        }

        // The front-most active, interactable control of that name, unless a panel backdrop is drawn in front of it.
        static T Control<T>(string name) where T : Behaviour
        {
            List<Transform> drawn = Walk(false);
            int at = -1;
            for (int i = 0; i < drawn.Count; i++)
                if (drawn[i].name == name && drawn[i].GetComponent<T>() is T c && c.enabled && (!(c is Selectable s) || s.interactable))
                    at = i;
            if (at < 0)
            {
                Console.WriteLine("missing " + name);
                return null;
            }
            for (int i = at + 1; i < drawn.Count; i++)
                if (drawn[i].name.StartsWith("Node_") && drawn[i].GetComponent<Image>() is Image backdrop && backdrop.enabled && backdrop.raycastTarget)
                {
                    Console.WriteLine("blocked " + name);
                    return null;
                }
            return drawn[at].GetComponent<T>();
        }

        static void Show()
        {
            foreach (Transform w in Windows())
            {
                Console.WriteLine("window " + w.name);
                List<Transform> list = new List<Transform>();
                Add(w, list);
                foreach (Transform t in list)
                {
                    if (t.GetComponent<Text>() is Text text && text.enabled)
                        Console.WriteLine("  text " + t.name + " = " + text.text.Replace("\n", "\\n"));
                    if (t.GetComponent<InputField>() is InputField input)
                        Console.WriteLine("  input " + t.name + " = " + input.text.Replace("\n", "\\n"));
                    if (t.GetComponent<Button>() is Button button)
                        Console.WriteLine("  button " + t.name + (button.interactable && button.enabled ? "" : " disabled"));
                }
            }
            int chess = LayerMask.NameToLayer("Chess"), hangar = LayerMask.NameToLayer("Hangar");
            foreach (Transform t in Walk(true))
                if (t.gameObject.layer == chess || t.gameObject.layer == hangar)
                {
                    Vector3 p = t.position;
                    Console.WriteLine("world " + t.name + " layer=" + (t.gameObject.layer == chess ? "Chess" : "Hangar")
                        + string.Format(CultureInfo.InvariantCulture, " pos=({0:0.##},{1:0.##},{2:0.##})", p.x, p.y, p.z));
                }
        }
    }
}
