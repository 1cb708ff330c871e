using System;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// Purchases started from the menu taps 45 and 46. Each asks the store for its product and prints
/// the answer; only a paid unlockLevel changes anything, opening one more parking level.
/// </summary>
[Serializable]
public class removeads : MonoBehaviour
{
    public virtual void  removeAds()
    {
        satinal("removeads");
    }

    public virtual void  unlockLevel()
    {
        if (satinal("unlocklevel"))
        {
            // kilitayari reads kacacik in the menu; with nothing saved, level 1 is the last open one.
            int kacacik = 1;
            if (PlayerPrefs.HasKey("kacacik"))
            {
                kacacik = PlayerPrefs.GetInt("kacacik");
            }
            PlayerPrefs.SetInt("kacacik", kacacik + 1);
            PlayerPrefs.Flush();
        }
    }

    private bool satinal(string urun)
    {
        bool odendimi = Store.Buy(urun);
        print(urun + ": " + (odendimi ? "paid" : "unpaid"));
        return odendimi;
    }
}
