/*
 * Spawns a Fish from Resources 0.5 units above itself, and removes itself when DesWater is called.
 */
using UnityEngine;

public class CaNgoiLen : MonoBehaviour {
	void SpawnFish(){
		Instantiate(Resources.Load("Fish"),new Vector3(transform.position.x,transform.position.y+0.5f,0f),Quaternion.identity);
	}
	void DesWater(){
		Destroy(gameObject);
	}
}
