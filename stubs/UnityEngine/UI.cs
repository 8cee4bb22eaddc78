// Stand-in for the Unity engine (not Unity itself): the UI components and the event that the game's
// scripts and the example host use. Nothing is drawn; the host prints what they hold.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            if (listeners != null)
            {
                listeners();
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Scrollbar : MonoBehaviour
    {
        public float value;
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Slider : MonoBehaviour
    {
        private float current;

        public float maxValue = 1;
        public bool wholeNumbers;
        public UnityEvent onValueChanged = new UnityEvent();

        // Held between 0 and maxValue and rounded when wholeNumbers is set; onValueChanged is raised
        // when the value changes.
        public float value
        {
            get { return current; }
            set
            {
                float next = Math.Clamp(value, 0f, maxValue);
                if (wholeNumbers)
                {
                    next = (float)Math.Round(next);
                }
                if (next != current)
                {
                    current = next;
                    onValueChanged.Invoke();
                }
            }
        }
    }
}
