/*
 * Parses one typed line into a command word, an argument and an optional trailing #N, then
 * dispatches it. Click, hover and leave go through Send, which picks its target with Find. Wait
 * runs engine time, and screen prints the active hierarchy through Print. Find and Print both walk
 * depth first from each root in Engine.RootObjects order, and both skip any object whose
 * activeSelf is false together with its whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The typed input that stands for the player's mouse: each command goes to the active object of that name, then one frame runs.
/// </summary>
public static class Commands
{
    public const string Help = "Commands: click NAME [#N], hover NAME, leave NAME, wait SECONDS, screen";

    /// <summary>
    /// Group 1 is the first word, group 2 the lazily matched rest, and group 3 the digits of a
    /// final ' #N' set off by whitespace. For example, 'click Enemy 2 #3' gives click, 'Enemy 2'
    /// and 3, while 'click Enemy 2' keeps 'Enemy 2' whole.
    /// </summary>
    private static readonly Regex Pattern = new Regex(@"^\s*(\w+)\s*(.*?)(?:\s+#(\d+))?\s*$");

    public static void Execute(string line)
    {
        // A line with no word character, such as an empty one, does not match. Its groups are then
        // empty, so the command is '' and only the frame step at the end runs.
        Match match = Pattern.Match(line);
        string command = match.Groups[1].Value;
        string argument = match.Groups[2].Value;
        // Without a #N, the first match is taken.
        int index = match.Groups[3].Success ? int.Parse(match.Groups[3].Value) : 1;
        switch (command)
        {
            case "click":
                // Only click passes true, so a Button's onClick also fires; hover and leave reach
                // just the interface handlers.
                Send<IPointerClickHandler>(argument, index, handler => handler.OnPointerClick(new PointerEventData()), true);
                break;
            case "hover":
                Send<IPointerEnterHandler>(argument, index, handler => handler.OnPointerEnter(new PointerEventData()), false);
                break;
            case "leave":
                Send<IPointerExitHandler>(argument, index, handler => handler.OnPointerExit(new PointerEventData()), false);
                break;
            case "wait":
                // Invariant culture, so '0.5' parses the same under any system locale.
                if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    Engine.Run(seconds);
                else
                    Console.WriteLine("wait needs a number of seconds");
                break;
            case "screen":
                foreach (GameObject root in Engine.RootObjects)
                    Print(root, 0);
                break;
            case "":
                break;
            default:
                Console.WriteLine($"Unknown command '{command}'. {Help}");
                break;
        }
        // Also runs after an unknown command, a failed wait or a missing target.
        Engine.Step();
    }

    /// <summary>
    /// The Nth active object of that name (1 for the first), in the order of the scene.
    /// </summary>
    public static GameObject Find(string name, int index = 1)
    {
        List<GameObject> found = new List<GameObject>();
        foreach (GameObject root in Engine.RootObjects)
            Collect(root, name, found);
        // An index below 1 or past the number of matches gives null; for example, with two objects
        // named 'Enemy 1', #3 returns null.
        return index >= 1 && index <= found.Count ? found[index - 1] : null;
    }

    private static void Collect(GameObject gameObject, string name, List<GameObject> found)
    {
        // Returning here skips the children too, so an active child under an inactive parent is
        // never found.
        if (!gameObject.activeSelf)
            return;
        if (gameObject.name == name)
            found.Add(gameObject);
        for (int i = 0; i < gameObject.transform.childCount; i++)
            Collect(gameObject.transform.GetChild(i).gameObject, name, found);
    }

    private static void Send<T>(string name, int index, Action<T> send, bool isClick)
    {
        GameObject target = Find(name, index);
        if (target == null)
        {
            // The ' #N' suffix appears only for N above 1, so a missed first match reads as the
            // plain name.
            Console.WriteLine($"No active object named '{name}'" + (index > 1 ? $" #{index}" : ""));
            return;
        }
        Engine.Guard(() =>
        {
            Button button = target.GetComponent<Button>();
            // A non-interactable Button prints a note and skips onClick, but the
            // IPointerClickHandler components still receive the click.
            if (isClick && button != null)
            {
                if (button.interactable)
                    button.onClick.Invoke();
                else
                    Console.WriteLine($"'{name}' is not interactable");
            }
            foreach (T handler in target.GetComponents<T>())
                send(handler);
        });
    }

    private static void Print(GameObject gameObject, int depth)
    {
        if (!gameObject.activeSelf)
            return;
        string line = new string(' ', depth * 2) + gameObject.name;
        TMP_Text text = gameObject.GetComponent<TMP_Text>();
        if (text != null)
            line += $" \"{text.text}\"" + Alpha(text.color);
        Image image = gameObject.GetComponent<Image>();
        if (image != null)
            line += $" sprite: {(image.sprite != null ? image.sprite.name : "none")}" + Alpha(image.color);
        Slider slider = gameObject.GetComponent<Slider>();
        if (slider != null)
            line += $" slider: {slider.value.ToString("0.00", CultureInfo.InvariantCulture)}";
        Button button = gameObject.GetComponent<Button>();
        if (button != null)
            line += button.interactable ? " [button]" : " [button, not interactable]";
        Animator animator = gameObject.GetComponent<Animator>();
        // A null current state prints as Idle; an Animator without a controller adds nothing.
        if (animator != null && animator.runtimeAnimatorController != null)
            line += $" animator {animator.runtimeAnimatorController.name}: {animator.currentState ?? "Idle"}";
        Console.WriteLine(line);
        for (int i = 0; i < gameObject.transform.childCount; i++)
            Print(gameObject.transform.GetChild(i).gameObject, depth + 1);
    }

    private static string Alpha(Color color)
    {
        // Only a partly transparent color adds a note: alpha 0.5 gives ' (alpha 0.50)', and alpha
        // 1 gives nothing.
        return color.a < 1f ? $" (alpha {color.a.ToString("0.00", CultureInfo.InvariantCulture)})" : "";
    }
}
