/*
 * Moves an object through the pontoDeslocamento points in order. Every tempoTransicao seconds it
 * flips troca and moves on to the next target, and after the last point it wraps back to the
 * first. Between steps it moves toward the current point at velocidade units per second. It
 * overrides the inherited per-frame methods and does not call the base versions.
 */
using UnityEngine;

[System.Serializable]
public class iconeMira : vaiVem
{
    /// <summary>
    /// Index of the current target point.
    /// </summary>
    public byte movimento;
    public override void Start()
    {
        movimento = 0;
    }
    public override void Update()
    {
        // The step runs, then the wrap, then the move, so mover never sees an index past the
        // array.
        contador += Time.deltaTime;
        relogio();
        mudarValorMovimento();
        mover();
    }

    public override void relogio()
    {
        if (contador >= tempoTransicao)
        {
            contador = 0;
            troca = !troca;
            // Only one target is passed per call, however much time has built up.
            movimento++;
        }
    }

    public override void mudarValorMovimento()
    {
        // With 4 points, reaching 4 sends it back to 0.
        if(movimento>pontoDeslocamento.Length-1)
            movimento = 0;
    }

    public override void mover()
    {
        // Only indices 0 to 9 have a branch, so past ten points the object stays still until the
        // index wraps.
        if (!string.IsNullOrEmpty(name))
        {
            if (movimento == 0)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[0].transform.position, velocidade * Time.deltaTime);

            if (movimento == 1)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[1].transform.position, velocidade * Time.deltaTime);

            if (movimento == 2)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[2].transform.position, velocidade * Time.deltaTime);

            if (movimento == 3)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[3].transform.position, velocidade * Time.deltaTime);

            if (movimento == 4)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[4].transform.position, velocidade * Time.deltaTime);

            if (movimento == 5)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[5].transform.position, velocidade * Time.deltaTime);

            if (movimento == 6)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[6].transform.position, velocidade * Time.deltaTime);

            if (movimento == 7)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[7].transform.position, velocidade * Time.deltaTime);

            if (movimento == 8)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[8].transform.position, velocidade * Time.deltaTime);

            if (movimento == 9)
                transform.position = Vector3.MoveTowards(transform.position, pontoDeslocamento[9].transform.position, velocidade * Time.deltaTime);
        }
    }
}
