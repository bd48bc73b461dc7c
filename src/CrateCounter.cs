/*
 * Guides the player through a crate-delivery sequence on loop level 11. It resets the shared
 * crates tally, then each frame points LookAtTargetController.Target at the next crate or parking
 * spot according to how many crates have been lifted. At 4 crates it may unlock the next loop,
 * completes the level and stops the timer.
 */
using UnityEngine;

public class CrateCounter : MonoBehaviour
{
    public static int crates;
    public GameObject Crate1;
    public GameObject Crate2;
    public GameObject Parking1;
    public GameObject Parking2;
    int looplevel;
    bool isdone;
    // Start is called before the first frame update
    void Start()
    {
        Parking2.SetActive(false);
        // Levels other than 11 leave Update doing nothing.
        looplevel = PlayerPrefs.GetInt(StringKeys.Key_Loop, 0);
        crates = 0;
        if (looplevel == 11)
        {
            LookAtTargetController.Target = Crate1.transform;

        }
    }

    // Update is called once per frame
    void Update()
    {
        if (looplevel != 11)
        {
            return;
        }
        // With 0 crates the target set in Start, Crate1, stays in place.
        switch (crates)
        {
            case 1:
                LookAtTargetController.Target = Parking1.transform;
                break;
            case 2:
                LookAtTargetController.Target = Crate2.transform;
                break;
            case 3:
                LookAtTargetController.Target = Parking2.transform;
                // Parking2 stays hidden from Start until the third crate is counted.
                Parking2.SetActive(true);
                break;
            // isdone keeps the completion block to a single run while crates stays at 4.
            case 4 when !isdone:
                {
                    isdone = true;
                    int ov = PlayerPrefs.GetInt(StringKeys.Key_Loop_Overall, 1);
                    int loopno = PlayerPrefs.GetInt(StringKeys.Key_Loop, 1);
                    // Progress advances only when replaying the furthest unlocked loop and below
                    // loopmax; e.g. ov 3 and loopno 3 save 4, while loopno 2 saves 3 unchanged.
                    if (ov < StringKeys.loopmax)
                    {
                        if (ov == loopno)
                        {
                            ov++;
                        }
                    }
                    PlayerPrefs.SetInt(StringKeys.Key_Loop_Overall, ov);
                    UIManager.instance.OnLevelComplete();
                    Timer.instance.isover = true;
                    break;
                }


        }
    }

}
