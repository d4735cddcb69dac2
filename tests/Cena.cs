using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// the engine is one per process: tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// a scene for one test: the player, as the example builds him, with what the test adds
static class Cena {
	public static void Abrir(string cena) {
		Motor.Construir = Exemplo.Construir;
		Motor.Carregar(cena);
	}

	public static UnitPlayer Nova() {
		Abrir("Teste");
		Exemplo.Pontos();
		return Exemplo.Jogador().GetComponent<UnitPlayer>();
	}

	public static void Quadros(int n, params KeyCode[] teclas) {
		for (int i = 0; i < n; i++) Motor.Quadro(teclas);
	}

	// how many objects of that name appeared over n frames, the removed ones too
	public static int Novos(string nome, int n, params KeyCode[] teclas) {
		HashSet<GameObject> vistos = new HashSet<GameObject>(Motor.Objetos);
		int antes = vistos.Count;
		for (int i = 0; i < n; i++) {
			Motor.Quadro(teclas);
			vistos.UnionWith(Motor.Objetos.Where(o => o.name == nome));
		}
		return vistos.Count - antes;
	}

	// the player's shot, as the example builds it, put where it touches the target
	public static void Acertar(GameObject alvo) {
		Object.Instantiate(Exemplo.Tiro(), alvo.transform.position, new Quaternion());
		Motor.Quadro();
	}
}
