/*
 * Every 0.6 seconds, may spawn a random prefab from araclar in one of four lane x positions, 80 to
 * 99 units ahead of arac along z.
 */
using UnityEngine;

public class AracOlusturma : MonoBehaviour {


	public GameObject arac;
	private double konum;
	private int sayi;
	public GameObject[] araclar = new GameObject[8];
	private double aralik;
	private int rasgele;
	private double sure=0 ;
	private double[] gidisSeritleri = new double[4];
	private GameObject trafikArac;

	// Use this for initialization
	void  Start () {

		InvokeRepeating ("AracOlustur", 0.5f, 0.6f);
		sayi = 40;
		gidisSeritleri [0] = -4.714729f;
		gidisSeritleri [1] = -1.521326f;
		gidisSeritleri [2] = 1.8598870f;
		gidisSeritleri [3] = 4.886665f;

	}

	void AracOlustur()
	{
		// sure grows by 0.3 per call, so sayi falls from 40 to 30, then 20, then 10 as sure passes
		// 30, 60 and 120.
		sure = sure+0.3f;
			if(!(sure <= 30) && !(sure >= 60))
				sayi = 30;
		if(!(sure <= 60) && !(sure >= 120))
			sayi = 20;
		if(!(sure <= 120))
			sayi = 10;

		

		konum = arac.transform.position.z;
		rasgele = Random.Range (0, 100);
		// rasgele runs from 0 to 99, so with sayi at 40 a car spawns on 59 of 100 rolls.
		if (rasgele > sayi) {
			aralik = Random.Range (80, 100);
			trafikArac = araclar [Random.Range (0, 8)]; 
			Instantiate (trafikArac, new Vector3 ((float)gidisSeritleri [Random.Range (0, 4)], 1, (float)(konum + aralik)), Quaternion.identity);
		}

	}
	
	
}
