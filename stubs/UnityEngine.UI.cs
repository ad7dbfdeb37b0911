// Stand-in for Unity's UnityEngine.UI namespace: only the members the game, example/ and tests/
// call. Nothing is drawn; the host reads texts and taps buttons through StandIn.Engine.
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;

        public Image image { get { return GetComponent<Image>(); } }

        // False also under a CanvasGroup that is not interactable.
        public bool IsInteractable() { return interactable && !Engine.Groups(gameObject).Exists(g => !g.interactable); }

        public bool IsActive() { return isActiveAndEnabled; }
    }

    public class Button : Selectable
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        // The listeners a scene wires to the button.
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) { listeners.Add(call); }
            public void Invoke() { foreach (Action call in listeners.ToArray()) Engine.Try(call); }
        }
    }

    public class Outline : Behaviour
    {
        public Vector2 effectDistance = new Vector2(1f, -1f);
    }
}
