/*
 * Every 20 seconds, spawns one of three car prefabs at the x and z of one of three marker objects,
 * at a fixed height.
 */
using UnityEngine;

public class a : MonoBehaviour {

	public GameObject araba;
	public GameObject araba2;
	public GameObject araba3; 
	public GameObject nerde1;
	public GameObject nerde2;
	public GameObject nerde3;
	private int kac;
	private GameObject [] nereler = new GameObject[3];
	private GameObject[] arabalar = new GameObject[3];
	// Use this for initialization
	void  Start () {
		InvokeRepeating ("aracolustur",0, 20);
		nereler[0]=nerde1;
		nereler[1]=nerde2;
		nereler[2]=nerde3;
		arabalar[0]=araba;
		arabalar[1]=araba2;
		arabalar[2]=araba3;
	
	}
	
	// Update is called once per frame
	void  Update () {
	
	}
	void  aracolustur () {
		// The car and the marker are picked separately, so any of the nine pairs can occur.
		kac = Random.Range (0, 3);
		Instantiate (arabalar[Random.Range(0, 3)],new Vector3(nereler[kac].transform.position.x, 44.86402f, nereler[kac].transform.position.z),Quaternion.identity);
	}
}
