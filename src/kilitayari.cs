/*
 * At Awake, reads two saved values from PlayerPrefs, hides the scene objects they name, then
 * enables combineobject. A saved integer N under kacacik deactivates objects named k2 through kN.
 * Under kacacik2, the saved string's text after its first character is parsed as M, and objects
 * kb2 through kbM are deactivated.
 */
using System;
using Boo.Lang.Runtime;
using PreviewLabs;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[Serializable]
public class kilitayari : MonoBehaviour
{
    public GameObject combineobject;
    private string kacacik2;
    private int kacacik;

    public kilitayari()
    {
        kacacik = 1;
        kacacik2 = "b1";
    }

    public virtual void  Awake()
    {
        if (PlayerPrefs.HasKey("kacacik"))
        {
            kacacik = PlayerPrefs.GetInt("kacacik");
            PlayerPrefs.Flush();
            for (int i = 2; i <= kacacik; i++)
            {
                GameObject.Find(RuntimeServices.op_Addition("k", i.ToString())).active = false;
            }
        }
        if (PlayerPrefs.HasKey("kacacik2"))
        {
            kacacik2 = PlayerPrefs.GetString("kacacik2");
            PlayerPrefs.Flush();
            // Example: a stored "b4" parses to 4, so kb2, kb3 and kb4 are hidden, while a stored
            // "b1" hides none because the loop starts at 2.
            for (int j = 2; j <= int.Parse(kacacik2.Substring(1, kacacik2.Length - 1)); j++)
            {
                GameObject.Find(RuntimeServices.op_Addition("kb", j.ToString())).active = false;
            }
        }
        combineobject.active = true;
    }

    public virtual void  Main()
    {
    }
}
