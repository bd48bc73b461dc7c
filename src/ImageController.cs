using UnityEngine;
using UnityEngine.UI;

public class ImageController : MonoBehaviour
{
    public static bool isparked;
    public static float countup;

    // Fills over the five seconds that a parking spot waits.
    void Update()
    {
        if (isparked)
        {
            countup += Time.deltaTime;
            if (countup >= 5)
            {
                countup = 0;
                isparked = false;
            }
        }
        GetComponent<Image>().fillAmount = countup / 5;
    }
}
