using UnityEngine;
using Xunit;

public class JogadorTestes {
	[Fact]
	public void AndaAoLongoDeZComAsSetas() {
		UnitPlayer jogador = Cena.Nova();
		Cena.Quadros(20, KeyCode.RightArrow);
		Assert.Equal(20 * 3 * 0.02f, jogador.transform.position.z, 3);
		Cena.Quadros(30, KeyCode.LeftArrow);
		Assert.Equal(-10 * 3 * 0.02f, jogador.transform.position.z, 3);
		Cena.Quadros(1);
		Assert.Equal(-11.96776f, jogador.transform.position.x);
	}
}
