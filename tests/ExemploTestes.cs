/*
 * Feeds Exemplo.Jogar a Start click and ten RightArrow frames, then checks its two status lines: z
 * 0.60 = 10 × 3 × 0.02.
 */
using System.IO;
using Xunit;

public class ExemploTestes {
	[Fact]
	public void StartAbreACenaTesteEASetaLevaOJogadorPorZ() {
		StringWriter saida = new StringWriter();
		Exemplo.Jogar(new StringReader("click 400 450\n10 RightArrow\n"), saida);
		string[] linhas = saida.ToString().Split('\n');
		Assert.StartsWith("CenaTeste z 0.00", linhas[0]);
		Assert.StartsWith("CenaTeste z 0.60 y 0.00 Life 100 Score: 0 | contorno vida_100", linhas[1]);
	}
}
