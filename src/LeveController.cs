using UnityEngine;

/// <summary>
/// Bu script, oyun başladığında mevcut leveli oynatabilmek için oluşturulmuş bir scripttir.
/// </summary>

public class LeveController : MonoBehaviour
{
    private void Awake() // Oyun bilgisayar veya mobilde level tanımlında değişiklik yapmak için Playerprefsenlerden key kodunu çağırır.
    {
        int leveltype = PlayerPrefs.GetInt(StringKeys.Key_LevelType); // Gerekli leveltype burada atanmakta yada degistirilebilmektedir..
        // The saved level type is used as a child index. If the key was never saved, GetInt
        // returns 0, so the first child is switched on.
        transform.GetChild(leveltype).gameObject.SetActive(true);
    }
    private void Update()
    {
    }
}
