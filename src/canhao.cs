using UnityEngine;

/// <summary>
/// The cannon of a level: while no ball is out, a tap fires a copy of bola from the cannon's position
/// and rotation, using one chance; the ball then aims at the marker "local" by itself.
/// </summary>
[System.Serializable]
public class canhao : MonoBehaviour
{
	public static bool segue;
	public static bool segurancaDoTiro;
	public static bool startTiro;
	// Balls out; several scripts decrement it when a ball ends.
	public static int totalBolas;

	public GameObject bola;

	public void Start ()
	{
		totalBolas = 0;
		segue = false;
		segurancaDoTiro = false;
		// Lets the tap that fires also place the marker, whichever of canhao and local updates first.
		startTiro = true;
	}

	public void Update ()
	{
		if (totalBolas <= 0)
			segurancaDoTiro = false;
		atirar ();
	}

	public void atirar ()
	{
		if (totalBolas <= 0 && Input.GetMouseButtonDown (0) && canvas.chances > 0 && !canvas.fimGame && !canvas.fracassoAtivo && !canvas.painelSairAtivo && !tutorial.tutorialAtivo) {
			totalBolas = 1;
			canvas.chances--;
			segue = true;
			Instantiate (bola, transform.position, transform.rotation);
		}
	}
}
