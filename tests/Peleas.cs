using System;
using System.Linq;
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

	// A knockdown that lands while the player blocks costs nothing, then or after the block ends.
	[Fact]
	public void UnGolpeCubiertoNoCuestaVidaAlAcabarLaGuardia()
	{
		Empezar(1);
		Hasta(() => controles.caido, 10);
		int vida = vidacontroles.cadena;
		Clic("botonbloquear");
		Hasta(() => !controles.cubrio, 2);
		juego.Avanzar();
		Assert.Equal(vida, vidacontroles.cadena);
	}

	// The opponent's guard ends at its resets, as its other poses do.
	[Fact]
	public void LaGuardiaDelRivalSeQuitaEnSusReinicios()
	{
		Empezar(1);
		Func<bool> guardia = () => Pose("Troll").Intersect(new[] { "cubre", "cubrir" }).Any();
		Hasta(guardia, 2);
		Hasta(() => !guardia(), 3);
	}

	// The walk and back buttons walk the player right and left; no other button moves it.
	[Theory]
	[InlineData("botoncubrir", "ataque", "golpe", 0)]
	[InlineData("botoncaminar", "camina", null, 1)]
	[InlineData("botonsaltar", "brinca", "salto", 0)]
	[InlineData("botonatras", "atras", null, -1)]
	[InlineData("bpatadaabajo", "patadaabajo2", "patadaabajo", 0)]
	[InlineData("botonbloquear", "cubrir", "cubrio", 0)]
	[InlineData("botonpuño", "puñoarriba", "golpe", 0)]
	[InlineData("botonataquee", "especial", "golpe", 0)]
	[InlineData("botonpoder", "kameja", "kameja1", 0)]
	public void CadaBotonPoneSuPoseYSuMarca(string boton, string pose, string marca, int sentido)
	{
		Empezar(1);
		Clic(boton);
		Assert.Contains(pose, Pose("robot1"));
		if (marca != null)
			Assert.True((bool)typeof(controles).GetField(marca).GetValue(null));
		juego.Esperar(0.5f);
		Assert.Equal(sentido, Math.Sign(Objeto("robot1").transform.position.x + 1));
	}

	// Level 3: a special costs samuzai 20 and sends it 4 back, out of reach; it walks back and can
	// be kicked again.
	[Fact]
	public void UnRivalEchadoAtrasVuelveYSePuedeGolpearOtraVez()
	{
		Empezar(3);
		Clic("botonataquee");
		Assert.Equal(6, Objeto("samuzai").transform.position.x);
		Assert.InRange(vidaenemy.cadena, 5970, 5980);
		Hasta(() => Objeto("samuzai").transform.position.x - Objeto("Troll").transform.position.x < 4, 10);
		int vida = vidaenemy.cadena;
		Hasta(() => vidaenemy.cadena != vida, 5, () => Input.Click(Objeto("bpatadaabajo").transform.position));
	}
}
