/*
 * Drives the ground enemies and their bullets through Cena, checking the soldier's Animator
 * parameters, how many bullets appear in each span of frames, how bullets move and how long they
 * last, and the player's remaining Life. Counts come from Cena.Novos, which also counts bullets
 * removed inside the span. Tests where the player takes many hits raise Life to 1000 first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InimigosTestes {
	[Fact]
	public void SoldadoAchaOJogadorEAtacaEmCiclos() {
		// 2 bullets in 45 frames while facing 180 with animacao 3, then animacao 2. After that: no
		// bullet for 85 frames, one in the next 20 with atirando 3, and after 90 more frames
		// atirando 0 and animacao 3.
		Cena.Nova().Life = 1000;
		GameObject soldado = Exemplo.Soldado(25);
		Animator animador = soldado.GetComponent<Animator>();
		Assert.Equal(2, Cena.Novos("BalaInimigo", 45));
		Assert.Equal(180, soldado.transform.rotation.eulerAngles.y, 1);
		Assert.Equal(3, animador.GetInteger("animacao"));
		Cena.Quadros(120);
		Assert.Equal(2, animador.GetInteger("animacao"));
		Assert.Equal(0, Cena.Novos("BalaInimigo", 85));
		Assert.Equal(1, Cena.Novos("BalaInimigo", 20));
		Assert.Equal(3, animador.GetInteger("atirando"));
		Cena.Quadros(90);
		Assert.Equal((0, 3), (animador.GetInteger("atirando"), animador.GetInteger("animacao")));
	}

	[Fact]
	public void SoldadoSoAtiraDepoisDeAcharOJogador() {
		UnitPlayer jogador = Cena.Nova();
		GameObject soldado = Exemplo.Soldado(40);
		Assert.Equal(0, Cena.Novos("BalaInimigo", 100));
		Assert.Equal(1, soldado.GetComponent<Animator>().GetInteger("animacao"));
		Assert.True(soldado.transform.position.z < 40);
		jogador.transform.position = new Vector3(-11.96776f, 0, 15);
		Assert.Equal(1, Cena.Novos("BalaInimigo", 20));
	}

	[Fact]
	public void DezTirosMatamOSoldadoEPontuam() {
		Cena.Nova().Life = 1000;
		GameObject soldado = Exemplo.Soldado(6);
		Cena.Quadros(72, KeyCode.Z);
		Cena.Quadros(60);
		Assert.True(soldado);
		Assert.DoesNotContain(Motor.Objetos, o => o.name == "Tiro");
		Cena.Quadros(8, KeyCode.Z);
		Cena.Quadros(40);
		Assert.False(soldado);
		Assert.Equal("Score: 1", GameObject.Find("Pontos").GetComponent<GUIText>().text);
	}

	[Fact]
	public void PerseguidorVaiAteOJogadorSoQuandoPerto() {
		UnitPlayer jogador = Cena.Nova();
		Transform perseguidor = Exemplo.Perseguidor(3).transform;
		float x = perseguidor.position.x;
		Cena.Quadros(10);
		Assert.Equal(x + 10 * 0.5f * 0.5f * 0.02f, perseguidor.position.x, 4);
		jogador.transform.position = new Vector3(-11.96776f, 0, 50);
		x = perseguidor.position.x;
		Cena.Quadros(5);
		Assert.Equal(x, perseguidor.position.x);
	}

	[Fact]
	public void InimigoImitaAsSetas() {
		Cena.Nova();
		Animator animador = Exemplo.Imitador(50).GetComponent<Animator>();
		Cena.Quadros(1, KeyCode.RightArrow);
		Assert.Equal(1, animador.GetInteger("animacao"));
		Cena.Quadros(1, KeyCode.DownArrow);
		Assert.Equal(2, animador.GetInteger("animacao"));
		Cena.Quadros(1);
		Assert.Equal(0, animador.GetInteger("animacao"));
	}

	[Fact]
	public void BalaInimigaAvancaEAcertaOJogador() {
		UnitPlayer jogador = Cena.Nova();
		Exemplo.CanhaoFixo(10);
		Cena.Quadros(101);
		Cena.BalaAcerta(jogador, "BalaInimigo", p => p.z, -0.5f, 20);
	}

	[Fact]
	public void CanhaoAtiraTresVezesACadaIntervalo() {
		Cena.Nova();
		Exemplo.CanhaoFixo(50);
		int[] balas = { Cena.Novos("BalaInimigo", 95), Cena.Novos("BalaInimigo", 10), Cena.Novos("BalaInimigo", 15),
			Cena.Novos("BalaInimigo", 15), Cena.Novos("BalaInimigo", 95), Cena.Novos("BalaInimigo", 10) };
		Assert.Equal(new[] { 0, 1, 1, 1, 0, 1 }, balas);
	}

	[Fact]
	public void CanhaoGiratorioPiscaEDisparaSeisVezes() {
		UnitPlayer jogador = Cena.Nova();
		GameObject canhao = Exemplo.Giratorio(40);
		GameObject efeito = GameObject.Find("EfeitoTiro");
		Assert.Equal(0, Cena.Novos("BalaCanhaoGiratorio", 55));
		Assert.True(canhao.GetComponent<Animation>().IsPlaying("CanhaoGiratorioAtirando"));
		Assert.False(efeito.activeSelf);
		Assert.Equal(1, Cena.Novos("BalaCanhaoGiratorio", 10));
		Assert.True(efeito.activeSelf && canhao.GetComponent<AudioSource>().isPlaying);
		Cena.Quadros(2);
		Assert.False(efeito.activeSelf);
		Assert.Equal(5, Cena.Novos("BalaCanhaoGiratorio", 80));
		Assert.Equal(70, jogador.Life);
	}

	[Fact]
	public void LaserSobe18EVoltaOuAcertaOJogador() {
		UnitPlayer jogador = Cena.Nova();
		jogador.transform.position = new Vector3(-11.96776f, 0, -100);
		Exemplo.Armadilha(0);
		Cena.Quadros(151);
		GameObject laser = GameObject.Find("Laser");
		Assert.Equal(270, laser.transform.rotation.eulerAngles.y, 1);
		float alto = 0;
		for (int i = 0; i < 125; i++, Motor.Quadro()) alto = System.Math.Max(alto, laser.transform.position.y);
		Assert.True(alto > 18 && alto <= 18.3f);
		Assert.False(laser);
		jogador.transform.position = Vector3.zero;
		Cena.Quadros(30);
		Assert.Equal(90, jogador.Life);
	}

	// a bullet leaves Life alone when it touches what is not the player, and is removed on "Cenario"
	[Fact]
	public void BalasPassamPeloQueNaoEJogadorEParamNoCenario() {
		UnitPlayer jogador = Cena.Nova();
		Exemplo.CanhaoFixo(30);
		Exemplo.Giratorio(30);
		foreach ((float z, string tag) in new[] { (20f, "Untagged"), (10f, "Cenario") }) {
			GameObject parede = new GameObject(tag) { tag = tag };
			parede.transform.position = new Vector3(-11.96776f, 1, z);
			parede.AddComponent<Collider>().radius = 2;
		}
		float menor = 30;
		for (int i = 0; i < 200; i++, Motor.Quadro())
			foreach (GameObject bala in Motor.Objetos.Where(o => o.name.StartsWith("Bala"))) menor = System.Math.Min(menor, bala.transform.position.z);
		Assert.InRange(menor, 10, 17);
		Assert.Equal(100, jogador.Life);
	}

	/// <summary>
	/// Runs frames until a new object of that name appears, then counts frames until it is removed,
	/// and returns that count in seconds. It loops forever if none appears.
	/// </summary>
	static float Duracao(string nome) {
		System.Collections.Generic.HashSet<GameObject> antes = new System.Collections.Generic.HashSet<GameObject>(Motor.Objetos);
		GameObject bala = null;
		while (bala == null) {
			Motor.Quadro();
			bala = Motor.Objetos.FirstOrDefault(o => o.name == nome && !antes.Contains(o));
		}
		int n = 0;
		for (; bala; n++) Motor.Quadro();
		return n * Time.deltaTime;
	}

	[Fact]
	public void BalasSomemNoSeuTempo() {
		// With the player 1000 away no bullet hits it early. Lifetimes are expected to be 3, 1.5
		// and 2 seconds, within 0.1.
		Cena.Nova().transform.position = new Vector3(-11.96776f, 0, -1000);
		Exemplo.CanhaoFixo(0);
		Exemplo.Giratorio(0);
		Exemplo.DroneAtirador(0);
		Assert.Equal(3, Duracao("BalaInimigo"), 1);
		Assert.Equal(1.5f, Duracao("BalaCanhaoGiratorio"), 1);
		Assert.Equal(2, Duracao("BalaDrone"), 1);
	}
}
