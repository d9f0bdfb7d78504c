/*
 * Moves pipes between two positions, with cano, pontoDeslocamento and pontoPartida indexed
 * together. While troca is true, the pipe picked by random travels toward its pontoPartida. While
 * troca is false, every pipe returns to its pontoDeslocamento. random is redrawn every
 * tempoTransicao seconds by a separate timer.
 */
using UnityEngine;

[System.Serializable]
public class sistemaCanosAleatorio : MonoBehaviour {

	public GameObject[] cano;
	public GameObject[] pontoDeslocamento;
	public GameObject[] pontoPartida;
	public Transform[] tr;

	public float contador;
	public float tempoTransicao;
	public float velocidade;
	public float random;
	public bool troca;
	
	public void Awake(){

		pegaTransform ();

	}

	public void Start () {

		InvokeRepeating ("randomizarCanos", 0.01f, tempoTransicao);

	}
	
	 public void Update () {
			contador += Time.deltaTime;
			relogio ();
			mover ();
	
	 }
	
	public void relogio(){
		
		if(contador >= tempoTransicao)
		{
			contador = 0;
			troca = !troca;
		}		
	}
	
	public void mover(){

		if (troca) {
			tr [(int)random].position = Vector3.MoveTowards (tr [(int)random].transform.position, pontoPartida [(int)random].transform.position, velocidade * Time.deltaTime);

		} else {
			for (byte c = 0; c < cano.Length; c++)
				tr [c].position = Vector3.MoveTowards (tr [c].transform.position, pontoDeslocamento [c].transform.position, velocidade * Time.deltaTime);
		}
	}

	public void randomizarCanos(){
		
		// Integer Range excludes cano.Length, so the index stays within cano.
		random = Random.Range (0,cano.Length);
	}

	public void pegaTransform(){

		// Caches each pipe's Transform, then takes one MoveTowards step of 2000 units per second
		// times frame time. This places each pipe at its pontoDeslocamento unless the gap is
		// larger than that step.
		tr = new Transform[cano.Length];
		
		for (byte c = 0; c < cano.Length; c++) {		
			
			tr [c] = cano [c].GetComponent<Transform> ();
			
		}
		
		for (byte c = 0; c < cano.Length; c++)
			tr [c].position = Vector3.MoveTowards (tr [c].transform.position, pontoDeslocamento [c].transform.position, 2000 * Time.deltaTime);
	}
}
