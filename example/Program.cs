// The start: builds the example level and plays it, moving the player through it as its movement controller would.
using System;
using UnityEngine;

static class Program {
	static GameObject player;

	static void Main() {
		Level.Build();
		player = GameObject.Find("Player");
		var health = player.GetComponent<PlayerHealth>();
		var music = player.GetComponent<PlayerSound>();
		Level.Run(1);

		Walk(10);
		Say("Crystal1 light on: " + GameObject.Find("Crystal1").GetComponent<Light>().enabled + ", bandage model shown: " + (GameObject.Find("BandageModel") != null));
		Walk(17.2f);
		Level.Run(2.1f);
		Say("Door opened to " + GameObject.Find("Door").transform.position);
		Walk(28);
		for (int i = 0; i < 200 && GameObject.Find("Enemy") != null; i++) {
			if (i % 11 == 0) Input.Press(KeyCode.Mouse0);
			bool shown = health.hitQuad.activeSelf;
			Level.Run(Level.Step);
			if (health.hitQuad.activeSelf != shown) Say("hit quad shown: " + health.hitQuad.activeSelf);
			if (i % 11 == 0 && GameObject.Find("Enemy") != null) Say("enemy at " + GameObject.Find("Enemy").transform.position);
		}
		Say("enemy destroyed: " + (GameObject.Find("Enemy") == null));

		Walk(40);
		Level.Run(1);
		player.transform.position = new Vector3(3, 0, 42);
		Level.Run(Level.Step);
		Say("fell into the kill zone, respawned at " + player.transform.position);

		Walk(47);
		Input.Press(KeyCode.Mouse0);
		Level.Run(0.2f);
		Say("lever pulled: Save3 active: " + (GameObject.Find("Save3") != null) + ", LockedDoor opening, at " + GameObject.Find("LockedDoor").transform.position);
		Walk(57.2f);
		Level.Run(2.1f);
		Say("TrapDoor opened to " + GameObject.Find("TrapDoor").transform.position);
		Walk(61);
		Say("music: second track " + music.Second.isPlaying);
		Level.Run(2.1f);
		Say("TrapDoor closed to " + GameObject.Find("TrapDoor").transform.position);
		var sarkophagus = GameObject.Find("Sarkophagus").GetComponent<Animator>();
		Level.Run(5.5f);
		Say("sarkophagus opening: " + sarkophagus.GetBool("Opening"));
		Level.Run(1.5f);
		Say("sarkophagus opened: " + sarkophagus.GetBool("Opened"));
		Walk(69);
		Say("music: first track " + music.First.isPlaying);

		Walk(71.2f);
		Level.Run(2.1f);
		Say("BossDoor opened to " + GameObject.Find("BossDoor").transform.position + ", crystal count " + Crystal.Count);
		Walk(78.5f);
		var eye = GameObject.Find("Eye");
		Say("boss turned to " + GameObject.Find("Boss").transform.rotation.eulerAngles + ", eye at " + eye.transform.localPosition);
		while (eye.transform.localPosition.y < 0) Level.Run(Level.Step);
		Input.Press(KeyCode.Mouse0);
		Level.Run(0.2f);
		Say("eye hit, shivering: " + eye.GetComponent<Animation>().IsPlaying("Shiver"));
		Level.Run(5);
		Say("eye at " + eye.transform.localPosition + ", idle: " + eye.GetComponent<Animation>().IsPlaying("Idle"));

		var cancel = GameObject.Find("TempTestingCancel").GetComponent<TempTestingCancel>();
		Say("Sphere1 at " + GameObject.Find("Sphere1").transform.position + " turned " + GameObject.Find("Sphere1").transform.rotation.eulerAngles
			+ ", button at " + (Vector3)GameObject.Find("Button").GetComponent<RectTransform>().anchoredPosition + " scaled " + GameObject.Find("Button").transform.localScale
			+ ", TempTestingCancel tweening: " + cancel.isTweening);
		cancel.tweenOverride = true;
		Level.Run(0.1f);
		Say("TempTestingCancel cancelled, tweening: " + cancel.isTweening);
		Walk(86);
	}

	// Walks the player to (x, 0, z) at five units a second.
	static void Walk(float z, float x = 0) {
		var to = new Vector3(x, 0, z);
		for (float left = 1; left > 0; Level.Run(Level.Step)) {
			var d = to - player.transform.position;
			left = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			player.transform.position = left <= 5 * Level.Step ? to : player.transform.position + d * (5 * Level.Step / left);
			left -= 5 * Level.Step;
		}
	}

	static void Say(string what) { Console.WriteLine("-- " + what); }
}
