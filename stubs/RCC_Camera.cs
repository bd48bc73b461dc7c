// Stand-in for the car camera of the third-party Realistic Car Controller asset.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
}
