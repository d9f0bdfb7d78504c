/*
 * Slides this object between scalaInicial and scalaFinal from painelFimGame, switching target
 * whenever tempoAumento reaches limite, while growing its scale toward 0.9 and holding z at -9.
 */
using UnityEngine;

public class seta : painelFimGame
{
	public RectTransform rect;

	// Use this for initialization
	void Start () 
	{
		rect = this.GetComponent<RectTransform>();
		// Repeats every 0.01 s on a timer apart from frames, yet each step scales by the current
		// Time.deltaTime.
		InvokeRepeating ("movimentoHorizontal", 0.01f, 0.01f); //iniciar movimentação.
	}

	// Update is called once per frame
	void Update () 
	{
		tempoAumento += Time.deltaTime;
        relogio();

		rect.localPosition = new Vector3 (rect.localPosition.x ,rect.localPosition.y, -9);

	}

	public void relogio()
	{
		if (tempoAumento >= limite) 
		{
			tempoAumento = 0;
			troca = !troca;
		}
    }

    public void movimentoHorizontal()
    {
		// Once scale x reaches 0.9 the scale is left alone.
		if (this.transform.localScale.x < 0.9f)
			this.transform.localScale = Vector3.Lerp (this.transform.localScale ,new Vector3(0.9f,0.9f,0.9f) , velocidade *Time.deltaTime);

		if (troca == true)
			this.transform.position = Vector3.Lerp (this.transform.position, new Vector3 (scalaInicial.x, scalaInicial.y, -9), velocidade * Time.deltaTime);
		else
			this.transform.position = Vector3.Lerp (this.transform.position, new Vector3 (scalaFinal.x , scalaFinal.y, -9), velocidade * Time.deltaTime);
	}


}
