// Stands in for the Unity engine's player loop: the host's part, which the example and the tests drive
// (build a scene, step a frame with keys held, click, read what was drawn). It is not Unity's own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Motor {
		// builds the named scene in code, where Unity would open a scene file
		public static Action<string> Construir;
		public static readonly List<GameObject> Objetos = new List<GameObject>();
		public static readonly List<Texture> Desenhos = new List<Texture>();
		internal static List<Coroutine> rotinas = new List<Coroutine>();
		internal static Vector3? clique;
		internal static string proxima;
		static HashSet<(Collider, Collider)> contatos = new HashSet<(Collider, Collider)>();

		public static void Carregar(string cena) {
			foreach (GameObject o in Objetos) o.morto = true;
			Objetos.Clear();
			rotinas.Clear();
			contatos.Clear();
			Application.loadedLevelName = cena;
			Construir(cena);
		}

		// takes a prefab out of the scene: it does not run by itself, Instantiate's copy does
		public static void Prefab(GameObject prefab) {
			Objetos.Remove(prefab);
			foreach (Transform f in prefab.transform.filhos) Prefab(f.gameObject);
		}

		public static void Clicar(float x, float y) {
			clique = new Vector3(x, y);
			Quadro();
		}

		// one frame with these keys held
		public static void Quadro(params KeyCode[] teclas) {
			Input.antes = Input.agora;
			Input.agora = new HashSet<KeyCode>(teclas);
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = Ativos<MonoBehaviour>();
			foreach (MonoBehaviour s in scripts.Where(s => !s.iniciado)) {
				s.iniciado = true;
				Enviar(s, "Start");
			}
			foreach (MonoBehaviour s in scripts) Enviar(s, "Update");
			foreach (Coroutine c in rotinas.ToList()) {
				if (!c.dono.gameObject.activeInHierarchy) rotinas.Remove(c);
				else if (c.quando <= Time.time + 0.001f) {
					rotinas.Remove(c);
					c.Seguir();
				}
			}
			Fisica();
			Contatos();
			Desenhos.Clear();
			foreach (MonoBehaviour s in Ativos<MonoBehaviour>()) Enviar(s, "OnGUI");
			clique = null;
			foreach (GameObject o in Objetos.Where(o => o.fim <= Time.time + 0.001f).ToList()) o.Remover();
			if (proxima != null) {
				string cena = proxima;
				proxima = null;
				Carregar(cena);
			}
		}

		static List<T> Ativos<T>() => Objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.OfType<T>()).ToList();

		// messages are found by name, private ones too
		static void Enviar(MonoBehaviour script, string mensagem, params object[] argumentos) {
			MethodInfo m = null;
			for (Type t = script.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(mensagem, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, argumentos, null);
		}

		static void Fisica() {
			foreach (Rigidbody r in Ativos<Rigidbody>()) {
				ConstantForce f = r.GetComponent<ConstantForce>();
				if (f != null) r.velocity += r.transform.rotation.Rodar(f.relativeForce) * Time.deltaTime;
				if (r.useGravity) r.velocity += Physics.gravity * Time.deltaTime;
				Vector3 p = r.transform.position + r.velocity * Time.deltaTime;
				if (p.y < 0) {
					p.y = 0;
					r.velocity.y = Math.Max(r.velocity.y, 0);
				}
				r.transform.position = p;
			}
		}

		// two enabled colliders that begin to overlap: OnTriggerEnter if either is a trigger, else OnCollisionEnter;
		// an object joins the physics once its scripts have started, as in Unity's next physics step
		static void Contatos() {
			List<Collider> c = Ativos<Collider>().Where(k => k.enabled && k.gameObject.componentes.OfType<MonoBehaviour>().All(s => s.iniciado)).ToList();
			HashSet<(Collider, Collider)> novos = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < c.Count; i++)
				for (int j = i + 1; j < c.Count; j++)
					if (Vector3.Distance(c[i].transform.position, c[j].transform.position) < c[i].radius + c[j].radius) novos.Add((c[i], c[j]));
			foreach ((Collider a, Collider b) in novos.Where(p => !contatos.Contains(p)).ToList()) {
				Tocar(a, b);
				Tocar(b, a);
			}
			contatos = novos;
		}

		static void Tocar(Collider a, Collider b) {
			foreach (MonoBehaviour s in a.gameObject.componentes.OfType<MonoBehaviour>().ToList()) {
				if (a.isTrigger || b.isTrigger) Enviar(s, "OnTriggerEnter", b);
				else Enviar(s, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
			}
		}
	}
}
