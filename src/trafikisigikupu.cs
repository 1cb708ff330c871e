/*
 * Marks a trigger zone as red or green, and tells the entering object's hareket script which
 * colour it is, both on entry and whenever the zone turns green.
 */
using UnityEngine;

public class trafikisigikupu : MonoBehaviour{
	
public bool isikrengi;


//aracın ışık scriptine ulaşması için gerekli olan değişkenler.
private hareket	script;
private GameObject araba;
//ıçindemi
public bool icindemi;

/// <summary>
/// Turning red does not notify a car already inside, which learns of red only when it enters.
/// </summary>
public void rengikirmiziyap (){
	isikrengi = false;	
}

public void rengiyesilyap (){
	isikrengi = true;
	if (icindemi)
		script.isikrengiyesil();
}

	
void OnTriggerEnter (Collider other){
	
	
	icindemi = true;
	// Only the latest entering object is kept.
	araba 	= other.gameObject;
	script	= (hareket)araba.GetComponent("hareket");
	
	if (isikrengi)
		script.isikrengiyesil();
	else
		script.isikrengikirmizi();
		
}

void OnTriggerExit (){
	icindemi = false;
}


}
