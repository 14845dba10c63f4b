// Stand-in for the Unity engine (UnityEngine): objects, the scene, the frame loop, input, saved data and a
// plain physics step, just enough for the game's scripts to run here. It is not the engine, not a renderer
// and not a physics engine; Motor holds the few calls the host uses to build scenes and drive frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	string nome;
	internal bool destruido;
	internal virtual bool Destruido { get { return destruido; } }
	public virtual string name { get { return nome; } set { nome = value; } }
	public override string ToString() { return name; }
	public static implicit operator bool(Object o) { return o != null && !o.Destruido; }

	/// <summary>
	/// Only a GameObject can be copied here: a component fails the cast, whereas Unity copies its
	/// whole object. Every copied behaviour also wakes at once, even on an inactive object, which
	/// Unity does not do.
	/// </summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var mapa = new Dictionary<Object, Object>();
		GameObject copia = Motor.Copiar((GameObject)original, null, mapa);
		foreach (var c in mapa.Values.OfType<Component>().ToList()) Motor.Religar(c, mapa);
		copia.transform.position = position;
		copia.transform.rotation = rotation;
		foreach (var b in mapa.Values.OfType<MonoBehaviour>().ToList()) Motor.Acordar(b);
		return copia;
	}
	public static void Destroy(Object obj) { Destroy(obj, 0); }
	/// <summary>
	/// A component fails the cast here, whereas Unity removes just that component. The object is
	/// removed at the end of the frame in which tempo reaches the delay.
	/// </summary>
	public static void Destroy(Object obj, float t) {
		var g = (GameObject)obj;
		double quando = Motor.tempo + t, antes;
		if (!Motor.destruir.TryGetValue(g, out antes) || quando < antes) Motor.destruir[g] = quando;
	}
	public static Object FindObjectOfType(Type tipo) { return FindObjectsOfType(tipo).FirstOrDefault(); }
	public static Object[] FindObjectsOfType(Type tipo) {
		return Motor.cena.Where(g => g.Ativo).SelectMany(g => g.componentes).Where(tipo.IsInstanceOfType).ToArray();
	}
}

public sealed class GameObject : Object {
	internal List<Component> componentes = new List<Component>();
	internal bool naCena = true;
	public string tag = "Untagged";
	/// <summary>
	/// This is a plain field, so switching it calls no OnEnable or OnDisable, unlike Unity's
	/// active.
	/// </summary>
	public bool active = true;
	public Transform transform { get; private set; }
	public GameObject gameObject { get { return this; } }
	internal bool Ativo { get { return active && naCena && !destruido && (transform.pai == null || transform.pai.gameObject.Ativo); } }
	public bool activeInHierarchy { get { return Ativo; } }

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Motor.cena.Add(this);
	}
	/// <summary>
	/// Unity runs Awake as soon as a MonoBehaviour is added to an active object; here Awake waits
	/// for Carregar or the next frame.
	/// </summary>
	public T AddComponent<T>() where T : Component, new() {
		var c = new T();
		c.gameObject = this;
		componentes.Add(c);
		return c;
	}
	public T GetComponent<T>() { return componentes.OfType<T>().FirstOrDefault(); }
	public Component GetComponent(Type tipo) { return componentes.FirstOrDefault(tipo.IsInstanceOfType); }
	public Component GetComponent(string tipo) { return componentes.FirstOrDefault(c => c.GetType().Name == tipo); }
	/// <summary>
	/// A message that no script answers is dropped silently, whereas Unity by default logs an error
	/// for a missing receiver.
	/// </summary>
	public void SendMessage(string metodo) { Motor.Enviar(this, metodo, null); }
	public static GameObject Find(string name) { return Motor.cena.FirstOrDefault(g => g.name == name && g.Ativo); }
	public static GameObject[] FindGameObjectsWithTag(string tag) { return Motor.cena.Where(g => g.tag == tag && g.Ativo).ToArray(); }
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	internal override bool Destruido { get { return gameObject.destruido; } }
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	public Component GetComponent(Type tipo) { return gameObject.GetComponent(tipo); }
	public Component GetComponent(string tipo) { return gameObject.GetComponent(tipo); }
	internal Component Clonar() { return (Component)MemberwiseClone(); }
}

public class MonoBehaviour : Component {
	internal bool acordado, iniciado;
	public static void print(object message) { Debug.Log(message); }
}

public class Transform : Component {
	internal Transform pai;
	internal List<Transform> filhos = new List<Transform>();
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;

	public Vector3 position {
		get { return pai == null ? localPosition : pai.position + pai.rotation * localPosition; }
		set { localPosition = pai == null ? value : Quaternion.Inverse(pai.rotation) * (value - pai.position); }
	}
	public Quaternion rotation {
		get { return pai == null ? localRotation : pai.rotation * localRotation; }
		set { localRotation = pai == null ? value : Quaternion.Inverse(pai.rotation) * value; }
	}
	public void SetParent(Transform parent) {
		Vector3 p = position; Quaternion r = rotation;
		if (pai != null) pai.filhos.Remove(this);
		pai = parent;
		if (pai != null) pai.filhos.Add(this);
		position = p; rotation = r;
	}
	public int GetChildCount() { return filhos.Count; }
	public Transform GetChild(int index) { return filhos[index]; }
	public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
	public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
}

public class Rigidbody2D : Component {
	public Vector2 velocity;
	public float gravityScale = 1;
	internal Vector2 forca;
	public void AddForce(Vector2 force) { forca = forca + force; }
}

public class Collider2D : Component {
	public Vector2 size = new Vector2(1, 1);
	public bool isTrigger;
}

public class Collision2D {
	public GameObject gameObject;
}

public class Camera : Component {
	public Matrix4x4 projectionMatrix = Matrix4x4.identity;
	public Matrix4x4 worldToCameraMatrix {
		get {
			// World to the camera's own axes, then z flipped: the camera looks along -z.
			Quaternion inv = Quaternion.Inverse(transform.rotation);
			Vector3[] colunas = { inv * new Vector3(1, 0, 0), inv * new Vector3(0, 1, 0), inv * new Vector3(0, 0, 1), inv * -transform.position };
			var m = new Matrix4x4();
			for (int c = 0; c < 4; c++) {
				m[4 * c] = colunas[c].x; m[1 + 4 * c] = colunas[c].y; m[2 + 4 * c] = -colunas[c].z; m[3 + 4 * c] = c == 3 ? 1 : 0;
			}
			return m;
		}
	}
}

public class AudioSource : Component {
	public float volume = 1;
	public bool isPlaying;
	public void Play() { isPlaying = true; }
}

public enum KeyCode { Space, LeftArrow, RightArrow }
public enum TouchPhase { Began, Moved, Ended }
public struct Touch {
	public Vector2 position;
	public TouchPhase phase;
}

public static class Input {
	public static bool GetKeyDown(KeyCode key) { return Motor.teclas.Contains(key); }
	public static bool GetMouseButtonDown(int button) { return button == 0 && (Motor.clique != null || Motor.mouse != null); }
	public static int touchCount { get { return Motor.toques.Count; } }
	public static Touch GetTouch(int index) { return Motor.toques[index]; }
}

public static class Time {
	public static float timeScale = 1;
	/// <summary>
	/// Unity measures each frame's real time; here a frame is always 1/60 s times the scale, so
	/// runs repeat exactly.
	/// </summary>
	public static float deltaTime { get { return timeScale / 60f; } }
	// The engine's fixed step in game time, one frame here; the time scale does not change it.
	public static float fixedDeltaTime = 1 / 60f;
}

public static class Screen {
	public static int width = 720, height = 1280;
}

public static class PlayerPrefs {
	/// <summary>
	/// Values are held in memory only: nothing is written to disk, and only DeleteAll or a new
	/// process empties the store.
	/// </summary>
	static Dictionary<string, object> valores = new Dictionary<string, object>();
	public static int GetInt(string key) { object v; return valores.TryGetValue(key, out v) && v is int ? (int)v : 0; }
	public static float GetFloat(string key) { object v; return valores.TryGetValue(key, out v) && v is float ? (float)v : 0; }
	public static void SetInt(string key, int value) { valores[key] = value; }
	public static void SetFloat(string key, float value) { valores[key] = value; }
	public static void DeleteAll() { valores.Clear(); }
}

public static class Application {
	public static string loadedLevelName { get; internal set; }
	public static void LoadLevel(string name) { Motor.nivelPendente = name; }
	public static void Quit() { Motor.saiu = true; }
}

public static class Debug {
	public static void Log(object message) { Console.Error.WriteLine(message); }
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
}

public static class GUI {
	/// <summary>
	/// Returns true whenever this frame's mouse press lies inside r; the text is ignored and
	/// nothing is drawn, whereas Unity draws the button and reports a click.
	/// </summary>
	public static bool Button(Rect r, string text) {
		Vector2? m = Motor.mouse;
		return m != null && m.Value.x >= r.x && m.Value.x < r.x + r.width && m.Value.y >= r.y && m.Value.y < r.y + r.height;
	}
	public static void Box(Rect r, string text) { }
}

/// <summary>The host's side of the stand-in: scene builders by name, this frame's input, and the frame itself.</summary>
public static class Motor {
	public static Dictionary<string, Action> cenas = new Dictionary<string, Action>();
	public static List<KeyCode> teclas = new List<KeyCode>();
	public static List<Touch> toques = new List<Touch>();
	/// <summary>The object clicked this frame, and a mouse press in GUI pixels from the top left.</summary>
	public static GameObject clique;
	public static Vector2? mouse;
	public static bool saiu;
	internal static List<GameObject> cena = new List<GameObject>();
	internal static Dictionary<GameObject, double> destruir = new Dictionary<GameObject, double>();
	internal static double tempo;
	internal static string nivelPendente;
	static HashSet<(Collider2D, Collider2D)> contatos = new HashSet<(Collider2D, Collider2D)>();
	static Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

	/// <summary>Keeps an object and its children out of the scene, for scripts to Instantiate.</summary>
	public static GameObject Prefab(GameObject g) {
		g.naCena = false;
		cena.Remove(g);
		foreach (var f in g.transform.filhos) Prefab(f.gameObject);
		return g;
	}

	public static void Limpar() {
		foreach (var g in cena) g.destruido = true;
		cena.Clear(); destruir.Clear(); contatos.Clear();
		teclas.Clear(); toques.Clear(); clique = null; mouse = null;
		nivelPendente = null; saiu = false;
	}

	/// <summary>Empties the scene and has the host's builder fill it; then every behaviour wakes.</summary>
	public static void Carregar(string nome) {
		Action montar;
		if (!cenas.TryGetValue(nome, out montar)) { Debug.Log("Level '" + nome + "' is not in the build"); return; }
		Limpar();
		Application.loadedLevelName = nome;
		montar();
		foreach (var b in Comportamentos()) Acordar(b);
	}

	/// <summary>
	/// Unity may run FixedUpdate several times or not at all in a frame, calls LateUpdate, and
	/// calls OnGUI once per event. Here FixedUpdate and physics run once per frame while timeScale
	/// is above zero, LateUpdate is never called, and OnGUI runs once, before OnPreCull.
	/// </summary>
	public static void Quadro() {
		if (clique && clique.Ativo) Enviar(clique, "OnMouseDown", null);
		if (Time.timeScale > 0) {
			Chamar("FixedUpdate");
			Fisica();
		}
		Chamar("Update");
		Chamar("OnGUI");
		foreach (var b in Comportamentos().Where(b => b.GetComponent<Camera>() != null)) Invocar(b, "OnPreCull", null);
		foreach (var g in destruir.Where(p => p.Value <= tempo).Select(p => p.Key).ToList()) {
			destruir.Remove(g);
			Apagar(g);
		}
		tempo += Time.deltaTime;
		teclas.Clear(); toques.Clear(); clique = null; mouse = null;
		string nivel = nivelPendente;
		nivelPendente = null;
		if (nivel != null) Carregar(nivel);
	}

	static void Apagar(GameObject g) {
		foreach (var f in g.transform.filhos.ToList()) Apagar(f.gameObject);
		if (g.transform.pai != null) g.transform.pai.filhos.Remove(g.transform);
		g.destruido = true;
		cena.Remove(g);
	}

	static List<MonoBehaviour> Comportamentos() {
		return cena.Where(g => g.Ativo).SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList();
	}

	static void Chamar(string metodo) {
		var lista = Comportamentos();
		foreach (var b in lista.Where(b => b.gameObject.Ativo && !b.iniciado)) {
			Acordar(b);
			b.iniciado = true;
			Invocar(b, "Start", null);
		}
		foreach (var b in lista) if (b.gameObject.Ativo) Invocar(b, metodo, null);
	}

	internal static void Acordar(MonoBehaviour b) {
		if (b.acordado) return;
		b.acordado = true;
		Invocar(b, "Awake", null);
	}

	internal static void Enviar(GameObject g, string metodo, object arg) {
		foreach (var b in g.componentes.OfType<MonoBehaviour>().ToList()) if (g.Ativo) Invocar(b, metodo, arg);
	}

	static void Invocar(MonoBehaviour b, string metodo, object arg) {
		MethodInfo m;
		var chave = (b.GetType(), metodo);
		if (!metodos.TryGetValue(chave, out m))
			metodos[chave] = m = b.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m == null) return;
		try { m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
		catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
	}

	/// <summary>
	/// Bodies have no mass, drag or rotation and are never pushed apart. Boxes ignore rotation, and
	/// each overlap sends only its first Enter message, with no Stay or Exit message, unlike
	/// Unity's physics.
	/// </summary>
	static void Fisica() {
		float dt = Time.deltaTime;
		var ativos = cena.Where(g => g.Ativo).ToList();
		foreach (var rb in ativos.SelectMany(g => g.componentes.OfType<Rigidbody2D>())) {
			rb.velocity = rb.velocity + rb.forca * dt + new Vector2(0, -9.81f * rb.gravityScale) * dt;
			rb.forca = Vector2.zero;
			rb.transform.position = rb.transform.position + new Vector3(rb.velocity.x * dt, rb.velocity.y * dt, 0);
		}
		var cols = ativos.SelectMany(g => g.componentes.OfType<Collider2D>()).ToList();
		var comCorpo = cols.Select(c => c.GetComponent<Rigidbody2D>() != null).ToList();
		var agora = new HashSet<(Collider2D, Collider2D)>();
		for (int i = 0; i < cols.Count; i++)
			for (int j = i + 1; j < cols.Count; j++) {
				Collider2D a = cols[i], b = cols[j];
				if (!comCorpo[i] && !comCorpo[j]) continue;
				Vector3 pa = a.transform.position, pb = b.transform.position;
				if (Math.Abs(pa.x - pb.x) * 2 >= a.size.x + b.size.x || Math.Abs(pa.y - pb.y) * 2 >= a.size.y + b.size.y) continue;
				agora.Add((a, b));
				if (contatos.Contains((a, b))) continue;
				if (a.isTrigger || b.isTrigger) {
					Enviar(a.gameObject, "OnTriggerEnter2D", b);
					Enviar(b.gameObject, "OnTriggerEnter2D", a);
				} else {
					Enviar(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
					Enviar(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
				}
			}
		contatos = agora;
	}

	internal static GameObject Copiar(GameObject o, Transform pai, Dictionary<Object, Object> mapa) {
		var c = new GameObject(pai == null ? o.name + "(Clone)" : o.name) { tag = o.tag, active = o.active };
		mapa[o] = c;
		mapa[o.transform] = c.transform;
		c.transform.SetParent(pai);
		c.transform.localPosition = o.transform.localPosition;
		c.transform.localRotation = o.transform.localRotation;
		foreach (var comp in o.componentes.Where(x => !(x is Transform))) {
			var n = comp.Clonar();
			n.gameObject = c;
			var b = n as MonoBehaviour;
			if (b != null) b.acordado = b.iniciado = false;
			c.componentes.Add(n);
			mapa[comp] = n;
		}
		foreach (var f in o.transform.filhos) Copiar(f.gameObject, c.transform, mapa);
		return c;
	}

	/// <summary>Fields of a copied component that point inside the copied hierarchy point at the copies.</summary>
	internal static void Religar(Component c, Dictionary<Object, Object> mapa) {
		for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				Object v = f.GetValue(c) as Object, n;
				if (v != null && mapa.TryGetValue(v, out n)) f.SetValue(c, n);
			}
	}
}
}
