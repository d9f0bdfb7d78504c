using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class cameraNaFase : MonoBehaviour
{
	public Text quantEstrelas;
	/// <summary>
	/// Static flags set by the step buttons; bloq is cleared on button release.
	/// </summary>
	[NonSerialized]
	static public bool adianta;
	[NonSerialized]
	static public bool atraza;
	[NonSerialized]
	static public byte bloq;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		quantidadeEstrelas();
	}

	public virtual void quantidadeEstrelas ()
	{
		// Shows the stored record star total, not the current estrelasTotal used for unlocking.
		quantEstrelas.text = string.Empty + data.estrelasTotalRecord;
	}
}
