/*
 * Once at start, lowers this sprite's sortingOrder by one, so 3 becomes 2.
 */
using UnityEngine;

public class sortingLayer : MonoBehaviour 
{
	public byte ordemNaLayer;
	public SpriteRenderer sr;

	void Start () 
	{
		sr = GetComponent<SpriteRenderer> ();
		sr.sortingOrder -= 1;
	}

	void Update()
	{
	}
}
