/*
 * Moves its object back and forth between two points. Every tempoTransicao seconds the target
 * switches between pontoPartida and pontoDeslocamento[0], and the object steps toward the current
 * target at velocidade units per second. All members are virtual.
 */
using UnityEngine;

[System.Serializable]
public class vaiVem : MonoBehaviour
{
    public string nome;
    public GameObject[] pontoDeslocamento;
    public GameObject pontoPartida;
    public float contador, tempoTransicao, velocidade;
    public bool troca;


    // Use this for initialization
    public virtual void Start()
    {
        
    }

    // Update is called once per frame
    public virtual void Update()
    {

        contador += Time.deltaTime;
        this.relogio();
        this.mover();

    }

    public virtual void relogio()
    {
        if (contador >= tempoTransicao)
        {
            contador = 0;
            troca = !troca;
        }
    }

    public virtual void mover()
    {
        // The object moves only when its GameObject name equals nome exactly. With velocidade 2
        // and tempoTransicao 3, it covers at most 6 units toward a target before switching.
        if (gameObject.name == nome)
            if (troca)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[0].transform.position, velocidade * Time.deltaTime);
            else
                transform.position = Vector3.MoveTowards(transform.position, pontoPartida.transform.position, velocidade * Time.deltaTime);


    }

    public virtual void mudarValorMovimento() { }
}
