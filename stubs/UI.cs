// Stand-in for Unity's UI (namespaces UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems).
// Nothing is drawn: texts, images, buttons, toggles and sliders keep their values, and the listeners a
// scene adds (Unity's persistent calls) run when the host presses a button or a value changes.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction l in listeners.ToArray()) World.Guard(() => l()); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> l in listeners.ToArray()) World.Guard(() => l(arg0)); }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Press and release of a pointer on the object (the host sends both around a click).</summary>
    public class EventTrigger : MonoBehaviour
    {
        public Events.UnityEvent pointerDown = new Events.UnityEvent();
        public Events.UnityEvent pointerUp = new Events.UnityEvent();
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        bool value;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        /// <summary>Setting a new value raises onValueChanged, as in Unity.</summary>
        public bool isOn
        {
            get { return value; }
            set { if (this.value == value) return; this.value = value; onValueChanged.Invoke(value); }
        }
    }

    public class Slider : Selectable
    {
        float current;
        public float minValue, maxValue = 1f;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (current == v) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
