using System;
using UnityEngine;

/// <summary>
/// Sways the object along world x around where it started, with an amplitude of 1 unit.
/// </summary>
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
        // Unlike ilerigeri, there is no factor of 10 here, so nekadarsagasola is the angular speed
        // in rad/s.
        double pos = x + Mathf.Sin((float) (Time.time * nekadarsagasola));
        Vector3 tmpVector1 = transform.position;
        float tmpFloat1 = (float) pos;
        tmpVector1.x = tmpFloat1;
        Vector3 tmpVector2 = tmpVector1;
        this.transform.position = tmpVector2;
    }

    public virtual void  Main()
    {
    }
}
