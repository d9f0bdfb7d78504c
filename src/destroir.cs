/*
 * Destroys its object after tepoParaDestroir seconds, but only if the name matches
 * nomeDesteObjeto.
 */
using UnityEngine;

[System.Serializable]
public class destroir : MonoBehaviour {
	
	public	float tepoParaDestroir;
	public string nomeDesteObjeto;
	
	 public void Update ()
     {
        destroi();
    }
	 public void destroi(){
		
		if( name == nomeDesteObjeto)
			Destroy(gameObject , tepoParaDestroir);
	}
}
