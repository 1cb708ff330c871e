/*
 * Keeps its object still until tamamgonder is called. It then moves the object forward at 3 units
 * per second along its local z axis until any trigger entry stops it again.
 */
using System;
using UnityEngine;

[Serializable]
public class hizlan : MonoBehaviour
{
    private bool tamammi;

    public hizlan()
    {
    }

    public virtual void  Update()
    {
        if (tamammi)
        {
            transform.Translate(0, 0, 3 * Time.deltaTime, Space.Self);
        }
    }

    public virtual void  tamamgonder()
    {
        tamammi = true;
    }

    public virtual void  OnTriggerEnter()
    {
        tamammi = false;
    }

    public virtual void  Main()
    {
    }
}
