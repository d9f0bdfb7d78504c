/*
 * Pushes a Rigidbody2D from keyboard input: Space adds an upward force of forcaP * 30, the arrow
 * keys add a sideways force of velDeLado * 30, and releasing Space resets forcaP to resetarVel.
 * Touching an object tagged "acertou" destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class personagem : MonoBehaviour
{
    public Rigidbody2D rb;
    public float forca = 0.0f;
    public float forcaP = 10.0f;
    public float carregamentoMax = 50.0f;
    public float incrementoForca = 10.0f;
    public float velCarregamento = 10.0f;
    public float resetarVel = 10.0f;
    public float velDeLado = 10.0f;



    public  void Start()
    {
        rb = GetComponent<Rigidbody2D>();


    }

    public  void Update()
    {
        incrementarPoder();
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // With forcaP 10 the force is (0, 300), added once in the frame of the press.
            rb.AddForce(new Vector2(0, forcaP * 30));
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            rb.AddForce(new Vector2(-velDeLado * 30, 0));

        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            rb.AddForce(new Vector2(velDeLado * 30, 0));
        }
    }
    /// <summary>
    /// Called from Update. Because GetKeyDown fires only once, each press
    /// adds a single frame's worth of charge, limited to the range 0 to carregamentoMax.
    /// </summary>
    public  void incrementarPoder()
    {
        if (Input.GetKeyDown("a"))
        {
            forcaP = forcaP + (Time.deltaTime * velCarregamento);
            print(forcaP);
            forcaP = Mathf.Clamp(forcaP, 0, carregamentoMax);
        }
        // Each new press of Space therefore starts from resetarVel, not from the charged value.
        if (Input.GetKeyUp(KeyCode.Space))
            forcaP = resetarVel;


    }

    public  void OnCollisionEnter2D(Collision2D colisor)
    {
        if (colisor.gameObject.CompareTag("acertou"))
        {
            Destroy(this.gameObject);
        }
    }

}
