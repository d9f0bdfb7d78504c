/*
 * Holds inspector-set speeds, path endpoints, alive and dead sprite objects, and a collider for a
 * flying object. Its three methods have empty, virtual bodies.
 */
using UnityEngine;
using System;

[Serializable]
public class voadores : MonoBehaviour {
    public float tempoAumento;
    public float distanciaTrajeto;
    public float velMovimento;
    public float velMorto;
    public bool morto = false;

    public GameObject SpriteVivo;
    public GameObject SpriteMorto;

    public bool troca;
    public Vector3 posicaoInicial;
    public Vector3 posicaoFinal;

    public Collider2D col;

    public virtual void Update() { }
    public virtual void voar() { }
    public virtual void relogio() { }
}
