// Stand-in for the Unity engine's services that the scripts in src/ call: time, random numbers,
// input, the camera, the animator, the application and the immediate-mode GUI. The host program
// drives them; there is no device, renderer or window behind them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static float value => (float)generator.NextDouble();

		public static void InitState(int seed) => generator = new System.Random(seed);
	}

	public enum TouchPhase { Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	// The host clicks a point; there is no touch screen, so no touches are ever down.
	public static class Input
	{
		static bool clicked;

		public static Touch[] touches => new Touch[0];

		public static Vector3 mousePosition { get; private set; }

		// True only in the frame of a click that the host made.
		public static bool GetMouseButtonDown(int button) => button == 0 && clicked;

		public static void Click(Vector3 position)
		{
			mousePosition = position;
			clicked = true;
		}

		internal static void EndFrame() => clicked = false;
	}

	// Screen and world share one plane here: the mapping is the identity.
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	// Keeps each named bool, so that the host can show the pose. There are no clips: in place of a
	// walk clip's root motion, the object moves along x while a bool that the host names is on, and
	// to the end of the clip that the bool started.
	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, float> clipsLeft = new Dictionary<string, float>();

		// Units a second along x, by the name of the bool that starts the walk clip.
		public Dictionary<string, float> walkSpeeds = new Dictionary<string, float>();

		// Seconds that a walk clip lasts.
		public float walkLength;

		public void SetBool(string name, bool value)
		{
			if (value && !bools.GetValueOrDefault(name) && walkSpeeds.ContainsKey(name))
				clipsLeft[name] = walkLength;
			bools[name] = value;
		}

		public IEnumerable<string> trueBools => bools.Where(b => b.Value).Select(b => b.Key);

		// The animation step of a frame.
		internal void Walk(float deltaTime)
		{
			foreach (var walk in walkSpeeds)
			{
				var left = clipsLeft.GetValueOrDefault(walk.Key);
				if (!bools.GetValueOrDefault(walk.Key) && left <= 0)
					continue;
				clipsLeft[walk.Key] = left - deltaTime;
				var position = transform.position;
				transform.position = new Vector3(position.x + walk.Value * deltaTime, position.y, position.z);
			}
		}

		internal override Component Copy()
		{
			var copy = (Animator)base.Copy();
			copy.bools = new Dictionary<string, bool>(bools);
			copy.clipsLeft = new Dictionary<string, float>(clipsLeft);
			copy.walkSpeeds = new Dictionary<string, float>(walkSpeeds);
			return copy;
		}
	}

	// Requests that the host carries out at the end of the frame.
	public static class Application
	{
		public static int? requestedLevel { get; set; }

		public static bool quitRequested { get; set; }

		public static void LoadLevel(int index) => requestedLevel = index;

		public static void Quit() => quitRequested = true;
	}

	public static class GUI
	{
		public static Color contentColor;

		// True in the frame of a click inside the rect; nothing is drawn.
		public static bool Button(Rect position, string text) =>
			Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
