/*
 * Controls one level-select tile, whose nome has the form "faseN". It lights up to three stars
 * from data.placarFinal, keeps a lock overlay until the level qualifies, and loads the level on
 * click if a life remains. Level N qualifies when the total stars reach 3N − 3 or when
 * data.faseMaximaJogada has already reached N.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class btnSelecaoFase : MonoBehaviour
{
	public string nome;
	public GameObject[] estrelasAcessas;
	public GameObject[] estrelasPainelVazio;
	public GameObject bloqueioAtivo;
	
	public virtual void Start ()
	{
		// Stars are drawn half a second after start. The lock begins shown, and Update hides it
		// once the level qualifies.
		Invoke ("ativaEstrela", 0.5f);
		bloqueioAtivo.SetActive (true);
	}
	
	public virtual void Update ()
	{
		telaBloqueada ();
	}

	public virtual void OnMouseDown ()
	{
		// A click only counts when nome matches this object's name and at least one life remains.
		if(nome == gameObject.name && data.vida >= 1) 
			iniciaFase ();
	}
	
	public virtual void iniciaFase ()
	{
		if(nome == "fase1")
			Application.LoadLevel ("fase 1"); 
		// Level f needs 3f − 3 stars, so level 5 needs 12, unless faseMaximaJogada has already
		// reached f. Level 1 always loads.
		for(byte f = 2; f < 101; f++){
			if(nome == "fase" + f && data.estrelasTotal >= f * 3 - 3 || nome == "fase" + f && data.faseMaximaJogada >= f)
				Application.LoadLevel ("fase " + f); 
		}
	}

	public virtual void ativaEstrela ()
	{
		for(byte f = 0; f < 101; f++){
			if(nome == "fase" + f){
				// A score from 0 to 3 lights that many stars and shows empty frames for the rest,
				// and the value is saved under "pFinal" plus the level number. Any other value
				// changes nothing.
				if(data.placarFinal[f] == 0){
					estrelasAcessas[0].SetActive (false);
					estrelasAcessas[1].SetActive (false);
					estrelasAcessas[2].SetActive (false);
					estrelasPainelVazio[0].SetActive (true);
					estrelasPainelVazio[1].SetActive (true);
					estrelasPainelVazio[2].SetActive (true);
					PlayerPrefs.SetInt ("pFinal" + f, data.placarFinal[f]);
				}
				if(data.placarFinal[f] == 1){
					estrelasAcessas[0].SetActive (true);
					estrelasAcessas[1].SetActive (false);
					estrelasAcessas[2].SetActive (false);
					estrelasPainelVazio[0].SetActive (false);
					estrelasPainelVazio[1].SetActive (true);
					estrelasPainelVazio[2].SetActive (true);
					PlayerPrefs.SetInt ("pFinal" + f, data.placarFinal[f]);
				}
				if(data.placarFinal[f] == 2){
					estrelasAcessas[0].SetActive (true);
					estrelasAcessas[1].SetActive (true);
					estrelasAcessas[2].SetActive (false);
					estrelasPainelVazio[0].SetActive (false);
					estrelasPainelVazio[1].SetActive (false);
					estrelasPainelVazio[2].SetActive (true);
					PlayerPrefs.SetInt ("pFinal" + f, data.placarFinal[f]);
				}
				if(data.placarFinal[f] == 3){
					estrelasAcessas[0].SetActive (true);
					estrelasAcessas[1].SetActive (true);
					estrelasAcessas[2].SetActive (true);
					estrelasPainelVazio[0].SetActive (false);
					estrelasPainelVazio[1].SetActive (false);
					estrelasPainelVazio[2].SetActive (false);
					PlayerPrefs.SetInt ("pFinal" + f, data.placarFinal[f]);
				}
			}
		}
	}

	public virtual void telaBloqueada ()
	{
		// Uses the same unlock test as iniciaFase. The lock is only ever hidden here and never
		// shown again.
		for(byte f = 0; f < 101; f++){
			if(nome == "fase" + f)
				if(nome == "fase" + f && data.estrelasTotal >= f * 3 - 3 || nome == "fase" + f && data.faseMaximaJogada >= f){
					bloqueioAtivo.SetActive (false);
				}
		}
	}
}
