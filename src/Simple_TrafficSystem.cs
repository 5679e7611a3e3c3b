/*
 * Pauses the parent object's spline movement and stops its four wheels half a second after a
 * vehicle with one of the listed root tags enters this trigger, and resumes both two seconds after
 * the last such vehicle leaves. The enter and exit handlers share a counter of vehicles inside,
 * and the resume coroutine checks it after its delay, so a vehicle that is still overlapping keeps
 * the car stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SWS;

public class Simple_TrafficSystem : MonoBehaviour
{
    public GameObject[] wheels;
    int inside;

    // Start is called before the first frame update
    void Start()
    {
        wheels = new GameObject[4];
        for (int i=0; i<wheels.Length; i++)
        {
            // Takes the parent's first four children as the wheels, so the parent needs at least
            // four children in that order, or GetChild throws.
            wheels[i] = transform.parent.GetChild(i).gameObject;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {

        if (col.transform.root.tag.Equals("Escavator") ||
            col.transform.root.tag.Equals("Dump_Truck") ||
            col.transform.root.tag.Equals("Mixer Truck") ||
            col.transform.root.tag.Equals("Pickup Bus") ||
            col.transform.root.tag.Equals("Road Painter") ||
            col.transform.root.tag.Equals("Road Painter") ||
            col.transform.root.tag.Equals("Traffic Cars"))
        {
            inside++;
            StartCoroutine(delayedStop());
        }
    }

    IEnumerator delayedStop()
    {
        yield return new WaitForSeconds(0.5f);
        transform.parent.GetComponent<splineMove>().Pause(0);

        for (int i = 0; i < wheels.Length; i++)
        {
            wheels[i].GetComponent<WheelRoation_ForCar>().stopRotation = true;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.transform.root.tag.Equals("Escavator") ||
            col.transform.root.tag.Equals("Dump_Truck") ||
            col.transform.root.tag.Equals("Mixer Truck") ||
            col.transform.root.tag.Equals("Pickup Bus") ||
            col.transform.root.tag.Equals("Road Painter") ||
            col.transform.root.tag.Equals("Road Painter") ||
            col.transform.root.tag.Equals("Traffic Cars"))
        {
            inside--;
            StartCoroutine(delayedResume());
        }
    }

    IEnumerator delayedResume()
    {
        yield return new WaitForSeconds(2);
        // If another vehicle entered during the wait, for example one leaves (1 to 0) and another
        // enters (0 to 1), the car stays stopped.
        if (inside > 0) yield break;
        transform.parent.GetComponent<splineMove>().Resume();

        for (int i = 0; i < wheels.Length; i++)
        {
            wheels[i].GetComponent<WheelRoation_ForCar>().stopRotation = false;
        }
    }
}
