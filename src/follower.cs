/*
 * Steers its object through the children of spawnPoints in order, turning toward each one and
 * moving a third of a unit per frame, then loops back to the first.
 */
using UnityEngine;

public class follower : MonoBehaviour
{
		public Transform spawnPoints;
		private Transform [] waypoint = new Transform[100];
		private float mesafe;
		private int sayac ;
		 
		void Start ()
		{
		 	int i = 0;
			foreach (Transform point in spawnPoints) {
				waypoint [i] = point;
				i++;
			}
	 
		}
	 
	 
		void Update()
		{
	 
			mesafe = Vector3.Distance (transform.position, waypoint [sayac].position);
			Vector3 yonum = waypoint [sayac].position - transform.position;
	 
			Quaternion rotasyonum = Quaternion.LookRotation (yonum);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotasyonum, Time.deltaTime * 2);
	 
			transform.Translate (Vector3.forward/3);
	 
			if (mesafe <= 1)
			{
				sayac++;
			}
	 
			// An empty slot past the last child, or the end of the array, sends it back to
			// waypoint 0.
			if (sayac >= waypoint.Length || waypoint [sayac] == null)
			{
				sayac = 0;
			}
	 
		}
}
