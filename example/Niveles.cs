using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
// A fight: the player's script, its object's name and its shot; the opponent's; and the markers.
using Pelea = (System.Type jugador, string nombre, string poder, System.Type enemigo, string nombreEnemigo, string poderEnemigo, System.Type balla, System.Type ballac);

/// <summary>
/// Builds each level from the real classes in src/, as the engine's scenes did. There are no scenes
/// and no art here: effects and base objects are blank placeholder objects.
/// </summary>
public static class Niveles
{
	// The names are those that each script Finds; the shots are those that each marker catches.
	static readonly Dictionary<int, Pelea> peleas = new Dictionary<int, Pelea>
	{
		[1] = (typeof(controles), "robot1", "poderr", typeof(enemy), "Troll", "podert", typeof(balla), typeof(ballac)),
		[2] = (typeof(controles1), "samuzai_animation_ok", "poders", typeof(enemy1), "robot1", "poderr", typeof(balla1), typeof(ballac1)),
		[3] = (typeof(controles3), "Troll", "podert", typeof(enemy3), "samuzai", "poders", typeof(balla3), typeof(ballac3)),
		[4] = (typeof(controles6), "samuzai", "poders", typeof(enemy6), "Troll", "podert", typeof(balla6), typeof(balla6c)),
		[5] = (typeof(controles5), "robot1", "poderr", typeof(enemy5), "samuzai", "poders", typeof(balla5), typeof(ballac5)),
		[6] = (typeof(controles4), "Troll", "podert", typeof(enemy4), "robot1", "poderr", typeof(balla4), typeof(ballac4)),
		[9] = (typeof(controles7), "robot1", "poderr", typeof(enemy7), "robot2", "podert", typeof(balla7), typeof(ballac7)),
		[10] = (typeof(controles8), "Troll", "podert", typeof(enemy8), "robot2", "poderr", typeof(balla8), typeof(ballac8)),
		[11] = (typeof(controles9), "samuzai", "poders", typeof(enemy9), "robot2", "poderr", typeof(balla9), typeof(ballac9)),
	};

	// Units a second, for every walk, and the seconds that a walk clip lasts.
	const float Paso = 3;
	const float Clip = 1;

	// The buttons that the player scripts read, in a row below the arena.
	static readonly string[] botones = { "botoncubrir", "botoncaminar", "botonsaltar", "botonatras", "bpatadaabajo", "botonbloquear", "botonpuño", "botonataquee", "botonpoder" };

	/// <summary>Replaces the level with level <paramref name="nivel"/>; the statics stay as they are.</summary>
	public static void Cargar(int nivel)
	{
		Scene.Clear();
		var campos = new Dictionary<string, GameObject>();
		if (nivel == 0)
		{
			Objeto("inicio", 0, 0, typeof(inicio));
			Objeto("instanciador", 0, 0, typeof(instanciador));
			Objeto("jugador", 0, 0, typeof(jugador));
			for (int i = 1; i <= 3; i++)
				campos["jugador" + i] = Caja(Objeto("jugador" + i, 4 * i - 8, 0), 2, 2);
		}
		else if (nivel == 7 || nivel == 8)
			Objeto("gameover", 0, 0, typeof(gameover));
		else
			Arena(peleas[nivel], campos);

		// The scripts' public fields, set by name as a scene sets them.
		foreach (var script in Scene.Objects.Select(o => o.GetComponent<MonoBehaviour>()).Where(s => s != null))
			foreach (var campo in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (campo.FieldType == typeof(GameObject) && campos.TryGetValue(campo.Name, out var valor))
					campo.SetValue(script, valor);
	}

	static void Arena(Pelea pelea, Dictionary<string, GameObject> campos)
	{
		// The player on the left and the opponent on the right, close enough to fight at once. Each
		// walks as its walk clip's root motion moved it, from the bool that starts the clip to the
		// clip's end or later while the bool is on: the player forward on "camina" ("adelante" for
		// the Troll) and back on "atras", the opponent forward on "camina" or "adelante".
		var jugador = Objeto(pelea.nombre, -1, -1, pelea.jugador, typeof(Animator)).GetComponent<Animator>();
		var enemigo = Objeto(pelea.nombreEnemigo, 2, -1, pelea.enemigo, typeof(Animator)).GetComponent<Animator>();
		jugador.walkSpeeds["camina"] = jugador.walkSpeeds["adelante"] = Paso;
		jugador.walkSpeeds["atras"] = -Paso;
		enemigo.walkSpeeds["camina"] = enemigo.walkSpeeds["adelante"] = -Paso;
		jugador.walkLength = enemigo.walkLength = Clip;
		// Markers follow their fighters; they are tall enough to meet shots at the height fired.
		Caja(Objeto(pelea.balla.Name, 2, -1, pelea.balla), 1, 10);
		Caja(Objeto(pelea.ballac.Name, -1, 1, pelea.ballac), 1, 10);
		Caja(Objeto("pared", -9, 0, typeof(barreras)), 1, 20);
		Caja(Objeto("pared", 9, 0, typeof(barreras)), 1, 20);
		Objeto("vidacontroles", -6, 5, typeof(Text), typeof(vidacontroles));
		Objeto("vidaenemy", 6, 5, typeof(Text), typeof(vidaenemy));
		for (int i = 0; i < botones.Length; i++)
			campos[botones[i]] = Caja(Objeto(botones[i], 2 * i - 8, -6), 1.5f, 1.5f);

		// Out of the level until instantiated.
		var vacio = new GameObject("base");
		campos["poderk"] = Poder(pelea.poder);
		campos["podert"] = Poder(pelea.poderEnemigo);
		foreach (var nombre in new[] { "egolper", "golpe", "explotar" })
			campos[nombre] = new GameObject(nombre);
		foreach (var nombre in new[] { "poderbase", "podertbase", "egolperbase", "golpebase", "explotarbase" })
			campos[nombre] = vacio;
	}

	// A shot prefab: a body with a box, carrying the script that stops other shots. The box is tall
	// enough for the two fighters' shots, fired at their own heights, to meet.
	static GameObject Poder(string nombre)
	{
		var poder = new GameObject(nombre);
		poder.AddComponent<Rigidbody2D>();
		Caja(poder, 0.5f, 2);
		poder.AddComponent(nombre == "podert" ? typeof(choquepodert) : typeof(choquepoder));
		return poder;
	}

	static GameObject Objeto(string nombre, float x, float y, params Type[] componentes)
	{
		var objeto = new GameObject(nombre);
		objeto.transform.position = new Vector3(x, y, 0);
		foreach (var componente in componentes)
			objeto.AddComponent(componente);
		Scene.Add(objeto);
		return objeto;
	}

	static GameObject Caja(GameObject objeto, float ancho, float alto)
	{
		objeto.AddComponent<BoxCollider2D>().size = new Vector2(ancho, alto);
		return objeto;
	}
}
