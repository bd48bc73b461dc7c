/*
 * Registers itself as the static instance on Awake, then turns on the failed panel, complete panel
 * or left buttons assigned to its fields. Nothing here hides them.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    public static UIManager instance;
    public GameObject LevelFailedPanel;
    public GameObject LevelCompletePanel;
    public GameObject LeftButtons;

    void Awake()
    {
        instance = this;
    }

    public void OnLevelFaild()
    {
        LevelFailedPanel.SetActive(true);
    }

    public void OnLevelComplete()
    {
        LevelCompletePanel.SetActive(true);
    }

    public void LeftButtonsON()
    {
        LeftButtons.SetActive(true);
    }
}
