/*
 * Spins the object about z at vel degrees per second, but only if it is named "CANO GIRATORIO".
 */
using UnityEngine;

[System.Serializable]
public class canoGiratorio : MonoBehaviour {

	public byte vel;

	public void Start () {}

	public void Update () {
	
		girar ();
	}

	public void girar(){

		if (name == "CANO GIRATORIO")
			transform.Rotate (0, 0, vel * Time.deltaTime);
	}

}
