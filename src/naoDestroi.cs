/*
 * From its first Start, this object is kept alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class naoDestroi : MonoBehaviour {

	public void Start () {
	
		DontDestroyOnLoad (this.gameObject);
	}

	public void Update () {}

}
