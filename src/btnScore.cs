/*
 * A click toggles a score panel and plays sound 0. While the panel is open, a timer closes it by
 * itself after 3 seconds and plays sound 14.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class btnScore : MonoBehaviour
{
	public GameObject objeto;
	public bool ativo;
	public SpriteRenderer sr;
	public float tempo;

	public virtual void Start ()
	{
		sr = GetComponent <SpriteRenderer>();
	}
	
	public virtual void Update () 
	{
		mostrarPainelScore();
		fecharPainelScore();
	}

	public virtual void OnMouseDown ()
	{
		ativo = !ativo;
		som.idSom = 0;
		som.toca = true;
	}

	public virtual void mostrarPainelScore ()
	{
		if(ativo == true){
			objeto.SetActive (true);
		} else if(ativo == false)
		{
			// Clearing the timer whenever the panel is hidden makes each opening last a full 3
			// seconds.
			tempo = 0;
			objeto.SetActive (false);
		}
	}

	public virtual void fecharPainelScore ()
	{
		if(ativo == true){
			tempo += Time.deltaTime;
			if(tempo >= 3){
				tempo = 0;
				som.idSom = 14;
				som.toca = true;
				ativo = false;
			}
		}
	}
	
}
