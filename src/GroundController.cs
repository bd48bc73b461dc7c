/*
 * When a lifted box tagged "BoxLifted" hits this object, it starts a five-second timer and
 * schedules the box's destruction; once the timer reaches five seconds, it resets and reports a
 * failed level.
 */
using UnityEngine;

public class GroundController : MonoBehaviour
{

    public float countup;
    bool isstart;

    void Start()
    {
        countup = 0;
        isstart= false;
    }


    void Update()
    {
        if (isstart)
        {
            countup += Time.deltaTime;
            if (countup >= 5)
            {
                countup = 0;
                isstart = false;
              
                UIManager.instance.OnLevelFaild();    
            }
        }
        }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag.Equals("BoxLifted")&& collision.gameObject.GetComponent<BoxScript>().islifted)
        {
            isstart = true;
            // The five-second delay matches the threshold checked in Update.
            Destroy(collision.gameObject, 5);

        }
    }
}
