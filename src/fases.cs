/*
 * Runs scripted events in levels 29, 32 and 34, driven by the static valor that other code raises.
 * In "fase 29", valor 2 shows objeto[0]. In "fase 32" at valor 5, and in "fase 34" at valor 1,
 * objeto[0] is hidden after 0.1 s and sound 13 is played.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fases : MonoBehaviour
{
    public GameObject[] objeto;
    public static byte valor;
    private string nomeFase;

    public void Start()
    {
        nomeFase = Application.loadedLevelName;
        valor = 0;
    }

    public void Update ()
    {
        fase29();
        // Both coroutines start every frame. They return at once unless their level and valor
        // match.
        StartCoroutine(fase32());
        StartCoroutine(fase34());
    }

    public void fase29 ()
    {
        if (nomeFase == "fase " + 29)
            if (valor == 2)
                objeto[0].SetActive(true);
    }
    public IEnumerator fase32()
    {
        if (nomeFase == "fase " + 32)
            if (valor == 5)
            {
                // Clearing valor before the wait keeps coroutines started in later frames from
                // acting again.
                valor = 0;
                yield return new WaitForSeconds(0.1f);
                    objeto[0].SetActive(false);
                som.idSom = 13;
                som.toca = true;
            }
    }

    public IEnumerator fase34()
    {
        if (nomeFase == "fase " + 34)
            if (valor == 1)
            {
                valor = 0;
                yield return new WaitForSeconds(0.1f);
                    objeto[0].SetActive(false);
                    som.idSom = 13;
                    som.toca = true;
            }
    }
}
