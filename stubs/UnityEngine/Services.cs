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

	// Keeps each named bool, so that the host can show the pose.
	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;

		public IEnumerable<string> trueBools => bools.Where(b => b.Value).Select(b => b.Key);

		internal override Component Copy()
		{
			var copy = (Animator)base.Copy();
			copy.bools = new Dictionary<string, bool>(bools);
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
