/*
 * Moves a sprite marker to the world point of a click, at most toqueMaximo times. A click counts
 * only when no exit panel is open, no tutorial is running and the static flags on canhao allow a
 * shot. The click count is static and shared by all instances. The sprite shows only while an
 * object tagged "Player" exists, and its scale pulses between two sizes, switching target every
 * distanciaTrajeto seconds.
 */
using UnityEngine;

[System.Serializable]
public class local : MonoBehaviour
{

    public float distance;
    public SpriteRenderer rend;
    /// <summary>
    /// Start resets this to 0, and diretoToque increments it only while it is below toqueMaximo, so
    /// it never exceeds that limit.
    /// </summary>
    public static byte quantToques;

    public bool troca;
    public float tempo, tempoAumento, distanciaTrajeto, velMovimento;
    public byte toqueMaximo;

    public static byte toqueMaximoPassador;



    // Use this for initialization
    public  void Start()
    {
        rend = GetComponent<SpriteRenderer>();
        InvokeRepeating("desativaSprite", 0.1f, 0.5f);
        toqueMaximoPassador = toqueMaximo;
        quantToques = 0;
    }

    // Update is called once per frame
    public  void Update()
    {
       
        tempo += Time.deltaTime;
        this.relogio();
        aumentoSprite();
        diretoToque();
         desativaSprite();
    }

    public  void posicao()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
            Vector3 objectPos = Camera.main.ScreenToWorldPoint(mousePos);
            transform.position = objectPos;
        }
    }



    public  void direto()
    {

        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objectPos = Camera.main.ScreenToWorldPoint(mousePos);
        transform.position = objectPos;

    }

    public  void diretoToque()
    {
        if (!canvas.painelSairAtivo)
        {
            // With toqueMaximo 3, the third accepted click raises quantToques to 3, and every
            // later click is ignored.
            if (quantToques < toqueMaximo && Input.GetMouseButtonDown(0) && tutorial.tutorialAtivo == false && canhao.segurancaDoTiro == false && canhao.startTiro == true)
            {
                quantToques++;
                Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
                Vector3 objectPos = Camera.main.ScreenToWorldPoint(mousePos);
                transform.position = objectPos;
            }
        }
    }

    public  void desativaSprite()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player)
            rend.enabled = true;
        else
            rend.enabled = false;

    }

    public  void aumentoSprite()

    {
        if (troca)
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(-107f, -107f, 1f), velMovimento * Time.deltaTime);
        else
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(-86f, -86f, 1f), velMovimento * Time.deltaTime);
    }

    public  void relogio()
    {
        if (tempo >= distanciaTrajeto)
        {
            tempo = 0;
            troca = !troca;
        }
    }

}
