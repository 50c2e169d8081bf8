using UnityEngine;
using UnityEngine.UI;

public class SliderScripts : MonoBehaviour
{
    public Slider slider;
    public Image fill;

    // Start is called before the first frame update
    void Start()
    {
        FillSlider();
    }

    public void FillSlider()
    {
        // Mirrors the slider value into the image fill; call again after changes.
        fill.fillAmount = slider.value;
    }
}
