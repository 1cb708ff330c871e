using UnityEngine;
public class hareket : MonoBehaviour{

	private Transform spawnPoints;
	private float mesafe;
	private int sayac=0 ;
	/// <summary>
	/// Holds at most five waypoints; a trigger with more children would overflow this array.
	/// </summary>
	private Transform [] waypoint = new Transform[5];
	private int kactane;
	private bool inTrigger;
	private trafikisigikupu script1a;
	public bool isikrengikirmizimi;
	private bool onmusaitmi=true;
	private bool isikrengi=true;
	private double hiz;
	private double ilkanlikhiz;
	/// <summary>
	/// Speed ramps by 0.3 per frame toward 10 when the light is green and the road ahead is clear,
	/// else down toward 0.
	/// </summary>
	private double anlikhiz;
	private double ondekimesafe=100;
	private bool kazami=false;
	
	public GameObject lastik1;
	public GameObject lastik2;
	public GameObject lastik3;
	public GameObject lastik4;
	
	public bool onunebaksinmi=true;
	
	// Use this for initialization
	void  Start () {
		hiz = 10;
		anlikhiz = 10;

	}
	
	// Update is called once per frame
	void  Update ()
	{
		if (!kazami) {
			if (onunebaksinmi){
			onunebak ();
			}
			
			if (anlikhiz<0){
				anlikhiz=0;
			}
			if (isikrengi == true && onmusaitmi == true) {
				if (!(anlikhiz >= 10)) {
					anlikhiz = anlikhiz + 0.3f;
					
				}
				
				
			} else {
				if (!(anlikhiz <= 0)) {
					anlikhiz = anlikhiz - 0.3f;
					
				}
				
			}
	
			// Outside a waypoint trigger the car drives straight along its own forward axis.
			if (inTrigger == false) {
				transform.Translate (0, 0, (float)anlikhiz * Time.deltaTime, Space.Self);
			} else {
		 
				mesafe = Vector3.Distance (transform.position, waypoint [sayac].position);
		 
				Vector3 yonum = waypoint [sayac].position - transform.position;
				Quaternion rotasyonum = Quaternion.LookRotation (yonum);
		 
				transform.rotation = Quaternion.Slerp (transform.rotation, rotasyonum, Time.deltaTime * 2);
		 
				transform.Translate (0, 0, (float)anlikhiz * Time.deltaTime, Space.Self);
		 
				if (mesafe <= 1) {
					sayac++;
				}
		 
				// kactane is the number of children read, so the turn ends on reaching the last
				// of them.
				if (sayac == kactane) {
					// Snaps the heading to the nearest right angle within each window, e.g. 85
					// degrees becomes 90, so the car leaves the turn axis-aligned.
					if (transform.rotation.eulerAngles.y < 360) {
						if (transform.rotation.eulerAngles.y > 340) {
							Quaternion donus = transform.rotation;
							Vector3 acilar = donus.eulerAngles;
							acilar.y = 360;
							donus.eulerAngles = acilar;
							transform.rotation = donus;
						}
					}
			 
			 
					if (transform.rotation.eulerAngles.y < 110) {
						if (transform.rotation.eulerAngles.y > 70) {
							Quaternion donus = transform.rotation;
							Vector3 acilar = donus.eulerAngles;
							acilar.y = 90;
							donus.eulerAngles = acilar;
							transform.rotation = donus;
						}
					}
					if (transform.rotation.eulerAngles.y < 280) {
						if (transform.rotation.eulerAngles.y > 260) {
					 
							Quaternion donus = transform.rotation;
							Vector3 acilar = donus.eulerAngles;
							acilar.y = 270;
							donus.eulerAngles = acilar;
							transform.rotation = donus;
						}
					}
					if (transform.rotation.eulerAngles.y < 200) {
						if (transform.rotation.eulerAngles.y > 160) {
					 
							Quaternion donus = transform.rotation;
							Vector3 acilar = donus.eulerAngles;
							acilar.y = 180;
							donus.eulerAngles = acilar;
							transform.rotation = donus;
						}
					}
					if (transform.rotation.eulerAngles.y < 20) {
						if (transform.rotation.eulerAngles.y > 0) {
					 
							Quaternion donus = transform.rotation;
							Vector3 acilar = donus.eulerAngles;
							acilar.y = 0;
							donus.eulerAngles = acilar;
							transform.rotation = donus;
						}
					}
			 
					// Resets for the next trigger and returns to straight driving.
					sayac = 0;
					inTrigger = false;
			 
				}
		 
			}
		}

	}

	/// <summary>
	/// Dispatches on the other object's name; any unnamed object falls to the last branch and is
	/// treated as a waypoint group if it has children.
	/// </summary>
	void  OnTriggerEnter (Collider other) {

		if (other.gameObject.name.Equals ("yoket")) {
			Destroy (gameObject);
		} else if (other.gameObject.name.Equals ("durdur")) {
			isikrengikirmizi ();
		}else if (other.gameObject.name.Equals ("Cube(Clone)")) {
			// Destroy takes effect at frame end, so setting kazami afterwards still stops this
			// frame's movement.
			Destroy (gameObject);
			kazami=true;
			print("kaza");
		}
		
		else if (other.gameObject.name.Equals ("geridon")){
			Quaternion donus = transform.rotation;
			Vector3 acilar = donus.eulerAngles;
			acilar.y = 180;
			donus.eulerAngles = acilar;
			transform.rotation = donus;
			
		}else if (other.gameObject.name.Equals ("bos")){
			return;
		}else if (other.gameObject.name.Equals ("solaseritdeistir")){
			
			spawnPoints = other.transform;
			int i = 0;
			foreach(Transform point in spawnPoints)
			{
				waypoint[i] = point;
				i++;
			}
			// An object with no children is no waypoint group: the car keeps on as it was.
			if (i > 0) {
				kactane=i;
				inTrigger = true;
			}
			
		}
		
		else {
			spawnPoints = other.transform;
			int i = 0;
			foreach(Transform point in spawnPoints)
			{
				waypoint[i] = point;
				i++;
			}
			// An object with no children is no waypoint group: the car keeps on as it was.
			if (i > 0) {
				kactane=i;
				inTrigger = true;
			}
		}
	}

	public void  isikrengikirmizi () {
		hiz = 0;
		isikrengi = false;
	}
	public void  isikrengiyesil () {
		hiz = 10;
		isikrengi = true;
	}
	
	public void  onunebak () {
		RaycastHit onundeki;
		Vector3 ileri;
		ileri = transform.TransformDirection (Vector3.forward);
		if (Physics.Raycast (transform.position, ileri, out onundeki)) 
		{
			if (onundeki.collider.gameObject.name.Equals ("Cube(Clone)")||onundeki.collider.gameObject.name.Equals("Cubetirana")||onundeki.collider.gameObject.name.Equals("Cube3(Clone)")||onundeki.collider.gameObject.name.Equals("Cube2(Clone)"))
			{
				// Blocks when a listed car is closer than 15 plus half this car's length, e.g. 16
				// for length 2.
				if (!(onundeki.distance >= 15 + transform.localScale.z / 2)) 
				{
					onmusaitmi = false;
					return;
				}
			}
			// A hit on any other object, or a distant car, clears the block.
			onmusaitmi = true;
			
		} else {
			// Nothing ahead, for example once the car that caused the stop is gone.
			onmusaitmi = true;
		}
	}
	
}
