/*
 * Moves a cork left along its local x at 4 units per second. It is destroyed after 3.2 seconds or
 * on touching a pipe, scenery or a ball clone.
 */
using UnityEngine;

[System.Serializable]
public class rolhaCanoBase : MonoBehaviour {

	public void Start () {}
	
	public void Update () {
		
		transform.Translate(-4 * Time.deltaTime,0,0);
		Destroy (gameObject,3.2f);
	}

	public void OnCollisionEnter2D (Collision2D colidiu) {
		
		if (colidiu.gameObject.CompareTag ("cano")) {
			Destroy(gameObject);
		}
		if(colidiu.gameObject.CompareTag("cenario")){
			Destroy (gameObject);
		}

		if(colidiu.gameObject.name == "Bola(Clone)") {
			Destroy (gameObject);
		}
	}
}
