// A plain stand-in for Unity's UI: only what the scripts and example/Program.cs call.
using System;

namespace UnityEngine.UI;

public class Text
{
    public string text;
}

public class Image
{
    public float fillAmount;
}

public class Slider
{
    public Action onValueChanged;
    float current;

    public float value
    {
        get => current;
        set
        {
            current = Math.Clamp(value, 0, 1);
            // Fires on every set, unlike Unity, which skips unchanged values.
            onValueChanged?.Invoke();
        }
    }
}
