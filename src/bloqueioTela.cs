/*
 * Clicking this object restores Time.timeScale to 1 and, a hundredth of a second later, sets
 * canvas.painelSairAtivo to false.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bloqueioTela : MonoBehaviour {

	public void OnMouseDown(){
	
		StartCoroutine(desativaPainelSair());
	
	}	

	public IEnumerator desativaPainelSair(){
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.01f);
		canvas.painelSairAtivo = false;

	}		
}
