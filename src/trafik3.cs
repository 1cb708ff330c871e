/*
 * Cycles three groups of traffic-light trigger cubes, and the light objects that go with them,
 * through a fixed rotation so that only one group is green at a time. Start caches each cube's
 * trafikisigikupu component and picks a starting state from whichever of kirmizi1 or yesil1 is
 * active. It then schedules isikyonetimi every 10 seconds. Each call reads hangiisik, turns one
 * group's cubes green and the rest red, swaps the kirmizi/yesil objects to match, and moves
 * hangiisik 0→1→2→0.
 */
using UnityEngine;

public class trafik3 : MonoBehaviour{

//trafik kuplerimiz
private trafikisigikupu	script1a;   
/// <summary>
/// Each cube GameObject must carry a trafikisigikupu component, because Start reads it once and
/// every later call goes through the cached script field.
/// </summary>
public GameObject trafikkupu1a;
private trafikisigikupu	script2a;
public GameObject trafikkupu2a;

private trafikisigikupu	script1b;
public GameObject trafikkupu1b;
private trafikisigikupu	script2b;
public GameObject trafikkupu2b;
private trafikisigikupu	script1c;
public GameObject trafikkupu1c;
private trafikisigikupu	script2c;
public GameObject trafikkupu2c;
//diğer taraf kuplerimiz
private trafikisigikupu	script3a;
public GameObject trafikkupu3a;
private trafikisigikupu	script3b;
public GameObject trafikkupu3b;	
private trafikisigikupu	script3c;
public GameObject trafikkupu3c;
//en alttaki kontrol yani hangi ışık.
public int hangiisik;

public GameObject kirmizi1;
public GameObject kirmizi1d;
public GameObject yesil1d;
public GameObject yesil1;
public GameObject kirmizi2;
public GameObject kirmizi2d;
public GameObject yesil2d;
public GameObject yesil2;
public GameObject kirmizi3;
public GameObject kirmizi3d;
public GameObject yesil3d;
public GameObject yesil3;

private bool kirmizimi1;
private bool kirmizimi2;

void  Start (){
		script1a    = (trafikisigikupu)trafikkupu1a.GetComponent("trafikisigikupu");
		script2a    = (trafikisigikupu)trafikkupu2a.GetComponent("trafikisigikupu");

		script1b	= (trafikisigikupu)trafikkupu1b.GetComponent("trafikisigikupu");
		script2b	= (trafikisigikupu)trafikkupu2b.GetComponent("trafikisigikupu");	
		script1c	= (trafikisigikupu)trafikkupu1c.GetComponent("trafikisigikupu");
		script2c	= (trafikisigikupu)trafikkupu2c.GetComponent("trafikisigikupu");

		script3a	= (trafikisigikupu)trafikkupu3a.GetComponent("trafikisigikupu");
		script3b	= (trafikisigikupu)trafikkupu3b.GetComponent("trafikisigikupu");
		script3c	= (trafikisigikupu)trafikkupu3c.GetComponent("trafikisigikupu");
		

		// If both kirmizi1 and yesil1 are inactive, neither branch runs and the cubes keep
		// whatever isikrengi they started with.
		if ( kirmizi1.active )
		{
			hangiisik=0;
			script1a.rengikirmiziyap();
			script2a.rengiyesilyap();
			script1b.rengikirmiziyap();
			script2b.rengiyesilyap();
			script1c.rengikirmiziyap();
			script2c.rengiyesilyap();
			script3a.rengikirmiziyap();
			script3b.rengikirmiziyap();
			script3c.rengikirmiziyap();
		
		}
		else if ( yesil1.active ){
			hangiisik=1;
			script1a.rengiyesilyap();
			script2a.rengikirmiziyap();
			script1b.rengiyesilyap();
			script2b.rengikirmiziyap();
			script1c.rengiyesilyap();
			script2c.rengikirmiziyap();
			script3a.rengikirmiziyap();
			script3b.rengikirmiziyap();
			script3c.rengikirmiziyap();
			
		}
		// The first call comes after 10 seconds and then one every 10 seconds, so each phase lasts
		// 10 seconds.
		InvokeRepeating("isikyonetimi",10,10);
	}
	
	//trafik isığını yönetir on saniyede bir
	void  isikyonetimi (){

		// Example of phase 0: group 1 (script1a–c) goes green and groups 2 and 3 go red, then
		// hangiisik becomes 1 so the next tick lands in the group 2 branch.
		if (hangiisik==0)
		{
			script1a.rengiyesilyap();
			script1b.rengiyesilyap();
			script1c.rengiyesilyap();
			script2a.rengikirmiziyap();
			script2b.rengikirmiziyap();
			script2c.rengikirmiziyap();
			script3a.rengikirmiziyap();
			script3b.rengikirmiziyap();
			script3c.rengikirmiziyap();
			
			kirmizi1d.active=false;
			yesil1d.active=true;
			kirmizi1.active=false;
			yesil1.active=true;
			// Changing the phase midway does not affect this call, because the else-if chain has
			// already chosen its branch.
			hangiisik=1;
			kirmizi2.active=true;
			yesil2.active=false;
			kirmizi2d.active=true;
			yesil2d.active=false;
			kirmizi3.active=true;
			yesil3.active=false;
			kirmizi3d.active=true;
			yesil3d.active=false;
		}
		else if (hangiisik==1)
		{
			script1a.rengikirmiziyap();
			script1b.rengikirmiziyap();
			script1c.rengikirmiziyap();
			script2a.rengiyesilyap();
			script2b.rengiyesilyap();
			script2c.rengiyesilyap();
			script3a.rengikirmiziyap();
			script3b.rengikirmiziyap();
			script3c.rengikirmiziyap();

			kirmizi1.active=true;
			yesil1.active=false;
			kirmizi1d.active=true;
			yesil1d.active=false;
			
			hangiisik=2;
			kirmizi2.active=false;
			yesil2.active=true;
			kirmizi2d.active=false;
			yesil2d.active=true;
			kirmizi3.active=true;
			yesil3.active=false;
			kirmizi3d.active=true;
			yesil3d.active=false;
		}
		else if (hangiisik==2)
		{
			script1a.rengikirmiziyap();
			script2a.rengikirmiziyap();
			script1b.rengikirmiziyap();
			script2b.rengikirmiziyap();
			script1c.rengikirmiziyap();
			script2c.rengikirmiziyap();
			script3a.rengiyesilyap();
			script3b.rengiyesilyap();
			script3c.rengiyesilyap();

			kirmizi1.active=true;
			yesil1.active=false;
			kirmizi1d.active=true;
			yesil1d.active=false;
			// The last phase sets hangiisik back to 0, which closes the three-step cycle.
			hangiisik=0;
			kirmizi2.active=true;
			yesil2.active=false;
			kirmizi2d.active=true;
			yesil2d.active=false;
			kirmizi3.active=false;
			yesil3.active=true;
			kirmizi3d.active=false;
			yesil3d.active=true;
		}
	}
}
