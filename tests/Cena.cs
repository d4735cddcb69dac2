using System.Linq;
using UnityEngine;
using Xunit;

// the engine is one per process: tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// a scene for one test: the player, as the example builds him, with what the test adds
static class Cena {
	public static UnitPlayer Nova() {
		Motor.Construir = Exemplo.Construir;
		Motor.Carregar("Teste");
		return Exemplo.Jogador().GetComponent<UnitPlayer>();
	}

	public static void Quadros(int n, params KeyCode[] teclas) {
		for (int i = 0; i < n; i++) Motor.Quadro(teclas);
	}

	public static int Contar(string nome) => Motor.Objetos.Count(o => o.name == nome);
}
