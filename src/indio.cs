/*
 * Animates an enemy whose id 0 instance switches between two poses. In the raised pose it holds a
 * spear (vel 0.8). In the tilted pose it throws one spear from a random point (vel 0.2). relogio
 * flips between the poses after vel seconds. A ball hit sets nocauteado, which lays the figure
 * flat for three seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class indio : MonoBehaviour {

	public float tempoAumento;
	public bool troca;
	public byte id;
	
	public GameObject lanca;
	public GameObject lancaDisparada;
	bool nocauteado;
	float vel;

	public GameObject[] posicaoLanca;
	public byte randomLanca;
	public byte totalLancas;

	public void Start () {

		// animar runs every 0.01 seconds instead of once per frame, and a new spear point is drawn
		// once per second.
		InvokeRepeating ("randomizarLanca", 0.01f, 1);
		InvokeRepeating( "animar", 0.01f, 0.01f);
	}

	public void Update () {

		tempoAumento += Time.deltaTime;
		
		relogio ();
		// A new nocaute coroutine starts every frame. While knocked out, each one waits three
		// seconds before clearing the flag.
		StartCoroutine(nocaute ());

	}

	public void relogio(){
		
		if(tempoAumento >= vel)
		{
			tempoAumento = 0;
			troca = !troca;
		}
		
	}

	public void animar(){

		if (id == 0) {
			if(!canvas.fracassoAtivo){

			if (!nocauteado) {

					if (transform.eulerAngles.z < 0.9f)
						transform.localScale = Vector3.Lerp (transform.localScale, new Vector3 (0.9f, 0.9f, 0.9f), 0.1f * Time.deltaTime);

					if (troca) {
						totalLancas = 0;
						vel = 0.8f;
						lanca.SetActive (true);
						transform.localScale = Vector3.Lerp (transform.localScale, new Vector3 (60, 60, 0), 0.7f * Time.deltaTime);
						transform.eulerAngles = Vector3.Lerp (transform.eulerAngles, new Vector3 (0, 0, 0.1F), 5 * Time.deltaTime);
			
						Vector3 pos = transform.position;
			
						pos.x = 6.74f;
			
						transform.position = pos;
				
					} else {
						vel = 0.2f;
						lanca.SetActive (false);
						transform.localScale = Vector3.Lerp (transform.localScale, new Vector3 (60, 60, 0), 0.7f * Time.deltaTime);
						transform.eulerAngles = Vector3.Lerp (transform.eulerAngles, new Vector3 (0, 0, 32.101f), 5 * Time.deltaTime);
			
						Vector3 pos = transform.position;
			
						pos.x = 6.27f;
			
						transform.position = pos;
				
						// totalLancas allows one spear per throwing phase, and the raised phase
						// sets it back to 0.
						if (totalLancas == 0) {
							totalLancas = 1;
							Instantiate (lancaDisparada, posicaoLanca [randomLanca].transform.position, posicaoLanca [randomLanca].transform.rotation);
						}
				}
			}
		}
		}
	}

	public void randomizarLanca(){

		if (id == 0)
			randomLanca = (byte)Random.Range (0, 4);
	}

	public IEnumerator nocaute(){
	
		if (nocauteado) {

			lanca.SetActive(false);
			transform.position = new Vector3(6.33333f,1.45f,0);
			transform.eulerAngles = Vector3.Lerp (transform.eulerAngles, new Vector3 (0, 0, 90), 100 * Time.deltaTime);

			yield return new WaitForSeconds(3);

			nocauteado = false;
		}
	}
	
	
	/// <summary>
	/// A ball hit starts the knockout anew, stopping the clears still pending from an earlier hit,
	/// and resets the touch count.
	/// </summary>
	public void OnCollisionEnter2D(Collision2D colidiu){
		
		if (colidiu.gameObject.name == "Bola(Clone)") {
			StopAllCoroutines ();
			nocauteado = true;
			local.quantToques = 0;
		}

	}
}
