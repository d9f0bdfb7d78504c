using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads the title, runs frames of 1/60 s and passes taps and keys from standard input on
/// (click X Y, key NAME, wait SECONDS, quit); after each command it prints what a player would see.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		PlayerPrefs.arquivo = "jogo.prefs.json";
		Cenas.Registrar ();
		Motor.Carregar ("titulo");
		Motor.Quadro (1 / 60f);
		Mostrar ();
		string linha;
		while (!Motor.encerrado && (linha = Console.ReadLine ()) != null) {
			string[] p = linha.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0)
				continue;
			if (p[0] == "quit")
				break;
			if (p[0] == "click" && p.Length == 3)
				Motor.Clicar (Numero (p[1]), Numero (p[2]));
			else if (p[0] == "key" && p.Length == 2) {
				Motor.Tecla (p[1]);
				Motor.Quadro (1 / 60f);
			} else if (p[0] == "wait" && p.Length == 2)
				Motor.Esperar (Numero (p[1]));
			else {
				Console.WriteLine ("? click X Y | key NAME | wait SECONDS | quit");
				continue;
			}
			Mostrar ();
		}
	}

	static float Numero (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	static void Mostrar ()
	{
		Console.WriteLine ("== " + Application.loadedLevelName + (Application.loadedLevel > 0 && Application.loadedLevel < 6 && data.placarFinal != null
			? "  (stars " + data.placarFinal[Application.loadedLevel] + ", lives " + data.vida + ")" : ""));
		foreach (GameObject g in Motor.ObjetosVivos ()) {
			Text t = g.GetComponent<Text> ();
			SpriteRenderer s = g.GetComponent<SpriteRenderer> ();
			Image i = g.GetComponent<Image> ();
			if (t && t.enabled)
				Console.WriteLine ("  " + g.name + ": " + t.text);
			else if ((s && s.enabled) || (i && i.enabled))
				Console.WriteLine ("  " + g.name + " " + (Vector2)g.transform.position);
		}
	}
}
