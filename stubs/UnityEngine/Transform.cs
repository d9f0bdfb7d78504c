// Plain stand-in of the Unity engine: Transform and RectTransform, with parents and children.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Vector3 posicaoLocal = Vector3.zero, escalaLocal = Vector3.one;
        Quaternion rotacaoLocal = Quaternion.identity;
        Transform pai;
        internal List<Transform> filhos = new List<Transform>();

        /// <summary>Setting the parent keeps the local position, rotation and scale.</summary>
        public Transform parent
        {
            get { return pai; }
            // Unity's own parent setter keeps the world position, so an object that is given a
            // parent here can move in world space where it would stay put in Unity.
            set
            {
                pai?.filhos.Remove(this);
                pai = value;
                pai?.filhos.Add(this);
            }
        }

        public Vector3 localPosition { get { return posicaoLocal; } set { posicaoLocal = value; } }
        public Quaternion localRotation { get { return rotacaoLocal; } set { rotacaoLocal = value; } }
        public Vector3 localScale { get { return escalaLocal; } set { escalaLocal = value; } }

        public Vector3 lossyScale { get { return pai is null ? escalaLocal : Vector3.Scale(pai.lossyScale, escalaLocal); } }

        public Vector3 position
        {
            get { return pai is null ? posicaoLocal : pai.position + pai.rotation * Vector3.Scale(pai.lossyScale, posicaoLocal); }
            set
            {
                if (pai is null) { posicaoLocal = value; return; }
                Vector3 s = pai.lossyScale, p = Quaternion.Inverse(pai.rotation) * (value - pai.position);
                posicaoLocal = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return pai is null ? rotacaoLocal : pai.rotation * rotacaoLocal; }
            set { rotacaoLocal = pai is null ? value : Quaternion.Inverse(pai.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

        /// <summary>Turns about the object's own axes, in degrees.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) { rotacaoLocal = rotacaoLocal * Quaternion.Euler(xAngle, yAngle, zAngle); }

        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
    }

    public class RectTransform : Transform { }
}
