/*
 * A flyer that glides between posicaoInicial and posicaoFinal, switching target every
 * distanciaTrajeto seconds. A player hit disables its collider and adds one to canvas.chances and
 * fases.valor. It then shows the dead sprite, sinks each frame and is destroyed two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class joaninha : voadores {

	public void Start () {
	
		SpriteMorto.SetActive (false);
		// col has to be set here because the collision handler disables it.
		col = GetComponent<Collider2D> ();
	}
	
	public override void Update () {
		
		tempoAumento += Time.deltaTime;
		
		relogio ();
		voar ();
		morreu ();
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

	public IEnumerator OnCollisionEnter2D (Collision2D colidiu) {
	
		if (colidiu.gameObject.CompareTag ("Player")) {
			
			col.enabled = false;
			canvas.chances++;
			morto = true;
			SpriteVivo.SetActive (false);
			SpriteMorto.SetActive (true);
			fases.valor++;
			yield return new WaitForSeconds (2);
			Destroy (gameObject);
		}

	}

	public void morreu(){

		if(morto)
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x,transform.position.y-1,transform.position.z), velMorto * Time.deltaTime);
	
	}
}
