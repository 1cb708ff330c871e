/*
 * Drives a player truck in an endless run. Update turns the truck's z position into a distance
 * readout, spins the wheels, reads touches in the camera, horn and brake zones, ramps the speed
 * hiz, keeps a backdrop ahead and moves the truck. FixedUpdate steers from device tilt by turning
 * the truck and a linked body around a pivot. A trigger entry or a call to kazaraporu freezes time
 * and sets kaza, after which OnGUI banks the distance as coins once and offers a restart or the
 * menu. The pause button also sets timeScale to 0 and shows a resume menu.
 */
using System;
using Boo.Lang.Runtime;
using PreviewLabs;
using UnityEngine;
using Color = UnityEngine.Color;
using Rect = UnityEngine.Rect;
using Screen = UnityEngine.Screen;
using TouchPhase = UnityEngine.TouchPhase;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[Serializable]
public class tirhareketbolumc : MonoBehaviour
{
    public GUISkin MenuSkin;
    private BolumccKendiHareket script;
    private GameObject ondekiaraba;
    public GameObject ondekiaracasinyal;
    public Texture pause;
    public Texture korna;
    public Texture frenTexture;
    public GUIText gidilenyol;
    public GameObject sehirresmi;
    /// <summary>
    /// Distance in whole hundreds of z units: z = 2350 gives 23, which is shown on screen and paid
    /// out as coins.
    /// </summary>
    private int uzaklik;
    private bool pausemi;
    private bool kaza;
    /// <summary>
    /// Reset only when the scene reloads, so there is one payout per crash.
    /// </summary>
    private bool altinverildi;
    public Texture cameraresmi;
    private bool basarilimi;
    /// <summary>
    /// Six cameras, cycled in order by the camera zone; the index wraps from 5 back to 0.
    /// </summary>
    public UnityEngine.Camera[] kameralar;
    public GameObject lastik3;
    public GameObject lastik1;
    /// <summary>
    /// True means the truck accelerates; it is false while the brake finger is held down.
    /// </summary>
    private bool hizdugme;
    /// <summary>
    /// fingerId of the touch that pressed the brake.
    /// </summary>
    private int frenparmagi;
    /// <summary>
    /// Speed factor that starts at 0 and is ramped by Update toward the 0.1 to 0.35 range. It
    /// scales movement, wheel spin, engine pitch and steering.
    /// </summary>
    private double hiz;
    public GameObject silindir;
    /// <summary>
    /// Index of the active camera in kameralar, starting at 0.
    /// </summary>
    private int kamerasayisi;
    public GameObject tirkasasikiliti;
    public GameObject kafakiliti;
    public GameObject lastik1a;
    public GameObject lastik2a;
    public GameObject lastik3a;
    public GameObject lastik4a;
    public GameObject lastik5a;
    public GameObject lastik6a;
    public GameObject lastik7a;
    public GameObject lastik8a;
    public GameObject lastik9a;
    public GameObject lastik10a;
    public GameObject kornaobject;
    private AndroidJavaClass javaClass8;

    public tirhareketbolumc()
    {
        kameralar = new UnityEngine.Camera[6];
        hizdugme = true;
    }

    public virtual void  Start()
    {
        Time.timeScale = 1;
    }

    public virtual void  Update()
    {
        // The integer cast truncates, so a z of 99 still reads 0.
        uzaklik = (int) (transform.position.z / 100);
        this.gidilenyol.text = RuntimeServices.op_Addition(uzaklik.ToString(), " km");
        if (! this.pausemi && ! this.kaza && ! this.basarilimi)
        {
            // The wheels turn 60*hiz degrees per frame, for example 21 degrees at hiz 0.35, with
            // no deltaTime.
            lastik1a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik2a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik3a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik4a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik5a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik6a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik7a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik8a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik9a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            lastik10a.transform.Rotate(Vector3.right * 60 * (float) hiz);
            if (UnityEngine.Input.touchCount != 0)
            {
                for (int i = 0; i < UnityEngine.Input.touchCount; i++)
                {
                    Touch El = UnityEngine.Input.touches[i];
                    // Zones react only in the Began phase, so a held finger triggers each action
                    // once.
                    if (El.phase == TouchPhase.Began)
                    {
                        // Matches the camera button drawn in OnGUI, converted from GUI y (down) to
                        // touch y (up): x runs from 6/7 to 6/7 + 1/8 = 55/56 of the width, and y
                        // from h - h/30 - w/8 up to h*29/30. At 1280x720 that is x 1097 to 1257
                        // and y 536 to 696.
                        if (El.position.x > Screen.width * 6 / 7 && El.position.x < Screen.width * 55 / 56 && El.position.y < Screen.height * 29 / 30 && El.position.y > Screen.height * 116 / 120 - Screen.width * 15 / 120)
                        {
                            // Switches the current camera off before switching the next one on, so
                            // one camera stays active; kameralar needs six entries for the wrap at
                            // 5.
                            this.kameralar[kamerasayisi].active = false;
                            if (kamerasayisi == 5)
                            {
                                kamerasayisi = 0;
                                this.kameralar[kamerasayisi].active = true;
                            }
                            else
                            {
                                kamerasayisi++;
                                this.kameralar[kamerasayisi].active = true;
                            }
                        }
                        // Horn zone: the bottom-left seventh of the width and the bottom quarter
                        // of the height in touch coordinates, matching the horn button drawn in
                        // OnGUI.
                        if (El.position.x > Screen.width * 0 && El.position.x < Screen.width * 1 / 7 && El.position.y < Screen.height / 4)
                        {
                            this.kornaobject.audio.Play();
                            onunebak();
                        }
                        // Pressing the bottom-right zone holds the brake; lifting the finger that
                        // pressed it releases it, wherever it is by then.
                        if (El.position.x > Screen.width * 6 / 7 && El.position.x < Screen.width && El.position.y < Screen.height / 4)
                        {
                            this.hizdugme = false;
                            this.frenparmagi = El.fingerId;
                        }
                    }
                    // Canceled is treated like Ended, so a touch the system drops cannot leave the
                    // brake held.
                    if (El.phase == TouchPhase.Ended || El.phase == TouchPhase.Canceled)
                    {
                        if (El.fingerId == this.frenparmagi)
                            this.hizdugme = true;
                    }
                }
            }
            // Speed changes per frame, not per second: +0.001 up to 0.35 when accelerating and
            // -0.002 down to 0.1 when braking. From 0, top speed takes about 350 frames; braking
            // from 0.35 to 0.1 takes about 125.
            if (hizdugme)
            {
                if (! (hiz >= 0.35f))
                    hiz = hiz + 0.001f;
            }
            else
            {
                if (! (hiz <= 0.1f))
                    hiz = hiz - 0.002f;
            }
            Vector3 sehirkonumu = sehirresmi.transform.position;
            // Keeps the backdrop a fixed 146 units ahead of the truck in z and leaves its x and y
            // unchanged.
            sehirkonumu.z = transform.position.z + 146;
            sehirresmi.transform.position = sehirkonumu;
            // Moves along the truck's local negative y axis by hiz*100 units per second, for
            // example 35 at hiz 0.35.
            transform.Translate(Vector3.down * (float) hiz * 100 * Time.deltaTime, Space.Self);
            // Engine pitch follows speed as 0.2 + hiz: 0.2 at rest and 0.55 at top speed.
            transform.audio.pitch = (float) (0.2f + hiz);
        }

    }

    public virtual void  FixedUpdate()
    {
        Vector3 egim = Vector3.zero;
        // The negated accelerometer y, measured in g, becomes the steering value, roughly -1 to 1
        // across the device's tilt range.
        egim.x = - Input.acceleration.y;

        // Both front wheels lean about their local z, up to 60 degrees at full tilt.
        this.lastik1.transform.localEulerAngles = new Vector3(0, 0, egim.x * 60);
        this.lastik3.transform.localEulerAngles = new Vector3(0, 0, egim.x * 60);
        // Each physics step turns the truck by egim*hiz*10 degrees about a vertical axis through
        // silindir, and turns tirkasasikiliti the other way at 3/10 of that. A tilt of 0.5 at hiz
        // 0.3 gives 1.5 and -0.45 degrees. Unity does not call FixedUpdate while timeScale is 0,
        // so steering stops on pause or crash.
        transform.RotateAround(silindir.transform.position, new Vector3(0, 1, 0), (float) (egim.x * hiz * 10));
        tirkasasikiliti.transform.RotateAround(silindir.transform.position, new Vector3(0, 1, 0), (float) (egim.x * hiz * - 3));
    }

    public virtual void  OnGUI()
    {
        int genislik = Screen.width;
        int yukseklik = Screen.height;
        GUI.skin = MenuSkin;
        if (kaza)
        {
            GUI.Box(new Rect(0, 0, genislik, yukseklik), "");
            // OnGUI runs several times per frame, so this flag keeps the coin payout to a single
            // run per crash.
            if (!altinverildi)
            {
                altinverildi = true;
                // Adds this run's distance to the saved coin total, creating the key on the first
                // crash: a saved 40 plus a run of 23 stores 63.
                if (PlayerPrefs.HasKey("kacaltin"))
                {
                    PlayerPrefs.SetInt("kacaltin", PlayerPrefs.GetInt("kacaltin") + uzaklik);
                    PlayerPrefs.Flush();
                }
                else
                {
                    PlayerPrefs.SetInt("kacaltin", uzaklik);
                    PlayerPrefs.Flush();
                }
            }
            GUI.Label(new Rect(genislik / 4, yukseklik / 20, genislik / 2, yukseklik / 8), RuntimeServices.op_Addition(uzaklik.ToString(), " coins"));
            if (GUI.Button(new Rect(genislik / 4, yukseklik / 6, genislik / 2, yukseklik / 6), "Restart Level"))
            {
                // Reloading leaves timeScale at 0, and Start sets it back to 1.
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 5, genislik / 2, yukseklik / 6), "Main Menu"))
            {
                Application.LoadLevel("Menu");
            }
        }
        else if (pausemi)
        {
            GUI.Box(new Rect(0, 0, genislik, yukseklik), "");
            if (GUI.Button(new Rect(genislik / 4, yukseklik / 6, genislik / 2, yukseklik / 6), "Resume Game"))
            {
                Time.timeScale = 1.0f;
                pausemi = false;
            }
            if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 5, genislik / 2, yukseklik / 6), "Restart Game"))
            {
                Application.LoadLevel(Application.loadedLevelName);
                pausemi = false;
            }
            if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 8, genislik / 2, yukseklik / 6), "Main Menu"))
            {
                Application.LoadLevel("Menu");
                Time.timeScale = 1.0f;
                pausemi = false;
            }
        }
        // Drawn only while the game is running. The brake, horn and camera buttons are display
        // only, because Update reads those zones from raw touches.
        if (!pausemi && !kaza && !basarilimi)
        {
            GUI.Button(new Rect(genislik * 6 / 7, yukseklik * 3 / 4, genislik / 7, yukseklik / 4), this.frenTexture);
            // The only button here handled through GUI; stopping time and setting pausemi freezes
            // Update's driving block and switches OnGUI to the pause menu.
            if (GUI.Button(new Rect(10, 10, genislik / 12, genislik / 12), pause))
            {
                this.pausemi = true;
                Time.timeScale = 0;
            }
            GUI.Button(new Rect(0, yukseklik * 3 / 4, genislik / 7, yukseklik / 4), this.korna);
            GUI.Button(new Rect(genislik * 6 / 7, yukseklik / 30, genislik / 8, genislik / 8), cameraresmi);
        }
    }

    /// <summary>
    /// Any trigger the truck enters counts as a crash; the collider argument is not examined.
    /// </summary>
    public virtual void  OnTriggerEnter(Collider other)
    {
        Time.timeScale = 0;
        kaza = true;
    }

    /// <summary>
    /// Public entry that produces the same crash state as a trigger hit.
    /// </summary>
    public virtual void  kazaraporu()
    {
        Time.timeScale = 0;
        kaza = true;
    }

    /// <summary>
    /// Casts an unlimited ray forward from ondekiaracasinyal. If the first hit is closer than 10
    /// units, it calls hizlan on that object's BolumccKendiHareket component, which the hit object
    /// must carry.
    /// </summary>
    public virtual void  onunebak()
    {
        RaycastHit onundeki;
        Vector3 ileri;
        ileri = this.ondekiaracasinyal.transform.TransformDirection(Vector3.forward);
        if (Physics.Raycast(this.ondekiaracasinyal.transform.position, ileri, out onundeki))
        {
            if (! (onundeki.distance >= 10))
            {
                ondekiaraba = onundeki.collider.gameObject;
                script = (BolumccKendiHareket) ondekiaraba.GetComponent("BolumccKendiHareket");
                script.hizlan();
            }
        }
    }

    public virtual void  Main()
    {
    }
}
