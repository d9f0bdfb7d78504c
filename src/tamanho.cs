using UnityEngine;

public class tamanho : MonoBehaviour {

	public Vector3 cy;
	// Use this for initialization
	void Start () 
	{
		// Setting each axis in turn leaves the scale equal to cy on all three axes.
		this.transform.localScale = new Vector3 (cy.x, this.transform.localScale.y, this.transform.localScale.z);
		this.transform.localScale = new Vector3 (this.transform.localScale.x, cy.y, this.transform.localScale.z);
		this.transform.localScale = new Vector3 (this.transform.localScale.x, this.transform.localScale.y, cy.z);
	    return;
	}
}
