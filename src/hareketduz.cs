/*
 * Moves its object forward along its own local z axis at a constant speed, set to 10 in Start,
 * with each step scaled by the frame time in Update.
 */
using System;
using UnityEngine;

[Serializable]
public class hareketduz : MonoBehaviour
{
    private double anlikhiz;

    public hareketduz()
    {
    }

    public virtual void  Start()
    {
        anlikhiz = 10;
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
