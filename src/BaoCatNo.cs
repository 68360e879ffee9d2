/*
 * Destroys its own GameObject when phahuy is called.
 */
using UnityEngine;

public class BaoCatNo : MonoBehaviour {
	
	void phahuy(){
		Destroy(gameObject);
	}
}
