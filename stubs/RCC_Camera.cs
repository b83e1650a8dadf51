// Stand-in for the camera of the third-party car-controller asset: keeps the car that it follows.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public GameObject playerCar;

    public void SetPlayerCar(GameObject car) { playerCar = car; }
}
