/*
 * Drives the drone enemies, Enxame, Jumper, Japones and Colisao that Exemplo builds, frame by
 * frame through Cena. The tests check positions, velocities, bullet counts and the score against
 * frame counts. Every test starts with Cena.Nova, so Player and Pontos exist before the enemies
 * that use them are built. The expected numbers rest on the 0.02 s frame the tests assume.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DronesTestes {
	[Fact]
	public void DroneVoaAtiraBalancaAArmaEViraNaBarreiraENoJogador() {
		Cena.Nova();
		Exemplo.Invocador(30);
		// The barrier is built by hand as a trigger at the drone's height, 10 units ahead of the
		// summoner.
		GameObject barreira = new GameObject("Barreira") { tag = "Barreira" };
		barreira.transform.position = new Vector3(-11.96776f, 20, 40);
		barreira.AddComponent<Collider>().isTrigger = true;
		Cena.Quadros(11);
		GameObject drone = GameObject.Find("Drone");
		// 32.5 is 30 plus ten steps of the 0.25 Velocidade set in Exemplo.Drone, over the 11
		// frames run.
		Assert.Equal(32.5f, drone.transform.position.z, 3);
		Assert.Equal(9, Cena.Novos("BalaDrone", 240));
		Assert.True(drone.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(180, drone.transform.rotation.eulerAngles.y, 1);
		// After five more frames the drone holds its z for a frame with its collider off, while
		// its Arma swings.
		Cena.Quadros(5);
		float z = drone.transform.position.z;
		Cena.Quadros(1);
		Assert.Equal(z, drone.transform.position.z);
		Assert.False(drone.GetComponent<Collider>().enabled);
		Transform arma = drone.transform.Find("Arma");
		float menor = 1, maior = 0;
		// The loop's increment runs a frame after each read, so 100 reads span 100 frames. These
		// are quaternion components, not angles: x = 0.5 about the x axis is a 60° turn.
		for (int i = 0; i < 100; i++, Motor.Quadro()) {
			menor = Math.Min(menor, arma.localRotation.x);
			maior = Math.Max(maior, arma.localRotation.x);
		}
		Assert.True(drone.GetComponent<Collider>().enabled);
		Assert.Equal(0, drone.transform.rotation.eulerAngles.y, 1);
		Assert.InRange(menor, -0.001f, 0.006f);
		Assert.InRange(maior, 0.5f, 0.51f);
	}

	[Fact]
	public void InvocadorEsperaOJogadorChegarA50() {
		UnitPlayer jogador = Cena.Nova();
		GameObject invocador = Exemplo.Invocador(60);
		Cena.Quadros(10);
		Assert.True(invocador && !GameObject.Find("Drone"));
		jogador.transform.position = new Vector3(-11.96776f, 0, 15);
		Cena.Quadros(1);
		Assert.False(invocador);
		Vector3 drone = GameObject.Find("Drone").transform.position;
		Assert.Equal((20f, 60f), (drone.y, drone.z));
	}

	[Fact]
	public void AtiradorDroneAvancaEAtiraDosTresCanos() {
		Cena.Nova();
		GameObject atirador = Exemplo.DroneAtirador(100);
		Cena.Quadros(10);
		// The drone moved 0.5 toward -z in 10 frames. It then waits 85 frames before nine bullets
		// come in the next 40.
		Assert.Equal(99.5f, atirador.transform.position.z, 3);
		Assert.Equal(0, Cena.Novos("BalaDrone", 85));
		Assert.Equal(9, Cena.Novos("BalaDrone", 40));
	}

	[Fact]
	public void BalaDoDroneCaiEAcertaOJogador() {
		UnitPlayer jogador = Cena.Nova();
		// The summoner at z 0 puts the drone over the player. BalaAcerta expects its bullet to
		// fall 0.3 in a frame.
		Exemplo.Invocador(0);
		Cena.Quadros(2);
		Cena.BalaAcerta(jogador, "BalaDrone", p => p.y, -0.3f, 60);
	}

	[Theory]
	[InlineData("Drone", 1)]
	[InlineData("AtiradorDrone", 0)]
	[InlineData("Enxame", 0)]
	[InlineData("Jumper", 0)]
	public void UmTiroNaoMataDoisMatam(string nome, int pontos) {
		Cena.Nova();
		Exemplo.Invocador(0);
		Exemplo.DroneAtirador(100);
		Exemplo.Enxames(200);
		Exemplo.Saltador(300);
		// Two frames let the drone spawn and every script start; objects that have not started
		// take no part in contacts.
		Cena.Quadros(2);
		GameObject alvo = GameObject.Find(nome);
		Cena.Acertar(alvo);
		Cena.Quadros(1);
		Assert.True(alvo);
		Cena.Acertar(alvo);
		Cena.Quadros(2);
		Assert.False(alvo);
		Assert.Equal("Score: " + pontos, GameObject.Find("Pontos").GetComponent<GUIText>().text);
	}

	[Fact]
	public void EnxameEmpurradoEmZComChutesACada100E140Quadros() {
		Cena.Nova();
		GameObject enxame = Exemplo.Enxames(50);
		Cena.Quadros(99);
		Assert.True(enxame.transform.position.z > 50 && enxame.rigidbody.velocity.z > 0);
		Cena.Quadros(1);
		Assert.Equal(0, enxame.rigidbody.velocity.z);
		Cena.Quadros(39);
		Assert.True(enxame.rigidbody.velocity.z > 0);
		Cena.Quadros(1);
		Assert.Equal(0, enxame.rigidbody.velocity.z);
	}

	[Fact]
	public void JumperPulaViraEDesce() {
		Cena.Nova();
		GameObject jumper = Exemplo.Saltador(50);
		Cena.Quadros(99);
		Assert.True(jumper.transform.position.z < 50 && jumper.rigidbody.velocity.z < 0);
		Cena.Quadros(1);
		// Vertical speed 50, less one gravity step added by Motor.Fisica in that same frame.
		Assert.Equal(50 + Physics.gravity.y * Time.deltaTime, jumper.rigidbody.velocity.y, 3);
		Cena.Quadros(10);
		Assert.True(jumper.rigidbody.velocity.z > 0);
		Cena.Quadros(30);
		Assert.Equal(-50 + Physics.gravity.y * Time.deltaTime, jumper.rigidbody.velocity.y, 3);
		Cena.Quadros(100);
		Assert.Equal(-50 + Physics.gravity.y * Time.deltaTime, jumper.rigidbody.velocity.y, 3);
	}

	[Fact]
	public void JaponesAndaComAsSetasEPulaACada20Quadros() {
		Cena.Nova();
		GameObject japones = Exemplo.Japones(50);
		Cena.Quadros(25, KeyCode.RightArrow);
		Assert.Equal((0f, 2f), (japones.transform.rotation.eulerAngles.y, japones.rigidbody.velocity.z));
		Cena.Quadros(1, KeyCode.LeftArrow);
		Assert.Equal((180f, -2f), (japones.transform.rotation.eulerAngles.y, japones.rigidbody.velocity.z));
		Cena.Quadros(1, KeyCode.Space);
		Assert.True(japones.rigidbody.velocity.y > 29);
		Cena.Quadros(17);
		Cena.Quadros(1, KeyCode.Space);
		Assert.Equal(30 + 19 * Physics.gravity.y * Time.deltaTime, japones.rigidbody.velocity.y, 3);
		Cena.Quadros(1);
		Cena.Quadros(1, KeyCode.Space);
		Assert.True(japones.rigidbody.velocity.y > 29);
	}

	[Fact]
	public void RegistroEscreveACadaColisao() {
		Cena.Nova();
		TextWriter console = Console.Out;
		StringWriter saida = new StringWriter();
		// Console.Out is swapped so that Colisao's writes are captured, and it is restored before
		// asserting. Two lines are expected from 8 frames of fire.
		Console.SetOut(saida);
		Exemplo.Registro(1);
		Cena.Quadros(8, KeyCode.Z);
		Console.SetOut(console);
		Assert.Equal("XXXXXXXXX\nXXXXXXXXX\n", saida.ToString());
	}
}
