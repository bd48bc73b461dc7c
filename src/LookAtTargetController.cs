/*
 * Each frame turns this object toward the shared static Target, if one is set.
 */
using UnityEngine;

public class LookAtTargetController : MonoBehaviour
{
    public static Transform Target;

    void Update()
    {
        if (Target != null)
        {
            transform.LookAt(Target);
        }
    }
}
