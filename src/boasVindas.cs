/*
 * Every frame, copies data.ultimaFaseJogadaNumero into txtNumero and enables the Text on
 * txtBemVindo only when data.jaHaviaJogado is 1, so both follow values changed elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;

public class boasVindas : MonoBehaviour
{

    public Text txtNumero, txtBemVindo;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        tituloFase();
    }

    public void tituloFase()
    {
        Text bemVindoAtivacao = txtBemVindo.GetComponent<Text>();

        txtNumero.text = string.Empty + data.ultimaFaseJogadaNumero;

        if (data.jaHaviaJogado == 1)
            bemVindoAtivacao.enabled = true;
        else
            bemVindoAtivacao.enabled = false;
    }
}
