using UnityEngine;

/// <summary>
/// Opens the exit panel. The panel object painel is shown whenever the static canvas.painelSairAtivo is
/// true.
/// </summary>
[System.Serializable]
public class painelSair : MonoBehaviour
{
    public GameObject painel;


    // Use this for initialization
    public  void Start()
    {

    }

    // Update is called once per frame
    public  void Update()
    {
        // Read before the panel is applied, so the panel appears on the same frame Escape (Android
        // back) is pressed.
        sair();
        ativaPainelSair();
    }

    public  void sair()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            canvas.painelSairAtivo = true;
    }


    public  void ativaPainelSair()
    {
        // The panel is set active or inactive every frame, so whatever closes it only has to clear
        // canvas.painelSairAtivo.
        if (canvas.painelSairAtivo)
            painel.SetActive(true);
        else
            painel.SetActive(false);
    }
}
