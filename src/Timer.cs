/*
 * Counts leveltime down by each frame's delta. At zero it clamps to zero, sets isover and shows
 * the failed panel once, because isover stops any further counting.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
    public static Timer instance;
    public bool isover;
    public float leveltime;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (!isover)
        {
            leveltime -= Time.deltaTime;
            if (leveltime <= 0)
            {
                leveltime = 0;
                isover = true;
                UIManager.instance.OnLevelFaild();
            }
        }
    }
}
