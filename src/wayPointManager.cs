/*
 * Draws each child of this object as a green editor sphere, with lines joining them in child
 * order. lastPos carries over between redraws.
 */
using UnityEngine;
public class wayPointManager : MonoBehaviour{
	
	public Vector3 lastPos;
	
	public void OnDrawGizmos (){
	
		var points = (Transform) gameObject.GetComponentInChildren(typeof(Transform));
		
		foreach (Transform point in points)
		{
			Gizmos.color = Color.green;
			Gizmos.DrawSphere (point.position, 2);
			Gizmos.DrawLine (point.position, lastPos);
			lastPos = point.position;
		}
	}
}
