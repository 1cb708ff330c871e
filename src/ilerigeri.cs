/*
 * Swings its object along world z around the z it had at Start, following a sine of time, so it
 * moves one unit either way. With nekadarilerigeri 0.2 the rate is 2 radians per second, about 3.1
 * seconds per cycle.
 */
using System;
using UnityEngine;

[Serializable]
public class ilerigeri : MonoBehaviour
{
    private double x;
    public double nekadarilerigeri;

    public ilerigeri()
    {
    }

    public virtual void  Start()
    {
        x = transform.position.z;
    }

    public virtual void  Update()
    {
        double pos = x + Mathf.Sin((float) (Time.time * nekadarilerigeri * 10));
        Vector3 konum = transform.position;
        konum.z = (float) pos;
        this.transform.position = konum;
    }

    public virtual void  Main()
    {
    }
}
