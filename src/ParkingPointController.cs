/*
 * Times how long a lifted box stays inside this trigger. After five seconds in a row, it adds one
 * to the shared crate count, up to four, and destroys this parking point. OnTriggerStay starts the
 * timer and sets ImageController.isparked, OnTriggerExit clears both timers and that flag, and
 * Update advances the timer each frame.
 */
using UnityEngine;

public class ParkingPointController : MonoBehaviour
{
    public float countup;
    bool isstart;
    void Start()
    {
        countup = 0;
        isstart = false;
    }


    void Update()
    {
        if (isstart)
        {
            countup += Time.deltaTime;
            if (countup >= 5)
            {
                if (CrateCounter.crates < 4)
                {
                    CrateCounter.crates++;
                }
                countup = 0;
                isstart = false;
                Destroy(gameObject);
            }
        }           
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.tag.Equals("BoxLifted"))
        {
            // A box with the tag but whose islifted is false does not start the timer.
            if (other.gameObject.GetComponent<BoxScript>().islifted)
            {
                isstart = true;
                ImageController.isparked = true;
            }
        }        
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag.Equals("BoxLifted"))
        {
            // The timer is reset when the lifted box leaves before five seconds.
            if (other.gameObject.GetComponent<BoxScript>().islifted)
            {
                isstart = false;
                countup = 0;
                ImageController.countup = 0;
                ImageController.isparked = false;
            }
                
        }       
    }
}
