/*
 * Checks shots in a fight: each test starts a level, presses buttons by name, runs frames with
 * Hasta until a shot leaves the scene, then reads lives, positions and flags.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Disparos : Prueba
{
	[Fact]
	public void UnTiroQueAlcanzaAlRivalSinCubrirseNiSaltarLeQuita20()
	{
		Empezar(1);
		Clic("botonpoder");
		// Before each frame the opponent's cover and jump flags are forced off, so the shot can
		// only land.
		Hasta(() => Objeto("poderr(Clone)") == null, 2, () => { enemy.cubrio = false; enemy.salto = false; });
		Assert.Equal("Vida: 5980", Objeto("vidaenemy").GetComponent<Text>().text);
	}

	[Fact]
	public void ElRivalReaccionaCuandoElJugadorDispara()
	{
		Empezar(1);
		Clic("botonpoder");
		// The Troll must show a cover or jump pose within a second of the shot.
		Hasta(() => Pose("Troll").Intersect(new[] { "cubrir", "brincar" }).Any(), 1);
		Assert.False(controles.kameja);
	}

	// Level 2: a special sends robot1 back out of reach, where it fires its poderr at the player.
	GameObject TiroDelRival()
	{
		Empezar(2);
		Clic("botonataquee");
		Hasta(() => Objeto("poderr(Clone)") != null, 10);
		return Objeto("poderr(Clone)");
	}

	static bool Vivo(GameObject objeto) => Scene.Objects.Contains(objeto);

	[Fact]
	public void UnTiroQueAlcanzaAlJugadorSinCubrirseNiSaltarLeQuita3()
	{
		var tiro = TiroDelRival();
		int vida = vidacontroles.cadena;
		Hasta(() => !Vivo(tiro), 2);
		Assert.Equal(vida - 3, vidacontroles.cadena);
	}

	[Fact]
	public void UnJugadorQueSeCubreDetieneElTiroSinDaño()
	{
		var tiro = TiroDelRival();
		int vida = vidacontroles.cadena;
		// Pressing block before every frame keeps the player guarding; the shot must stop near it,
		// between x -1.5 and 0.5.
		Hasta(() => !Vivo(tiro), 2, () => Input.Click(Objeto("botonbloquear").transform.position));
		float x = tiro.transform.position.x;
		Assert.InRange(x, -1.5f, 0.5f);
		Assert.Equal(vida, vidacontroles.cadena);
		Assert.False(controles1.golpeadopoder);
	}

	[Fact]
	public void UnJugadorQueSaltaDejaPasarElTiroHastaLaPared()
	{
		var tiro = TiroDelRival();
		int vida = vidacontroles.cadena;
		// Jumping before each frame lets the shot fly past the player to beyond x -8.
		Hasta(() => !Vivo(tiro), 2, () => Input.Click(Objeto("botonsaltar").transform.position));
		float x = tiro.transform.position.x;
		Assert.True(x < -8, "the shot was stopped at x " + x);
		Assert.Equal(vida, vidacontroles.cadena);
	}

	[Fact]
	public void DosTirosQueSeEncuentranSeDetienenUnoAOtro()
	{
		Empezar(1);
		Clic("botonataquee");
		Hasta(() => Objeto("podert(Clone)") != null, 10);
		Clic("botonpoder");
		GameObject suyo = Objeto("podert(Clone)"), mio = Objeto("poderr(Clone)");
		// Waits for either shot to go; both must then be gone and less than 1 apart in x.
		Hasta(() => !Vivo(suyo) || !Vivo(mio), 1);
		Assert.False(Vivo(suyo) || Vivo(mio), "one shot flew on");
		Assert.True(suyo.transform.position.x - mio.transform.position.x < 1, "the shots did not meet");
	}
}
