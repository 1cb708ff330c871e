/*
 * Drives its object forward and destroys it on any trigger, or when it is more than 15 units
 * behind tirana along z; hizlan speeds it up until a raycast finds something within 5 units ahead.
 */
using UnityEngine;

public class BolumccKendiHareket : MonoBehaviour
{
	private GameObject tirana;
	private double hiz;
	private bool hizlanmi;
	public BolumccKendiHareket()
	{
		hiz = 0.15f;
	}
	void Start ()
	{
		tirana = GameObject.Find ("tirana");
		
	}
	
	void Update ()
	{
		// With hiz at 0.15, times 100, it moves 15 units per second; hizlan's 0.2 makes it 20.
		transform.Translate (Vector3.forward * (float)hiz * 100 * Time.deltaTime);
		if ((tirana.transform.position.z - transform.position.z) > 15) {
			Destroy (gameObject);
		}
		if (hizlanmi) {
			onunebak ();
		}
	}
	
	void  OnTriggerEnter () {
		
		

			Destroy (gameObject);
			

		
		
	}
	
	public void  hizlan () {
		
		hizlanmi = true;
		hiz = 0.2f;
		
	}
	
	public void  onunebak () {
		RaycastHit onundeki;
		Vector3 ileri;
		ileri = transform.TransformDirection (Vector3.forward);
		if (Physics.Raycast (transform.position, ileri, out onundeki, 5)) 
		{
			hiz = 0.15f;
			hizlanmi = false;
		}        
	}
}
