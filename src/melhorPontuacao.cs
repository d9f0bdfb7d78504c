/*
 * Writes the static data.estrelasTotal, data.melhorTempoRecord and data.melhorRank into three UI
 * texts once, 0.01 s after Start, through Invoke.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class melhorPontuacao : MonoBehaviour
{
    public Text txtPontuacao;
    public Text txtTempo;
    public Text txtRank;
    // Use this for initialization
    public  void Start()
    {
        Invoke("recebePontuacao", 0.01f);
    }

    public  void recebePontuacao()
    {
        txtPontuacao.text = "" + data.estrelasTotal;
        txtTempo.text = "" + data.melhorTempoRecord;
        txtRank.text = "" + data.melhorRank;
    }

}
