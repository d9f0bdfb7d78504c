/*
 * Repeats canoPequeno's timing and firing through overrides: one objetoParaLancar spawns at
 * pontoPartida each time troca turns true, and troca flips every vel seconds.
 */
using UnityEngine;

[System.Serializable]
public class lancaCometa : canoPequeno {
	
	
	public override void Start () {}
	
	public override void Update () {
		
		tempo += Time.deltaTime;
		atirar ();
		relogio ();
	}
	
	public override void relogio(){
		
		if(tempo >= vel)
		{
			tempo = 0;
			troca = !troca;
		}
		
	}
	
	public override void atirar(){
		
		
		if (troca) {
			if (totalObjetos == 0) {
				totalObjetos = 1;
				Instantiate (objetoParaLancar, pontoPartida.transform.position, pontoPartida.transform.rotation);
			}
		}else
			totalObjetos = 0;
	}
}
