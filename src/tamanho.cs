using UnityEngine;

public class tamanho : MonoBehaviour {

	public Vector3 escala;
	// Use this for initialization
	void Start () 
	{
		// Setting each axis in turn leaves the scale equal to escala on all three axes.
		this.transform.localScale = new Vector3 (escala.x, this.transform.localScale.y, this.transform.localScale.z);
		this.transform.localScale = new Vector3 (this.transform.localScale.x, escala.y, this.transform.localScale.z);
		this.transform.localScale = new Vector3 (this.transform.localScale.x, this.transform.localScale.y, escala.z);
	}
}
