using UnityEngine;

public class teste : MonoBehaviour 
{
	public string nome;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The object named "testeBola" moves right at 7 units per second; any other spins at 80
		// degrees per second.
		if (nome == "testeBola")
			transform.Translate (7 * Time.deltaTime, 0, 0);
		else
			transform.Rotate (0, 0, Time.deltaTime * - 80);
	}
}
