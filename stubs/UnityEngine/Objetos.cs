// Plain stand-in of the Unity engine (not Unity itself): Object, GameObject, Component, Behaviour and
// MonoBehaviour with only the members that src/ calls. The host surface (scene list, frames, input,
// prefabs) is in Motor.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;
        string nome;

        public virtual string name { get { return nome; } set { nome = value; } }

        public static implicit operator bool(Object o) { return !(o is null) && !o.destruido; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNulo = !a, bNulo = !b;
            if (aNulo || bNulo) return aNulo && bNulo;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public static void Destroy(Object obj) { Motor.Destruir(obj); }
        public static void Destroy(Object obj, float t) { Motor.AgendarDestruicao(obj, t); }

        /// <summary>
        /// Unity ignores this call for an object that is not at the root, or a component on such an
        /// object, and only warns. This stub marks the object whatever its parent is.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (!(go is null)) go.manter = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Motor.Clonar(original, position, rotation);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> componentes = new List<Component>();
        internal bool ativo = true, manter, prefab;
        internal long ordem;
        public Transform transform;

        public GameObject(string name) : this(name, new Type[0]) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            componentes.Add(transform);
            Motor.Registrar(this);
            foreach (Type t in components)
                if (t != typeof(RectTransform) && t != typeof(Transform)) AddComponent(t);
        }

        public bool activeSelf { get { return ativo; } }

        /// <summary>Live: not destroyed, not a prefab, active with all its parents.</summary>
        public bool activeInHierarchy
        {
            get { return !destruido && !prefab && ativo && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool valor)
        {
            ativo = valor;
            if (valor) Motor.Despertar(this);
        }

        public bool CompareTag(string t) { return tag == t; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t);
            c.gameObject = this;
            componentes.Add(c);
            Motor.Despertar(this);
            return c;
        }

        public T GetComponent<T>() { return componentes.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return componentes.OfType<T>().ToArray(); }

        public static GameObject Find(string name) { return Motor.Vivos().FirstOrDefault(g => g.name == name); }
        /// <summary>
        /// Here any tag string works and a tag that matches nothing gives null. Unity throws when
        /// the tag is not defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Motor.Vivos().FirstOrDefault(g => g.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Motor.Vivos().Where(g => g.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour dono;
        internal IEnumerator rotina;
        internal float ate;
        internal long quadro;
        internal object espera;
        internal bool terminou;
    }

    public class WaitForSeconds
    {
        internal float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despertou, iniciou;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { dono = this, rotina = routine };
            Motor.Avancar(c);
            if (!c.terminou) Motor.rotinas.Add(c);
            return c;
        }

        public void StopAllCoroutines() { Motor.rotinas.RemoveAll(c => c.dono == this); }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Motor.chamadas.Add(new Motor.Chamada { dono = this, metodo = methodName, quando = Time.time + time, intervalo = repeatRate });
        }

        /// <summary>
        /// This stub writes to the console, while Unity's print goes to Debug.Log.
        /// </summary>
        public static void print(object message) { Console.WriteLine(message); }
    }
}
