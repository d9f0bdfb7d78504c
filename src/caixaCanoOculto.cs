/*
 * A box that floats with zero gravity until a ball clone hits it, which destroys the linked rope
 * and turns gravity on. When it lands on the scenery collider or the platform, it spawns a pipe
 * half a unit above itself and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class caixaCanoOculto : MonoBehaviour {

	public Rigidbody2D rb;
	public GameObject cano;
	public GameObject cordaParaDestruirAqui;

	public void Start () {

		rb = GetComponent<Rigidbody2D>();
		rb.gravityScale = 0f;
	}
	 public void Update () {



	}
	public void OnCollisionEnter2D (Collision2D colisor) {
		if (colisor.gameObject.name == "Bola(Clone)") {
			Destroy(cordaParaDestruirAqui);
		 	rb.gravityScale = 1f;

		}
		if(colisor.gameObject.name == "colisorCenario 1"){
				Instantiate(cano, new Vector3(transform.position.x, transform.position.y + 0.5f , transform.position.z), cano.transform.rotation);
			som.idSom = 9;
			som.toca = true;
		 	Destroy(gameObject);
		}
		if(colisor.gameObject.name == "PLATAFORMA"){
			
			Instantiate(cano, new Vector3(transform.position.x, transform.position.y + 0.5f , transform.position.z), cano.transform.rotation);
			Destroy(gameObject);
		}

	}

}
