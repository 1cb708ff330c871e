/*
 * Passes any trigger entry to the hareket1 component on tir by calling kasakazayapti; the
 * component is looked up once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class tirkasasikaza : MonoBehaviour
{
    private hareket1 script;
    public GameObject tir;

    public tirkasasikaza()
    {
    }

    public virtual void  Start()
    {
        script = (hareket1) tir.GetComponent("hareket1");
    }

    public virtual void  OnTriggerEnter()
    {
        script.kasakazayapti();
    }

    public virtual void  Main()
    {
    }
}
