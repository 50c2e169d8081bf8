// Plays the Unity engine's part: builds the scene in code, runs the frames, reads the player's input from stdin.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Builds a scene of objects, each given a Collider2D, then calls Start on every script once and
// turns each stdin command into one or more frames. A frame raises trigger callbacks on the
// player, calls Update on active scripts, steps the shared coroutine list, then clears input. A
// status line is printed after each command.
var objects = new List<GameObject>();
GameObject Place(string tag, float x, float y)
{
    var placed = new GameObject { tag = tag };
    placed.transform.position = new Vector3(x, y, 0);
    placed.AddComponent<Collider2D>();
    objects.Add(placed);
    return placed;
}
// Looks up only non-public instance methods, so a script without that method is skipped by the
// null-conditional call.
void Call(object script, string name, params object[] arguments) =>
    script.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, arguments);

var intro = Place(null, 0, 0).AddComponent<AnimText>();
intro.panel = new GameObject();
intro.dialogField = new Text { text = "Не дай костру погаснуть" };

var player = Place(null, 4, 3).AddComponent<PlayerMove>();
player.speed = 5;
player.point = new Transform { position = player.transform.position };
player.treeText = new Text();
player.main = new GameObject { activeSelf = false };
player.mainText = new Text();

var trees = new[] { Place("tree", 7, 3), Place("tree", 4, 5) };
Place(null, 0, 0).AddComponent<ActiveTree>().tree = trees;

var camp = Place("fire", 1, 3);
camp.transform.localScale = Vector3.one * 0.3120916f;
var burning = camp.AddComponent<fire>();
// This value is set before onValueChanged is hooked up, so it reaches no callback; later
// assignments call bar.FillSlider.
burning.slider = new Slider { value = 1 };
var bar = camp.AddComponent<SliderScripts>();
bar.slider = burning.slider;
bar.fill = new Image();
burning.slider.onValueChanged = bar.FillSlider;

Place("Enemy", 4, 1);

// Gathered once after the scene is built, so Start and Update reach only these components.
var scripts = objects.SelectMany(placed => placed.components.OfType<MonoBehaviour>()).ToList();
foreach (var script in scripts)
{
    Call(script, "Start");
}

var touching = new HashSet<GameObject>();
void Frame()
{
    foreach (var other in objects.Where(placed => placed.tag != null))
    {
        var collider = other.GetComponent<Collider2D>();
        // Range is under one unit: the player at (4,3) is 2 from the tree at (4,5) and the enemy
        // at (4,1), so neither starts touching.
        if (other.activeSelf && (other.transform.position - player.transform.position).magnitude < 1)
        {
            touching.Add(other);
            Call(player, "OnTriggerStay2D", collider);
        }
        else if (touching.Remove(other))
        {
            // Exit fires once, when a touching object leaves range or is deactivated.
            Call(player, "OnTriggerExit2D", collider);
        }
    }
    foreach (var script in scripts.Where(script => script.gameObject.activeSelf))
    {
        Call(script, "Update");
    }
    // Iterates a copy because finished routines are removed inside the loop; a one-second wait
    // lasts about 50 frames at 0.02 each.
    foreach (var routine in MonoBehaviour.coroutines.ToList())
    {
        var wait = (WaitForSeconds)routine.Current;
        wait.seconds -= Time.deltaTime;
        if (wait.seconds <= 0 && !routine.MoveNext())
        {
            MonoBehaviour.coroutines.Remove(routine);
        }
    }
    // A click or key therefore reaches only the first frame of its command.
    Input.mouseButton = null;
    Input.key = null;
}

string line;
while ((line = Console.ReadLine()) != null)
{
    // Stays 1 unless "wait N" overwrites it, as "wait 50" gives 50 frames.
    var frames = 1;
    switch (line.Split(' '))
    {
        case ["start"]:
            intro.Move();
            break;
        case ["click", var x, var y] when float.TryParse(x, out var screenX) && float.TryParse(y, out var screenY):
            Input.mousePosition = new Vector3(screenX, screenY, 0);
            Input.mouseButton = 0;
            break;
        case ["key", var name] when Enum.TryParse(name, out KeyCode key):
            Input.key = key;
            break;
        case ["wait", var count] when int.TryParse(count, out frames):
            break;
        default:
            Console.WriteLine("unknown command: " + line);
            // Skips both the frames and the status line.
            continue;
    }
    for (; frames > 0; frames--)
    {
        Frame();
    }
    var at = player.transform.position;
    var hint = player.main.activeSelf ? player.mainText.text : "-";
    Console.WriteLine($"at {at.x:0.#} {at.y:0.#} | wood {player.treeText.text} | hint {hint} | intro {intro.dialogField.text} | fire {burning.slider.value:0.###} fill {bar.fill.fillAmount:0.###} size {camp.transform.localScale.x:0.###} | trees {trees.Count(tree => tree.activeSelf)} | {(AnimText.lose ? "stopped" : "playing")}");
}
