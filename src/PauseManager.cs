/*
 * Tracks whether the lifter is raised and passes Up or Down to LifterAnimator's trigger. Awake
 * makes it the static instance.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour
{
    public static PauseManager instance;
    // The lifter is raised.
    public bool isup;

    void Awake()
    {
        instance = this;
    }

    public void LifterUp()
    {
        isup = true;
        LifterAnimator.instance.AnimTrigger("Up");
    }

    public void LifterDown()
    {
        isup = false;
        LifterAnimator.instance.AnimTrigger("Down");
    }
}
