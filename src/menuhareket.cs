/*
 * Runs a menu scene. Each frame it drops its own object along local y, spins fifteen wheel objects
 * and eases the camera toward one of three anchor objects. The first touch is raycast from the
 * camera, and the hit object's name selects an anchor, loads a scene, opens a store page, or saves
 * a choice in PlayerPrefs before calling the removeads component found on removeObject. OnGUI
 * shows a full-screen banner with a close button until either one is pressed.
 */
using System;
using Boo.Lang.Runtime;
using PreviewLabs;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[Serializable]
public class menuhareket : MonoBehaviour
{
    public GameObject lastik1;
    public GameObject lastik2;
    public GameObject lastik3;
    public GameObject lastik4;
    public GameObject lastik5;
    public GameObject lastik1a;
    public GameObject lastik2a;
    public GameObject lastik3a;
    public GameObject lastik4a;
    public GameObject lastik5a;
    public GameObject lastik1b;
    public GameObject lastik2b;
    public GameObject lastik3b;
    public GameObject lastik4b;
    public GameObject lastik5b;
    public UnityEngine.Camera kamera;
    public Texture reklam;
    public Texture carpi;
    public GameObject anakamerayeri;
    public GameObject solkamerayeri;
    public GameObject sagkamerayeri;
    /// <summary>
    /// Anchor that the camera eases toward; one of anakamerayeri, solkamerayeri or sagkamerayeri.
    /// </summary>
    private GameObject hangisi;
    private GameObject bionceki;
    public GameObject removeObject;
    /// <summary>
    /// Touch latch that is 1 while any finger is down, so a raycast runs only on the first frame of
    /// a touch and not on every frame it is held.
    /// </summary>
    private int deger;
    private removeads removeads;
    /// <summary>
    /// The constructor starts this true so the banner shows on load; pressing either banner button
    /// clears it.
    /// </summary>
    private bool reklamacilsin;

    public menuhareket()
    {
        reklamacilsin = true;
    }

    public virtual void  Start()
    {
        // Looked up by type name, so removeObject must carry a removeads component for the objects
        // named 45 and 46 to do anything.
        removeads = (removeads) removeObject.GetComponent("removeads");
        hangisi = anakamerayeri;
        bionceki = anakamerayeri;
        // The game scene sets timeScale to 0 on pause or crash, and loading a scene does not reset
        // it, so the menu restores normal time here.
        Time.timeScale = 1;
    }

    public virtual void  Update()
    {
        transform.Translate(0, - 10 * Time.deltaTime, 0, Space.Self);
        // Each wheel turns a fixed 20 degrees per frame with no deltaTime, so the spin speed
        // follows the frame rate.
        lastik1.transform.Rotate(Vector3.right * 20);
        lastik2.transform.Rotate(Vector3.right * 20);
        lastik3.transform.Rotate(Vector3.right * 20);
        lastik4.transform.Rotate(Vector3.right * 20);
        lastik5.transform.Rotate(Vector3.right * 20);
        lastik1a.transform.Rotate(Vector3.right * 20);
        lastik2a.transform.Rotate(Vector3.right * 20);
        lastik3a.transform.Rotate(Vector3.right * 20);
        lastik4a.transform.Rotate(Vector3.right * 20);
        lastik5a.transform.Rotate(Vector3.right * 20);
        lastik1b.transform.Rotate(Vector3.right * 20);
        lastik2b.transform.Rotate(Vector3.right * 20);
        lastik3b.transform.Rotate(Vector3.right * 20);
        lastik4b.transform.Rotate(Vector3.right * 20);
        lastik5b.transform.Rotate(Vector3.right * 20);
        // Using deltaTime as the lerp factor moves the camera a fraction of the remaining gap each
        // frame, about 1/60 at 60 fps, so it slows as it nears the anchor.
        this.kamera.transform.position = Vector3.Lerp(this.kamera.transform.position, this.hangisi.transform.position, Time.deltaTime * 1);
        if (Input.touchCount > 0)
        {
            if (deger == 0)
            {
                RaycastHit hit;
                // Only the first touch is used, and the Raycast below limits the ray to 100 units.
                Ray ray = kamera.ScreenPointToRay(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0));
                if (Physics.Raycast(ray, out hit, 100))
                {
                    // Hit object names act as button identifiers; 40 and 41 both return the camera
                    // to the main anchor.
                    if (hit.collider.gameObject.name == "43")
                    {
                        hangisi = sagkamerayeri;
                    }
                    else if (hit.collider.gameObject.name == "42")
                    {
                        hangisi = solkamerayeri;
                    }
                    else if (hit.collider.gameObject.name == "44")
                    {
                        Application.LoadLevel("c");
                    }
                    else if (hit.collider.gameObject.name == "40")
                    {
                        hangisi = anakamerayeri;
                    }
                    else if (hit.collider.gameObject.name == "41")
                    {
                        hangisi = anakamerayeri;
                    }
                    else if (hit.collider.gameObject.name == "47")
                    {
                        Application.OpenURL("market://details?id=com.example.speeddriving3d");
                    }
                    else if (hit.collider.gameObject.name == "45")
                    {
                        // Saves which action was asked for (2 here, 1 for object 46) and flushes
                        // it to storage before handing control to removeads.
                        PlayerPrefs.SetInt("neyetik", 2);
                        PlayerPrefs.Flush();
                        removeads.removeAds();
                    }
                    else if (hit.collider.gameObject.name == "46")
                    {
                        PlayerPrefs.SetInt("neyetik", 1);
                        PlayerPrefs.Flush();
                        removeads.unlockLevel();
                    }
                    else
                    {
                        // Any other hit object's name is treated as a scene name, so scene-loading
                        // objects in the menu must be named exactly after their scenes.
                        Application.LoadLevel(hit.collider.gameObject.name);
                    }
                }
            }
            // Set after the raycast so later frames of the same touch are ignored; it is cleared
            // only on a frame with no touches.
            deger = 1;
        }
        else
        {
            deger = 0;
        }
    }

    public virtual void  OnGUI()
    {
        if (reklamacilsin)
        {
            int genislik = Screen.width;
            int yukseklik = Screen.height;
            // The banner covers the left seven eighths of the screen at full height. At 800x480 it
            // is 700x480, because 800/8 is divided first as integers and then multiplied by 7.
            if (GUI.Button(new Rect(0, 0, genislik / 8 * 7, yukseklik), this.reklam))
            {
                reklamacilsin = false;
                Application.OpenURL("market://details?id=com.example.ctr");
            }
            else if (GUI.Button(new Rect(genislik / 8 * 7, yukseklik - genislik / 8, genislik / 8, genislik / 8), this.carpi))
            {
                // The close button is a square, one eighth of the width on a side, in the
                // bottom-right corner: at 800x480 it is 100x100 at (700, 380).
                reklamacilsin = false;
            }
        }
    }

    public virtual void  Main()
    {
    }
}
