// Stand-in for the car-controller asset: the camera's target and the shared steering settings.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
}

public class RCC_Settings
{
    static RCC_Settings instance;
    public static RCC_Settings Instance { get { return instance ?? (instance = new RCC_Settings()); } }

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
