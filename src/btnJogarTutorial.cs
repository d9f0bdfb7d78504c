/*
 * Each click toggles data.fazerTutorial between 0 and 1, saves it under the fazerTutorial
 * PlayerPrefs key, and shows obj only while the flag is 1.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class btnJogarTutorial : MonoBehaviour
{
	public GameObject obj;

	public virtual void Start ()
	{
		ativaSetaOk ();
	}
	
	public virtual void OnMouseDown ()
	{
		// Values other than 0 and 1 match neither branch, so a click leaves them unchanged.
		if(data.fazerTutorial == 0){
			data.fazerTutorial = 1;
			ativaSetaOk ();
			PlayerPrefs.SetInt ("fazerTutorial", data.fazerTutorial); // aqui o valor é 1
		} else if(data.fazerTutorial == 1){
			data.fazerTutorial = 0;
			ativaSetaOk ();
			PlayerPrefs.SetInt ("fazerTutorial", data.fazerTutorial); // aqui o valor é 0
		}
	}

	public virtual void ativaSetaOk ()
	{
		if(data.fazerTutorial == 1)
			obj.SetActive (true);
		else
			obj.SetActive (false);
	}
}
