/*
 * Swings its object along world x around its starting x, following sin(time × nekadarsagasola), so
 * it moves one unit to each side. A rate of π gives one full cycle every 2 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class sagasola : MonoBehaviour
{
    private double x;
    public double nekadarsagasola;

    public sagasola()
    {
    }

    public virtual void  Start()
    {
        x = transform.position.x;
    }

    public virtual void  Update()
    {
        double pos = x + Mathf.Sin((float) (Time.time * nekadarsagasola));
        Vector3 konum = transform.position;
        konum.x = (float) pos;
        this.transform.position = konum;
    }

    public virtual void  Main()
    {
    }
}
