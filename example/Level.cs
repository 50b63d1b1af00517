// The host's part, as a Unity scene would do it: one level holding every script of src/, wired as a scene wires them.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Level {
	public const float Step = 0.05f;

	// Plays that many seconds at the steady step.
	public static void Run(float seconds) {
		for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Engine.Frame(Step);
	}

	// An object at (x, 0, z) below its parent, with a box collider of that size unless the size is 0.
	public static GameObject Make(string name, float z, float size = 1, float x = 0, GameObject parent = null) {
		var g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, 0, z);
		if (size > 0) g.AddComponent<Collider>().size = Vector3.one * size;
		return g;
	}

	static T Add<T>(string name, float z, float size = 1, float x = 0, GameObject parent = null) where T : Component, new() =>
		Make(name, z, size, x, parent).AddComponent<T>();

	public static void Build() {
		var player = Make("Player", 0);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		var health = player.AddComponent<PlayerHealth>();
		health.hitQuad = Make("HitQuad", 0, 0, 0, player);
		health.hitQuad.SetActive(false);
		var attack = player.AddComponent<AttackScript>();
		attack.leftArm = Make("LeftArm", 0, 0, -0.5f, player).transform;
		attack.rightArm = Make("RightArm", 0, 0, 0.5f, player).transform;
		attack.attackCollider = Add<DoDamage>("AttackCollider", 1, 2, 0, player).transform;
		attack.attackCollider.gameObject.SetActive(false);
		var sound = player.AddComponent<PlayerSound>();
		sound.First = player.AddComponent<AudioSource>();
		sound.Second = player.AddComponent<AudioSource>();
		sound.First.Play();

		var saving = Add<SavingIndicator>("SavingText", 0, 0);
		saving.Text = saving.gameObject.AddComponent<Text>();
		saving.SuccessColor = Color.green;
		saving.FailColor = Color.red;
		var crystals = Add<CrystalIndicator>("CrystalText", 0, 0);
		crystals.Text = crystals.gameObject.AddComponent<Text>();
		var gameOver = Add<GameOverScreen>("GameOver", 0, 0);
		gameOver.Text = gameOver.gameObject.AddComponent<Text>();
		gameOver.gameObject.SetActive(false);
		Add<ScreenFader>("ScreenFader", 0, 0);

		Save<SaveZone>("Save1", 3);
		AddCrystal("Crystal1", 6);
		var bandage = Add<Bandage>("Bandage", 9);
		bandage.PickupEffect = bandage.gameObject.AddComponent<AudioSource>();
		bandage.Model = Make("BandageModel", 0, 0, 0, bandage.gameObject);
		Add<ScoreZone>("Score1", 12);
		Add<ScoreZone>("Score2", 14).IsNegative = true;
		Door<DefaultDoor>("Door", 18);
		AddCrystal("Crystal2", 22);

		var enemy = Add<HuntPlayer>("Enemy", 32, 10);
		enemy.gameObject.AddComponent<Rigidbody>();
		enemy.huntingArea = Add<Collider>("HuntingArea", 32, 0);
		enemy.huntingArea.size = Vector3.one * 14;
		var body = Make("EnemyBody", 0, 1, 0, enemy.gameObject);
		body.tag = "Enemy";
		body.AddComponent<EnemyHealth>();
		body.AddComponent<EnemyAttack>();

		Save<SaveZone>("Save2", 40).FakeFail = true;
		Add<Killzone>("Killzone", 42, 1, 3);

		var lever = Add<Lever>("Lever", 48);
		lever.gameObject.tag = "Lever";
		lever.Animation = lever.gameObject.AddComponent<Animation>();
		lever.SoundEffect = lever.gameObject.AddComponent<AudioSource>();
		lever.SaveZones = new[] { Save<SaveZone>("Save3", 51) };
		lever.SaveZones[0].gameObject.SetActive(false);
		lever.DoorSettings = new[] { new Lever.DoorSetting { Open = true, Door = Door<DefaultDoor>("LockedDoor", 54) } };
		lever.DoorSettings[0].Door.Locked = true;

		var trap = Save<Trapzone>("Trapzone", 62, 2);
		trap.Door = Door<DefaultDoor>("TrapDoor", 58);
		trap.Sarkophagus = Make("Sarkophagus", 0, 0, 0, trap.gameObject).AddComponent<Animator>();
		trap.Particles = trap.gameObject.AddComponent<ParticleSystem>();
		trap.SoundEffect = trap.gameObject.AddComponent<AudioSource>();
		Add<TrapzoneLeave>("TrapzoneLeave", 66);
		Add<SoundToggleZone>("SoundToggleZone", 69);
		Door<BossDoor>("BossDoor", 72);

		var boss = Add<BossScript>("Boss", 80, 0);
		var eye = Add<EyeMovement>("Eye", 0, 1, 0, boss.gameObject);
		eye.gameObject.tag = "BossEye";
		eye.anim = eye.gameObject.AddComponent<Animation>();
		eye.gameObject.AddComponent<Rigidbody>();
		Add<EndGame>("EndGame", 86).GameOverScreen = gameOver.gameObject;

		Make("Sphere1", 0, 0, 20);
		Add<TestingRigidbodyCS>("TestingRigidbody", 0, 0, 20);
		Make("LeanTweenLogo", 0, 0, 20);
		Add<TestingRotateAround>("TestingRotateAround", 0, 0, 20);
		var button = Make("Button", 0, 0).AddComponent<RectTransform>();
		button.gameObject.AddComponent<Image>();
		Add<UIExampleCS>("UIExample", 0, 0, 20).button = button;
		Add<TempTestingCancel>("TempTestingCancel", 0, 0, 20);
	}

	static void AddCrystal(string name, float z) {
		var crystal = Add<Crystal>(name, z);
		crystal.Renderer = crystal.gameObject.AddComponent<MeshRenderer>();
		crystal.Light = crystal.gameObject.AddComponent<Light>();
		crystal.Collider = crystal.GetComponent<Collider>();
		crystal.IdleEffect = crystal.gameObject.AddComponent<AudioSource>();
		crystal.PickupEffect = crystal.gameObject.AddComponent<AudioSource>();
		crystal.IdleEffect.Play();
	}

	static T Door<T>(string name, float z) where T : DefaultDoor, new() {
		var door = Add<T>(name, z);
		door.gameObject.AddComponent<Rigidbody>();
		door.SoundEffect = door.gameObject.AddComponent<AudioSource>();
		return door;
	}

	// A save zone whose spawn location stands just past it.
	static T Save<T>(string name, float z, float size = 1) where T : SaveZone, new() {
		var zone = Add<T>(name, z, size);
		zone.SpawnLocation = Make(name + "Spawn", 1.5f, 0, 0, zone.gameObject).transform;
		return zone;
	}
}
