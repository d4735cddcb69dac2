/*
 * Checks the player and the pieces of the scene around it through Cena and Motor: menu clicks,
 * walking and jumping, the Animator parameters set by each key, firing rate and direction, the
 * life bar texture, the camera, death, the return to Menu, and scoring.
 */
using UnityEngine;
using Xunit;

public class JogadorTestes {
	/// <summary>
	/// Copies the list because Motor.Desenhos is cleared on every frame.
	/// </summary>
	static Texture[] Desenhos(int quadros) {
		Cena.Quadros(quadros);
		return Motor.Desenhos.ToArray();
	}

	[Fact]
	public void MenuAbreACenaTesteSoNoBotaoStart() {
		Cena.Abrir("Menu");
		Assert.Equal(new[] { "Fundo", "BotaoStart" }, System.Array.ConvertAll(Desenhos(1), t => t.name));
		Motor.Clicar(400, 420);
		Motor.Clicar(354, 450);
		Assert.Equal("Menu", Application.loadedLevelName);
		Motor.Clicar(400, 450);
		Assert.Equal("CenaTeste", Application.loadedLevelName);
	}

	[Fact]
	public void AndaAoLongoDeZComAsSetasEPula() {
		UnitPlayer jogador = Cena.Nova();
		Cena.Quadros(20, KeyCode.RightArrow);
		Assert.Equal(20 * 3 * 0.02f, jogador.transform.position.z, 3);
		Assert.Equal(0, jogador.transform.rotation.eulerAngles.y, 1);
		Cena.Quadros(30, KeyCode.LeftArrow);
		Assert.Equal(-10 * 3 * 0.02f, jogador.transform.position.z, 3);
		Assert.Equal(180, jogador.transform.rotation.eulerAngles.y, 1);
		Cena.Quadros(1);
		Assert.Equal(-11.96776f, jogador.transform.position.x);
		Cena.Quadros(1, KeyCode.Space);
		Assert.Equal(jogador.JumpSpeed, jogador.Gravity.y);
		Cena.Quadros(2);
		Assert.True(jogador.transform.position.y > 0);
		Cena.Quadros(10);
		Assert.Equal(0, jogador.transform.position.y);
	}

	[Fact]
	public void AgachadoNaoAnda() {
		UnitPlayer jogador = Cena.Nova();
		Cena.Quadros(1, KeyCode.DownArrow);
		Cena.Quadros(10, KeyCode.DownArrow, KeyCode.RightArrow);
		Assert.Equal(0, jogador.transform.position.z, 3);
		Cena.Quadros(1);
		Cena.Quadros(10, KeyCode.RightArrow);
		Assert.Equal(10 * 3 * 0.02f, jogador.transform.position.z, 3);
	}

	[Fact]
	public void AnimaAndarAtirarAgacharEPular() {
		Animator animador = Cena.Nova().GetComponent<Animator>();
		Cena.Quadros(2, KeyCode.RightArrow);
		Assert.Equal(1, animador.GetInteger("animacao"));
		Cena.Quadros(1, KeyCode.RightArrow, KeyCode.Z);
		Assert.Equal(1, animador.GetInteger("atirando"));
		Cena.Quadros(1, KeyCode.Z);
		Assert.Equal(3, animador.GetInteger("animacao"));
		Cena.Quadros(1, KeyCode.DownArrow);
		Assert.Equal(2, animador.GetInteger("animacao"));
		Cena.Quadros(1, KeyCode.DownArrow, KeyCode.Z);
		Assert.Equal(3, animador.GetInteger("atirando"));
		Cena.Quadros(1);
		Assert.Equal(0, animador.GetComponent<ControleAnimacao>().abaixar);
		Cena.Quadros(1, KeyCode.Space);
		Assert.Equal((1, 1f), (animador.GetInteger("Pulando"), animador.GetLayerWeight(2)));
		Cena.Quadros(6);
		Assert.Equal(2, animador.GetInteger("Pulando"));
		Cena.Quadros(1);
		Assert.Equal(0.8f, animador.GetLayerWeight(2), 3);
	}

	[Fact]
	public void AtiraACada015sComSom() {
		// Sixteen frames of Z give two shots with sound. After a frame with no keys, seven frames
		// of Z give none.
		UnitPlayer jogador = Cena.Nova();
		Assert.Equal(2, Cena.Novos("Tiro", 16, KeyCode.Z));
		Assert.True(jogador.audio.isPlaying);
		Cena.Quadros(7, KeyCode.Z);
		Cena.Quadros(1);
		Assert.Equal(0, Cena.Novos("Tiro", 7, KeyCode.Z));
	}

	[Fact]
	public void OTiroVaiParaOLadoDaUltimaSeta() {
		Cena.Nova();
		Cena.Quadros(1, KeyCode.LeftArrow);
		Cena.Quadros(8, KeyCode.Z);
		Assert.True(GameObject.Find("Tiro").rigidbody.velocity.z < 0);
		Cena.Quadros(1, KeyCode.RightArrow);
		Cena.Quadros(9, KeyCode.Z);
		Assert.True(Motor.Objetos.FindLast(o => o.name == "Tiro").rigidbody.velocity.z > 0);
	}

	[Theory]
	[InlineData(91, "vida_100")]
	[InlineData(90, "vida_90")]
	[InlineData(11, "vida_20")]
	[InlineData(10, "vida_10")]
	[InlineData(0, "vida_00")]
	public void BarraDeVidaMostraALife(float life, string textura) {
		Cena.Abrir("CenaTeste");
		GameObject.Find("Player").GetComponent<UnitPlayer>().Life = life;
		Assert.Equal(new[] { "contorno", textura }, System.Array.ConvertAll(Desenhos(1), t => t.name));
	}

	[Fact]
	public void CameraSegueOJogadorQueMorreESomeEm1s() {
		Cena.Abrir("CenaTeste");
		Cena.Quadros(10, KeyCode.RightArrow);
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		Vector3 jogador = GameObject.Find("Player").transform.position;
		Assert.Equal((92f, 27f, jogador.z), (camera.x, camera.y, camera.z));
		UnitPlayer morto = Cena.Nova();
		morto.Life = 0;
		Cena.Quadros(49);
		Assert.True(morto.Morreu && morto);
		Cena.Quadros(2);
		Assert.False(morto);
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(100, 700)]
	public void MorteOuZ700VoltamAoMenu(float life, float z) {
		Cena.Abrir("CenaTeste");
		UnitPlayer jogador = GameObject.Find("Player").GetComponent<UnitPlayer>();
		jogador.Life = life;
		jogador.transform.position = new Vector3(-11.96776f, 0, z);
		Cena.Quadros(2);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PontuacaoContaOsTirosQueTocamOsPontos() {
		UnitPlayer jogador = Cena.Nova();
		GameObject pontos = GameObject.Find("Pontos");
		Cena.Quadros(1);
		Assert.Equal("Score: 0", pontos.GetComponent<GUIText>().text);
		jogador.transform.position = pontos.transform.position;
		Cena.Quadros(2);
		Assert.Equal("Score: 0", pontos.GetComponent<GUIText>().text);
		Cena.Acertar(pontos);
		Cena.Quadros(1);
		Assert.Equal("Score: 1", pontos.GetComponent<GUIText>().text);
	}
}
