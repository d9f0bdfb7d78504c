/*
 * Animates a panel's scale through expandir, which InvokeRepeating calls every 0.01 s. It grows
 * the panel toward 0.9 while the x scale is below 0.9, and eases it toward scalaInicial or
 * scalaFinal inherited from coracao. Update switches that target every limite seconds.
 */
using UnityEngine;
[System.Serializable]
public class painelFimGame : coracao
{
    public float velocidade, limite;

    // Use this for initialization
    public  void Start()
    {
        InvokeRepeating("expandir", 0.01f, 0.01f);
    }

    // Update is called once per frame
    public  void Update()
    {
        tempoAumento += Time.deltaTime;
        this.relogio();
    }



    public  void relogio()
    {
        if (tempoAumento >= limite)
        {
            tempoAumento = 0;
            troca = !troca;
        }
    }


    public  void expandir()
    {
        if (transform.localScale.x < 0.9f)
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0.9f, 0.9f, 0.9f), velocidade * Time.deltaTime);
        // Both targets set the z scale to 0. This Lerp runs on every call, after the growth step
        // whenever that step applies.
        if (troca)
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(scalaInicial.x, scalaInicial.y, 0f), 0.7f * Time.deltaTime);
        else
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(scalaFinal.x, scalaFinal.y, 0f), 0.7f * Time.deltaTime);
    }
}
