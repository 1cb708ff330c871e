/*
 * Alternates two lights every 10 seconds between opposite states. Start reads the initial state
 * from whether kirmizi1 or yesil1 is active and sets six trafikisigikupu components to match, with
 * group 1 (1a, 1b, 1c) always opposite group 2 (2a, 2b, 2c). InvokeRepeating then calls
 * isikyonetimi, which flips the components and each light's kirmizi and yesil display objects
 * together.
 */
using System;
using UnityEngine;

[Serializable]
public class trafik : MonoBehaviour
{
    public GameObject trafikkupu1a;
    public GameObject trafikkupu1b;
    public GameObject trafikkupu1c;
    public GameObject trafikkupu2a;
    public GameObject trafikkupu2b;
    public GameObject trafikkupu2c;
    public GameObject kirmizi1;
    public GameObject kirmizi1d;
    public GameObject yesil1d;
    public GameObject yesil1;
    public GameObject kirmizi2;
    public GameObject kirmizi2d;
    public GameObject yesil2d;
    public GameObject yesil2;
    private trafikisigikupu script1a;
    private trafikisigikupu script2a;
    private trafikisigikupu script1b;
    private trafikisigikupu script2b;
    private trafikisigikupu script1c;
    private trafikisigikupu script2c;
    /// <summary>
    /// Current phase: true while light 1's kirmizi objects are active and the group 1 components
    /// last received rengikirmiziyap.
    /// </summary>
    private bool kirmizimi1;
    private bool kirmizimi2;

    public trafik()
    {
    }

    public virtual void  Start()
    {
        script1a = (trafikisigikupu) trafikkupu1a.GetComponent("trafikisigikupu");
        script2a = (trafikisigikupu) trafikkupu2a.GetComponent("trafikisigikupu");
        script1b = (trafikisigikupu) trafikkupu1b.GetComponent("trafikisigikupu");
        script2b = (trafikisigikupu) trafikkupu2b.GetComponent("trafikisigikupu");
        script1c = (trafikisigikupu) trafikkupu1c.GetComponent("trafikisigikupu");
        script2c = (trafikisigikupu) trafikkupu2c.GetComponent("trafikisigikupu");
        // If neither kirmizi1 nor yesil1 is active, no component is set and kirmizimi1 stays
        // false, so the first switch after 10 seconds puts light 1 on kirmizi.
        if (kirmizi1.active)
        {
            kirmizimi1 = true;
            script1a.rengikirmiziyap();
            script2a.rengiyesilyap();
            script1b.rengikirmiziyap();
            script2b.rengiyesilyap();
            script1c.rengikirmiziyap();
            script2c.rengiyesilyap();
        }
        else if (yesil1.active)
        {
            kirmizimi1 = false;
            script1a.rengiyesilyap();
            script2a.rengikirmiziyap();
            script1b.rengiyesilyap();
            script2b.rengikirmiziyap();
            script1c.rengiyesilyap();
            script2c.rengikirmiziyap();
        }
        // First call after 10 seconds, then every 10 seconds; these calls run on scaled time, so
        // they stop while timeScale is 0.
        InvokeRepeating("isikyonetimi", 10, 10);
    }

    public virtual void  isikyonetimi()
    {
        // Each call swaps the phase: with light 1 starting on kirmizi, it turns yesil at 10 s and
        // back at 20 s. Every display object is set explicitly, so a scene that started mismatched
        // agrees after the first call.
        if (kirmizimi1)
        {
            script1a.rengiyesilyap();
            script2a.rengikirmiziyap();
            script1b.rengiyesilyap();
            script2b.rengikirmiziyap();
            script1c.rengiyesilyap();
            script2c.rengikirmiziyap();
            // Each light has a main pair and a d pair that are always set alike, and light 2 is
            // always set opposite to light 1.
            kirmizi1d.active = false;
            yesil1d.active = true;
            kirmizi1.active = false;
            yesil1.active = true;
            kirmizimi1 = false;
            kirmizi2.active = true;
            yesil2.active = false;
            kirmizi2d.active = true;
            yesil2d.active = false;
        }
        else if (!kirmizimi1)
        {
            script1a.rengikirmiziyap();
            script2a.rengiyesilyap();
            script1b.rengikirmiziyap();
            script2b.rengiyesilyap();
            script1c.rengikirmiziyap();
            script2c.rengiyesilyap();
            kirmizi1.active = true;
            yesil1.active = false;
            kirmizi1d.active = true;
            yesil1d.active = false;
            kirmizimi1 = true;
            kirmizi2.active = false;
            yesil2.active = true;
            kirmizi2d.active = false;
            yesil2d.active = true;
        }
    }

    public virtual void  Main()
    {
    }
}
