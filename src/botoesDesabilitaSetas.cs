/*
 * Each frame hides this button's image and disables its collider while data.vida is 0, so it can
 * be neither seen nor clicked; any other value shows it again.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class botoesDesabilitaSetas : MonoBehaviour
{
	public Image img;
	public Collider2D col;

	public virtual void Start ()
	{
		img = GetComponent <Image> ();
		col = GetComponent <Collider2D> ();
	}
	
	public virtual void Update () 
	{
		if(data.vida == 0){
			img.enabled = false;
			col.enabled = false;
		} else {
			img.enabled = true;
			col.enabled = true;
		}
	}
}
