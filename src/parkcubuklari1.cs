/*
 * Passes this sensor's trigger entry and exit on to the hareket1 component of araba, calling
 * p1onay on entry and p1iptal on exit; araba must carry hareket1.
 */
using System;
using UnityEngine;

[Serializable]
public class parkcubuklari1 : MonoBehaviour
{
    private hareket1 script;
    public GameObject araba;

    public parkcubuklari1()
    {
    }

    public virtual void  Start()
    {
        script = (hareket1) araba.GetComponent("hareket1");
    }

    public virtual void  OnTriggerEnter()
    {
        script.p1onay();
    }

    public virtual void  OnTriggerExit()
    {
        script.p1iptal();
    }

    public virtual void  Main()
    {
    }
}
