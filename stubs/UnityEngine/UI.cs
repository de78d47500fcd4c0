// Stand-in for the engine's UI parts (not the engine itself): texts, toggles and buttons as values.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Toggle : Behaviour
    {
        public class ToggleEvent
        {
            readonly List<Action<bool>> listeners = new List<Action<bool>>();

            public void AddListener(Action<bool> call) { listeners.Add(call); }

            public void Invoke(bool value)
            {
                foreach (Action<bool> call in listeners.ToArray()) call(value);
            }
        }

        bool on = true;
        public ToggleEvent onValueChanged = new ToggleEvent();

        /// <summary>Listeners fire when the value changes.</summary>
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor;

        public static ColorBlock defaultColorBlock
        {
            get { return new ColorBlock { normalColor = Color.white, highlightedColor = Color.white }; }
        }
    }

    /// <summary>
    /// The button has no onClick event here, so nothing can press it; Unity's Button raises
    /// onClick.
    /// </summary>
    public class Button : Behaviour
    {
        public bool interactable = true;
        public ColorBlock colors = ColorBlock.defaultColorBlock;
    }
}
