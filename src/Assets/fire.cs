/*
 * Burns down the fire while play is active, draining its slider and shrinking it.
 */
using UnityEngine;
using UnityEngine.UI;

public class fire : MonoBehaviour
{
    public Slider slider;
    
    void Start()
    {
        
    }

    void Update()
    {
        if (AnimText.lose == false)
        {
            // At 0.025 per second, a slider at 1 empties in 40 seconds.
            slider.value -= 0.025f * Time.deltaTime;

            if (slider.value != 0)
            {
                transform.localScale -= Vector3.one * 0.005f * Time.deltaTime;
            }
        }
    }
}
