using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game: holds the level, runs its frames, and carries out the typed
/// commands of a player.
/// </summary>
public class Anfitrion
{
	public const int CuadrosPorSegundo = 60;

	public int Nivel { get; private set; }
	public bool Terminado { get; private set; }

	public Anfitrion(int nivel = 0)
	{
		Application.requestedLevel = null;
		Application.quitRequested = false;
		Cargar(nivel);
	}

	void Cargar(int nivel)
	{
		Niveles.Cargar(nivel);
		Nivel = nivel;
	}

	/// <summary>Runs one frame, then does what the scripts asked of the application in it.</summary>
	public void Avanzar()
	{
		Scene.RunFrame(1f / CuadrosPorSegundo);
		Terminado = Application.quitRequested;
		if (Application.requestedLevel is int nivel)
		{
			Application.requestedLevel = null;
			Cargar(nivel);
		}
	}

	/// <summary>A click at that point, in the next frame.</summary>
	public void Clic(Vector3 punto)
	{
		Input.Click(punto);
		Avanzar();
	}

	public void Esperar(float segundos)
	{
		for (int i = 0; i < Math.Round(segundos * CuadrosPorSegundo) && !Terminado; i++)
			Avanzar();
	}

	/// <summary>Carries out one typed command and answers with what a player would see.</summary>
	public string Ejecutar(string orden)
	{
		var partes = orden.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (partes.Length == 2 && partes[0] == "click")
		{
			var objeto = GameObject.Find(partes[1]);
			if (objeto == null)
				return "no object named " + partes[1];
			Clic(objeto.transform.position);
		}
		else if (partes.Length == 3 && partes[0] == "click" && Numero(partes[1], out var x) && Numero(partes[2], out var y))
			Clic(new Vector3(x, y, 0));
		else if (partes.Length == 2 && partes[0] == "wait" && Numero(partes[1], out var segundos) && segundos >= 0)
			Esperar(segundos);
		else
			return "unknown command: " + orden;
		return Terminado ? "the game quits" : Estado();
	}

	/// <summary>The level, the health displays, the fighters with their poses, and the live copies.</summary>
	public string Estado()
	{
		var partes = new[] { "level " + Nivel }
			.Concat(Scene.Objects.Select(o => o.GetComponent<Text>()?.text).Where(t => t != null))
			.Concat(Scene.Objects.Where(o => o.GetComponent<Animator>() != null)
				.Select(o => $"{o.name} x={Cifra(o.transform.position.x)} {string.Join(",", o.GetComponent<Animator>().trueBools)}".TrimEnd()))
			.Concat(Scene.Objects.Where(o => o.name.EndsWith("(Clone)"))
				.Select(o => $"{o.name} ({Cifra(o.transform.position.x)}, {Cifra(o.transform.position.y)})"));
		return string.Join(" | ", partes);
	}

	static bool Numero(string texto, out float valor) =>
		float.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out valor);

	static string Cifra(float valor) => valor.ToString("0.00", CultureInfo.InvariantCulture);
}
