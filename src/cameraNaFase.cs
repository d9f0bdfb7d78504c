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
	public float larguraPagina;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		quantidadeEstrelas();
		percorrer();
	}

	/// <summary>
	/// One page along x per press, forward or back; bloq holds it to one step until the release.
	/// </summary>
	public virtual void percorrer ()
	{
		if (bloq == 0 && (adianta || atraza)) {
			bloq = 1;
			transform.position = transform.position + new Vector3 (adianta ? larguraPagina : -larguraPagina, 0, 0);
		}
	}

	public virtual void quantidadeEstrelas ()
	{
		// Shows the stored record star total, not the current estrelasTotal used for unlocking.
		quantEstrelas.text = string.Empty + data.estrelasTotalRecord;
	}
}
