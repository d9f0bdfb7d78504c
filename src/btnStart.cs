/*
 * On start, both panels are hidden, and the information panel is shown when the stored
 * primeiroAcesso is 0. Each click plays a sound, waits 0.12 seconds and then toggles obj.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnStart : MonoBehaviour {

	public GameObject obj;
	public GameObject painelInformativo;

	public void Start () {
	
		obj.SetActive (false);
		painelInformativo.SetActive (false);

		ativaPainelInformacao ();
	
	}

	public IEnumerator OnMouseDown(){
	
		som.idSom = 11;
		som.toca = true;
		yield return new WaitForSeconds (0.12f);

		if (obj.activeSelf)
			obj.SetActive (false);
		else
			obj.SetActive (true);

	}

	public void ativaPainelInformacao(){

		// PlayerPrefs.GetInt returns 0 for a key that has never been saved.
		data.primeiroAcesso = PlayerPrefs.GetInt ("primeiroAcesso");

		if (data.primeiroAcesso == 0)
			painelInformativo.SetActive (true);

	}
	
}
