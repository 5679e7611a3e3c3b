// Small working stand-in for splineMove.
using UnityEngine;

namespace SWS;

public class splineMove : MonoBehaviour
{
    public float distance;
    bool paused;

    void Update()
    {
        if (!paused) distance += 10 * Time.deltaTime;
    }

    /// <summary>
    /// This stub ignores seconds and stays paused until Resume, while SWS resumes by itself after a
    /// positive delay.
    /// </summary>
    public void Pause(float seconds) => paused = true;
    public void Resume() => paused = false;
}
