/*
 * Moves its object forward along its local z axis at anlikhiz units per second. The constructor
 * sets 10, and because the field is public and serialized, an Inspector value replaces it.
 */
using System;
using UnityEngine;

[Serializable]
public class hareketduzb2 : MonoBehaviour
{
    public double anlikhiz;
    private GameObject sphere;

    public hareketduzb2()
    {
        anlikhiz = 10;
    }

    public virtual void  Start()
    {
        sphere = GameObject.Find("tirana");
    }

    public virtual void  Update()
    {
        transform.Translate(0, 0, (float) (1 * anlikhiz * Time.deltaTime), Space.Self);
    }

    public virtual void  OnTriggerEnter()
    {
    }

    public virtual void  Main()
    {
    }
}
