/*
 * Moves a launched ball forward and handles its collisions by tag. A hit on "acertou" saves a
 * level score from the remaining chances and ends the game. Any other contact lowers that score.
 * Pipe, arrow and scenery hits destroy the ball, with a sound or a single particle burst.
 */
using UnityEngine;

[System.Serializable]
public class bolaSetaDisparo : MonoBehaviour {

	public GameObject particulaPow;

	byte quantPow;

	public void Update () {
	
		// The ball travels along its local z at 7 units per second.
		transform.Translate (0,0,7 * Time.deltaTime);
	
	}

	public void OnCollisionEnter2D (Collision2D colidiu) {

		if (colidiu.gameObject.CompareTag("acertou")) {
			// The level index comes from matching the loaded scene name against "fase 0" to "fase
			// 100". For example, chances 2 on "fase 5" raises placarFinal[5] to 3 if it was lower.
			for (byte c = 0; c < 101; c++) {
				if (Application.loadedLevelName == "fase " + c) {
					if(data.placarFinal[c] < 3 && canvas.chances == 2){ data.placarFinal[c] = 3; break;}
					if(data.placarFinal[c] < 2 && canvas.chances == 1){ data.placarFinal[c] = 2; break;}
					if(data.placarFinal[c] < 1 && canvas.chances == 0){ data.placarFinal[c] = 1; break;}
				}
			}
			canhao.totalBolas--;
			local.quantToques = 0;
			canvas.fimGame = true;
			som.idSom = 2;
			som.toca = true;
			Destroy (gameObject);
		}else{
			// Every collision not tagged "acertou" takes one point off the current level's score,
			// stopping at zero.
			for (byte x = 0; x < 101; x++) {
				if (Application.loadedLevelName == "fase " + x && data.placarFinal[x] > 0) {
					data.placarFinal[x]--;					
				}
			}
		}

		if (colidiu.gameObject.CompareTag ("cano")) {
			// quantPow limits the particle burst to one per ball.
			if(quantPow < 1){
				Instantiate (particulaPow, new Vector3 (transform.position.x, transform.position.y, 0), particulaPow.transform.rotation);
				quantPow++;
			}
			som.idSom = 12;
			som.toca = true;	
			local.quantToques = 0;
			canhao.totalBolas--;
			Destroy (gameObject);
			
		}
		if (colidiu.gameObject.CompareTag ("setaDisparo")) {
			som.idSom = 7;
			som.toca = true;
			Destroy (gameObject);
		}		
		if(colidiu.gameObject.CompareTag("cenario")){
			if(quantPow < 1){
				Instantiate (particulaPow, new Vector3 (transform.position.x, transform.position.y, 0), particulaPow.transform.rotation);
				quantPow++;
			}
			Destroy (gameObject);
			
		}
	}

}
