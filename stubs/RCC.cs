// Stand-in for the car-controller asset's components that GameManagMtn sets: their fields only.
// No driving, steering or camera following runs here.
using UnityEngine;

public class RCCCarCameraConfig : MonoBehaviour
{
    public float distance;
    public float height;
}

public class RCCCarCamera : MonoBehaviour
{
    public float distance;
    public float height;
}

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool useAccelerometerForSteer;
    public bool steeringWheelControl;
    public float highspeedsteerAngle;
}
