/*
 * Plays the clip its AudioSource starts with, at full volume, each time a 2D collision with a
 * cenario-tagged object begins.
 */
using UnityEngine;

public class somIndividual : MonoBehaviour 
{
	AudioClip som;
	AudioSource aS;
	void Start () 
	{
		definirAS ();
	}

	void OnCollisionEnter2D(Collision2D colidiu) 
	{

		if(colidiu.gameObject.CompareTag("cenario"))
		tocaSom ();
	}

	public void tocaSom()
	{
		aS.clip = som;
		aS.volume = 1;
		aS.Play();
	}

	void definirAS()
	{
		aS = GetComponent<AudioSource>();
		som = aS.clip;
	}
}
