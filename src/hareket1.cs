/*
 * Drives a touch-controlled vehicle through a timed level. Update turns raw touches into steering
 * angle, throttle, brake and gear state, changes speed, moves the body forward, spins and steers
 * the wheels and sets engine pitch. FixedUpdate turns the body around a pivot by steering times
 * speed and, once a trailer is attached, spins its wheels and swings its hitch. OnGUI draws the
 * controls and picks one end screen (completion, crash, pause or time-over), and time is stopped
 * in each. The shared state is speed (hiz), steering angle (direksiyonaci) and four flags set by
 * the p*onay/p*iptal methods, and all four being set means the level is complete.
 */
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[System.Serializable]
public class hareket1 : MonoBehaviour {

	public GameObject arkalastik5;
	public GameObject arkalastik6;
	public GameObject arkalastik1;
	public GameObject tirana;
	public GameObject arkalastik2;
	public GameObject arkalastik3;
	public GameObject arkalastik4;
	public GameObject lastik1;
	public GameObject reverseObject;
	public Texture yenioyun;
	public GameObject kasa;
	public GameObject tirkiliti;
	public GameObject kasakiliti;
	public GameObject kasasilindir;
	public GameObject lastik3;
	public Texture frenTexture;
	public Texture gazTexture;
	public GUISkin MenuSkin;
	public Texture direksiyon;
	/// <summary>
	/// Set by tirkasasitamam; turns on the trailer branch in FixedUpdate and sends camera drags to
	/// the second rig.
	/// </summary>
	public bool tirkasasibaglimi;
	private bool pausemi=false;
	public GameObject kamerakuresi2;
	public GameObject sphere2;
	public Camera camera1;
	public Camera camera2;
	public Texture pause;
	public Texture vites1;
	public GameObject silindir;
	public GameObject sphere;
	/// <summary>
	/// Angles and touch point saved when a camera drag begins on the second rig, so the drag
	/// rotates relative to them.
	/// </summary>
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
	/// <summary>
	/// True while the latest touch that began did so outside every control zone; only then do moved
	/// touches orbit the camera.
	/// </summary>
	private bool kamerailkdokunmami;
	private double kamerailky;
	private double kamerailkx;
	private double spheresayisi;
	public GameObject kamerakuresi;
	public Texture vites2;
	private bool suredoldumu=false;
	/// <summary>
	/// Seconds left; ilksayi keeps the starting value so completion time is ilksayi - sayigeri.
	/// </summary>
	private int sayigeri;
	private GUIText countdown;
	public GameObject sagonteker;
	public GameObject solonteker;
	public GameObject solarkateker;
	public GameObject sagarkateker;
	private Texture hangivitesTexture;
	/// <summary>
	/// True is forward gear, false is reverse; flipped by the gear zone and mirrored by
	/// hangivitesTexture.
	/// </summary>
	private bool vites=true;
	private bool frendugme;
	private bool hizdugme;
	/// <summary>
	/// Speed per frame, kept between 0.2 forward and -0.12 reverse by the throttle logic; drives
	/// translation, wheel spin, turning and pitch.
	/// </summary>
	private double hiz;
	private bool direksiyondami;
	/// <summary>
	/// Finger ids that hold each control, so a control is released only by its own finger.
	/// </summary>
	private int hizparmagi;
	private int frenparmagi;
	private int direksiyonparmagi;
	/// <summary>
	/// Steering angle in degrees, clamped to plus or minus 360; front wheels get a tenth of it and
	/// the drawn wheel all of it.
	/// </summary>
	private double direksiyonaci;
	/// <summary>
	/// Steering angle at the moment the current drag was anchored; new drag offsets are added to
	/// it.
	/// </summary>
	private double deger;
	private bool kaza=false;
	private double ilkdokunmax;
	private double ilkdokunmay;
	private double dokunmax;
	private double dokunmay;
	/// <summary>
	/// Which quadrant of the steering wheel the drag is in; entering a different quadrant
	/// re-anchors the drag.
	/// </summary>
	private bool ilkkeza;
	private bool ilkkezb;
	private bool ilkkezc;
	private bool ilkkezd;
	private int ilksayi;
	private bool cubuk1onay=false;
	private bool cubuk2onay=false;
	private bool cubuk3onay=false;
	private bool cubuk4onay=false;
	/// <summary>
	/// 1 while the reverse sound has been started, so Play is called once per reverse stretch, not
	/// every frame.
	/// </summary>
	private int gerisesi;
	public void Start () 
	{	
		hangivitesTexture=vites1;
		// Engine sound starts after 3 seconds and is replayed every 10.
		InvokeRepeating("motorsesinibaslat",3, 10);
		InvokeRepeating("gerisayim", 1, 1);
		// The countdown text must hold an integer; Awake has to have found the text object before
		// this runs.
		sayigeri = int.Parse( countdown.text );
		ilksayi = int.Parse( countdown.text );
	}

	public void Awake()
	{
		// The countdown lives on the object tagged Finish.
		countdown = GameObject.FindWithTag("Finish").GetComponent(typeof(GUIText)) as GUIText;
		// Time scale is global and every end screen leaves it at 0, so a reloaded level would
		// start frozen without this.
		Time.timeScale=1;
	}

	public void FixedUpdate () 
	{
		if( tirkasasibaglimi == true )
		{
			// Trailer wheels spin hiz*100 degrees per physics step, matching the tractor wheels.
			arkalastik1.transform.Rotate(Vector3.right * (float)hiz * 100);
			arkalastik2.transform.Rotate(Vector3.right * (float)hiz * 100);
			arkalastik3.transform.Rotate(Vector3.right * (float)hiz * 100);
			arkalastik4.transform.Rotate(Vector3.right * (float)hiz * 100);
			arkalastik5.transform.Rotate(Vector3.right * (float)hiz * 100);
			arkalastik6.transform.Rotate(Vector3.right * (float)hiz * 100);
			// Pointing the hitch at the trailer pivot; its resulting yaw on either side of 180
			// picks the swing direction below.
			tirkiliti.transform.LookAt(kasasilindir.transform);
			if(tirkiliti.transform.localEulerAngles.y >= 180)
			{
				// Swing grows with misalignment and speed: a 20 degree angle at hiz 0.1 turns the
				// hitch 0.2 degrees per step.
				kasakiliti.transform.RotateAround(kasasilindir.transform.position, new Vector3(0,1,0), (Quaternion.Angle(kasa.transform.rotation,transform.rotation) * (float)hiz / -10));
			}
			else
			{
				kasakiliti.transform.RotateAround(kasasilindir.transform.position, new Vector3(0,1,0), (Quaternion.Angle(kasa.transform.rotation,transform.rotation) * (float)hiz / 10));
			}
		}
		// Turning scales with speed, so a stopped vehicle does not turn: angle 90 at hiz 0.2 gives
		// 0.3 degrees per step, and a negative angle turns the other way.
		if( direksiyonaci > 0 )
		{
			tirana.transform.RotateAround(silindir.transform.position, new Vector3(0,1,0),(float)direksiyonaci * (float)hiz / 60);
		}
		else if( direksiyonaci < 0 )
		{
			tirana.transform.RotateAround(silindir.transform.position, new Vector3(0,1,0),(float)direksiyonaci * (float)hiz / 60);
		}
	}

	public void  Update () 
	{
		// Reverse sound plays while speed is negative and pauses once it is zero or more.
		if( hiz < 0 )
		{
			if( gerisesi == 0 )
			{
				reverseObject.audio.Play();
				gerisesi=1;
			}
		}
		else
		{
			if( gerisesi > 0 )
			{
				reverseObject.audio.Pause();
				gerisesi=0;
			}
		}
		// Driving only runs while no end state is active and the level is not yet complete.
		if( suredoldumu==false && pausemi==false && kaza==false )
		{
			if( cubuk1onay==false || cubuk2onay==false || cubuk3onay==false || cubuk4onay==false )
			{
				// Front wheels take a tenth of the steering angle, so a full 360 shows as 36
				// degrees.
				lastik1.transform.localEulerAngles = new Vector3(0,0,(float)direksiyonaci / 10);
				lastik3.transform.localEulerAngles = new Vector3(0,0,(float)direksiyonaci / 10);
				sagarkateker.transform.Rotate(Vector3.left * (float)hiz * 100);
				solarkateker.transform.Rotate(Vector3.left * (float)hiz * 100);
				sagonteker.transform.Rotate(Vector3.right * (float)hiz * 100, Space.Self);
				solonteker.transform.Rotate(Vector3.right * (float)hiz * 100, Space.Self);

				// With no finger on the wheel it self-centres by 4 per frame and stops once within
				// 3 of zero, e.g. 10 to 6 to 2.
				if( direksiyondami==false )
				{
					if( direksiyonaci < -3 )
					{
						direksiyonaci += 4;
					}
					else if( direksiyonaci > 3 )
					{
						direksiyonaci -= 4;
					}
				}
				if(Input.touchCount>0)
				{
					for(int i=0;i<Input.touchCount;i++)
					{
						Touch touch=Input.touches[i];
						if(touch.phase == TouchPhase.Began)
						{
							// Gear zone: the right seventh of the screen, between half and three
							// quarters of its height; touch y counts from the bottom, unlike GUI
							// y.
							if(touch.position.x > Screen.width*6/7 && touch.position.x <Screen.width && touch.position.y >Screen.height/2 && touch.position.y < Screen.height*3/4)
							{
								if(vites==true)
								{
									vites=false;
									hangivitesTexture=vites2;
								}
								else
								{
									vites=true;
									hangivitesTexture=vites1;
								}
							}
							// Steering zone: a square of half the screen height in the lower-left
							// corner, matching the drawn wheel.
							if(touch.position.x > 0 && touch.position.y <Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > 0)
							{
								ilkdokunmax=touch.position.x;
								ilkdokunmay=touch.position.y;
								direksiyondami=true;
								direksiyonparmagi=touch.fingerId;
								deger=direksiyonaci;
							}
							// Brake zone sits just left of the throttle zone in the bottom
							// quarter.
							if(touch.position.x <Screen.width*34/42 && touch.position.x >Screen.width*27/42 && touch.position.y < Screen.height/4)
							{
								frendugme=true;
								frenparmagi=touch.fingerId;
							}
							if(touch.position.x > Screen.width*6/7 && touch.position.x <Screen.width && touch.position.y < Screen.height/4)
							{
								hizdugme=true;
								hizparmagi=touch.fingerId;
							}
							// A touch that begins outside all four control zones starts a camera
							// drag; both rigs are snapshotted so either can be dragged.
							if((touch.position.x > Screen.width*6/7 && touch.position.x <Screen.width && touch.position.y >Screen.height/2 && touch.position.y < Screen.height*3/4)==false && (touch.position.x > 0 && touch.position.y <Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > 0 )==false && (touch.position.x <Screen.width*34/42 && touch.position.x >Screen.width*27/42 && touch.position.y < Screen.height/4)==false && (touch.position.x > Screen.width*6/7 && touch.position.x <Screen.width && touch.position.y < Screen.height/4)==false)
							{
								kamerailkdokunmami=true;
								kamerailky=sphere.transform.eulerAngles.x;
								kamerailkx=kamerakuresi.transform.localEulerAngles.z;
								kamerailkdokunmax=(int)touch.position.x;
								kamerailkdokunmay=(int)touch.position.y;

								kamerailky1=sphere2.transform.eulerAngles.x;
								kamerailkx1=kamerakuresi2.transform.localEulerAngles.y;
								kamerailkdokunmax1=(int)touch.position.x;
								kamerailkdokunmay1=(int)touch.position.y;
							}
							else
							{
								// A touch beginning on a control cancels any camera drag in
								// progress.
								kamerailkdokunmami=false;
							}
						}
						if(touch.phase == TouchPhase.Moved)
						{
							// Camera moves only while the moving touch stays outside the control
							// zones.
							if(kamerailkdokunmami==true && (touch.position.x > Screen.width*6/7 && touch.position.x <Screen.width && touch.position.y >Screen.height/2 && touch.position.y < Screen.height*3/4)==false && (touch.position.x > 0 && touch.position.y <Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > 0 )==false && (touch.position.x <Screen.width*34/42 && touch.position.x >Screen.width*27/42 && touch.position.y < Screen.height/4)==false && (touch.position.x > Screen.width*6/7 && touch.position.x <Screen.width && touch.position.y < Screen.height/4)==false)
							{
								if(tirkasasibaglimi==false)
								{
									// A drag across the full width adds 400 degrees, so a
									// quarter-width drag adds 100.
									double kameradegerix=kamerailkx + ((touch.position.x-kamerailkdokunmax)/Screen.width)*400;
									var currentRotation3 = kamerakuresi.transform.localEulerAngles;
									currentRotation3.z = (float)kameradegerix;
									kamerakuresi.transform.localEulerAngles = currentRotation3;
									
									// Dragging up lowers the pitch, which is clamped between 0 and
									// 70 degrees.
									var tempVect=new Vector3(Mathf.Clamp((int)(kamerailky-((touch.position.y-kamerailkdokunmay)/Screen.height)*400),0,70), sphere.transform.rotation.eulerAngles.y, sphere.transform.rotation.eulerAngles.z);
									var q = sphere.transform.rotation;
									q.eulerAngles = tempVect;
									sphere.transform.rotation = q;

								}
								else
								{
									// Same mapping for the trailer rig, but horizontal drags turn
									// its y axis instead of z.
									double kameradegerix1=kamerailkx1 + ((touch.position.x-kamerailkdokunmax1)/Screen.width)*400;
									var currentRotation4 = kamerakuresi2.transform.localEulerAngles;
									currentRotation4.y = (float)kameradegerix1;
									kamerakuresi2.transform.localEulerAngles = currentRotation4;
									
									var tempVect1=new Vector3(Mathf.Clamp((int)(kamerailky1-((touch.position.y-kamerailkdokunmay1)/Screen.height)*400),0,70), sphere2.transform.rotation.eulerAngles.y, sphere2.transform.rotation.eulerAngles.z);
									var q1 = sphere2.transform.rotation;
									q1.eulerAngles = tempVect1;
									sphere2.transform.rotation = q1;


								}
							}
							// The wheel is split into four squares of a quarter screen height
							// around its centre. Signs per quadrant make a clockwise drag add to
							// the angle in each one: moving h/8 right in this upper-left square
							// adds 45 degrees.
							if(touch.position.x > 0 && touch.position.y <Screen.height/2 && touch.position.x < Screen.height/4 && touch.position.y > Screen.height/4 )
							{
								if(ilkkeza==false)
								{
									ilkkezb=false;
									ilkkezc=false;
									ilkkezd=false;
									ilkdokunmax=touch.position.x;
									ilkdokunmay=touch.position.y;
									ilkkeza=true;
									deger=direksiyonaci;
								}
								dokunmax=touch.position.x;
								dokunmay=touch.position.y;
								// One full turn each way is the limit.
								direksiyonaci=((dokunmax-ilkdokunmax)/Screen.height*360)+((dokunmay-ilkdokunmay)/Screen.height*360)+deger;
								if(direksiyonaci>360)
								{
									direksiyonaci=360;
								}
								else if(direksiyonaci<-360)
								{
									direksiyonaci=-360;
								}
							}
							else if(touch.position.x > Screen.height/4 && touch.position.y <Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > Screen.height/4 )
							{
								if(ilkkezb==false)
								{
									ilkkeza=false;
									ilkkezc=false;
									ilkkezd=false;
									ilkdokunmax=touch.position.x;
									ilkdokunmay=touch.position.y;
									ilkkezb=true;
									deger=direksiyonaci;
								}
								dokunmax=touch.position.x;
								dokunmay=touch.position.y;
								direksiyonaci=((dokunmax-ilkdokunmax)/Screen.height*360)+((dokunmay-ilkdokunmay)/Screen.height*-360)+deger;
								if(direksiyonaci>360)
								{
									direksiyonaci=360;
								}
								else if(direksiyonaci<-360)
								{
									direksiyonaci=-360;
								}
							}
							else if(touch.position.x > 0 && touch.position.y <Screen.height/4 && touch.position.x < Screen.height/4 && touch.position.y >0 )
							{
								if(ilkkezc==false)
								{
									ilkkeza=false;
									ilkkezb=false;
									ilkkezd=false;
									ilkdokunmax=touch.position.x;
									ilkdokunmay=touch.position.y;
									ilkkezc=true;
									deger=direksiyonaci;
								}
								dokunmax=touch.position.x;
								dokunmay=touch.position.y;
								direksiyonaci=((dokunmax-ilkdokunmax)/Screen.height*-360)+((dokunmay-ilkdokunmay)/Screen.height*360)+deger;
								if(direksiyonaci>360)
								{
									direksiyonaci=360;
								}
								else if(direksiyonaci<-360)
								{
									direksiyonaci=-360;
								}
							}
							else if(touch.position.x > Screen.height/4 && touch.position.y <Screen.height/4 && touch.position.x < Screen.height/2 && touch.position.y >0  )
							{
								if(ilkkezd==false)
								{
									ilkkeza=false;
									ilkkezb=false;
									ilkkezc=false;
									ilkdokunmax=touch.position.x;
									ilkdokunmay=touch.position.y;
									ilkkezd=true;
									deger=direksiyonaci;
								}
								dokunmax=touch.position.x;
								dokunmay=touch.position.y;
								direksiyonaci=((dokunmax-ilkdokunmax)/Screen.height*-360)+((dokunmay-ilkdokunmay)/Screen.height*-360)+deger;
								if(direksiyonaci>360)
								{
									direksiyonaci=360;
								}
								else if(direksiyonaci<-360)
								{
									direksiyonaci=-360;
								}
							}
							else
							{
								// Leaving the wheel area clears all quadrant flags, so coming back
								// re-anchors instead of jumping.
								ilkkeza=false;
								ilkkezb=false;
								ilkkezc=false;
								ilkkezd=false;
							}

						}
						// A control lets go when the finger that pressed it lifts or is cancelled,
						// wherever it is by then.
						if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled )
						{
							// Brake and throttle release by finger id; steering release lets the
							// self-centring above take over.
							if(touch.fingerId==frenparmagi)
							{
								frendugme=false;
							}
							if(touch.fingerId==hizparmagi)
							{
								hizdugme=false;
							}
							if(touch.fingerId==direksiyonparmagi)
							{
								direksiyondami=false;
							}
						}
					}
				}
			
				// Throttle wins over brake. Forward gear adds 0.001 per frame up to 0.2; reverse
				// subtracts down to -0.12.
				if( hizdugme==true )
				{
					if( vites==true )
					{
						if( hiz < .2f )
						{
							hiz += .001f;
						}
					}
					else if( hiz>-0.12f )
					{
						hiz -= .001f;
					}
				}
				else if( frendugme==true )
				{
					// Braking removes 0.004 per frame toward zero without crossing it: from 0.2 it
					// stops in about 50 frames.
					if( hiz > 0 )
					{
						if( hiz > 0 )
						{
							hiz -= .004f;
						}
						if( hiz < 0 )
						{
							hiz = 0;
						}
					}
					else if( hiz < 0 )
					{
						if( hiz < 0 )
						{
							hiz += .004f;
						}
						if( hiz > 0 )
						{
							hiz = 0;
						}
					}
				}
				else
				{
					// Coasting slows by 0.001 per frame, about 200 frames from 0.2.
					if( hiz>0 )
					{
						if( hiz > 0 )
						{
							hiz -= .001f;
						}
						if( hiz < 0 )
						{
							hiz = 0;
						}
					}
					else if( hiz<0 )
					{
						if( hiz < 0 )
						{
							hiz += .001f;
						}
						if( hiz > 0 )
						{
							hiz = 0;
						}
					}
				}
				if( tirkasasibaglimi == true )
				{
					// Keeps the trailer hitch joined to the tractor each frame.
					kasakiliti.transform.position=tirkiliti.transform.position;
				}
				// At hiz 0.2 the body moves 20 units per second forward.
				tirana.transform.Translate(Vector3.forward * (float)hiz * 100 * Time.deltaTime, Space.Self);
				if( hiz>=0 )
				{
					// Pitch rises with the size of the speed: 0.4 at top forward speed, 0.32 at
					// full reverse.
					transform.audio.pitch = 0.2f + (float)hiz;
				}
				else
				{
					transform.audio.pitch = 0.2f - (float)hiz;
				}
			}
		}
	}

	public void  OnGUI()
	{
		int genislik = Screen.width;
		int yukseklik = Screen.height;
		GUI.skin = MenuSkin;
		// Completion is checked first, then crash, pause and time-over; only one screen shows.
		if( cubuk1onay==true && cubuk2onay==true && cubuk3onay==true && cubuk4onay==true )
		{
			Time.timeScale = 0;
			GUI.Box(new Rect(0,0,genislik,yukseklik),string.Empty);
			// The saved value is the next level number, and it is advanced only when it equals the
			// current level, so replaying an earlier level does not lower it. Level names must be
			// integers.
			if( PlayerPrefs.HasKey("kacacik") )
			{
				if( PlayerPrefs.GetInt("kacacik") == int.Parse( Application.loadedLevelName ) )
				{
					PlayerPrefs.SetInt("kacacik", int.Parse( Application.loadedLevelName ) + 1 );
					PlayerPrefs.Flush();
				}
			}
			else
			{
				PlayerPrefs.SetInt("kacacik", int.Parse( Application.loadedLevelName ) + 1 );
				PlayerPrefs.Flush();
			}

			// E.g. starting at 60 with 23 left shows 37 seconds.
			GUI.Label(new Rect(0,yukseklik/20,genislik,yukseklik/8), "COMPLETED IN " + (ilksayi-sayigeri).ToString() + " SECONDS");
			if(GUI.Button(new Rect(genislik/4,yukseklik/6,genislik/2,yukseklik/6),"Next Level"))
			{
				// The next level is loaded by the name current number plus one.
				Application.LoadLevel((int.Parse( Application.loadedLevelName ) + 1).ToString() );
			}
			if(GUI.Button(new Rect(genislik/4,yukseklik/12*5,genislik/2,yukseklik/6),"Restart Level"))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(GUI.Button(new Rect(genislik/4,yukseklik/12*8,genislik/2,yukseklik/6),"Main Menu"))
			{
				Application.LoadLevel("Menu");
			}
			// Corner image button opens an external store link.
			if(GUI.Button(new Rect(genislik/4*3, yukseklik - genislik/4,genislik/4 ,genislik/4),yenioyun))
			{
				Application.OpenURL("market://details?id=com.valvaren.speeddriving3d");
			}
		}
		else if( kaza==true )
		{
			GUI.Box(new Rect(0,0,genislik,yukseklik),string.Empty);
			GUI.Label(new Rect(genislik/4,yukseklik/20,genislik/2,yukseklik/8), "CRASHED");
			if(GUI.Button(new Rect(genislik/4,yukseklik/6,genislik/2,yukseklik/6),"Restart Level"))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(GUI.Button(new Rect(genislik/4,yukseklik/12*5,genislik/2,yukseklik/6),"Main Menu"))
			{
				Application.LoadLevel("Menu");
			}
			if(GUI.Button(new Rect(genislik/4*3, yukseklik - genislik/4,genislik/4 ,genislik/4),yenioyun))
			{
				Application.OpenURL("market://details?id=com.valvaren.speeddriving3d");
			}
		}
		else if( pausemi==true )
		{
			GUI.Box(new Rect(0,0,genislik,yukseklik),string.Empty);
			if(GUI.Button(new Rect(genislik/4,yukseklik/6,genislik/2,yukseklik/6),"Resume Game"))
			{
				// Restart and Main Menu need no time reset here because Awake sets it on load;
				// Resume stays in this level and must.
				Time.timeScale = 1;
				pausemi=false;
			}
			if(GUI.Button(new Rect(genislik/4,yukseklik/12*5,genislik/2,yukseklik/6),"Restart Game"))
			{
				Application.LoadLevel(Application.loadedLevelName);
				pausemi=false;
			}
			if(GUI.Button(new Rect(genislik/4,yukseklik/12*8,genislik/2,yukseklik/6),"Main Menu"))
			{
				Application.LoadLevel("Menu");
				Time.timeScale = 1;
				pausemi=false;
			}
			if(GUI.Button(new Rect(genislik/4*3, yukseklik - genislik/4,genislik/4 ,genislik/4),yenioyun))
			{
				Application.OpenURL("market://details?id=com.valvaren.speeddriving3d");
			}
		}
		else if( suredoldumu==true )
		{
			GUI.Box(new Rect(0,0,genislik,yukseklik),string.Empty);
			GUI.Label(new Rect(genislik/4,yukseklik/20,genislik/2,yukseklik/8), "Time is Over");
			if(GUI.Button(new Rect(genislik/4,yukseklik/6,genislik/2,yukseklik/6),"Restart Level"))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(GUI.Button(new Rect(genislik/4,yukseklik/12*5,genislik/2,yukseklik/6),"Main Menu"))
			{
				Application.LoadLevel("Menu");
			}
			if(GUI.Button(new Rect(genislik/4*3, yukseklik - genislik/4,genislik/4 ,genislik/4),yenioyun))
			{
				Application.OpenURL("market://details?id=com.valvaren.speeddriving3d");
			}
		}
		// These buttons are only visual; input comes from the touch zones in Update, whose
		// rectangles they mirror in GUI coordinates.
		if( suredoldumu==false && pausemi==false && kaza==false )
		{
			if( cubuk1onay==false || cubuk2onay==false || cubuk3onay==false || cubuk4onay==false )
			{
				GUI.Button(new Rect(genislik*6/7,yukseklik*3/4,genislik/7,yukseklik/4),gazTexture);
				GUI.Button(new Rect(genislik*6/7,yukseklik/4,genislik/7,yukseklik/4),hangivitesTexture);
				GUI.Button(new Rect(genislik*9/14,yukseklik*3/4,genislik/6,yukseklik/4),frenTexture);
				GUI.Button(new Rect(genislik*6/7,yukseklik/4,genislik/7,yukseklik/4),hangivitesTexture);
				// Pause stops time, which also halts the countdown.
				if(GUI.Button(new Rect(10,10,genislik/12,genislik/12),pause))
				{
					pausemi=true;
					Time.timeScale = 0;
				}
				// Rotates every later GUI draw around the wheel centre, so the wheel must be drawn
				// after all other controls.
				GUIUtility.RotateAroundPivot ((float)direksiyonaci, new Vector2(yukseklik/4, Screen.height - yukseklik/4)); 
				GUI.DrawTexture(new Rect(0,yukseklik/2,yukseklik/2,yukseklik/2),direksiyon);
			}
		}
	}


	/// <summary>
	/// Entering any trigger crashes the vehicle and freezes time.
	/// </summary>
	public void OnTriggerEnter()
	{
		Time.timeScale=0;
		kaza=true;
	}
	/// <summary>
	/// Public entry to the same crash state.
	/// </summary>
	public void  kasakazayapti()
	{
		Time.timeScale=0;
		kaza=true;
	}

	/// <summary>
	/// Each flag can be set and cleared again; completion needs all four set at the same time.
	/// </summary>
	public void p1onay(){ cubuk1onay=true;}
	public void p1iptal(){ cubuk1onay=false;}
	public void p2onay(){ cubuk2onay=true;}
	public void p2iptal(){ cubuk2onay=false;}
	public void p3onay(){ cubuk3onay=true;}
	public void p3iptal(){ cubuk3onay=false;}
	public void p4onay(){ cubuk4onay=true;}
	public void p4iptal(){ cubuk4onay=false;}

	/// <summary>
	/// Attaching the trailer stops the vehicle and switches to the second camera.
	/// </summary>
	public void  tirkasasitamam()
	{
		tirkasasibaglimi=true;
		hiz=0;
		camera1.active=false;
		camera2.active=true;
	}

	/// <summary>
	/// This runs once per second of scaled time, so it pauses with timeScale 0. At 0 it raises
	/// time-over and stops time like the other end screens; below 0 it no longer changes anything.
	/// </summary>
	public void  gerisayim()
	{
		sayigeri--;
		
		// Starting from 3 this shows 2, then 1, then ends at 0 with an empty text.
		if( sayigeri>0 )
		{
			countdown.text = sayigeri.ToString();
		}
		else if( sayigeri>=0 )
		{
			Time.timeScale=0;
			suredoldumu=true;
			countdown.text = string.Empty;
		}
	}

	public void motorsesinibaslat()
	{
		// Replays this object's engine sound; pitch is set per frame in Update.
		audio.Play();
	}
}
