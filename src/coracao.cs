using UnityEngine;

/// <summary>
/// Pulse timing and scale targets shared by painelFimGame and seta.
/// </summary>
[System.Serializable]
public class coracao : MonoBehaviour
{
    public float tempoAumento;
    public bool troca;
    public Vector3 scalaInicial;
    public Vector3 scalaFinal;
}
