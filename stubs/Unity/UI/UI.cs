// Stands in for UnityEngine.UI: graphics, texts, images and the selectable controls the scripts use.
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        private Color m_color = Color.white;
        private bool m_raycastTarget = true;

        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public virtual Color color { get { return m_color; } set { m_color = value; } }
        public virtual bool raycastTarget { get { return m_raycastTarget; } set { m_raycastTarget = value; } }

        // Blank sprites carry no pixel size, so the native size is the current one.
        public virtual void SetNativeSize()
        {
        }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        private float m_fillAmount = 1f;

        public Sprite sprite { get; set; }
        public float fillAmount { get { return m_fillAmount; } set { m_fillAmount = Mathf.Clamp(value, 0f, 1f); } }
    }

    public class Text : MaskableGraphic
    {
        private string m_text = "";

        public virtual string text { get { return m_text; } set { m_text = value ?? ""; } }
        public int fontSize { get; set; } = 14;
        public int resizeTextMaxSize { get; set; } = 40;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        // A Unity-made control draws with the Image on its own object.
        public Image image
        {
            get
            {
                Image img = GetComponent<Image>();
                return img != null ? img : gameObject.AddComponent<Image>();
            }
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        // The Inspector-wired onClick call a view gives: a method, by name, of this object's behaviours.
        [SerializeField] private string m_onClickMethod;

        private void Awake()
        {
            if (!string.IsNullOrEmpty(m_onClickMethod))
                onClick.AddListener(() => UnityStandIn.Runtime.SendToObject(gameObject, m_onClickMethod));
        }
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string>
        {
        }

        private string m_text = "";

        public string text { get { return m_text; } set { m_text = value ?? ""; } }
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
    }

    public class Slider : Selectable
    {
        private float m_value;

        public float value { get { return m_value; } set { m_value = Mathf.Clamp(value, 0f, 1f); } }
    }

    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        // The Inspector-wired onValueChanged call a view gives: a method, by name, of this object's behaviours.
        [SerializeField] private string m_onValueChangedMethod;

        private void Awake()
        {
            if (!string.IsNullOrEmpty(m_onValueChangedMethod))
                onValueChanged.AddListener(v => UnityStandIn.Runtime.SendToObject(gameObject, m_onValueChangedMethod, v));
        }
    }

    public abstract class LayoutGroup : UIBehaviour
    {
    }

    public class GridLayoutGroup : LayoutGroup
    {
    }
}
