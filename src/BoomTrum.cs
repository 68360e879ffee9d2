/*
 * Moves linearly to x 124, y 0 over one second, then iTween calls Bumm, which turns on the
 * Animator. BangBangBang spreads copies of the "1943" resource, and Des removes the object.
 */
using UnityEngine;

public class BoomTrum : MonoBehaviour {
	
	void Start () {
		iTween.MoveTo(gameObject,iTween.Hash("x",124f,"y",0f,"time",1f,"oncomplete","Bumm","easetype",iTween.EaseType.linear));
		
	}
	void Bumm(){
		GetComponent<Animator>().enabled=true;
	}
	void BangBangBang(){
		// Seventeen copies rotated about z at 10°, 20° and so on up to 170°, a half-circle fan.
		for (int i=1;i<=17;i++){
			Instantiate(Resources.Load("1943"),transform.position,Quaternion.Euler(0f,0f,i*10));
		}
	}
	void Des(){
		Destroy(gameObject);
	}
	void Update () {
		
	}
}
