/*
 * Drives the same touch-controlled vehicle and overlays as b, without a horn, and adds a store
 * button to each overlay. Update turns touches into a steering angle and a throttle flag, eases
 * the speed, moves the vehicle and sets the audio pitch. FixedUpdate turns the vehicle about a
 * pivot object by angle times speed. OnTriggerEnter and kasakazayapti set the finish and crash
 * flags that OnGUI reads to pick the success, crash or pause screen or the driving HUD, and these
 * screens freeze play through Time.timeScale.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hareketbolum2 : MonoBehaviour
{

	public hareketbolum2()
	{
		// Starting with the throttle on makes the vehicle accelerate from the first frame.
		this.hizdugme = true;
	}

	public virtual void Start() 
	{
	}

	public virtual void Awake() 
	{
		// Overlay buttons load scenes while timeScale is still 0, so each loaded scene restores
		// normal time here.
		Time.timeScale = 1f;
	}

	public virtual void FixedUpdate() 
	{
		// Turns tirana about the world up axis through silindir by direksiyonaci*hiz/60 degrees
		// per physics step. For example, angle -60 at speed 0.1 gives -0.1 degrees per step.
		if (!(this.direksiyonaci <= 0)) {
			this.tirana.transform.RotateAround(this.silindir.transform.position, new Vector3(0f, 1f, 0f), Convert.ToSingle(this.direksiyonaci * this.hiz / 60));
		} 
		else if (!(this.direksiyonaci >= 0)) {
			this.tirana.transform.RotateAround(this.silindir.transform.position, new Vector3(0f, 1f, 0f), Convert.ToSingle(this.direksiyonaci * this.hiz / 60));
		}
	}

	public virtual void Update()
	{
		// Input and speed changes pause while any overlay flag is set.
		if (false == (this.pausemi || (this.kaza || this.basarilimi))) {
			// The wheel objects show a tenth of the steering angle, at most ±36 degrees.
			this.lastik1.transform.localEulerAngles = new Vector3(0f, 0f, Convert.ToSingle(this.direksiyonaci / 10));
			this.lastik3.transform.localEulerAngles = new Vector3(0f, 0f, Convert.ToSingle(this.direksiyonaci / 10));
			// Self-centering moves the angle 4 degrees toward zero per frame until it is within
			// [-3, 3]; for example, 7 becomes 3 and stays.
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
					// A press in the bottom-left square of side Screen.height/2, where the wheel
					// is drawn, grabs the wheel and records its finger and starting angle.
					if (t.phase == TouchPhase.Began) {
						if (!(t.position.x <= 0)) {
							if (!(t.position.y >= Screen.height / 2)) {
								if (!(t.position.x >= Screen.height / 2)) {
									if (!(t.position.y <= 0)) {
										this.ilkdokunmax = t.position.x;
										this.ilkdokunmay = t.position.y;
										this.direksiyondami = true;
										this.direksiyonparmagi = t.fingerId;
										this.deger = this.direksiyonaci;
									}
								}
							}
						}
						// A press in the bottom quarter, between 27/42 and 34/42 of the width,
						// sets frendugme.
						if (!(t.position.x >= Screen.width * 34 / 42)) {
							if (!(t.position.x <= Screen.width * 27 / 42)) {
								if (!(t.position.y >= Screen.height / 4)) {
									this.frendugme = true;
								}
							}
						}
						// A press in the bottom-right seventh, within the bottom quarter, turns
						// the throttle off and records that finger.
						if (!(t.position.x <= Screen.width * 6 / 7)) {
							if (!(t.position.x >= Screen.width)) {
								if (!(t.position.y >= Screen.height / 4)) {
									this.hizdugme = false;
									this.hizparmagi = t.fingerId;
								}
							}
						}
					}
					// A moving touch steers from whichever quadrant of the wheel square it is in.
					// Changing quadrant re-anchors the drag and saves the current angle, so the
					// angle continues smoothly.
					if (t.phase == TouchPhase.Moved) {
						// In the upper-left quadrant, right or up is positive. On an
						// 800-pixel-high screen, moving 200 pixels up adds 90 degrees.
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
							if (!(this.direksiyonaci <= 360)) {
								this.direksiyonaci = 360;
							} else if (!(this.direksiyonaci >= -360)) {
								this.direksiyonaci = -360;
							}
						} 
						else if (!(t.position.x <= Screen.height / 4) && !(t.position.y >= Screen.height / 2) && !(t.position.x >= Screen.height / 2) && !(t.position.y <= Screen.height / 4)) {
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
						} 
						else if (!(t.position.x <= 0) && !(t.position.y >= Screen.height / 4) && !(t.position.x >= Screen.height / 4) && !(t.position.y <= 0)) {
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
						} 
						else if (!(t.position.x <= Screen.height / 4) && !(t.position.y >= Screen.height / 4) && !(t.position.x >= Screen.height / 2) && !(t.position.y <= 0)) {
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
						} 
						else {
							// Leaving the square resets the quadrant flags, so the next entry sets
							// a fresh anchor.
							this.ilkkeza = false;
							this.ilkkezb = false;
							this.ilkkezc = false;
							this.ilkkezd = false;
						}
					}
					if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) {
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
			// Speed climbs by 0.001 per frame to 0.2 with the throttle on and sinks toward 0.1
			// with it off.
			if (this.hizdugme) {
				if (!(this.hiz >= 0.2f)) {
					this.hiz += 0.001f;
				}
			} 
			else if (!(this.hiz <= 0.1f)) {
				this.hiz -= 0.001f;
			}
		}
		// Movement is scaled by deltaTime, so it stops while an overlay holds timeScale at 0.
		this.tirana.transform.Translate(Vector3.forward * Convert.ToSingle(this.hiz) * 100 * Time.deltaTime, Space.Self);
		if (!(this.hiz < 0)) {
			// Pitch is 0.2 plus the absolute speed.
			this.transform.audio.pitch = Convert.ToSingle(0.2f + this.hiz);
		} 
		else {
			this.transform.audio.pitch = Convert.ToSingle(0.2f - this.hiz);
		}
	}

	public virtual void OnGUI() 
	{
		int genislik = Screen.width;
		int yukseklik = Screen.height;
		GUI.skin = this.MenuSkin;
		if (this.basarilimi) {
			Time.timeScale = 0f;
			GUI.Box(new Rect(0f, 0f, genislik, yukseklik), string.Empty);
			// The unlock key advances to "b" plus the next number only when it is absent or names
			// this level, so a replayed earlier level leaves it unchanged.
			if (PreviewLabs.PlayerPrefs.HasKey("kacacik2")) {
				if (PreviewLabs.PlayerPrefs.GetString("kacacik2") == Application.loadedLevelName) {
					PreviewLabs.PlayerPrefs.SetString("kacacik2", RuntimeServices.op_Addition("b", (Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString()));
					PreviewLabs.PlayerPrefs.Flush();
				}
			} 
			else {
				PreviewLabs.PlayerPrefs.SetString("kacacik2", RuntimeServices.op_Addition("b", (Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString()));
				PreviewLabs.PlayerPrefs.Flush();
			}
			if (GUI.Button(new Rect(genislik / 4, yukseklik / 6, genislik / 2, yukseklik / 6), "Next Level")) {
				// Builds the next scene name from the first character plus the following number
				// plus one, so b5 leads to b6.
				Application.LoadLevel(RuntimeServices.op_Addition(Application.loadedLevelName.Substring(0, 1), (Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString()));
			}
			if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 5, genislik / 2, yukseklik / 6), "Restart Level")) {
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 8, genislik / 2, yukseklik / 6), "Main Menu")) {
				Application.LoadLevel("Menu");
			}
			// A square button of side width/4 in the bottom-right corner opens a store page
			// through Application.OpenURL. The success, crash and pause screens each show it.
			if (GUI.Button(new Rect(genislik / 4 * 3, yukseklik - genislik / 4, genislik / 4, genislik / 4), this.yenioyun)) {
				Application.OpenURL("market://details?id=com.example.speeddriving3d");
			}
		} 
		else {
			if (this.kaza) {
				GUI.Box(new Rect(0f, 0f, genislik, yukseklik), string.Empty);
				GUI.Label(new Rect(genislik / 4, yukseklik / 20, genislik / 2, yukseklik / 8), "CRASHED");
				if (GUI.Button(new Rect(genislik / 4, yukseklik / 6, genislik / 2, yukseklik / 6), "Restart Level")) {
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (GUI.Button(new Rect(genislik / 4, yukseklik / 12 * 5, genislik / 2, yukseklik / 6), "Main Menu")) {
					Application.LoadLevel("Menu");
				}
				if (GUI.Button(new Rect(genislik / 4 * 3, yukseklik - genislik / 4, genislik / 4, genislik / 4), this.yenioyun)) {
					Application.OpenURL("market://details?id=com.example.speeddriving3d");
				}
			} 
			else {
				if (this.pausemi) {
					GUI.Box(new Rect(0f, 0f, genislik, yukseklik), string.Empty);
					if (GUI.Button(new Rect(genislik / 4, yukseklik / 6, genislik / 2, yukseklik / 6), "Resume Game")) {
						Time.timeScale = 1f;
						// Resume is the only button that unfreezes in place; the others leave the
						// scene.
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
					if (GUI.Button(new Rect(genislik / 4 * 3, yukseklik - genislik / 4, genislik / 4, genislik / 4), this.yenioyun)) {
						Application.OpenURL("market://details?id=com.example.speeddriving3d");
					}
				}
			}
		}
		if (false == (this.pausemi || (this.kaza || this.basarilimi))) {
			// Draws the brake texture only, since Update handles touches in that area.
			GUI.Button(new Rect(genislik * 6 / 7, yukseklik * 3 / 4, genislik / 7, yukseklik / 4), this.frenTexture);
			if (GUI.Button(new Rect(10f, 10f, genislik / 12, genislik / 12), this.pause)) {
				this.pausemi = true;
				Time.timeScale = 0f;
			}
			// Rotates the GUI about the wheel square's centre; drawing the wheel last keeps the
			// rotation off every other control in this call.
			GUIUtility.RotateAroundPivot(((float)this.direksiyonaci), new Vector2(yukseklik / 4, Screen.height - yukseklik / 4));
			GUI.DrawTexture(new Rect(0f, yukseklik / 2, yukseklik / 2, yukseklik / 2), this.direksiyon, ScaleMode.StretchToFill, true, 0f);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Any trigger not named finish counts as a crash here.
		if (other.gameObject.name.Equals("finish")) {
			this.basarilimi = true;
		} else {
			Time.timeScale = 0f;
			this.kaza = true;
		}
	}

	public virtual void kasakazayapti() 
	{
		// Lets other objects end the run as a crash.
		Time.timeScale = 0f;
		this.kaza = true;
	}

	public virtual void tirkasasitamam() 
	{
	}

	public GameObject tirana;
	public Texture frenTexture;
	public GameObject lastik1;
	public Texture yenioyun;
	public GameObject tirkiliti;
	public GameObject lastik3;
	public GUISkin MenuSkin;
	public Texture direksiyon;
	private bool pausemi;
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
	/// Speed factor that Update keeps between about 0.1 and 0.2 after the start.
	/// </summary>
	private double hiz;
	private bool direksiyondami;
	private int hizparmagi;
	private int direksiyonparmagi;
	/// <summary>
	/// Steering angle in degrees, clamped to ±360 while dragging.
	/// </summary>
	private double direksiyonaci;
	private double deger;
	private bool kaza;
	private double ilkdokunmax;
	private double ilkdokunmay;
	private double dokunmax;
	private double dokunmay;
	/// <summary>
	/// Quadrant flags for the drag anchor; at most one is true.
	/// </summary>
	private bool ilkkeza;
	private bool ilkkezb;
	private bool ilkkezc;
	private bool ilkkezd;
	private int ilksayi;
	private int gerisesi;
}
