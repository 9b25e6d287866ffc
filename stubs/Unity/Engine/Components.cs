// Stands in for UnityEngine's built-in components and assets: Renderer, SpriteRenderer, Collider, BoxCollider,
// Animator, Camera, Canvas, Sprite, Texture, Texture2D, TextAsset, RuntimeAnimatorController.
using UnityStandIn;

namespace UnityEngine
{
    public class Renderer : Component
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Collider : Component
    {
        internal bool m_enabled = true;
        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    // Play(state) ends the state one frame later and then calls OnAniCompleted(state) on the object's scripts;
    // m_defaultState plays whenever the Animator becomes enabled and active.
    public sealed class Animator : Behaviour
    {
        public string m_defaultState;
        public RuntimeAnimatorController runtimeAnimatorController;
        string m_state;
        int m_frame;

        public void Play(string stateName)
        {
            m_state = stateName;
            m_frame = Runtime.s_frame;
            if (!Runtime.s_animators.Contains(this))
                Runtime.s_animators.Add(this);
        }

        internal void Tick()
        {
            if (m_destroyed || m_state == null)
            {
                Runtime.s_animators.Remove(this);
                return;
            }
            if (!m_on || Runtime.s_frame <= m_frame)
                return;
            string state = m_state;
            m_state = null;
            Runtime.s_animators.Remove(this);
            Runtime.SendToObject(m_go, "OnAniCompleted", state);
        }

        internal override void OnEnabled()
        {
            if (!string.IsNullOrEmpty(m_defaultState))
                Play(m_defaultState);
        }

        internal override void OnDisabled() { m_state = null; }
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>
        /// Returns a ray from the screen point itself along +z, unlike Unity, which projects the
        /// point through the camera's view.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos) { return new Ray(pos, Vector3.forward); }
    }

    public sealed class Canvas : Behaviour
    {
    }

    public sealed class Sprite : Object
    {
        internal Sprite() { }

        /// <summary>
        /// Ignores rect and pivot and keeps only the texture's name, unlike Unity, which builds a
        /// sprite from that area of the texture.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { m_name = texture.name }; }
    }

    public class Texture : Object
    {
        internal Texture() { }
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public sealed class Texture2D : Texture
    {
        internal Texture2D() { }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public sealed class RuntimeAnimatorController : Object
    {
        internal RuntimeAnimatorController() { }
    }

    public sealed class TextAsset : Object
    {
        readonly string m_text;
        public TextAsset(string text) { m_text = text; }
        public string text { get { return m_text; } }
        public override string ToString() { return m_text; }
    }
}
