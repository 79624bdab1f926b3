// Stand-in for Unity's UI and event-system packages (UnityEngine.UI, UnityEngine.EventSystems):
// the fields the game's scripts set; nothing is drawn.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        float fill = 1;
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0, 1); } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }

    public class StandaloneInputModule : Behaviour
    {
        public bool forceModuleActive;
    }
}
