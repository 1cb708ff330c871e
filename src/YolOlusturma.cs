using UnityEngine;

public class YolOlusturma : MonoBehaviour {

	public GameObject yol;
	public GameObject surucu;
	private double konum;
	private int y=0;


	// Use this for initialization
	void  Start () {
		for(int i=0; i<3; i++)
		{

			Instantiate (yol, new Vector3 (0, 0, y), Quaternion.identity);
			y=y+30;
		}
	
	}
	
	// Update is called once per frame
	void  Update () {

		konum = surucu.transform.position.z;
		// Keeps road pieces laid until the last one is at least 100 units ahead of the driver;
		// adds one 30-unit piece per frame.
		if (!(y-konum>=100)) {
			Instantiate (yol, new Vector3(0,0,y),Quaternion.identity);
			y=y+30;}


	
	}
}
