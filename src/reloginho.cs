/*
 * Counts down a wait shown as two-digit seconds: Start sets the static contador to
 * data.faseMaximaJogada × 2 + 8, so 6 gives 20, and each frame lowers it until it passes zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class reloginho : MonoBehaviour
{

	public Text segundos;
	public static byte tempo;

	float contadorCopia;

	public static float contador;

	public GameObject relogio;

	// Use this for initialization
	void Start () 
	{
		minutosEspera ();
	}

	void Update()
	{
		mostraSegundos();
		contaSegundos();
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
			// The cast drops the fraction, so 9.7 s shows as 09.
			tempo = (byte)contador;
        }

    }

	public void minutosEspera()
	{
		contador = (data.faseMaximaJogada * 2f) + 8;
    }
}
