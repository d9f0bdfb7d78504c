/*
 * Drives one fired ball: each frame it eases a pivot toward the aim, moves forward along its local
 * z axis, and removes itself after ten seconds of accumulated motion. Collisions decide the
 * outcome by tag or object name. Hitting the goal records a star score for the current level and
 * ends the game. Pipes, scenery and buttons spawn one impact effect, request a sound through the
 * static som fields and destroy the ball. Every removal path lowers canhao.totalBolas and resets
 * local.quantToques, and other scripts read these to know the shot is over.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class bola : MonoBehaviour
{
	public Transform mira;
	public Rigidbody2D rb;
	public Transform alvo;
	public Transform eixo;
	public Vector2 mousePosition;
	public float vel;
	public float acelerador;
	public Collider2D col;
	public float bounciness;
	public GameObject particulaPow;
	/// <summary>
	/// Counts impact effects spawned by this ball; the quantPow &lt; 1 checks cap it at one even
	/// when several collisions happen.
	/// </summary>
	byte quantPow;
	/// <summary>
	/// Seconds this ball has spent moving, summed only over frames where its velocity is nonzero.
	/// </summary>
	public float tempo;

	public virtual void Start ()
	{
		rb = GetComponent <Rigidbody2D>();
		col.GetComponent <Collider2D>();
		// Start overwrites any inspector value, so the ball always travels 7 units per second.
		vel = 7f;
		acelerador = 0.7f;
	}
	
	public virtual void Update () 
	{
		tiro();
		semDestinoFinal();
	}
	
	public virtual void tiro ()
	{
		mirar();
		// Moves eixo's x angle a fraction 10 * deltaTime of the way toward mira's each frame. At
		// 60 fps that is about one sixth of the remaining gap, so the pivot eases toward the aim
		// instead of snapping.
		var rota = Mathf.Lerp (eixo.rotation.eulerAngles.x, mira.rotation.eulerAngles.x, 10 * Time.deltaTime);
		var rotacaoEixo = eixo.rotation;
		Vector3 angulos = rotacaoEixo.eulerAngles;
		angulos.x = rota;
		rotacaoEixo.eulerAngles = angulos;
		eixo.rotation = rotacaoEixo;
		// Moves along the ball's own z axis, so the direction comes from its current rotation and
		// not from the rigidbody.
		transform.Translate (0, 0, vel * Time.deltaTime);
	}
	
	public virtual void tiroDois ()
	{
		transform.Translate (0, 0, vel * Time.deltaTime);
	}
	
	public virtual void mirar ()
	{
		// While canhao.segue is set, the object named local is looked up again every frame and
		// mira is pointed at it; otherwise the target is dropped.
		if(canhao.segue == true){
			alvo = GameObject.Find("local").transform;
			mira.transform.LookAt (alvo);
		} else {
			alvo = null;
		}
	}

	/// <summary>
	/// Each tag or name check below is independent. Destroy only takes effect after the current
	/// frame, so one collision can pass through several blocks.
	/// </summary>
	public virtual void OnCollisionEnter2D (Collision2D colidiu)
	{
		if(colidiu.gameObject.CompareTag ("cano")) {
			alvo = null;
			if(quantPow < 1) {
				Instantiate (particulaPow, new Vector3 (transform.position.x, transform.position.y, 0), particulaPow.transform.rotation);
				quantPow++;
			}
			data.mexerCenarioAtivo = true;
			rb.velocity = new Vector2 (2f, 2f);
			canhao.segurancaDoTiro = true;
			local.quantToques = 0;
			canhao.totalBolas--;

			// The sound depends on the struck object's name: 12 for the first two names, 13 for
			// "GOTA(Clone)", and 10 for any other pipe.
			if(colidiu.gameObject.name == "JOANINHA"){
				som.idSom = 12;
				som.toca = true;
			} else if(colidiu.gameObject.name == "Passaro voando"){
				som.idSom = 12;
				som.toca = true;
			} else if(colidiu.gameObject.name == "GOTA(Clone)"){
				som.idSom = 13;
				som.toca = true;
			} else {
				som.idSom = 10;
				som.toca = true;
			}
			Destroy (gameObject);
		} 
			
		if(colidiu.gameObject.CompareTag ("acertou")) {
			// Scene names "fase 0" to "fase 100" are matched, and the number picks the level's
			// slot in data.placarFinal. The score is only raised: chances 2 gives 3, 1 gives 2,
			// and 0 gives 1. For example, a stored 3 stays 3 when chances is 1.
			for(byte a = 0; a < 101; a++){
				if(Application.loadedLevelName == "fase " + a){
					if(data.placarFinal[a] < 3 && canvas.chances == 2){
						data.placarFinal[a] = 3;
						break;
					} else if(data.placarFinal[a] < 2 && canvas.chances == 1){
						data.placarFinal[a] = 2;
						break;
					} else if(data.placarFinal[a] < 1 && canvas.chances == 0){
						data.placarFinal[a] = 1;
						break;
					}
				}
			}
			rb.velocity = new Vector2 (0, 0);
			canhao.totalBolas--;
			local.quantToques = 0;
			canvas.fimGame = true;
			som.idSom = 2;
			som.toca = true;
			Destroy (gameObject);
		} else {
			// Any contact not tagged as the goal lowers the current level's stored score by one,
			// stopping at zero.
			for(byte s = 0; s < 101; s++){
				if(Application.loadedLevelName == "fase " + s){
					if(data.placarFinal[s] > 0){
						data.placarFinal[s] = (byte)(data.placarFinal[s] - 1);
				   }
				}
			}
		}
		
		if(colidiu.gameObject.CompareTag ("cenario")) {
			if(quantPow < 1) {
				Instantiate (particulaPow, new Vector3 (transform.position.x, transform.position.y, 0), particulaPow.transform.rotation);
				quantPow++;
			}
			rb.velocity = new Vector2 (2f, 2f);
			data.mexerCenarioAtivo = true;
			canhao.totalBolas--; 
			canhao.segurancaDoTiro = true;
			local.quantToques = 0;
			som.idSom = 6;
			som.toca = true;
			Destroy (gameObject);
		}
		
		if(colidiu.gameObject.CompareTag ("rebote")) 
			alvo = null;
		
		if(colidiu.gameObject.CompareTag ("setaDisparo")) {
			som.idSom = 7;
			som.toca = true;
			canhao.totalBolas--;
			local.quantToques = 0;
			Destroy (gameObject);
		}
		
		// Besides ending the shot, the hidden-pipe box gives back one chance through
		// canvas.chances.
		if(colidiu.gameObject.name == "CAIXA CANO OCULTO") {
			if(quantPow < 1) {
				Instantiate (particulaPow, new Vector3 (transform.position.x, transform.position.y, 0), particulaPow.transform.rotation);
				quantPow++;
			}
			data.mexerCenarioAtivo = true;	
			canvas.chances++;
			canhao.totalBolas--;
			canhao.segurancaDoTiro = true;
			local.quantToques = 0;
			som.idSom = 8;
			som.toca = true;
			Destroy (gameObject);
		}
		
		if(colidiu.gameObject.name == "BOTAO" || colidiu.gameObject.name == "BOTAO CAIXA(Clone)") {
			if(quantPow < 1) {
				Instantiate (particulaPow, new Vector3 (transform.position.x, transform.position.y, 0), particulaPow.transform.rotation);
				quantPow++;
			}
			// Only on level 29 does this button also advance fases.valor.
			if(Application.loadedLevelName == "fase " + 29) fases.valor++;
			canvas.chances++;
			canhao.totalBolas--;
			canhao.segurancaDoTiro = true;
			local.quantToques = 0;
			Destroy (gameObject);
		}
	}
	
	public virtual void semDestinoFinal ()
	{
		if(rb.velocity != Vector2.zero){
			tempo += Time.deltaTime;
			// Time spent stopped is not counted and tempo is never reset. So 6 seconds of motion,
			// a pause, and 4 more seconds still destroy the ball.
			if(tempo >= 10){
				canhao.totalBolas--;
				local.quantToques = 0;
				Destroy (gameObject);
			}
		}
	}
}
