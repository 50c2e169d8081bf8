/*
 * Types out the dialog text one character at a time and owns the shared static lose flag, which
 * other scripts check before running gameplay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimText : MonoBehaviour
{
    public string output;
    public Text dialogField;
    public static bool lose;
    public GameObject panel;

    void Start()
    {
        // Gameplay starts paused: the player and fire scripts skip their updates until Move clears
        // this flag.
        lose=true;
        StartCoroutine(TextPrint(dialogField.text));
    }
    public void Move()
    {
        // Clearing lose lets PlayerMove and fire resume their per-frame logic, and the dialog
        // panel is hidden.
        lose=false;
        panel.SetActive(false);
    }
    /// <summary>
    /// Captures the text set in the scene, clears the field, then appends one character every 0.1
    /// s, so 20 characters take about 2 s.
    /// </summary>
    IEnumerator TextPrint(string output)
    {
        dialogField.text = "";
        foreach (char ch in output.ToCharArray())
        {
            dialogField.text += ch;
            yield return new WaitForSeconds(0.1f);
        }
    } 
}
