/*
 * Spins its object one full turn per second unless stopRotation is set.
 */
using UnityEngine;

public class WheelRoation_ForCar : MonoBehaviour
{
    public bool stopRotation;

    void Update()
    {
        if (!stopRotation) transform.Rotate(360 * Time.deltaTime, 0, 0);
    }
}
