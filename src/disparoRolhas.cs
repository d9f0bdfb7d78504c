/*
 * Every tempoPingar seconds, unless canvas.fracassoAtivo is set, spawns rolhaCanoBase[c] at
 * rolhaSaiDestePonto[c] for c from 0 to 3. Both arrays therefore need at least four entries.
 */
using UnityEngine;

[System.Serializable]
public class disparoRolhas : MonoBehaviour {

	public GameObject[] rolhaCanoBase;
	public GameObject[] rolhaSaiDestePonto;
	byte quant;
	public float tempoPingar;
	public float cont;
	
	public void Start () {
		
		cont = 0;
	}

	public void Update () {
		
			cont += 1f * Time.deltaTime;
			tiro();
	}

	public void tiro(){

		if (!canvas.fracassoAtivo)
		{
			if (cont >= tempoPingar) {
				if(quant == 0){
					cont = 0;
				
					for (byte c = 0; c < 4; c++) {
						Instantiate (rolhaCanoBase[c], rolhaSaiDestePonto[c].transform.position, rolhaSaiDestePonto [c].transform.rotation);
					}
				}
			}
			
		}	
	}
}
