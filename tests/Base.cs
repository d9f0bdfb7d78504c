using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new launch: no objects, no scenes, no saves, and the game's statics at their
/// defaults.
/// </summary>
public abstract class Base
{
	protected Base ()
	{
		Motor.Reiniciar ();
		PlayerPrefs.arquivo = null;
		PlayerPrefs.DeleteAll ();
		// The first-launch panel was seen, so that it doesn't cover the title; its own test clears this.
		PlayerPrefs.SetInt ("primeiroAcesso", 1);
		NovoLancamento ();
	}

	/// <summary>Puts every static of the game's scripts back as a new run would find it.</summary>
	protected static void NovoLancamento ()
	{
		foreach (Type t in typeof (data).Assembly.GetTypes ())
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
	}

	/// <summary>The game's scenes as example/ builds them, starting at the title.</summary>
	protected static void Jogo (string cena = "titulo")
	{
		Cenas.Registrar ();
		Motor.Carregar ("titulo");
		Motor.Quadro (1 / 60f);
		if (cena != "titulo")
			Motor.Carregar (cena);
		Motor.Quadro (1 / 60f);
	}

	/// <summary>A scene with nothing in it, so that loadedLevelName reads as in that scene.</summary>
	protected static void Vazia (string cena)
	{
		Motor.Cena (cena, () => { });
		Motor.Carregar (cena);
	}

	protected static void Quadros (int n = 1)
	{
		for (int i = 0; i < n; i++)
			Motor.Quadro (1 / 60f);
	}

	protected static GameObject Achar (string nome)
	{
		return GameObject.Find (nome);
	}
}
