// Stand-in for Unity's UI (UnityEngine.UI: Graphic, Text, Image, Slider, Button; UnityEngine: Canvas;
// UnityEngine.Events: UnityEvent with persistent listeners; UnityEngine.EventSystems: EventSystem,
// PointerEventData, pointer handlers). UI objects live in screen pixels: a RectTransform's position is
// the screen point of its centre.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Canvas : Behaviour { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable] public class UnityEvent
    {
        /// <summary>A listener set in the scene: method (private too) of target by name, with an optional argument.</summary>
        [Serializable] public class PersistentCall { public Object target; public string method; public object argument; }
        public List<PersistentCall> persistent = new List<PersistentCall>();
        [NonSerialized] List<UnityAction> runtime = new List<UnityAction>();

        public void AddPersistentListener(Object target, string method, object argument = null) =>
            persistent.Add(new PersistentCall { target = target, method = method, argument = argument });
        public void AddListener(UnityAction call) => runtime.Add(call);
        /// <summary>Persistent listeners, then run-time ones.</summary>
        public void Invoke()
        {
            foreach (PersistentCall p in persistent.ToList())
            {
                if (p.target == null) continue;
                if (!Engine.Call(p.target, p.method, p.argument))
                    Engine.Out.WriteLine("Missing method " + p.method + " on " + p.target.name);
            }
            foreach (UnityAction a in runtime.ToList()) Engine.Guard(() => a());
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public Material material;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Slider : Behaviour
    {
        [SerializeField] float _value;
        public float value { get => _value; set => _value = Mathf.Clamp01(value); }
    }

    public class Button : Behaviour
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        static EventSystem instance;
        public static EventSystem current => instance ??= new EventSystem();

        /// <summary>True when the mouse is inside an active Graphic under an active Canvas.</summary>
        public bool IsPointerOverGameObject()
        {
            Vector3 m = Input.mousePosition;
            foreach (GameObject g in Engine.Ordered())
            {
                if (!g.activeInHierarchy || !(g.transform is RectTransform r)) continue;
                if (g.GetComponent<UI.Graphic>() == null || g.GetComponentInParent<Canvas>() == null) continue;
                Vector3 p = r.position, s = r.lossyScale;
                if (Math.Abs(m.x - p.x) <= Math.Abs(r.sizeDelta.x * s.x) / 2 && Math.Abs(m.y - p.y) <= Math.Abs(r.sizeDelta.y * s.y) / 2) return true;
            }
            return false;
        }
    }

    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
