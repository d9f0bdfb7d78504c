/*
 * Drives a minutes-and-seconds countdown display from the static contador, which holds the
 * seconds, and minutosRestantes. Each frame it regroups exact multiples of 60, prints both with
 * leading zeros and lowers contador by frame time, then hides objetoRelogio a second after
 * contador reaches zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class relogio : MonoBehaviour 
{

	//textos do relógio
	public Text minutos;
	public Text segundos;
	public Text doisPontos;
	//variables 
	public static byte tempo;
	public float  contadorCopia;
	public static float contador = 0;
	public static byte minutosRestantes;

	public GameObject objetoRelogio;


	// Use this for initialization
	void Start() 
	{
		divideMinutos();

        contador = 60;
	
	}
	
	// Update is called once per frame
	void Update()
	{
		divideMinutos();
		divideSegundos();
		minutos.text = "0" + minutosRestantes;
		tempo = (byte)contador;
		contadorCopia = contador;

		mostraSegundos();
		contaSegundos();

		// A new coroutine starts every frame; it acts once contador has run out.
		StartCoroutine (desativaTempo ());

    }


	/// <summary>
	/// Matches only exact values, in practice the 60 set in Start: the first Update sets
	/// minutosRestantes to 1, then divideSegundos drops it to 0, so the display starts at 00 and
	/// 60.
	/// </summary>
	public void divideMinutos()
	{
		for(byte c = 1; c < 5; c++)
			if (contador == (c*60)) {
				minutosRestantes = c;
				contador = 60;
			}
		
	}

	public void divideSegundos()
	{
		for(byte c = 0; c < 5; c++)
			if (minutosRestantes == c && contador == 60) 
			{
				minutosRestantes--;
				contador = 60;
			}
		
	}

	public void mostraSegundos()
	{
		if (tempo >= 10)
			segundos.text = string.Empty + tempo;
		else
			segundos.text = "0" + tempo;

	}

	public void contaSegundos()
	{

		if( contador > 0 )
		{
			contador -= Time.deltaTime;
			// This tempo value is replaced by (byte)contador at the start of the next Update,
			// before it is shown.
			tempo = (byte)(tempo - Time.deltaTime);
        }

	}

	IEnumerator desativaTempo()
	{
		if(contador <= 0)
		{
			yield return new WaitForSeconds(1);
			objetoRelogio.SetActive(false);
		}
	}

	public void somTempoFinal()
	{
		switch (tempo) {
		case 5:

			break;
		}
	}
}
