// Stands in for the Unity engine: the types and members that the scripts of src/ call, each doing its
// real work on the frame loop of Motor.cs. It is a plain stand-in, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		// Unity's order: z, then x, then y
		public static Quaternion Euler(float x, float y, float z) => Giro(0, 1, 0, y).Vezes(Giro(1, 0, 0, x)).Vezes(Giro(0, 0, 1, z));
		static Quaternion Giro(float ex, float ey, float ez, float graus) {
			float s = (float)Math.Sin(graus * Math.PI / 360);
			return new Quaternion(ex * s, ey * s, ez * s, (float)Math.Cos(graus * Math.PI / 360));
		}
		public Vector3 eulerAngles { get {
			Quaternion q = Normal;
			double x = Math.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1));
			double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
			double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
			return new Vector3(Graus(x), Graus(y), Graus(z));
		} }
		static float Graus(double radianos) => (float)((radianos * 180 / Math.PI + 360) % 360);
		// a quaternion set field by field is normalised when used, and all zeros is no rotation
		internal Quaternion Normal { get {
			float n = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
			return n == 0 ? new Quaternion(0, 0, 0, 1) : new Quaternion(x / n, y / n, z / n, w / n);
		} }
		internal Quaternion Inverso => new Quaternion(-x, -y, -z, w);
		internal Quaternion Vezes(Quaternion b) => new Quaternion(w * b.x + x * b.w + y * b.z - z * b.y,
			w * b.y - x * b.z + y * b.w + z * b.x, w * b.z + x * b.y - y * b.x + z * b.w, w * b.w - x * b.x - y * b.y - z * b.z);
		internal Vector3 Rodar(Vector3 v) {
			Vector3 u = new Vector3(x, y, z), t = Cruz(u, v) * 2;
			return v + t * w + Cruz(u, t);
		}
		static Vector3 Cruz(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public class Object {
		public string name;
		internal bool morto;
		internal float fim = float.MaxValue;
		static bool Vivo(Object o) => (object)o != null && !o.morto;
		public static implicit operator bool(Object o) => Vivo(o);
		public static bool operator ==(Object a, Object b) => Vivo(a) && Vivo(b) ? ReferenceEquals(a, b) : !Vivo(a) && !Vivo(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
		internal Object Clonar() => (Object)MemberwiseClone();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> mapa = new Dictionary<Object, Object>();
			GameObject copia = ((GameObject)original).Copiar(null, mapa);
			// fields of the copy that point inside the original point inside the copy
			foreach (Component c in mapa.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						if (f.GetValue(c) is Object o && mapa.ContainsKey(o)) f.SetValue(c, mapa[o]);
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
		/// <summary>
		/// Only GameObjects are removed when their time comes, so destroying a component here
		/// leaves it in place, unlike Unity, which removes just that component.
		/// </summary>
		public static void Destroy(Object obj) => Destroy(obj, 0);
		public static void Destroy(Object obj, float t) => obj.fim = Math.Min(obj.fim, Time.time + t);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool iniciado;
		// runs at once up to its first yield, as Unity does
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine c = new Coroutine { dono = this, rotina = routine };
			c.Seguir();
			return c;
		}
		/// <summary>
		/// Writes to the console, where Unity logs through Debug.Log.
		/// </summary>
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Coroutine {
		internal MonoBehaviour dono;
		internal IEnumerator rotina;
		internal float quando;
		internal void Seguir() {
			if (!rotina.MoveNext()) return;
			// Any yielded value other than WaitForSeconds waits one frame, so yielding another
			// Coroutine does not wait for it to finish as it would in Unity.
			quando = Time.time + Math.Max((rotina.Current as WaitForSeconds)?.segundos ?? 0, Time.deltaTime);
			Motor.rotinas.Add(this);
		}
	}

	public class WaitForSeconds {
		internal float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		internal Type tipo;
		public RequireComponent(Type requiredComponent) { tipo = requiredComponent; }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal List<Component> componentes = new List<Component>();
		public Transform transform { get; }
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Motor.Objetos.Add(this);
		}
		internal bool activeInHierarchy => !morto && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() where T : Component => componentes.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)Adicionar(typeof(T));
		Component Adicionar(Type tipo) {
			foreach (RequireComponent r in tipo.GetCustomAttributes(typeof(RequireComponent), true))
				if (!componentes.Any(r.tipo.IsInstanceOfType)) Adicionar(r.tipo);
			// No Awake is sent when the component is added, unlike Unity, which calls Awake on a
			// new script of an active object.
			Component c = (Component)Activator.CreateInstance(tipo);
			c.gameObject = this;
			componentes.Add(c);
			return c;
		}
		/// <summary>
		/// A tag that is not defined just gives false here, unlike Unity, which throws.
		/// </summary>
		public bool CompareTag(string tag) => this.tag == tag;
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject Find(string name) => Motor.Objetos.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		internal GameObject Copiar(Transform pai, Dictionary<Object, Object> mapa) {
			GameObject copia = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			Transform t = copia.transform;
			t.pai = pai;
			pai?.filhos.Add(t);
			t.local = transform.local;
			t.giro = transform.giro;
			mapa[this] = copia;
			mapa[transform] = t;
			foreach (Component c in componentes.Where(c => c != transform)) {
				Component n = (Component)c.Clonar();
				n.gameObject = copia;
				copia.componentes.Add(n);
				mapa[c] = n;
			}
			foreach (Transform f in transform.filhos) f.gameObject.Copiar(t, mapa);
			return copia;
		}
		internal void Remover() {
			morto = true;
			componentes.ForEach(c => c.morto = true);
			Motor.Objetos.Remove(this);
			transform.parent?.filhos.Remove(transform);
			foreach (Transform f in transform.filhos.ToList()) f.gameObject.Remover();
		}
	}

	// children follow their parent
	public class Transform : Component {
		internal Vector3 local;
		internal Quaternion giro = new Quaternion(0, 0, 0, 1);
		internal Transform pai;
		internal List<Transform> filhos = new List<Transform>();
		public Transform parent {
			get => pai;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				pai?.filhos.Remove(this);
				pai = value;
				pai?.filhos.Add(this);
				position = p;
				rotation = r;
			}
		}
		public Vector3 position {
			get => pai == null ? local : pai.position + pai.rotation.Rodar(local);
			set => local = pai == null ? value : pai.rotation.Inverso.Rodar(value - pai.position);
		}
		public Quaternion localRotation { get => giro; set => giro = value.Normal; }
		public Quaternion rotation {
			get => pai == null ? giro : pai.rotation.Vezes(giro);
			set => giro = pai == null ? value.Normal : pai.rotation.Inverso.Vezes(value.Normal);
		}
		public void Translate(float x, float y, float z) => position += rotation.Rodar(new Vector3(x, y, z));
		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = giro.Vezes(Quaternion.Euler(xAngle, yAngle, zAngle));
		public Transform Find(string name) {
			Transform t = this;
			foreach (string parte in name.Split('/')) t = t?.filhos.FirstOrDefault(f => f.gameObject.name == parte);
			return t;
		}
	}

	// velocity moves the object each frame, with gravity and a floor at y = 0 (Motor.Fisica)
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
		public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * Time.deltaTime;
	}

	public class ConstantForce : Component {
		public Vector3 relativeForce;
	}

	// a sphere of that radius around the object
	public class Collider : Component {
		public bool enabled = true, isTrigger;
		public float radius = 0.5f;
	}

	public class CharacterController : Collider {
		public bool isGrounded { get; private set; }
		/// <summary>
		/// Only the floor at y = 0 stops the move, where Unity's controller collides with the
		/// scene's colliders.
		/// </summary>
		public void Move(Vector3 motion) {
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
		}
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Plays no sound, and isPlaying stays true for good, where Unity's turns false when the
		/// clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class Animation : Component {
		string clipe;
		/// <summary>
		/// Returns nothing and stays playing until another clip is named, where Unity's returns a
		/// bool and its clips end.
		/// </summary>
		public void Play(string animation) => clipe = animation;
		public bool IsPlaying(string name) => clipe == name;
	}

	public class Animator : Component {
		Dictionary<string, int> inteiros = new Dictionary<string, int>();
		Dictionary<int, float> pesos = new Dictionary<int, float>();
		public void SetInteger(string name, int value) => inteiros[name] = value;
		public int GetInteger(string name) => inteiros.GetValueOrDefault(name);
		public void SetLayerWeight(int layerIndex, float weight) => pesos[layerIndex] = weight;
		/// <summary>
		/// An unset layer gives 0, even layer 0, which Unity always weighs at 1.
		/// </summary>
		public float GetLayerWeight(int layerIndex) => pesos.GetValueOrDefault(layerIndex);
	}

	public static class Time {
		/// <summary>
		/// A fixed step, where Unity's varies from frame to frame.
		/// </summary>
		public static float deltaTime => 0.02f;
		internal static float time;
	}

	public static class Random {
		static System.Random gerador = new System.Random();
		/// <summary>
		/// Never reaches 1, unlike Unity's, which can return 1.
		/// </summary>
		public static float value => (float)gerador.NextDouble();
	}

	public enum KeyCode { Space, Z, RightArrow, LeftArrow, DownArrow }

	// axes and buttons as the project's input settings name them (ProjectSettings/InputManager.asset)
	public static class Input {
		internal static HashSet<KeyCode> agora = new HashSet<KeyCode>(), antes = new HashSet<KeyCode>();
		static Dictionary<string, KeyCode?[]> eixos = Ler();
		static Dictionary<string, KeyCode?[]> Ler() {
			Dictionary<string, KeyCode?[]> lidos = new Dictionary<string, KeyCode?[]>();
			string nome = null;
			foreach (string linha in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "InputManager.asset"))) {
				string[] par = linha.Trim(' ', '-').Split(':');
				string valor = par.Length > 1 ? par[1].Trim() : "";
				int lado = Array.IndexOf(new[] { "negativeButton", "positiveButton" }, par[0]);
				if (par[0] == "m_Name") lidos[nome = valor] = new KeyCode?[2];
				else if (lado >= 0 && valor != "") lidos[nome][lado] = Enum.TryParse(valor, true, out KeyCode k) ? k : Enum.Parse<KeyCode>(valor + "Arrow", true);
			}
			return lidos;
		}
		static bool Preso(KeyCode? tecla, HashSet<KeyCode> teclas) => tecla.HasValue && teclas.Contains(tecla.Value);
		public static bool GetKey(KeyCode key) => agora.Contains(key);
		public static bool GetKeyDown(KeyCode key) => agora.Contains(key) && !antes.Contains(key);
		public static bool GetKeyUp(KeyCode key) => !agora.Contains(key) && antes.Contains(key);
		public static bool GetButton(string buttonName) => Preso(eixos[buttonName][1], agora);
		public static bool GetButtonDown(string buttonName) => Preso(eixos[buttonName][1], agora) && !Preso(eixos[buttonName][1], antes);
		public static bool GetButtonUp(string buttonName) => !Preso(eixos[buttonName][1], agora) && Preso(eixos[buttonName][1], antes);
		/// <summary>
		/// Jumps straight to -1, 0 or 1, with none of the easing that Unity applies to keyboard
		/// axes.
		/// </summary>
		public static float GetAxis(string axisName) => (Preso(eixos[axisName][1], agora) ? 1 : 0) - (Preso(eixos[axisName][0], agora) ? 1 : 0);
	}

	public struct Rect {
		float x, y, largura, altura;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; largura = width; altura = height; }
		internal bool Contains(Vector3 p) => p.x >= x && p.x < x + largura && p.y >= y && p.y < y + altura;
	}

	// blank placeholder art: a name and nothing else
	public class Texture : Object { }

	public class GUIText : Component {
		public string text;
	}

	public static class Screen {
		public static int width => 800;
		public static int height => 600;
	}

	// what is drawn in a frame is kept in Motor.Desenhos; a button is true in the frame of a click inside it
	public static class GUI {
		public static void DrawTexture(Rect position, Texture image) => Motor.Desenhos.Add(image);
		public static bool Button(Rect position, Texture image) {
			Motor.Desenhos.Add(image);
			return Motor.clique.HasValue && position.Contains(Motor.clique.Value);
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		// at the end of the frame the scene is emptied and the named one is built (Motor.Carregar)
		public static void LoadLevel(string name) => Motor.proxima = name;
	}
}
