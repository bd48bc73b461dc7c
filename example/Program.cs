/*
 * Builds the Level, then prints one status line after setup and one after each PlayThrough step.
 */
using System;
using UnityEngine;

// The start: plays loop 11 through and prints each step.
public static class Program
{
    /// <summary>
    /// Static so that the Print callback can reach the scene.
    /// </summary>
    static Level level;

    public static void Main()
    {
        level = new Level();
        Print("Awake and Start sent");
        level.PlayThrough(Print);
    }

    static void Print(string step)
    {
        // A destroyed object keeps activeSelf true, so it must also still be in PlayerLoop.objects
        // to count as shown.
        var shown = Array.FindAll(new[] { level.leftButtons, level.parking2, level.failed, level.complete },
            o => o.activeSelf && PlayerLoop.objects.Contains(o));
        Console.WriteLine($"{step}: crates {CrateCounter.crates}, arrow at {level.arrow.transform.lookingAt?.gameObject.name}, " +
            $"progress {level.progress.GetComponent<UnityEngine.UI.Image>().fillAmount}, timer over {Timer.instance.isover}, " +
            $"shown {string.Join(" ", Array.ConvertAll(shown, o => o.name))}, loop {PlayerPrefs.GetInt(StringKeys.Key_Loop_Overall)} unlocked");
    }
}
