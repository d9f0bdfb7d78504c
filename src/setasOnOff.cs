/*
 * Lights the objects in objetoAqui one at a time, each for one second. conta holds the whole
 * seconds elapsed, and contador wraps to 0 after totalObjetos seconds.
 */
using UnityEngine;

[System.Serializable]
public class setasOnOff : MonoBehaviour {

	public GameObject[] objetoAqui;
	public byte totalObjetos;
	public float contador;
	public byte conta;
	 
	public void Start () {
		
		contador = 0;
		totalObjetos = (byte)objetoAqui.Length;
		
	}
	
	public void Update () {
		
		contador += Time.deltaTime;
		// For example, with three objects, contador 2.4 gives conta 2, so only objetoAqui[2] is
		// active.
		conta = (byte)contador;
		contagem ();
		piscarObjetos ();
	}
	
	public void contagem(){

		if (contador >= totalObjetos)
			contador = 0;
	}
	
	
	public void piscarObjetos(){
		
		for (byte c = 0; c < totalObjetos; c++) {
		
			if(c ==  conta)
				objetoAqui[c].SetActive(true);
			else
				objetoAqui[c].SetActive(false);
		
		}
	}
}
