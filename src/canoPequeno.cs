/*
 * Fires one objetoParaLancar from pontoPartida each time troca turns true. relogio flips troca
 * every vel seconds, so shots come once every 2·vel seconds.
 */
using UnityEngine;

[System.Serializable]
public class canoPequeno : MonoBehaviour {

	public GameObject objetoParaLancar;
	public GameObject pontoPartida;
	public float tempo;
	public float vel;
	public bool troca;
	public byte totalObjetos;

	public virtual void Start () {}

	public virtual void Update () {
	
		tempo += Time.deltaTime;
		atirar ();
		relogio ();
	}

	public virtual void relogio(){
	
		if(tempo >= vel)
		{
			tempo = 0;
			troca = !troca;
		}
		
	}

	public virtual void atirar(){

	
		if (troca) {
			// totalObjetos blocks further shots after one, and it resets only while troca is
			// false.
			if (totalObjetos == 0) {
				totalObjetos = 1;
				Instantiate (objetoParaLancar, pontoPartida.transform.position, pontoPartida.transform.rotation);
			}
		}else
			totalObjetos = 0;
	}
}
