/*
 * Marks a box as lifted the first time it stays in contact with a collider tagged "Lifter" while
 * PauseManager.instance.isup is true. Each first lift adds one to the shared CrateCounter.crates
 * tally, capped at 4.
 */
using UnityEngine;

public class BoxScript : MonoBehaviour
{
    public static BoxScript instance;
    public bool islifted;
    bool start;
    float counter;
    // Start is called before the first frame update
    void Start()
    {
        // The static instance points at whichever BoxScript ran Start last.
        instance = this;
        counter = 5f;
    }

    // Update is called once per frame
    void Update()
    {
        if (start)
        {
            counter += Time.deltaTime;
            // Once counter reaches 5 seconds it resets to 0 and start is cleared; a box still
            // lifted at that moment triggers the level-failed UI.
            if (counter >= 5f)
            {
                start = false;
                counter = 0f;
                if (islifted)
                {
                    UIManager.instance.OnLevelFaild();
                }
            }
        }

    }

    private void OnCollisionStay(Collision collision)
    {
        if (collision.collider.tag.Equals("Lifter"))
        {
            // The !islifted check makes each box count at most once, even though OnCollisionStay
            // repeats on every physics step of contact.
            if (PauseManager.instance.isup && !islifted)
            {
                // 4 is the value at which CrateCounter completes the level, so the tally stops
                // there.
                if (CrateCounter.crates < 4)
                {
                    CrateCounter.crates++;
                }

                islifted = true;
            }
        }
    }

    void liftedProcess()
    {
        
    }

    private void OnCollisionExit(Collision collision)
    {
        if (collision.collider.tag.Equals("Lifter"))
        {
        }
    }
}
