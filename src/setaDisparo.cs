/*
 * When the player touches this arrow, it shows the burst effect, hides its sprite and launches one
 * ball from bolaSaiDestePonto. Half a second later the burst hides. One second after that the
 * sprite returns and another ball can be launched.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class setaDisparo : MonoBehaviour {

	public GameObject bola;
	public GameObject ativaSetaEstouro;
	byte totalBolas;
	public SpriteRenderer rend;
	public GameObject bolaSaiDestePonto;

	 public void Start () {
	
		rend = GetComponent<SpriteRenderer> ();
		ativaSetaEstouro.SetActive (false);
	}

	 public void Update () {}

	public void destroir(){
	

		Destroy (gameObject, 0.5f);
	}

	public void lancaBola(){
	
			// totalBolas stops repeated touches during the 1.5 second cooldown from spawning more
			// balls.
			if (totalBolas == 0) {
				totalBolas++;
				Instantiate (bola, bolaSaiDestePonto.transform.position, bolaSaiDestePonto.transform.rotation);
			}
	}

	public IEnumerator OnCollisionEnter2D (Collision2D colisor) {
		
		if(colisor.gameObject.CompareTag("Player")){
			ativaSetaEstouro.SetActive(true);

			rend.enabled = false;

			lancaBola();

			yield return new WaitForSeconds(0.5f);
			
			ativaSetaEstouro.SetActive(false);
			
			yield return new WaitForSeconds(1f);
			
			rend.enabled = true;
			totalBolas = 0;
		}
			
	}	
	
}
