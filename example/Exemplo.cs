// The host's part in a short console example: it builds the scenes Menu and CenaTeste in code, where
// Unity would open scene files, and plays frames from typed keys on the stand-in engine of stubs/.
// Each line: "N key..." holds those keys for N frames, "click X Y" clicks there, "list" lists the objects.
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Exemplo {
	/// <summary>
	/// Every object built by Objeto gets this x, so the scene lies on one plane where only y and z
	/// vary; the tests put the player at the same x.
	/// </summary>
	const float X = -11.96776f;

	public static void Main() {
		Jogar(System.Console.In, System.Console.Out);
	}

	/// <summary>
	/// Motor.Construir is set before the first Carregar because Carregar invokes it and a null
	/// delegate would throw. Each input line runs its frames first. Then one status line is
	/// written: the scene name, the player's z, y and Life when a Player exists, the Pontos text
	/// when present, and after the bar the names of the textures drawn in the last OnGUI pass.
	/// </summary>
	public static void Jogar(TextReader entrada, TextWriter saida) {
		Motor.Construir = Construir;
		Motor.Carregar("Menu");
		// The loop runs until ReadLine returns null at the end of the input.
		for (string linha; (linha = entrada.ReadLine()) != null; ) {
			// RemoveEmptyEntries lets runs of spaces separate fields and turns a blank line into
			// an empty array, which the next line skips.
			string[] p = linha.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0) continue;
			// "click X Y" goes through Clicar, which itself runs one frame. Any other first field
			// is a frame count: "3 RightArrow Z" holds both keys for 3 frames, and 0 or a negative
			// count runs none. A bad number or an unknown KeyCode name throws.
			if (p[0] == "list")
				foreach (GameObject o in Motor.Objetos) saida.WriteLine(o.name + " " + Posicao(o));
			else if (p[0] == "click")
				Motor.Clicar(float.Parse(p[1]), float.Parse(p[2]));
			else
				for (int i = int.Parse(p[0]); i > 0; i--) Motor.Quadro(p.Skip(1).Select(k => System.Enum.Parse<KeyCode>(k)).ToArray());
			// In Menu neither object exists, so the bool tests below leave out those parts. The
			// example test expects "CenaTeste z 0.00" right after the Start click.
			GameObject jogador = GameObject.Find("Player"), pontos = GameObject.Find("Pontos");
			saida.WriteLine(Application.loadedLevelName
				+ (jogador ? " z " + jogador.transform.position.z.ToString("0.00") + " y " + jogador.transform.position.y.ToString("0.00") + " Life " + jogador.GetComponent<UnitPlayer>().Life : "")
				+ (pontos ? " " + pontos.GetComponent<GUIText>().text : "") + " | " + string.Join(" ", Motor.Desenhos.Select(t => t?.name)));
		}
	}

	/// <summary>
	/// Each coordinate is written with two decimals, in x, y, z order.
	/// </summary>
	static string Posicao(GameObject o) {
		Vector3 p = o.transform.position;
		return p.x.ToString("0.00") + " " + p.y.ToString("0.00") + " " + p.z.ToString("0.00");
	}

	/// <summary>
	/// Only "Menu" and "CenaTeste" build anything; any other name, such as the tests' "Teste",
	/// leaves an empty scene for the caller to fill. In CenaTeste the enemies are spaced every 50
	/// units of z, from 100 to 650.
	/// </summary>
	public static void Construir(string cena) {
		if (cena == "Menu") Texturas(new GameObject("Menu").AddComponent<Menu>());
		if (cena != "CenaTeste") return;
		// The player comes first because Perseguidor looks up "Player" by name while it is built.
		// The camera and the life bar get this same UnitPlayer.
		UnitPlayer jogador = Jogador().GetComponent<UnitPlayer>();
		Pontos();
		new GameObject("Main Camera").AddComponent<Camera>().UPlayer = jogador;
		BarraDeVida barra = new GameObject("BarraDeVida").AddComponent<BarraDeVida>();
		barra.UPlayer = jogador;
		Texturas(barra);
		// A solid collider of radius 2 tagged "Cenario", at y 1 and z -20.
		Objeto("Cenario", 1, -20, null, 2).tag = "Cenario";
		Soldado(100);
		Perseguidor(150);
		Imitador(200);
		CanhaoFixo(250);
		Giratorio(300);
		Armadilha(350);
		Invocador(400);
		// Two trigger barriers at y 20, on either side of the Invocador at z 400; the drone test
		// turns a drone on a trigger tagged Barreira.
		Objeto("Barreira", 20, 380, null, 1, true).tag = "Barreira";
		Objeto("Barreira", 20, 440, null, 1, true).tag = "Barreira";
		DroneAtirador(450);
		Enxames(500);
		Saltador(550);
		Japones(600);
		Registro(650);
	}

	// blank placeholder art, each named after its field
	static void Texturas(MonoBehaviour script) {
		// GetFields with no flags sees only public fields. These names are what reach
		// Motor.Desenhos, which is how the tests read "Fundo" or "vida_100".
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(Texture)) f.SetValue(script, new Texture { name = f.Name });
	}

	/// <summary>
	/// Callers pass world coordinates for children too, repeating the parent's y and z.
	/// </summary>
	static GameObject Objeto(string nome, float y, float z, GameObject pai = null, float raio = 0, bool gatilho = false) {
		GameObject o = new GameObject(nome);
		o.transform.position = new Vector3(X, y, z);
		o.transform.parent = pai?.transform;
		// A collider is added only for a positive raio, so objects built with the default take no
		// part in Motor's contact checks.
		if (raio > 0) {
			Collider c = o.AddComponent<Collider>();
			c.radius = raio;
			c.isTrigger = gatilho;
		}
		return o;
	}

	// a bullet or a laser, as a prefab: a trigger with its script and its sound
	static GameObject Prefab<T>(string nome) where T : Component {
		// Each call builds its own prefab at the origin and takes it out of the scene at once, so
		// its script never gets Start or Update.
		GameObject o = Objeto(nome, 0, 0, null, 0.5f, true);
		o.AddComponent<T>();
		o.AddComponent<AudioSource>();
		Motor.Prefab(o);
		return o;
	}

	/// <summary>
	/// The CharacterController is not added here. Reading its radius relies on UnitPlayer having
	/// put it on the object, so UnitPlayer must be added first.
	/// </summary>
	public static GameObject Jogador() {
		GameObject o = Objeto("Player", 0, 0);
		o.tag = "Protagonista";
		UnitPlayer unidade = o.AddComponent<UnitPlayer>();
		o.GetComponent<CharacterController>().radius = 1;
		ControleAnimacao animacao = o.AddComponent<ControleAnimacao>();
		animacao.unit = unidade;
		// One Animator is shared through ControleAnimacao, which UnitPlayer and Shooting both
		// point at.
		animacao.Protagonista = o.AddComponent<Animator>();
		unidade.ContAnimacao = animacao;
		Shooting tiro = o.AddComponent<Shooting>();
		tiro.CtrlAnimacao = animacao;
		tiro.shot = Tiro();
		o.AddComponent<AudioSource>();
		return o;
	}

	// the player's shot flies with the engine's own ConstantForce, as the prefab would
	public static GameObject Tiro() {
		// A solid collider of radius 0.5, tagged BalaProtagonista. With gravity off, Motor.Fisica
		// adds only the force: 30 × 0.02 = 0.6 of speed per frame, at the 0.02 s frame the tests
		// assume.
		GameObject o = Objeto("Tiro", 0, 0, null, 0.5f);
		o.tag = "BalaProtagonista";
		o.AddComponent<Rigidbody>().useGravity = false;
		// The force is turned by the copy's rotation, so a shot fired facing -z flies toward -z.
		o.AddComponent<ConstantForce>().relativeForce = new Vector3(0, 0, 30);
		Motor.Prefab(o);
		return o;
	}

	public static GameObject Pontos() {
		// Pontuacao writes the score into the GUIText on the same object. The radius-1 collider
		// lets shots touch it.
		GameObject o = Objeto("Pontos", 100, 0, null, 1);
		o.AddComponent<Pontuacao>().pontos = o.AddComponent<GUIText>();
		return o;
	}

	/// <summary>
	/// The soldier has no collider of its own. Shots hit the "Vida" trigger child, whose LifeEnemi
	/// points back at the soldier.
	/// </summary>
	public static GameObject Soldado(float z) {
		GameObject o = Objeto("Soldado", 0, z);
		EnemiAi ai = o.AddComponent<EnemiAi>();
		ai.Protagonista = o.AddComponent<Animator>();
		ai.Atirador = Objeto("Atirador", 1, z, o);
		ai.Atirador.transform.localRotation = Quaternion.Euler(90, 0, 0);
		ai.Bala = Prefab<BalaInimigo>("BalaInimigo");
		Objeto("Vida", 1, z, o, 1, true).AddComponent<LifeEnemi>().Enemi = o;
		return o;
	}

	public static GameObject Perseguidor(float z) {
		GameObject o = Objeto("Perseguidor", 0, z);
		// The position is set again after Objeto, 2 units off the common x.
		o.transform.position = new Vector3(X - 2, 0, z);
		o.AddComponent<EnemiInput>().Player = GameObject.Find("Player");
		return o;
	}

	public static GameObject Imitador(float z) {
		GameObject o = Objeto("Imitador", 0, z);
		o.AddComponent<AnimacoesEnemy>().Protagonista = o.AddComponent<Animator>();
		return o;
	}

	public static GameObject CanhaoFixo(float z) {
		GameObject o = Objeto("Canhao", 1, z);
		// The cannon is tipped -90 about x and fires every 2 seconds.
		o.transform.rotation = Quaternion.Euler(-90, 0, 0);
		Canhao c = o.AddComponent<Canhao>();
		c.bala = Prefab<BalaInimigo>("BalaInimigo");
		c.IntervaloDeTiro = 2;
		return o;
	}

	/// <summary>
	/// The shooter child sits 1 unit toward -z and is turned 180 about y. EfeitoTiro, the Animation
	/// and the AudioSource are what the rotating-cannon test checks.
	/// </summary>
	public static GameObject Giratorio(float z) {
		GameObject o = Objeto("CanhaoGiratorio", 1, z);
		CanhaoGiratorio c = o.AddComponent<CanhaoGiratorio>();
		c.BalaCanhaoGiratorio = Prefab<BalaCanhaoGiratorio>("BalaCanhaoGiratorio");
		c.AtiradorCanhaoGiratorio = Objeto("AtiradorCanhaoGiratorio", 1, z - 1, o);
		c.AtiradorCanhaoGiratorio.transform.rotation = Quaternion.Euler(0, 180, 0);
		c.EfeitoTiro = Objeto("EfeitoTiro", 1, z - 1, o);
		o.AddComponent<Animation>();
		o.AddComponent<AudioSource>();
		return o;
	}

	public static GameObject Armadilha(float z) {
		GameObject o = Objeto("ArmadilhaLaser", 0, z);
		ArmadilhaLaser a = o.AddComponent<ArmadilhaLaser>();
		a.Laser = Prefab<Laser>("Laser");
		// Pai is the trap's own object.
		a.Pai = o;
		a.Intervalo = 3;
		return o;
	}

	public static GameObject Invocador(float z) {
		GameObject o = Objeto("SummonerDrone", 0, z);
		o.AddComponent<SummonerDrone>().Drone = Drone();
		return o;
	}

	/// <summary>
	/// The drone is a prefab that SummonerDrone copies. Atirador hangs 1 below Arma, which is what
	/// the test swings.
	/// </summary>
	public static GameObject Drone() {
		GameObject o = Objeto("Drone", 0, 0, null, 1);
		Drone2 d = o.AddComponent<Drone2>();
		o.AddComponent<AudioSource>();
		d.Arma = Objeto("Arma", 0, 0, o);
		d.Atirador = Objeto("Atirador", -1, 0, d.Arma);
		d.Bala = Prefab<BalaDrone>("BalaDrone");
		d.Velocidade = 0.25f;
		// Motor.Prefab recurses through the children, so Arma and Atirador also leave the scene.
		Motor.Prefab(o);
		return o;
	}

	public static GameObject DroneAtirador(float z) {
		// A radius-2 collider at y 2, turned -90 about y. Three Atirador children sit at z-1, z
		// and z+1 under C1, C2 and C3.
		GameObject o = Objeto("AtiradorDrone", 2, z, null, 2);
		o.transform.rotation = Quaternion.Euler(0, -90, 0);
		AtiradorDrone a = o.AddComponent<AtiradorDrone>();
		a.Bala = Prefab<BalaDrone>("BalaDrone");
		a.intervalo = 2;
		o.AddComponent<EnemiDrone>();
		GameObject c2 = Objeto("C2", 2, z, o);
		Objeto("Atirador1", 2, z - 1, Objeto("C1", 2, z - 1, c2));
		Objeto("Atirador2", 2, z, c2);
		Objeto("Atirador3", 2, z + 1, Objeto("C3", 2, z + 1, c2));
		return o;
	}

	public static GameObject Enxames(float z) {
		GameObject o = Objeto("Enxame", 0, z, null, 1);
		o.AddComponent<Rigidbody>();
		o.AddComponent<Enxame>().enxame = o;
		return o;
	}

	public static GameObject Saltador(float z) {
		GameObject o = Objeto("Jumper", 0, z, null, 1);
		o.AddComponent<Rigidbody>();
		o.AddComponent<Jumper>().jumper = o;
		return o;
	}

	public static GameObject Japones(float z) {
		GameObject o = Objeto("Japones", 0, z, null, 1);
		o.AddComponent<Rigidbody>();
		// The speed 2 is what the Japones test reads back as velocity.z of ±2.
		o.AddComponent<Move>().velocidade = 2;
		return o;
	}

	public static GameObject Registro(float z) {
		// A solid radius-1 collider that the Registro test fires at.
		GameObject o = Objeto("Colisao", 0, z, null, 1);
		o.AddComponent<Colisao>();
		return o;
	}
}
