/*
 * Every frame pins this object's x and y to posX and posY and leaves z unchanged, so it holds a
 * fixed spot set from the inspector.
 */
using UnityEngine;
using System;

[Serializable]
public class camera : MonoBehaviour
{
	public GameObject bola;
	public float posY;
	public float posX;
	
	public virtual void Update () {
		Vector3 posicaoX = transform.position;
		posicaoX.x = posX;
		transform.position = posicaoX;
		Vector3 posicaoY = transform.position;
		posicaoY.y = posY;
		transform.position = posicaoY;
	}
}
