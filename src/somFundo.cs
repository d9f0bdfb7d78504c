/*
 * Keeps one background music player across scene loads, picks its clip from the loaded scene every
 * frame and restarts playback whenever it stops. While som.toca is set the volume drops near 0.3
 * and returns near 0.8 about 0.3 s later; the music pauses while canvas.painelSairAtivo is set.
 */
using UnityEngine;

public class somFundo : MonoBehaviour 
{
	public AudioClip[] musica;
	public AudioSource aS;
	[SerializeField] private byte cenaAtual;
	private GameObject[] audios;

	public float contador = 0;

	public bool podeContar = false;

	public void Awake()
	{
		NaoDestroi ();
	}

	void Start () 
	{
		definirAS ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		tocaSom ();
		definirCenaAtual ();
		alturaVolume ();
		relogio ();
		pausarSomFundo ();
	}

	public void tocaSom()
	{
		switch (cenaAtual) 
		{
			case 0:
				if (!aS.isPlaying)
					aS.Play ();
				break;

			case 1:
				if (!aS.isPlaying)
					aS.Play ();
				break;

			case 2:
				if (!aS.isPlaying)
					aS.Play ();
				break;

			case 3:
				if (!aS.isPlaying)
					aS.Play ();
				break;
		}
	}

	public void NaoDestroi()
	{
		// Every music player must carry the audio tag for this count to find it.
		audios = GameObject.FindGameObjectsWithTag ("audio");
		// The copy that a scene brings is removed, keeping the one music player already playing.
		if (audios.Length > 1)
			Destroy (gameObject);

		DontDestroyOnLoad (gameObject);

	}

	public void definirAS()
	{
		aS = GetComponent<AudioSource> ();
	}

	/// <summary>
	/// The names titulo and tutorial are checked first, so their build index does not matter; index
	/// 15 gets musica[2] and index 70 musica[3], both as cenaAtual 2, so musica needs five clips.
	/// </summary>
	public void definirCenaAtual()
	{
		if (Application.loadedLevelName == "titulo" || Application.loadedLevelName == "tutorial") 
		{
			cenaAtual = 0;
			aS.clip = musica [0];
		}

		else if (Application.loadedLevel > 0 && Application.loadedLevel < 10) 
		{
			cenaAtual = 1;
			aS.clip = musica [1];
		}

		else if (Application.loadedLevel >= 10 && Application.loadedLevel < 62) 
		{
			cenaAtual = 2;
			aS.clip = musica [2];
		}

		else if (Application.loadedLevel >= 62 && Application.loadedLevel < 76) 
		{
			cenaAtual = 2;
			aS.clip = musica [3];
		}

		else if (Application.loadedLevel >= 76 && Application.loadedLevelName != "tutorial") 
		{
			cenaAtual = 3;
			aS.clip = musica [4];
		}
	}

	public void alturaVolume()
	{
		if (som.toca) 
		{
			podeContar = true;
			// Lerp from 0.3 toward the current volume by the frame time lands near 0.3: from 0.8
			// at 0.016 s it gives 0.308.
			aS.volume = Mathf.Lerp (0.3f, aS.volume, Time.deltaTime);
		}

		if (contador >= 0.3f) 
		{
			// The same pattern toward 0.8 turns 0.308 into about 0.792.
			aS.volume = Mathf.Lerp (0.8f, aS.volume, Time.deltaTime);
			podeContar = false;
			contador = 0;
		}
    }

	public void relogio()
	{
		if(podeContar)
			contador += Time.deltaTime;
	}

	public void pausarSomFundo()
	{
		if (canvas.painelSairAtivo)
			aS.Pause ();
	}
}
