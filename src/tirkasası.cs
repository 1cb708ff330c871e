/*
 * Passes any trigger entry to the hareket1 component on tir by calling tirkasasitamam; the
 * component is looked up once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class tirkasası : MonoBehaviour
{
    private hareket1 script;
    public GameObject tir;

    public tirkasası()
    {
    }

    public virtual void  Start()
    {
        script = (hareket1) tir.GetComponent("hareket1");
    }

    public virtual void  OnTriggerEnter()
    {
        script.tirkasasitamam();
    }

    public virtual void  Main()
    {
    }
}
