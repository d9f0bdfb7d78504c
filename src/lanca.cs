/*
 * Moves a spear up its local y at 4 units per second. It is destroyed after three seconds or on
 * touching a pipe, scenery or a ball. Scenery and ball contacts also decrement canhao.totalBolas
 * and zero local.quantToques.
 */
using UnityEngine;

[System.Serializable]
public class lanca : MonoBehaviour {
	
	public void Start () {}
	
	public void Update () {
		
		transform.Translate(0,4 * Time.deltaTime,0);
		Destroy (gameObject,3);
	}

	
	public void OnCollisionEnter2D (Collision2D colidiu) {
		
		if (colidiu.gameObject.CompareTag ("cano")) {
			Destroy(gameObject);
		}
		if(colidiu.gameObject.CompareTag("cenario")){
			
			canhao.totalBolas--;
			local.quantToques = 0;
			Destroy (gameObject);
		}
		if(colidiu.gameObject.name == "Bola(Clone)") {
			
			canhao.totalBolas--;
			local.quantToques = 0;
			Destroy (gameObject);
		}
	}
}
