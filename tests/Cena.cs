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

	/// <summary>
	/// Builds the score and the player in the empty "Teste" scene and returns the player's
	/// UnitPlayer.
	/// </summary>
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
		// The set starts with every object present, but each frame adds only objects named nome.
		// The difference therefore counts only new ones of that name, including ones already
		// removed.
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
		// One frame, so the hit is processed before the caller looks.
		Motor.Quadro();
	}

	// the newest bullet of that name moves by passo along its axis in a frame, then within n frames hits
	// the player: 10 Life taken, its sound played, and it is removed
	public static void BalaAcerta(UnitPlayer jogador, string nome, System.Func<Vector3, float> eixo, float passo, int n) {
		GameObject bala = Motor.Objetos.FindLast(o => o.name == nome);
		float antes = eixo(bala.transform.position);
		Motor.Quadro();
		Assert.Equal(antes + passo, eixo(bala.transform.position), 3);
		Quadros(n);
		Assert.Equal(90, jogador.Life);
		Assert.True(!bala && bala.GetComponent<AudioSource>().isPlaying);
	}
}
