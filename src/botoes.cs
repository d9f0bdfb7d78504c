/*
 * Handles clicks on menu and in-game buttons, telling them apart by the nomeObjeto field or by the
 * GameObject's own name. Most branches request a sound through som.idSom and som.toca, reset
 * shared counters in local and canvas, and load a scene. Many wait briefly before loading so the
 * click sound starts first. The level-page arrows work with cameraNaFase: a press sets adianta or
 * atraza, and the release clears both flags and bloq so the next press can move the page again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class botoes : MonoBehaviour
{
	/// <summary>
	/// Set on every press and cleared when any instance of this script starts.
	/// </summary>
	[NonSerialized]
	static public bool atirou;
	public string nomeObjeto;

	public virtual void Start ()
	{
		atirou = false;
	}

	/// <summary>
	/// Runs as a coroutine so that branches can wait before loading. Only the first matching branch
	/// runs, and branches ending in yield break skip percorrerFases at the bottom.
	/// </summary>
	public virtual IEnumerator OnMouseDown ()
	{
		atirou = true;
		if(nomeObjeto == "painelModoNormal"){
			som.idSom = 11;
			som.toca = true;
			yield return new WaitForSeconds(0.12f);
			// A stored last level of 0 means none has been played yet, so play starts at level 1.
			if(data.ultimaFaseJogadaNumero == 0)
				Application.LoadLevel ("fase 1");
			else
				Application.LoadLevel ("fase " + data.ultimaFaseJogadaNumero);
			yield break;
		} else if(nomeObjeto == "txtStart"){
			som.idSom = 11;
			som.toca = true;
			yield return new WaitForSeconds(0.12f);
			Application.LoadLevel ("fase " + 1);
			yield break;
		} else if(nomeObjeto == "reinicio"){
			som.idSom = 16;
			som.toca = true;
			yield return new WaitForSeconds(0.12f);
			local.quantToques = 0;
			canvas.jogadas = 0;
			Application.LoadLevel ("fase " + 1);
			yield break;
		} else if(nomeObjeto == "btnRepetir" && data.vida > 0){
			// The scene name is read before the wait, so the same level is the one reloaded.
			string nameCena = Application.loadedLevelName;
			som.idSom = 16;
			som.toca = true;
			yield return new WaitForSeconds(0.4f);
			canvas.fimGame = false;
			local.quantToques = 0;
			canvas.jogadas = 0;
			Application.LoadLevel (nameCena);
			yield break;
		} else if(name == "btnFasePosterior" ){
			local.quantToques = 0;
				// Checks each "fase N" name and loads the next level only when the current one has
				// a stored score above zero.
				for(var f = 0; f < 101; f++){
					if(Application.loadedLevelName == "fase " + f && data.placarFinal[f] > 0){
						f++;
						Application.LoadLevel ("fase " + f);
					}
				}
			yield break;
		} else if(nomeObjeto == "btnSim"){
			som.idSom = 11;
			som.toca = true;
			Application.Quit();
			yield break;
		} else if(name == "btnCompra"){
			data.painelCompraAtivo = true;
			yield break;
		} else if(name == "btnVoltarPainelFG"){
			data.painelCompraAtivo = false;
			yield break;
		} else if(name == "btnMenu"){
			som.idSom = 11;
			som.toca = true;
			// Closes the exit panel and returns to the title scene asynchronously. With no yield
			// break, this branch also reaches percorrerFases, which does nothing for this name.
			StartCoroutine (desativaPainelSair ());
			canhao.totalBolas--;
			Application.LoadLevelAsync ("titulo");
		} else if(name == "txtTutorial"){
			StartCoroutine (carregarCena ("tutorial"));
			som.idSom = 0;
			som.toca = true;
			yield break;
		} else if(name == "txtCreditos"){
			StartCoroutine(carregarCena("creditos"));
			som.idSom = 0;
			som.toca = true;
			yield break;
		}else if(name == "txtTutorialRetorno" || name == "btnVoltar"){
			som.idSom = 0;
			som.toca = true;
			yield return new WaitForSeconds(0.12f);
			Application.LoadLevel ("titulo");
			yield break;
		} else if(name == "txtConquistas"){
			Application.LoadLevel ("medalhas");
			som.idSom = 0;
			som.toca = true;
			yield break;
		} else if(name == "btnIdioma"){
			// Steps through language indexes and wraps back to 0 once the value passes 9.
			data.idioma++;
			PlayerPrefs.SetInt ("idioma", data.idioma);
			if(data.idioma > 9)
				data.idioma = 0;
			som.idSom = 0;
			som.toca = true;
			yield break;
		} else if(name == "btnFaseAnterior"){
			local.quantToques = 0;
			for(byte d = 0; d < 101; d++){
				if(Application.loadedLevelName == "fase " + d){
					// Level N sits at build index N, so the previous level is d - 1.
					int faseAnterior = d - 1;
					if(faseAnterior >= 0)
						Application.LoadLevel (faseAnterior);
					else
						print ("d2 é menor que zero, d2 é: " + faseAnterior);
				}
			} yield break;
		}
		percorrerFases();
	}
	
	
	/// <summary>
	/// Every release other than btnNao ends a page-step press, so holding an arrow moves the page
	/// only once.
	/// </summary>
	public virtual void OnMouseUp ()
	{
		if(nomeObjeto == "btnNao"){
			som.idSom = 11;
			som.toca = true;
			StartCoroutine (desativaPainelSair ());
		} else {	
		bloqueiaPercorreSemLimites();
		}
	}

	public virtual void percorrerFases ()
	{
		if(name == "btnAdianto")
			cameraNaFase.adianta = true;
		else if(name == "btnAtrazo")
			cameraNaFase.atraza = true;
	}
	
	/// <summary>
	/// Resetting bloq to 0 re-arms cameraNaFase.percorrer for the next press.
	/// </summary>
	public virtual void bloqueiaPercorreSemLimites ()
	{
		cameraNaFase.adianta = false;
		cameraNaFase.atraza = false;
		cameraNaFase.bloq = 0;
	}
	
	public virtual void menuCompras ()
	{
		if(nomeObjeto == "btnCompra"){

		}
	}

	public virtual IEnumerator desativaPainelSair ()
	{
		// WaitForSeconds runs on scaled time, so timeScale is restored first; at 0 the wait would
		// never end.
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.01f);
		canvas.painelSairAtivo = false;
	}

	/// <summary>
	/// Loads the named scene asynchronously and yields one frame at a time until loading finishes.
	/// </summary>
	public virtual IEnumerator carregarCena (string SceneIndex){
		AsyncOperation operation = SceneManager.LoadSceneAsync(SceneIndex);

		while(!operation.isDone){
			yield return null;
		}
	}
}
