// The start: plays the engine's part.
using UnityEngine;

GameObject car = new GameObject();
SWS.splineMove move = car.AddComponent<SWS.splineMove>();
for (int i = 0; i < 5; i++)
{
    GameObject child = new GameObject();
    child.transform.SetParent(car.transform);
    // Children 0 to 3 are wheels and child 4 carries Simple_TrafficSystem, which the trigger
    // lookup below reaches by index 4.
    if (i < 4) child.AddComponent<WheelRoation_ForCar>();
    else child.AddComponent<Simple_TrafficSystem>();
}
GameObject trigger = car.transform.GetChild(4).gameObject;
Collider vehicle = new GameObject { tag = args[0] }.AddComponent<Collider>();
// These are 80 steps of 0.1 s, and messages go out after a step, so frame 5 acts at time 0.5.
for (int frame = 1; frame <= 80; frame++)
{
    MonoBehaviour.Frame(0.1f);
    if (frame is 5 or 10) trigger.SendMessage("OnTriggerEnter", vehicle);
    if (frame is 20 or 45) trigger.SendMessage("OnTriggerExit", vehicle);
    // Each row shows time, distance and the first wheel's angle; with nothing paused, frame 1
    // prints 0.1 1.00 36.
    System.Console.WriteLine($"{Time.time:0.0} {move.distance:0.00} {car.transform.GetChild(0).angle:0}");
}
