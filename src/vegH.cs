/*
 * Sets dg.vs while a collider enters this trigger, clearing it on exit.
 */
using UnityEngine;

public class vegH : MonoBehaviour
{
    public Drag2 dg;
    void OnTriggerEnter(Collider other)
    {
        dg.vs = true;
        print("coll");
    }
    void OnTriggerExit(Collider other)
    {
        dg.vs = false;
    }
}
