using UnityEngine;
/// <summary>
/// Keeps road pieces 30 units long laid ahead of the driver along z.
/// </summary>
public class yololusturmabolumc : MonoBehaviour{

public GameObject yol;
public GameObject surucu;
private double konum;
private int  y;

//3 bölüm baştan
void  Start (){
		// Three pieces are placed at z = 0, 30 and 60, leaving y at 90.
		for( int i = 0; i < 3; i++)
		{
//o kadar bölümü üst üste yerleştiriyo
		Instantiate(yol, new Vector3(0,0,y), Quaternion.identity);
		y += 30;
		}
	}
	
	
	void  Update (){
//sürekli sürücünün yeri ölçülüyor, z konumları
	konum = surucu.transform.position.z;
//oluşturulan bölümleri aşıyo olacak mı diye bakıyo
	if((y-konum)<190)
		{
			Instantiate(yol, new Vector3(0,0,y), Quaternion.identity);		
			y += 30;
			}
	}
}
