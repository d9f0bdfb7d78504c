/*
 * Turns only an object named CENTRO, -20 degrees per second about z.
 */
using UnityEngine;

public class rotacionar : MonoBehaviour 
{

	void Update()
	{
		girar ();
	}

	public void girar()
	{
		switch (this.name) 
		{
			case "CENTRO":
			{
				this.transform.Rotate(0,0,-20 * Time.deltaTime);
				break;
			}
		}
	}
}
