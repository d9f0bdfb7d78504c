using UnityEngine;

/// <summary>
/// The UI of a level: three chances, the end panel once the level is won, the failure panel when the
/// last chance is lost (which takes a life), and the level recorded as the last one played.
/// </summary>
[System.Serializable]
public class canvas : MonoBehaviour
{
	public static bool painelSairAtivo;
	public static bool fimGame;
	public static bool fracassoAtivo;
	public static byte chances;
	public static byte jogadas;
	public static float tempo;

	public GameObject painelFim;
	public GameObject painelFracasso;
	bool tempoGravado;

	public void Start ()
	{
		fimGame = false;
		fracassoAtivo = false;
		chances = 3;
		registraFase ();
	}

	public void Update ()
	{
		fracasso ();
		gravaTempo ();
		painelFim.SetActive (fimGame);
		painelFracasso.SetActive (fracassoAtivo);
	}

	/// <summary>
	/// Saves this level as the last one played, under the keys data.saves reads.
	/// </summary>
	public void registraFase ()
	{
		data.ultimaFaseJogada = Application.loadedLevelName;
		data.ultimaFaseJogadaNumero = Application.loadedLevel;
		data.jaHaviaJogado = 1;
		PlayerPrefs.SetString ("uFaseJogada", data.ultimaFaseJogada);
		PlayerPrefs.SetInt ("uFaseJogadaNum", data.ultimaFaseJogadaNumero);
		PlayerPrefs.SetInt ("jaHavia", data.jaHaviaJogado);
	}

	public void fracasso ()
	{
		if (chances == 0 && canhao.totalBolas <= 0 && !fimGame && !fracassoAtivo) {
			fracassoAtivo = true;
			if (data.vida > 0)
				data.vida--;
			PlayerPrefs.SetInt ("vid", data.vida);
		}
	}

	public void gravaTempo ()
	{
		if (fimGame && !tempoGravado) {
			tempoGravado = true;
			data.melhorTempo = tempo;
			PlayerPrefs.SetFloat ("melhorTempo", data.melhorTempo);
		}
	}
}
