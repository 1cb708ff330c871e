/*
 * Destroys its object once the object named "tirana" is more than 60 units ahead of it in z. The
 * check runs every frame, and Start must find that object.
 */
using System;
using UnityEngine;

[Serializable]
public class silme : MonoBehaviour
{
    private GameObject sphere;

    public silme()
    {
    }

    public virtual void  Start()
    {
        sphere = GameObject.Find("tirana");
    }

    public virtual void  Update()
    {
        if (! (sphere.transform.position.z - transform.position.z <= 60))
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void  Main()
    {
    }
}
