/*
 * Spins this object about z at velRot degrees per second while rodar is set, and each frame moves
 * every disc onto the world position of the posicao entry at the same index. Discs are switched
 * off while canvas reports fimGame, painelSairAtivo or fracassoAtivo, and with quantDiscos from 1
 * to 4 the discs from that index up stay off.
 */
using UnityEngine;

public class rotacionarDiscos : MonoBehaviour {
	public byte quantDiscos;
	public GameObject[] disco;
	public bool rodar;
	public float velRot;

	public GameObject[] posicao;
	public Transform[] tr;

	// Use this for initialization
	void Start () 
	{
		// tr is filled here but not created, so tr, disco and posicao must each already hold
		// quantDiscos entries.
		for (byte c = 0; c < quantDiscos; c++) 
			tr [c] = disco [c].GetComponent<Transform> ();
	}

	// Update is called once per frame
	void Update () 
	{
        desativaDiscos();

		if (rodar)
			this.transform.Rotate (0,0,velRot * Time.deltaTime);

		for (byte c = 0; c < quantDiscos; c++) 
		{	
			// Each of the three lines copies one axis, so together they move the disc to
			// posicao[c]'s position.
			tr [c].transform.position = new Vector3 (this.posicao[c].transform.position.x, tr [c].transform.position.y, tr [c].transform.position.z);
			tr [c].transform.position = new Vector3 (tr [c].transform.position.x, this.posicao[c].transform.position.y, tr [c].transform.position.z);
			tr [c].transform.position = new Vector3 (tr [c].transform.position.x, tr [c].transform.position.y, this.posicao[c].transform.position.z);
		}
	}

    public void desativaDiscos()
    {
		// disco needs at least five entries, because all five are switched whatever quantDiscos
		// is.
		if (canvas.fimGame || canvas.painelSairAtivo || canvas.fracassoAtivo) 
		{
			disco [0].SetActive (false);
			disco [1].SetActive (false);
			disco [2].SetActive (false);
			disco [3].SetActive (false);
			disco [4].SetActive (false);
		} 

		else 
		{
			disco [0].SetActive (true);
			disco [1].SetActive (true);
			disco [2].SetActive (true);
			disco [3].SetActive (true);
			disco [4].SetActive (true);
		}

		// This runs after the on/off pass, so with quantDiscos 2, discs 2 to 4 end the frame off
		// even while play goes on.
		if (quantDiscos == 1)
        {
			disco [1].SetActive (false);
			disco [2].SetActive (false);
			disco [3].SetActive (false);
			disco [4].SetActive (false);
        }

		else if (quantDiscos == 2)
        {
			disco [2].SetActive (false);
			disco [3].SetActive (false);
			disco [4].SetActive (false);
        }

		else if (quantDiscos == 3)
        {
			disco [3].SetActive (false);
			disco [4].SetActive (false);
        }

		else if (quantDiscos == 4)
			disco [4].SetActive (false);
    }
}
