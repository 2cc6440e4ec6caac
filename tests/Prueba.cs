using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's statics are shared by every level, as in the engine: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A game started at a level, as the program starts it, with the statics of a fresh run.</summary>
public abstract class Prueba
{
	protected Anfitrion juego;

	protected void Empezar(int nivel)
	{
		foreach (var tipo in typeof(controles).Assembly.GetTypes())
			foreach (var campo in tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!campo.IsLiteral && !campo.IsInitOnly)
					campo.SetValue(null, campo.FieldType.IsValueType ? Activator.CreateInstance(campo.FieldType) : null);
		instanciador.jugador = 1;
		instanciador.nivel = 1;
		UnityEngine.Random.InitState(7);
		juego = new Anfitrion(nivel);
	}

	protected void Clic(string nombre) => Assert.StartsWith("level", juego.Ejecutar("click " + nombre));

	protected static GameObject Objeto(string nombre) => GameObject.Find(nombre);

	protected static string[] Pose(string nombre) => Objeto(nombre).GetComponent<Animator>().trueBools.ToArray();

	/// <summary>Runs frames until the condition holds, for at most that many seconds.</summary>
	protected void Hasta(Func<bool> condicion, float segundos, Action antesDeCadaCuadro = null)
	{
		for (int i = 0; i < segundos * Anfitrion.CuadrosPorSegundo && !condicion(); i++)
		{
			antesDeCadaCuadro?.Invoke();
			juego.Avanzar();
		}
		Assert.True(condicion(), "not within " + segundos + " s");
	}
}
