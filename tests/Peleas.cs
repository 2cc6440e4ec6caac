using UnityEngine;
using Xunit;

public class Peleas : Prueba
{
	// The player blocks and kicks, again and again, until the opponent falls.
	[Theory]
	[InlineData(1, 5)]
	[InlineData(2, 4)]
	[InlineData(3, 6)]
	[InlineData(4, 11)]
	[InlineData(5, 9)]
	[InlineData(6, 10)]
	[InlineData(9, 7)]
	[InlineData(10, 7)]
	[InlineData(11, 7)]
	public void UnaPeleaGanadaCargaElNivelSiguienteCincoSegundosDespues(int nivel, int siguiente)
	{
		Empezar(nivel);
		int cuadros = 0, caida = 0;
		while (juego.Nivel == nivel && cuadros < 200 * Anfitrion.CuadrosPorSegundo)
		{
			if (cuadros % 4 == 0)
				Clic("botonbloquear");
			else if (cuadros % 4 == 1)
				Clic("bpatadaabajo");
			else
				juego.Avanzar();
			cuadros++;
			if (caida == 0 && vidaenemy.cadena <= 0)
				caida = cuadros;
		}
		Assert.Equal(siguiente, juego.Nivel);
		Assert.InRange((cuadros - caida) / (float)Anfitrion.CuadrosPorSegundo, 5f, 5.1f);
	}

	[Fact]
	public void UnaPeleaPerdidaCargaElFinalCincoSegundosDespues()
	{
		Empezar(1);
		int decimas = 0, caida = 0;
		while (juego.Nivel == 1 && decimas < 2000)
		{
			juego.Ejecutar("wait 0.1");
			decimas++;
			if (caida == 0 && vidacontroles.cadena <= 0)
				caida = decimas;
		}
		Assert.Equal(8, juego.Nivel);
		Assert.InRange(decimas - caida, 50, 52);
	}

	[Theory]
	[InlineData("botoncubrir", "ataque", "golpe")]
	[InlineData("botoncaminar", "camina", null)]
	[InlineData("botonsaltar", "brinca", "salto")]
	[InlineData("botonatras", "atras", null)]
	[InlineData("bpatadaabajo", "patadaabajo2", "patadaabajo")]
	[InlineData("botonbloquear", "cubrir", "cubrio")]
	[InlineData("botonpuño", "puñoarriba", "patadaabajo")]
	[InlineData("botonataquee", "especial", "golpe")]
	[InlineData("botonpoder", "kameja", "kameja1")]
	public void CadaBotonPoneSuPoseYSuMarca(string boton, string pose, string marca)
	{
		Empezar(1);
		Clic(boton);
		Assert.Contains(pose, Pose("robot1"));
		if (marca != null)
			Assert.True((bool)typeof(controles).GetField(marca).GetValue(null));
	}
}
