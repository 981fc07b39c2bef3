// The start: plays Unity's part for the scripts in src. It builds a scene's objects, runs Unity's frame loop
// (Start, then FixedUpdate, then Update), loads the scene that a script asks for and holds scripted input in place
// of the keyboard. No physics engine is here, so no contacts are reported.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Behaviours that have already had Start. Frame starts whatever is in the scene but not in
	/// this list, so each behaviour gets Start once, on the first frame after its object appears;
	/// BuildScene empties this list along with the scene.
	/// </summary>
	static readonly List<MonoBehaviour> started = new List<MonoBehaviour>();

	/// <summary>
	/// Any other index, such as 2 or 3, leaves the scene empty. The ship's parts are made its
	/// children, so destroying the ship removes them too.
	/// </summary>
	public static void BuildScene(int index) {
		GameObject.scene.Clear();
		started.Clear();
		if (index == 0) {
			new GameObject("Main Menu").AddComponent<mainmenu>();
		}
		if (index == 1) {
			var ship = new GameObject("Ship") { tag = "Player" };
			ship.AddComponent<SpriteRenderer>();
			ship.AddComponent<MainShipControls>();
			foreach (var name in new[] { "Horizonal Thruster", "Vertical Thruster", "Ship Off", "Explosion" }) {
				var part = new GameObject(name);
				part.transform.parent = ship.transform;
				part.AddComponent<SpriteRenderer>().enabled = name != "Ship Off" && name != "Explosion";
			}
			var score = new GameObject("Score");
			score.AddComponent<Text>();
			score.AddComponent<ScoreManager>();
			var health = new GameObject("Health");
			health.AddComponent<Text>();
			health.AddComponent<HealthReadout>();
			var background = new GameObject("Background");
			background.AddComponent<MeshRenderer>();
			background.AddComponent<ScrollBackground>();
			var spawner = new GameObject("Spawner");
			spawner.transform.position = new Vector3(20, 0, 0);
			spawner.AddComponent<SpawnManager>();
		}
	}

	static void Send(IEnumerable<MonoBehaviour> behaviours, string message) {
		foreach (var behaviour in behaviours.ToList()) {
			// The list is copied first because the invoked scripts can add or destroy objects. A
			// behaviour whose object left the scene earlier in the same pass is skipped, and so is
			// one with no public method of that name.
			if (GameObject.scene.Contains(behaviour.gameObject)) behaviour.GetType().GetMethod(message)?.Invoke(behaviour, null);
		}
	}

	public static void Frame() {
		// New behaviours get Start before this frame's FixedUpdate, so an object instantiated
		// during a frame first runs on the next one.
		var fresh = GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).Except(started).ToList();
		started.AddRange(fresh);
		Send(fresh, "Start");
		// Each frame counts as 0.02 seconds, whatever time really passed.
		Time.deltaTime = 0.02f;
		Send(started, "FixedUpdate");
		Send(started, "Update");
		// The requested scene is built only after every script has finished this frame; its
		// behaviours start on the next call.
		if (SceneManager.sceneAsked is int index) {
			SceneManager.sceneAsked = null;
			BuildScene(index);
		}
	}

	public static string TextOf(string name) {
		return ((Text)GameObject.scene.Find(g => g.name == name).GetComponent(typeof(Text))).text;
	}

	public static void Main(string[] args) {
		int frames = args.Length > 0 ? int.Parse(args[0]) : 600;
		BuildScene(0);
		// Stops early once a script calls Application.Quit.
		for (int frame = 0; frame < frames && !Application.quitAsked; frame++) {
			// For the first 45 frames Fire and both axes are held at full, then all are released.
			// Fire leaves the menu, and the ship then flies up and right while firing.
			Input.buttons["Fire"] = frame < 45;
			Input.axes["Horizontal"] = Input.axes["Vertical"] = frame < 45 ? 1 : 0;
			// Reported before the frame runs, so frame 0 still shows the menu.
			if (frame % 30 == 0) Report(frame);
			Frame();
		}
	}

	static void Report(int frame) {
		var ship = GameObject.scene.Find(g => g.name == "Ship");
		if (ship == null) {
			Console.WriteLine($"frame {frame}: the menu");
			return;
		}
		var controls = (MainShipControls)ship.GetComponent(typeof(MainShipControls));
		var flames = ((controls.hThrusterRenderer.enabled ? "horizontal " : "") + (controls.vThrusterRenderer.enabled ? "vertical" : "")).Trim();
		// Objects that share a name collapse into one entry with a count, such as "Bullet(Clone)
		// x3".
		var objects = GameObject.scene.GroupBy(g => g.name).Select(g => g.Count() > 1 ? $"{g.Key} x{g.Count()}" : g.Key);
		Console.WriteLine($"frame {frame}: {TextOf("Score")}, {TextOf("Health")}, ship at ({ship.transform.position.x:0.00}, {ship.transform.position.y:0.00}), "
			+ $"flames: {(flames == "" ? "none" : flames)}, "
			+ $"shots fired: {controls.bullets.Count}; objects: {string.Join(", ", objects)}");
	}
}
