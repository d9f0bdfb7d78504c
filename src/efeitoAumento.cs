/*
 * Pulses the object's scale. relogio flips troca every limite seconds. baterCoracao eases the
 * scale toward scalaInicial while troca is true and toward scalaFinal otherwise, with z set to 0.
 */
using UnityEngine;

[System.Serializable]
public class efeitoAumento : MonoBehaviour {

	public float tempoAumento;
	public bool troca;
	public Vector3 scalaInicial;
	public Vector3 scalaFinal;
	public float limite;
	public float vel;
	
	public efeitoAumento(){
		
			tempoAumento = 2;
	}

	public void Start () {}

	
	public void Update () {
	
		tempoAumento += Time.deltaTime;
		relogio ();
		baterCoracao ();
	
	}

	public void relogio(){
	
		if(tempoAumento >= limite)
		{
			tempoAumento = 0;
			troca = !troca;
		}
		
	}

	public void baterCoracao(){
	
		// When the x scale is below 0.9, the scale first eases uniformly toward 0.9. The troca
		// lerp below still applies in the same frame.
		if (transform.localScale.x < 0.9f)
			transform.localScale = Vector3.Lerp(transform.localScale,new Vector3(0.9f,0.9f,0.9f), 0.1f * Time.deltaTime);


		if (troca)
			transform.localScale = Vector3.Lerp (transform.localScale, new Vector3 (scalaInicial.x, scalaInicial.y, 0), vel * Time.deltaTime); 
		else
			transform.localScale = Vector3.Lerp (transform.localScale, new Vector3 (scalaFinal.x, scalaFinal.y, 0), vel * Time.deltaTime);

	}

}
