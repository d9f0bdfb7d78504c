using UnityEngine;

/// <summary>
/// Places the stage-name object at the world origin when the scene starts.
/// </summary>
[System.Serializable]
public class posicao : MonoBehaviour
{
    // Use this for initialization
    public  void Start()
    {
        nomeFase();
    }

    // Update is called once per frame
    public  void Update()
    {

    }

    public  void nomeFase()
    {
        // Only an object named exactly "nomeFase" is moved.
        if (gameObject.name == "nomeFase")
            transform.position = new Vector3(0f, 0f, 0f);
    }
}
