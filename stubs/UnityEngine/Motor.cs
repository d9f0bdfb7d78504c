// Plain stand-in of the Unity engine (not Unity itself). This file holds the host surface that example/
// and the tests drive, not part of Unity's API: Motor (scene list, loads, frames, input, prefabs, reset),
// plus Application, SceneManager, Time, Input and Camera as src/ calls them. Left out: rendering,
// real audio, layers, physics materials, rotation of colliders, editor and serialization.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        internal class Chamada { public MonoBehaviour dono; public string metodo; public float quando, intervalo; }

        static readonly List<GameObject> objetos = new List<GameObject>();
        static readonly List<(string nome, Action construtor)> cenas = new List<(string, Action)>();
        internal static List<Coroutine> rotinas = new List<Coroutine>();
        internal static List<Chamada> chamadas = new List<Chamada>();
        static readonly Dictionary<Object, float> destruicoes = new Dictionary<Object, float>();
        static readonly HashSet<(Collider2D, Collider2D)> contatos = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        static long contagem;
        static string cenaPendente;
        static int quadrosAteCarregar;
        static AsyncOperation carregamento;
        static GameObject alvoDoMouse;
        static bool pressionar, soltar;
        static Vector3 ponteiro;
        static readonly List<string> teclasAbaixo = new List<string>(), teclasAcima = new List<string>();

        /// <summary>Frames run so far.</summary>
        public static long quadro;
        /// <summary>Set by Application.Quit: the host ends its run.</summary>
        public static bool encerrado;

        /// <summary>Adds a scene to the build list; its index is its place in the list.</summary>
        public static void Cena(string nome, Action construtor) { cenas.Add((nome, construtor)); }

        /// <summary>Keeps an object and its children out of the scene for Instantiate to copy.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (Transform t in Arvore(go.transform)) t.gameObject.prefab = true;
            return go;
        }

        /// <summary>Input for the next frame: the pointer goes down at screen pixels x, y.</summary>
        public static void Pressionar(float x, float y) { pressionar = true; ponteiro = new Vector3(x, y, 0); }
        /// <summary>Input for the next frame: the pointer is released.</summary>
        public static void Soltar() { soltar = true; }
        /// <summary>Input for the next frame: a key goes down ("escape", "a", "space", ...).</summary>
        public static void Tecla(string nome) { teclasAbaixo.Add(nome); }
        /// <summary>Input for the next frame: a key goes up.</summary>
        public static void TeclaSolta(string nome) { teclasAcima.Add(nome); }

        /// <summary>A click: press for one frame, release the next, each frame 1/60 s.</summary>
        public static void Clicar(float x, float y)
        {
            Pressionar(x, y); Quadro(1 / 60f);
            Soltar(); Quadro(1 / 60f);
        }

        /// <summary>Runs frames of 1/60 s for the given seconds.</summary>
        public static void Esperar(float segundos)
        {
            for (int i = (int)Math.Round(segundos * 60); i > 0; i--) Quadro(1 / 60f);
        }

        /// <summary>Ends every object, timer and scene and puts time and input back as at a new launch.</summary>
        public static void Reiniciar()
        {
            foreach (GameObject g in objetos) g.destruido = true;
            objetos.Clear(); cenas.Clear(); rotinas.Clear(); chamadas.Clear(); destruicoes.Clear(); contatos.Clear();
            cenaPendente = null; carregamento = null; alvoDoMouse = null; encerrado = false; quadro = 0;
            pressionar = soltar = false; teclasAbaixo.Clear(); teclasAcima.Clear();
            Input.Limpar();
            Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
            Application.loadedLevel = 0; Application.loadedLevelName = "";
        }

        /// <summary>Loads a scene now: every object not kept goes, then the scene's builder runs.</summary>
        public static void Carregar(string nome)
        {
            int indice = cenas.FindIndex(c => c.nome == nome);
            if (indice < 0)
            {
                Console.Error.WriteLine($"Scene '{nome}' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject g in objetos.ToList())
                if (!g.prefab && !Raiz(g).manter) Destruir(g);
            Application.loadedLevel = indice;
            Application.loadedLevelName = nome;
            cenas[indice].construtor();
        }

        internal static void PedirCarga(string nome, int quadros, AsyncOperation op)
        {
            cenaPendente = nome; quadrosAteCarregar = quadros; carregamento = op;
        }

        internal static string NomeDaCena(int indice)
        {
            return indice >= 0 && indice < cenas.Count ? cenas[indice].nome : "#" + indice;
        }

        /// <summary>One frame of dt seconds.</summary>
        public static void Quadro(float dt)
        {
            quadro++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.Definir(pressionar, soltar, ponteiro, teclasAbaixo, teclasAcima);
            pressionar = soltar = false; teclasAbaixo.Clear(); teclasAcima.Clear();

            if (Input.GetMouseButtonDown(0))
            {
                alvoDoMouse = SobOPonteiro();
                if (alvoDoMouse) Enviar(alvoDoMouse, "OnMouseDown");
            }
            if (Input.soltou && alvoDoMouse)
            {
                Enviar(alvoDoMouse, "OnMouseUp");
                alvoDoMouse = null;
            }

            List<MonoBehaviour> lista = Comportamentos();
            foreach (MonoBehaviour b in lista)
                if (Recebe(b) && !b.iniciou) { b.iniciou = true; Chamar(b, "Start"); }
            foreach (MonoBehaviour b in lista)
                if (Recebe(b) && b.iniciou) Chamar(b, "Update");

            foreach (Coroutine c in rotinas.ToList())
                if (c.dono.destruido || !c.dono.gameObject.activeInHierarchy) c.terminou = true;
                else if (Pronta(c)) Avancar(c);
            rotinas.RemoveAll(c => c.terminou);
            foreach (Chamada c in chamadas.ToList())
            {
                if (c.dono.destruido) { chamadas.Remove(c); continue; }
                if (Time.time < c.quando) continue;
                if (c.intervalo < 0) chamadas.Remove(c); else c.quando = Time.time + c.intervalo;
                Chamar(c.dono, c.metodo);
            }

            // Physics takes one step per frame, with this frame's deltaTime, after Update,
            // coroutines and invokes. Unity steps physics on a fixed timestep before Update, so
            // here OnCollisionEnter2D arrives after the same frame's Update rather than before it.
            Fisica(Time.deltaTime);

            foreach (var d in destruicoes.Where(d => d.Value <= Time.time).ToList())
            {
                destruicoes.Remove(d.Key);
                Destruir(d.Key);
            }

            foreach (GameObject g in Vivos())
                foreach (AudioSource a in g.GetComponents<AudioSource>()) a.Avancar(dt);

            Input.Limpar();
            PlayerPrefs.Gravar();
            if (cenaPendente != null && quadrosAteCarregar-- <= 0)
            {
                string nome = cenaPendente;
                cenaPendente = null;
                if (carregamento != null) carregamento.isDone = true;
                carregamento = null;
                Carregar(nome);
            }
        }

        // ---- objects ----

        internal static void Registrar(GameObject g)
        {
            g.ordem = ++contagem;
            objetos.Add(g);
        }

        /// <summary>Host surface: the live objects, oldest first.</summary>
        public static List<GameObject> ObjetosVivos() { return Vivos().Reverse().ToList(); }

        /// <summary>Live objects, newest first.</summary>
        internal static IEnumerable<GameObject> Vivos()
        {
            for (int i = objetos.Count - 1; i >= 0; i--)
                if (objetos[i].activeInHierarchy) yield return objetos[i];
        }

        static GameObject Raiz(GameObject g)
        {
            while (!(g.transform.parent is null)) g = g.transform.parent.gameObject;
            return g;
        }

        static IEnumerable<Transform> Arvore(Transform t)
        {
            yield return t;
            foreach (Transform f in t.filhos.ToList())
                foreach (Transform d in Arvore(f)) yield return d;
        }

        static List<MonoBehaviour> Comportamentos()
        {
            return objetos.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList();
        }

        static bool Recebe(MonoBehaviour b) { return !b.destruido && b.enabled && b.gameObject.activeInHierarchy; }

        /// <summary>Runs Awake on the behaviours of a live object and its children that have not had it.</summary>
        internal static void Despertar(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (Transform t in Arvore(g.transform))
                foreach (MonoBehaviour b in t.gameObject.componentes.OfType<MonoBehaviour>().ToList())
                    if (!b.despertou && !b.destruido && t.gameObject.activeInHierarchy)
                    {
                        b.despertou = true;
                        Chamar(b, "Awake");
                    }
        }

        internal static void Destruir(Object obj)
        {
            if (obj is null || obj.destruido) return;
            if (obj is GameObject g)
            {
                foreach (Transform t in Arvore(g.transform))
                {
                    t.gameObject.destruido = true;
                    foreach (Component c in t.gameObject.componentes) c.destruido = true;
                    objetos.Remove(t.gameObject);
                }
                g.transform.parent = null;
            }
            else if (obj is Component c)
            {
                c.destruido = true;
                c.gameObject.componentes.Remove(c);
            }
        }

        internal static void AgendarDestruicao(Object obj, float t)
        {
            if (obj is null) return;
            float quando = Time.time + t;
            if (!destruicoes.TryGetValue(obj, out float antes) || quando < antes) destruicoes[obj] = quando;
        }

        /// <summary>Copies an object with its children and components; references inside the copied tree point at the copies.</summary>
        internal static T Clonar<T>(T original, Vector3 posicao, Quaternion rotacao) where T : Object
        {
            GameObject raiz = original as GameObject ?? (original as Component).gameObject;
            var mapa = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            Copiar(raiz.transform, null, mapa);
            foreach (var par in mapa.ToList())
                if (par.Key is Component c && !(c is Transform)) CopiarCampos(c, (Component)par.Value, mapa);
            GameObject nova = (GameObject)mapa[raiz];
            nova.name = raiz.name + "(Clone)";
            nova.transform.position = posicao;
            nova.transform.rotation = rotacao;
            // Only Awake runs on the copy here; Unity's Instantiate also calls OnEnable on an
            // active copy.
            Despertar(nova);
            return (T)mapa[original];
        }

        static void Copiar(Transform t, Transform pai, Dictionary<object, object> mapa)
        {
            GameObject g = t.gameObject;
            var nova = new GameObject(g.name, t is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            nova.tag = g.tag;
            nova.ativo = g.ativo;
            nova.transform.parent = pai;
            nova.transform.localPosition = t.localPosition;
            nova.transform.localRotation = t.localRotation;
            nova.transform.localScale = t.localScale;
            mapa[g] = nova;
            mapa[t] = nova.transform;
            foreach (Component c in g.componentes)
                if (!(c is Transform))
                {
                    var copia = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(c.GetType());
                    copia.gameObject = nova;
                    nova.componentes.Add(copia);
                    mapa[c] = copia;
                }
            foreach (Transform f in t.filhos) Copiar(f, nova.transform, mapa);
        }

        /// <summary>
        /// Copies every instance field of each class down to Component, private and unserialized
        /// ones included, and skips MonoBehaviour's own fields. Unity's Instantiate copies only
        /// serialized fields, so a field that Unity would leave at its default keeps the original's
        /// value in the copy here.
        /// </summary>
        static void CopiarCampos(Component de, Component para, Dictionary<object, object> mapa)
        {
            for (Type t = de.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                if (t == typeof(MonoBehaviour)) continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(de);
                    if (v is Array a)
                    {
                        var nova = (Array)a.Clone();
                        for (int i = 0; i < nova.Length; i++)
                            if (nova.GetValue(i) is object e && mapa.TryGetValue(e, out object m)) nova.SetValue(m, i);
                        v = nova;
                    }
                    else if (v != null && mapa.TryGetValue(v, out object m)) v = m;
                    f.SetValue(para, v);
                }
            }
        }

        // ---- messages and coroutines ----

        static MethodInfo Metodo(Type tipo, string nome)
        {
            if (metodos.TryGetValue((tipo, nome), out MethodInfo m)) return m;
            for (Type t = tipo; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == nome);
            return metodos[(tipo, nome)] = m;
        }

        /// <summary>Calls a message on the most derived declaration; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Chamar(MonoBehaviour b, string nome, object argumento = null)
        {
            MethodInfo m = Metodo(b.GetType(), nome);
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argumento });
                if (r is IEnumerator e) b.StartCoroutine(e);
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine($"{b.GetType().Name}.{nome}: {ex.InnerException}");
            }
        }

        static void Enviar(GameObject g, string nome, object argumento = null)
        {
            foreach (MonoBehaviour b in g.componentes.OfType<MonoBehaviour>().ToList())
                if (Recebe(b)) Chamar(b, nome, argumento);
        }

        static bool Pronta(Coroutine c)
        {
            if (c.quadro >= quadro) return false;
            if (c.espera is AsyncOperation op) return op.isDone;
            if (c.espera is Coroutine outra) return outra.terminou;
            return Time.time >= c.ate;
        }

        internal static void Avancar(Coroutine c)
        {
            try
            {
                if (!c.rotina.MoveNext()) { c.terminou = true; return; }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"{c.dono.GetType().Name} coroutine: {ex}");
                c.terminou = true;
                return;
            }
            c.quadro = quadro;
            c.espera = c.rotina.Current;
            c.ate = c.espera is WaitForSeconds w ? Time.time + w.segundos : float.MinValue;
        }

        // ---- pointer and physics ----

        static GameObject SobOPonteiro()
        {
            Camera cam = Camera.main;
            if (!cam) return null;
            Vector3 p = cam.ScreenToWorldPoint(Input.mousePosition);
            GameObject melhor = null;
            foreach (GameObject g in Vivos())
                foreach (Collider2D c in g.GetComponents<Collider2D>())
                    if (c.enabled && c.Contem(p) && (melhor is null || g.transform.position.z < melhor.transform.position.z))
                        melhor = g;
            return melhor;
        }

        static Rigidbody2D Corpo(GameObject g)
        {
            for (Transform t = g.transform; !(t is null); t = t.parent)
                if (t.GetComponent<Rigidbody2D>() is Rigidbody2D rb) return rb;
            return null;
        }

        static void Fisica(float dt)
        {
            foreach (GameObject g in Vivos().ToList())
                if (g.GetComponent<Rigidbody2D>() is Rigidbody2D rb)
                {
                    rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y - 9.81f * rb.gravityScale * dt);
                    g.transform.position = g.transform.position + (Vector3)(rb.velocity * dt);
                }

            List<Collider2D> cs = Vivos().SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
            List<Rigidbody2D> corpos = cs.Select(c => Corpo(c.gameObject)).ToList();
            var agora = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cs.Count; i++)
                for (int j = i + 1; j < cs.Count; j++)
                {
                    Rigidbody2D a = corpos[i], b = corpos[j];
                    if ((a is null && b is null) || ReferenceEquals(a, b) || !cs[i].Toca(cs[j])) continue;
                    agora.Add((cs[i], cs[j]));
                }
            // Only OnCollisionEnter2D is sent, on the first frame a pair overlaps; Unity also
            // sends OnCollisionStay2D while the overlap lasts and OnCollisionExit2D when it ends.
            foreach (var par in agora)
                if (!contatos.Contains(par) && par.Item1.enabled && par.Item2.enabled && !par.Item1.destruido && !par.Item2.destruido)
                {
                    GameObject a = par.Item1.gameObject, b = par.Item2.gameObject;
                    Enviar(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
                    Enviar(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
                }
            contatos.Clear();
            contatos.UnionWith(agora);
        }
    }

    /// <summary>
    /// Only isDone is kept, and it is set when the pending load runs; Unity's AsyncOperation also
    /// has progress, priority and allowSceneActivation.
    /// </summary>
    public class AsyncOperation
    {
        public bool isDone;
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static int loadedLevel;

        /// <summary>Loads at the end of this frame.</summary>
        public static void LoadLevel(string name) { Motor.PedirCarga(name, 0, null); }
        public static void LoadLevel(int index) { Motor.PedirCarga(Motor.NomeDaCena(index), 0, null); }

        /// <summary>Loads at the end of the next frame.</summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation();
            Motor.PedirCarga(name, 1, op);
            return op;
        }

        /// <summary>
        /// Only raises Motor.encerrado, and the frame goes on. Unity closes the player, and ignores
        /// Quit in the editor.
        /// </summary>
        public static void Quit() { Motor.encerrado = true; }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        /// <summary>Game time: the sum of deltaTime.</summary>
        public static float time;
    }

    /// <summary>
    /// Unity's KeyCode has far more members; here there are just these four, which Input matches by
    /// the names "escape", "space", "left" and "right".
    /// </summary>
    public enum KeyCode { Escape, Space, LeftArrow, RightArrow }

    public static class Input
    {
        static bool desceu;
        internal static bool soltou;
        /// <summary>
        /// Unity's mousePosition follows the pointer every frame, but this keeps the position of
        /// the last press until the next one, since Definir changes it only on a press.
        /// </summary>
        static Vector3 posicao;
        static readonly HashSet<string> abaixo = new HashSet<string>(), acima = new HashSet<string>();

        internal static void Definir(bool pressionou, bool soltouAgora, Vector3 p, IEnumerable<string> teclasAbaixo, IEnumerable<string> teclasAcima)
        {
            desceu = pressionou; soltou = soltouAgora;
            if (pressionou) posicao = p;
            abaixo.UnionWith(teclasAbaixo);
            acima.UnionWith(teclasAcima);
        }

        internal static void Limpar() { desceu = soltou = false; abaixo.Clear(); acima.Clear(); }

        static string Nome(KeyCode k)
        {
            switch (k)
            {
                case KeyCode.Escape: return "escape";
                case KeyCode.Space: return "space";
                case KeyCode.LeftArrow: return "left";
                default: return "right";
            }
        }

        /// <summary>
        /// Any name is accepted, and an unknown one just gives false; Unity throws an
        /// ArgumentException for a key name it does not know.
        /// </summary>
        public static bool GetKeyDown(string name) { return abaixo.Contains(name); }
        public static bool GetKeyDown(KeyCode key) { return abaixo.Contains(Nome(key)); }
        public static bool GetKeyUp(KeyCode key) { return acima.Contains(Nome(key)); }
        /// <summary>
        /// Only button 0 can report a press; Unity also reports buttons 1 and 2 for the right and
        /// middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && desceu; }
        /// <summary>Screen pixels of the last press.</summary>
        public static Vector3 mousePosition { get { return posicao; } }
    }

    public class Camera : Behaviour
    {
        /// <summary>The fixed screen size of the stand-in, in pixels.</summary>
        public const float larguraTela = 800, alturaTela = 480;
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return Motor.Vivos().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
        }

        /// <summary>Screen pixels to the orthographic view; z is the distance in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // Treats the camera as orthographic and unrotated, with the screen fixed at 800 by
            // 480; Unity uses the real projection and rotation. For example, a press at (800, 480)
            // with the camera at (0, 0, -10) maps to (8.33, 5, -10): 5 · 800 / 480 to the right
            // and 5 up.
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / larguraTela - 0.5f) * 2 * orthographicSize * larguraTela / alturaTela,
                               c.y + (p.y / alturaTela - 0.5f) * 2 * orthographicSize, c.z + p.z);
        }
    }
}
