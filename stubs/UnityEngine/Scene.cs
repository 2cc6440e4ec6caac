// Stand-in for the Unity engine's level and frame loop. The host puts a level's objects here and
// runs the frames: Start once on each behaviour before its first Update; bodies move; trigger
// messages go out for boxes that start to overlap; Update; animators walk; OnGUI; destroyed objects
// leave the level.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Scene
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static IReadOnlyList<GameObject> Objects => objects;

		public static void Add(GameObject gameObject) => objects.Add(gameObject);

		public static void Clear()
		{
			objects.Clear();
			touching.Clear();
		}

		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			// What is instantiated during this frame starts in the next one.
			var frame = objects.ToArray();
			var behaviours = frame.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

			foreach (var behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (var gameObject in frame)
			{
				var body = gameObject.rigidbody2D;
				if (body != null)
				{
					var position = gameObject.transform.position;
					gameObject.transform.position = new Vector3(position.x + body.velocity.x * deltaTime,
						position.y + body.velocity.y * deltaTime, position.z);
				}
			}
			Triggers(frame);
			foreach (var behaviour in behaviours)
				Send(behaviour, "Update");
			foreach (var animator in frame.SelectMany(o => o.components.OfType<Animator>()))
				animator.Walk(deltaTime);
			foreach (var behaviour in behaviours)
				Send(behaviour, "OnGUI");

			objects.RemoveAll(o => o.destroyed);
			Input.EndFrame();
		}

		// OnTriggerEnter2D goes to both objects when two boxes start to overlap and one of them has a
		// body.
		static void Triggers(GameObject[] frame)
		{
			var colliders = frame.SelectMany(o => o.components.OfType<Collider2D>()).ToArray();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					var a = colliders[i];
					var b = colliders[j];
					if (a.gameObject.rigidbody2D == null && b.gameObject.rigidbody2D == null || !a.Overlaps(b))
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToArray())
						Send(behaviour, "OnTriggerEnter2D", b);
					foreach (var behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToArray())
						Send(behaviour, "OnTriggerEnter2D", a);
				}
			touching = now;
		}

		static readonly Dictionary<(System.Type, string), MethodInfo> messages = new Dictionary<(System.Type, string), MethodInfo>();

		// Messages are found by name, private or public, as the engine does.
		static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
		{
			var key = (behaviour.GetType(), message);
			if (!messages.TryGetValue(key, out var method))
				messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
