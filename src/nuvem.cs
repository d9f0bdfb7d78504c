/*
 * Drifts a cloud to the right at a random speed between 0.1 and 0.5 units per second, and destroys
 * it once x reaches 9.
 */
using UnityEngine;
 
[System.Serializable]
public class nuvem : MonoBehaviour {
 
public float random;
public float vel;

public void Start () {
	
  random = Random.Range(0.1f,0.5f);

 }
 
 public void Update () {
		
	   mover ();
		if (transform.position.x >= 9)
			Destroy (gameObject);
	}
 
 public void mover(){
	 
	 vel = random;
	 
	 transform.Translate(vel * Time.deltaTime,0,0);
}

}
