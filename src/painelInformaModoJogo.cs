/*
 * Closes the panel on a mouse click while no exit panel is open. It saves primeiroAcesso as 1 so
 * that btnStart no longer shows its information panel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class painelInformaModoJogo : MonoBehaviour {

	public void Update () {
		
		StartCoroutine (fechaPainel ());
	}

	public IEnumerator fechaPainel(){
	
		if (Input.GetMouseButtonDown (0) && !canvas.painelSairAtivo) {
			data.primeiroAcesso = 1;
			PlayerPrefs.SetInt ("primeiroAcesso", data.primeiroAcesso);
			som.idSom = 14;
			som.toca = true;
			yield return new WaitForSeconds (0.12f);
					Destroy (gameObject);
		}
	}
}
