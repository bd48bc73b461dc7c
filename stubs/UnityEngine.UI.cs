// Stand-in for Unity's UI image.
namespace UnityEngine.UI;

public class Image : MonoBehaviour
{
    public float fillAmount = 1;
}
