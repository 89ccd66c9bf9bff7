// Stand-in for the Unity engine: its UI.
using System;

namespace UnityEngine.UI;

public class Text
{
    public string text;
}

public class Image
{
    public bool enabled = true;
}

public class Button : Component
{
    public ButtonClickedEvent onClick = new();

    public class ButtonClickedEvent
    {
        Action listeners;
        public void AddListener(Action call) => listeners += call;
        /// <summary>
        /// With no listener added, Invoke throws a NullReferenceException in this stub, unlike
        /// Unity, whose onClick.Invoke then does nothing.
        /// </summary>
        public void Invoke() => listeners();
    }
}
