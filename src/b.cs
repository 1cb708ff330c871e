/*
 * Drives a touch-controlled vehicle and its in-game menus in a Unity scene. Each frame, Update
 * turns touches into a steering angle and a throttle flag, eases the speed toward a target, moves
 * the vehicle forward and sets the engine pitch. FixedUpdate turns the vehicle around a pivot
 * object by an amount scaled by that angle and the speed. Trigger callbacks and kasakazayapti set
 * the finish, crash and horn-zone flags, and OnGUI reads them to show the success, crash or pause
 * screen or the driving HUD. All state lives in private fields shared by these Unity callbacks,
 * and each overlay freezes play through Time.timeScale.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class b : MonoBehaviour
{

	/// <summary>
	/// The throttle flag starts on, so the vehicle accelerates from the first frame until a touch
	/// lands on the brake area.
	/// </summary>
	public b() 
	{
		this.hizdugme = true;
	}

	public virtual void Start() 
	{
		// Caches the hizlan component of araba, because OnGUI calls its tamamgonder when the horn
		// is pressed inside a horn zone.
		this.script = (this.araba.GetComponent("hizlan") as hizlan);
		// Plays the engine clip through motorsesinibaslat after 3 seconds and again every 10
		// seconds.
		InvokeRepeating("motorsesinibaslat", 3f, 10f);
	}

	public virtual void Awake() 
	{
		// The finish, crash and pause screens set timeScale to 0, and their scene-loading buttons
		// do not restore it, so each newly loaded scene resets it here.
		Time.timeScale = 1f;
	}

	public virtual void FixedUpdate() 
	{
		// Turns tirana about the world up axis through silindir by direksiyonaci*hiz/60 degrees
		// per physics step, so turning needs both steering and speed. For example, angle 90 at
		// speed 0.2 gives 0.3 degrees per step.
		if (!(this.direksiyonaci <= 0)) {
			this.tirana.transform.RotateAround(this.silindir.transform.position, new Vector3(0f, 1f, 0f), Convert.ToSingle(this.direksiyonaci * this.hiz / 60));
		}
		else if (!(this.direksiyonaci >= 0)) {
			this.tirana.transform.RotateAround(this.silindir.transform.position, new Vector3(0f, 1f, 0f), Convert.ToSingle(this.direksiyonaci * this.hiz / 60));
		}
	}

	public virtual void Update()
	{
		// Steering, self-centering and throttle change only while no pause, crash or finish
		// overlay is up.
		if (false == (this.pausemi || (this.kaza || this.basarilimi))) {
			// Both wheel objects tilt by a tenth of the steering angle on local Z, so the full
			// ±360 range shows as ±36 degrees.
			this.lastik1.transform.localEulerAngles = new Vector3(0f, 0f, Convert.ToSingle(this.direksiyonaci / 10));
			this.lastik3.transform.localEulerAngles = new Vector3(0f, 0f, Convert.ToSingle(this.direksiyonaci / 10));
			// With no finger on the wheel, the angle steps 4 degrees toward zero per frame and
			// stops once it is inside [-3, 3]. For example, 10 goes to 6 and then 2, and -5 goes
			// to -1.
			if (!this.direksiyondami) {
				if (!(this.direksiyonaci >= -3)) {
					this.direksiyonaci += 4;
				} else if (!(this.direksiyonaci <= 3)) {
					this.direksiyonaci -= 4;
				}
			}
			if (0 != Input.touchCount) {
				for (int i = 0; i < Input.touchCount; i++) {
					Touch t = Input.touches[i];
					// Touch positions start at the bottom-left, so this test picks the square of
					// side Screen.height/2 in that corner, where OnGUI draws the wheel texture.
					if (t.phase == TouchPhase.Began) {
						if (!(t.position.x <= 0)) {
							if (!(t.position.y >= Screen.height / 2)) {
								if (!(t.position.x >= Screen.height / 2)) {
									if (!(t.position.y <= 0)) {
										this.ilkdokunmax = t.position.x;
										this.ilkdokunmay = t.position.y;
										this.direksiyondami = true;
										this.direksiyonparmagi = t.fingerId;
										// Keeps the angle at touch-down so that dragging adds to
										// it instead of replacing it.
										this.deger = this.direksiyonaci;
									}
								}
							}
						}
						// A press in the band from 27/42 to 34/42 of the width, within the bottom
						// quarter, sets frendugme.
						if (!(t.position.x >= Screen.width * 34 / 42)) {
							if (!(t.position.x <= Screen.width * 27 / 42)) {
								if (!(t.position.y >= Screen.height / 4)) {
									this.frendugme = true;
								}
							}
						}
						// Touching the bottom-right seventh releases the throttle; lifting that
						// finger restores it.
						if (!(t.position.x <= Screen.width * 6 / 7)) {
							if (!(t.position.x >= Screen.width)) {
								if (!(t.position.y >= Screen.height / 4)) {
									this.hizdugme = false;
									this.hizparmagi = t.fingerId;
								}
							}
						}
					}
					// Any moving touch inside the wheel square steers, and the square is split
					// into four quadrants of side Screen.height/4. Entering a quadrant other than
					// the current one re-anchors at the touch point and stores the current angle
					// in deger, so the angle carries on from where it was.
					if (t.phase == TouchPhase.Moved) {
						// In the upper-left quadrant, moving right or up turns positively. With
						// Screen.height 800, a 100-pixel move to the right adds 100/800*360 = 45
						// degrees.
						if (!(t.position.x <= 0) && !(t.position.y >= Screen.height / 2) && !(t.position.x >= Screen.height / 4) && !(t.position.y <= Screen.height / 4)) {
							if (!this.ilkkeza) {
								this.ilkkezb = false;
								this.ilkkezc = false;
								this.ilkkezd = false;
								this.ilkdokunmax = t.position.x;
								this.ilkdokunmay = t.position.y;
								this.ilkkeza = true;
								this.deger = this.direksiyonaci;
							}
							this.dokunmax = t.position.x;
							this.dokunmay = t.position.y;
							this.direksiyonaci = (this.dokunmax - this.ilkdokunmax) / Screen.height * 360 + (this.dokunmay - this.ilkdokunmay) / Screen.height * 360 + this.deger;
							// Clamps the angle to one full turn each way.
							if (!(this.direksiyonaci <= 360)) {
								this.direksiyonaci = 360;
							} else if (!(this.direksiyonaci >= -360)) {
								this.direksiyonaci = -360;
							}
						} else if (!(t.position.x <= Screen.height / 4) && !(t.position.y >= Screen.height / 2) && !(t.position.x >= Screen.height / 2) && !(t.position.y <= Screen.height / 4)) {
							if (!this.ilkkezb) {
								this.ilkkeza = false;
								this.ilkkezc = false;
								this.ilkkezd = false;
								this.ilkdokunmax = t.position.x;
								this.ilkdokunmay = t.position.y;
								this.ilkkezb = true;
								this.deger = this.direksiyonaci;
							}
							this.dokunmax = t.position.x;
							this.dokunmay = t.position.y;
							this.direksiyonaci = (this.dokunmax - this.ilkdokunmax) / Screen.height * 360 + (this.dokunmay - this.ilkdokunmay) / Screen.height * -360 + this.deger;
							if (!(this.direksiyonaci <= 360)) {
								this.direksiyonaci = 360;
							} else if (!(this.direksiyonaci >= -360)) {
								this.direksiyonaci = -360;
							}
						} else if (!(t.position.x <= 0) && !(t.position.y >= Screen.height / 4) && !(t.position.x >= Screen.height / 4) && !(t.position.y <= 0)) {
							if (!this.ilkkezc) {
								this.ilkkeza = false;
								this.ilkkezb = false;
								this.ilkkezd = false;
								this.ilkdokunmax = t.position.x;
								this.ilkdokunmay = t.position.y;
								this.ilkkezc = true;
								this.deger = this.direksiyonaci;
							}
							this.dokunmax = t.position.x;
							this.dokunmay = t.position.y;
							this.direksiyonaci = (this.dokunmax - this.ilkdokunmax) / Screen.height * -360 + (this.dokunmay - this.ilkdokunmay) / Screen.height * 360 + this.deger;
							if (!(this.direksiyonaci <= 360)) {
								this.direksiyonaci = 360;
							} else if (!(this.direksiyonaci >= -360)) {
								this.direksiyonaci = -360;
							}
						} else if (!(t.position.x <= Screen.height / 4) && !(t.position.y >= Screen.height / 4) && !(t.position.x >= Screen.height / 2) && !(t.position.y <= 0)) {
							if (!this.ilkkezd) {
								this.ilkkeza = false;
								this.ilkkezb = false;
								this.ilkkezc = false;
								this.ilkdokunmax = t.position.x;
								this.ilkdokunmay = t.position.y;
								this.ilkkezd = true;
								this.deger = this.direksiyonaci;
							}
							this.dokunmax = t.position.x;
							this.dokunmay = t.position.y;
							this.direksiyonaci = (this.dokunmax - this.ilkdokunmax) / Screen.height * -360 + (this.dokunmay - this.ilkdokunmay) / Screen.height * -360 + this.deger;
							if (!(this.direksiyonaci <= 360)) {
								this.direksiyonaci = 360;
							} else if (!(this.direksiyonaci >= -360)) {
								this.direksiyonaci = -360;
							}
						} else {
							// A moving touch outside the square clears every quadrant flag, so
							// coming back in always re-anchors.
							this.ilkkeza = false;
							this.ilkkezb = false;
							this.ilkkezc = false;
							this.ilkkezd = false;
						}
					}
					if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) {
						// Only a release inside the same band clears frendugme.
						if (!(t.position.x >= Screen.width * 34 / 42)) {
							if (!(t.position.x <= Screen.width * 27 / 42)) {
								if (!(t.position.y >= Screen.height / 4)) {
									this.frendugme = false;
								}
							}
						}
						// The throttle and the wheel let go when the finger that pressed them
						// lifts, wherever it is by then.
						if (t.fingerId == this.hizparmagi) {
							this.hizdugme = true;
						}
						if (t.fingerId == this.direksiyonparmagi) {
							this.direksiyondami = false;
						}
					}
				}
			}
			// While the throttle is on, speed rises by 0.001 per frame up to 0.2. While the brake
			// finger is down, it falls by 0.001 per frame toward 0.1. From rest, reaching 0.2
			// takes about 200 frames.
			if (this.hizdugme) {
				if (!(this.hiz >= 0.2f)) {
					this.hiz += 0.001f;
				}
			} 
			else if (!(this.hiz <= 0.1f)) {
				this.hiz -= 0.001f;
			}
		}
		// This runs even under an overlay, but each overlay sets timeScale to 0, which makes
		// deltaTime 0. At speed 0.2 the vehicle covers 20 units per second.
		this.tirana.transform.Translate(Vector3.forward * Convert.ToSingle(this.hiz) * 100 * Time.deltaTime, Space.Self);
		if (!(this.hiz < 0)) {
			// Pitch is 0.2 plus the absolute speed, so speed 0.2 plays at pitch 0.4.
			this.transform.audio.pitch = Convert.ToSingle(0.2f + this.hiz);
		} else {
			this.transform.audio.pitch = Convert.ToSingle(0.2f - this.hiz);
		}
	}

	public virtual void OnGUI() 
	{
		int genislik = Screen.width;
		int yukseklik = Screen.height;
		GUI.skin = MenuSkin;
		if (this.basarilimi) {
			// OnGUI can run several times per frame, so the save below repeats. After the first
			// write, the stored name no longer equals the current level, and nothing more is
			// written.
			Time.timeScale = 0f;
			GUI.Box(new Rect(0f, 0f, genislik, yukseklik), string.Empty);
			// kacacik2 holds the furthest unlocked level as "b" plus a number. It is written only
			// when absent or equal to the current level, so replaying an earlier level never
			// lowers it; from level b3 it becomes b4.
			if (PreviewLabs.PlayerPrefs.HasKey("kacacik2")) {
				if (PreviewLabs.PlayerPrefs.GetString("kacacik2") == Application.loadedLevelName) {
					PreviewLabs.PlayerPrefs.SetString("kacacik2", RuntimeServices.op_Addition("b", (Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString()));
					PreviewLabs.PlayerPrefs.Flush();
				}
			} else {
				PreviewLabs.PlayerPrefs.SetString("kacacik2", RuntimeServices.op_Addition("b", (Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString()));
				PreviewLabs.PlayerPrefs.Flush();
			}
			if (GUI.Button(new Rect(genislik / 4, yukseklik / 6, genislik / 2, yukseklik / 6), "Next Level")) {
				// Keeps the scene's first character and adds one to the number after it, so b3
				// loads b4. Int32.Parse throws if the rest of the name is not a number.
				Application.LoadLevel(RuntimeServices.op_Addition(Application.loadedLevelName.Substring(0, 1), (Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString()));
			}
			// The box heights are yukseklik/6, stacked at 2/12, 5/12 and 8/12 of the height so they
			// do not overlap.
			if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 5, genislik / 2, yukseklik / 6), "Restart Level")) {
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 8, genislik / 2, yukseklik / 6), "Main Menu")) {
				Application.LoadLevel("Menu");
			}
		} else {
			if (this.kaza) {
				GUI.Box(new Rect(0f, 0f, genislik, yukseklik), string.Empty);
				GUI.Label(new Rect(genislik / 4, yukseklik / 20, genislik / 2, yukseklik / 8), "CRASHED");
				if (GUI.Button(new Rect(genislik / 4, yukseklik / 6, genislik / 2, yukseklik / 6), "Restart Level")) {
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 5, genislik / 2, yukseklik / 6), "Main Menu")) {
					Application.LoadLevel("Menu");
				}
			} else {
				if (this.pausemi) {
					GUI.Box(new Rect(0f, 0f, genislik, yukseklik), string.Empty);
					if (GUI.Button(new Rect(genislik / 4, yukseklik / 6, genislik / 2, yukseklik / 6), "Resume Game")) {
						Time.timeScale = 1f;
						this.pausemi = false;
					}
					if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 5, genislik / 2, yukseklik / 6), "Restart Game")) {
						Application.LoadLevel(Application.loadedLevelName);
						this.pausemi = false;
					}
					if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 8, genislik / 2, yukseklik / 6), "Main Menu")) {
						Application.LoadLevel("Menu");
						Time.timeScale = 1f;
						this.pausemi = false;
					}
				}
			}
		}
		if (false == (this.pausemi || (this.kaza || this.basarilimi))) {
			// The click result is ignored; the button only draws the brake texture, and Update
			// reads touches in that bottom-right area.
			GUI.Button(new Rect(genislik * 6 / 7, yukseklik * 3 / 4, genislik / 7, yukseklik / 4), this.frenTexture);
			// Because of the else-if, the horn is not checked on the frame pause is pressed.
			if (GUI.Button(new Rect(10f, 10f, genislik / 12, genislik / 12), this.pause)) {
				this.pausemi = true;
				Time.timeScale = 0f;
			} else if (GUI.Button(new Rect(genislik * 6 / 7, yukseklik * 2 / 4, genislik / 12, genislik / 12), this.korna)) {
				// The horn always plays, and only inside a horn trigger zone does it also call
				// tamamgonder on the cached script.
				this.kornaobject.audio.Play();
				if (true == this.kornadami) {
					this.script.tamamgonder();
				}
			}
			// Rotates the GUI by the steering angle about the centre of the wheel square, which is
			// (h/4, h - h/4) in GUI coordinates measured from the top. The wheel is drawn last, so
			// no other control in this call is rotated.
			GUIUtility.RotateAroundPivot(((float)this.direksiyonaci), new Vector2(yukseklik / 4, Screen.height - yukseklik / 4));
			GUI.DrawTexture(new Rect(0f, yukseklik / 2, yukseklik / 2, yukseklik / 2), this.direksiyon, ScaleMode.StretchToFill, true, 0f);
		}
	}

	public virtual void OnTriggerEnter(Collider other) 
	{
		// A trigger named finish ends the level as a success, one named korna marks a horn zone,
		// and any other trigger is a crash that freezes time.
		if (other.gameObject.name.Equals("finish")) {
			this.basarilimi = true;
		} else if (other.gameObject.name.Equals("korna")) {
			this.kornadami = true;
		} else {
			Time.timeScale = 0f;
			this.kaza = true;
		}
	}

	public virtual void OnTriggerExit(Collider other) 
	{
		if (other.gameObject.name.Equals("korna")) {
			this.kornadami = false;
		}
	}

	public virtual void kasakazayapti() 
	{
		// Lets other objects report a crash with the same effect as touching a non-finish trigger.
		Time.timeScale = 0f;
		this.kaza = true;
	}

	public virtual void motorsesinibaslat() 
	{
		// Restarts this object's audio source on each repeat set up in Start.
		this.audio.Play();
	}

	public virtual void tirkasasitamam() 
	{
	}

	public GameObject tirana;
	public Texture frenTexture;
	public GameObject lastik1;
	public GameObject araba;
	private hizlan script;
	public Texture korna;
	public GameObject tirkiliti;
	/// <summary>
	/// True while inside a korna trigger; it gates the tamamgonder call.
	/// </summary>
	private bool kornadami;
	public GameObject lastik3;
	public GUISkin MenuSkin;
	public Texture direksiyon;
	private bool pausemi;
	public GameObject kornaobject;
	public Texture pause;
	public GameObject silindir;
	private bool basarilimi;
	private double kamerailky1;
	private double kamerailkx1;
	private int kamerailkdokunmax1;
	private int kamerailkdokunmay1;
	private int kameradokunmax1;
	private int kameradokunmay1;
	private int kamerailkdokunmax;
	private int kamerailkdokunmay;
	private int kameradokunmax;
	private int kameradokunmay;
	private bool kamerailkdokunmami;
	private double kamerailky;
	private double kamerailkx;
	private bool frendugme;
	private bool hizdugme;
	/// <summary>
	/// Speed factor, 0 at load, then eased between about 0.1 and 0.2 by Update.
	/// </summary>
	private double hiz;
	private bool direksiyondami;
	/// <summary>
	/// Finger id of the brake press; its release turns the throttle back on.
	/// </summary>
	private int hizparmagi;
	private int direksiyonparmagi;
	/// <summary>
	/// Steering angle in degrees. It drives the turn rate, the wheel tilt and the drawn wheel
	/// rotation.
	/// </summary>
	private double direksiyonaci;
	/// <summary>
	/// Angle saved when a drag anchor was set; the drag offset is added to it.
	/// </summary>
	private double deger;
	private bool kaza;
	private double ilkdokunmax;
	private double ilkdokunmay;
	private double dokunmax;
	private double dokunmay;
	/// <summary>
	/// Marks which wheel quadrant the current drag anchor belongs to; at most one of these four
	/// flags is true.
	/// </summary>
	private bool ilkkeza;
	private bool ilkkezb;
	private bool ilkkezc;
	private bool ilkkezd;
	private int ilksayi;
	private AndroidJavaClass javaClass7;
	private int gerisesi;
}
