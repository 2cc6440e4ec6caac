/*
 * Drives the menu and end screen through text commands, checking the level opened, the quit reply
 * and that unknown commands leave Estado unchanged.
 */
using Xunit;

public class Menu : Prueba
{
	[Fact]
	public void ElegirUnLuchadorYJugarAbreSuPrimeraPelea()
	{
		Empezar(0);
		Clic("jugador2");
		// Clicks a screen point rather than a named object; with jugador2 chosen it must open
		// level 2.
		juego.Ejecutar("click 100 350");
		Assert.Equal(2, juego.Nivel);
	}

	[Fact]
	public void SalirTerminaElJuego()
	{
		Empezar(0);
		Assert.Equal("the game quits", juego.Ejecutar("click 100 550"));
		Assert.True(juego.Terminado);
	}

	[Fact]
	public void SalirDelFinalTerminaElJuego()
	{
		Empezar(7);
		Assert.Equal("the game quits", juego.Ejecutar("click 100 550"));
	}

	[Fact]
	public void UnaOrdenOUnNombreDesconocidoSeDiceYNoCambiaNada()
	{
		Empezar(1);
		Clic("botonpoder");
		var antes = juego.Estado();
		Assert.Equal("unknown command: jump", juego.Ejecutar("jump"));
		Assert.Equal("no object named nadie", juego.Ejecutar("click nadie"));
		Assert.Equal(antes, juego.Estado());
	}
}
