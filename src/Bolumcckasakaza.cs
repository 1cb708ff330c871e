/*
 * Calls kazaraporu on tirana's tirhareketbolumc component whenever anything enters this object's
 * trigger.
 */
using UnityEngine;

public class Bolumcckasakaza : MonoBehaviour {
	 tirhareketbolumc script;
	public GameObject tirana;
	
	void  Start () {
		script = ((tirhareketbolumc)tirana.GetComponent ("tirhareketbolumc"));
		
		
	}
	
	void  OnTriggerEnter () {
		
		script.kazaraporu ();
		
		
	}
}
