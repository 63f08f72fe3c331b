using UnityEngine;
using RAIN.Core;
using RAIN.Navigation;
public class showcasecam : MonoBehaviour
{

    public Transform rotationPoint;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Orbits the point at 20 degrees per second, one full turn every 18 seconds; rotationPoint
        // must be assigned or this throws each frame.
        transform.RotateAround(rotationPoint.position, Vector3.up, 20 * Time.deltaTime);

    }
}
