/*
 * PlayerPrefs key names for the current loop, overall loop and level type, plus loopmax.
 */
using UnityEngine;

public static class StringKeys
{
    public const string Key_Loop = "Key_Loop";
    public const string Key_Loop_Overall = "Key_Loop_Overall";
    public const string Key_LevelType = "Key_LevelType";
    public const int loopmax = 20;
}
