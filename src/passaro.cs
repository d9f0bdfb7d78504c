/*
 * A flyer that glides between posicaoInicial and posicaoFinal, switching target every
 * distanciaTrajeto seconds. A player hit adds one to canvas.chances and fases.valor, shows the
 * dead sprite and disables col. After that it sinks and is removed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class passaro : voadores {

	/// <summary>
	/// col is never assigned here, so it must already be set before a hit disables it.
	/// </summary>
	public void Start () {

		SpriteMorto.SetActive (false);
	}
	
	public override void Update () {
		
			tempoAumento += Time.deltaTime;
		
				relogio ();
				voar ();
				// morreu starts every frame. While morto, each call nudges the bird down once and
				// then waits two seconds to destroy it, so the earliest call decides when it
				// disappears.
				StartCoroutine(morreu ());
	}
	
	public override void voar(){

		if(!morto){
			
		if(troca)
			transform.position = Vector3.Lerp(transform.position, new Vector3(posicaoInicial.x,posicaoInicial.y,posicaoInicial.z), velMovimento * Time.deltaTime);
		else
			transform.position = Vector3.Lerp(transform.position, new Vector3(posicaoFinal.x,posicaoFinal.y,posicaoFinal.z), velMovimento * Time.deltaTime);
		}
	}
	
	public override void relogio(){
		
		if(tempoAumento >= distanciaTrajeto)
		{
			tempoAumento = 0;
			troca = !troca;
		}
		
	}
	
	public void OnCollisionEnter2D (Collision2D colidiu) {
		
		if (colidiu.gameObject.CompareTag ("Player")) {
			
			canvas.chances++;
			morto = true;
			SpriteVivo.SetActive (false);
			SpriteMorto.SetActive (true);
			fases.valor++;
			col.enabled = false;
		}

	}

	public IEnumerator morreu(){
	
		if (morto) {

			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x,transform.position.y-1,transform.position.z), velMorto * Time.deltaTime);
			yield return new WaitForSeconds(2);
			Destroy(gameObject);
		}
	}
}
