using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example level from its start, the player moved as the host moves it.
public class GameTests {
	GameObject player;

	public GameTests() {
		Engine.Clear();
		Crystal.Count = ScoreZone.Count = ScoreZone.Score = 0;
		Level.Build();
		player = GameObject.Find("Player");
		Level.Run(0.5f);
	}

	void Put(float z, float x = 0) {
		player.transform.position = new Vector3(x, 0, z);
		Level.Run(Level.Step);
	}

	void Swing() {
		Input.Press(KeyCode.Mouse0);
		Level.Run(0.1f);
	}

	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	static void Angle(float expected, float actual) => Assert.Equal(0, ((actual - expected) % 360 + 540) % 360 - 180, 1);

	[Fact]
	public void ClickSwingsBothArmsAndTheColliderOnceACooldown() {
		var attack = player.GetComponent<AttackScript>();
		Input.Press(KeyCode.Mouse0);
		Level.Run(Level.Step);
		Angle(-45, attack.leftArm.localRotation.eulerAngles.y);
		Angle(45, attack.rightArm.localRotation.eulerAngles.y);
		Assert.True(attack.attackCollider.gameObject.activeSelf);
		Input.Press(KeyCode.Mouse0);
		Level.Run(Level.Step);
		Assert.True(attack.leftArm.localRotation.eulerAngles.y > 300);
		Level.Run(0.5f);
		Assert.False(attack.attackCollider.gameObject.activeSelf);
		Angle(0, attack.leftArm.localRotation.eulerAngles.y);
		Angle(0, attack.rightArm.localRotation.eulerAngles.y);
	}

	[Fact]
	public void HitsTakeEnemyLivesAndMakeTheEyeShiver() {
		var attack = player.GetComponent<AttackScript>().attackCollider.gameObject;
		var enemy = GameObject.Find("Enemy").transform;
		for (int i = 0; i < 3; i++) {
			Assert.NotNull(GameObject.Find("Enemy"));
			Put(enemy.position.z - 2);
			Swing();
			Assert.False(attack.activeSelf);
			Put(0);
			Level.Run(0.5f);
		}
		Assert.Null(GameObject.Find("Enemy"));
		Assert.Null(GameObject.Find("EnemyBody"));

		var eye = Get<EyeMovement>("Eye");
		Put(78.5f);
		Swing();
		Assert.True(eye.anim.IsPlaying("Shiver"));
		Level.Run(eye.shiverTime);
		Assert.True(eye.anim.IsPlaying("Idle"));
	}

	[Fact]
	public void EnemyHuntsOnlyWithThePlayerInItsTriggerAndArea() {
		var enemy = GameObject.Find("Enemy").transform;
		var area = GameObject.Find("HuntingArea").GetComponent<Collider>();
		area.size = Vector3.one * 100;
		Level.Run(0.5f);
		Assert.Equal(32, enemy.position.z);
		Put(29);
		Level.Run(0.2f);
		float z = enemy.position.z;
		Assert.True(z < 31.5f);
		Put(0);
		Level.Run(0.5f);
		Assert.Equal(z, enemy.position.z);
		area.size = Vector3.one;
		Put(29);
		Level.Run(0.5f);
		Assert.Equal(z, enemy.position.z);
	}

	[Fact]
	public void EnemyTouchTakesALifeAndStartLivesHitsRespawn() {
		var health = player.GetComponent<PlayerHealth>();
		var enemyCollider = Get<Collider>("EnemyBody");
		Put(3);
		Put(32);
		Assert.True(health.hitQuad.activeSelf);
		Assert.False(enemyCollider.enabled);
		health.getDamaged();
		Assert.Equal(32, player.transform.position.z);
		health.getDamaged();
		Assert.Equal(4.5f, player.transform.position.z);
		Put(0);
		health.getDamaged();
		health.getDamaged();
		Assert.Equal(0, player.transform.position.z);
		Level.Run(0.25f);
		Assert.False(health.hitQuad.activeSelf);
		Level.Run(1.5f);
		Assert.False(enemyCollider.enabled);
		Level.Run(0.3f);
		Assert.True(enemyCollider.enabled);
		Level.Run(0.5f);
		Put(0);
		health.getDamaged();
		health.getDamaged();
		Assert.Equal(0, player.transform.position.z);
	}

	[Fact]
	public void KillzoneMovesThePlayerToTheLastSave() {
		Put(40);
		Put(42, 3);
		Assert.Equal(GameObject.Find("Save2Spawn").transform.position, player.transform.position);
	}

	[Fact]
	public void SaveZoneStoresItsSpawnAndTheIndicatorTellsIt() {
		var text = Get<Text>("SavingText");
		Put(3);
		Assert.Equal(GameObject.Find("Save1Spawn").transform.position, SaveZone.LastSpawnLocation);
		Assert.Equal("Saving", text.text);
		Level.Run(0.7f);
		Assert.Equal("Saving...", text.text);
		Level.Run(0.2f);
		Assert.Equal("Saving successful!", text.text);
		Assert.Equal(Color.green, text.color);
		Level.Run(5);
		Assert.Equal("", text.text);

		Put(40);
		Level.Run(0.9f);
		Assert.Equal("Saving failed!", text.text);
		Assert.Equal(Color.red, text.color);
		Assert.Equal(GameObject.Find("Save2Spawn").transform.position, SaveZone.LastSpawnLocation);
	}

	[Fact]
	public void WalkingIntoACrystalCountsItOnce() {
		var crystal = Get<Crystal>("Crystal1");
		Put(6);
		Put(0);
		Put(6);
		Assert.Equal(1, Crystal.Count);
		Assert.False(crystal.IdleEffect.isPlaying);
		Assert.True(crystal.PickupEffect.isPlaying);
		Assert.False(crystal.Renderer.enabled || crystal.Light.enabled || crystal.Collider.enabled);
		Assert.Equal("Crystals: 1", Get<Text>("CrystalText").text);
	}

	[Fact]
	public void DoorsOpenOnTouchUnlessLockedAndBossDoorWantsTwoCrystals() {
		var door = Get<DefaultDoor>("Door");
		Put(17.2f);
		Level.Run(1.8f);
		Assert.True(door.SoundEffect.isPlaying);
		Level.Run(0.3f);
		Assert.Equal(new Vector3(0, 3, 18), door.transform.position);
		Assert.False(door.SoundEffect.isPlaying);
		Put(0);
		door.Close();
		Level.Run(2.1f);
		Assert.Equal(new Vector3(0, 0, 18), door.transform.position);

		Put(53.2f);
		Level.Run(2.1f);
		Assert.Equal(0, GameObject.Find("LockedDoor").transform.position.y);

		var boss = GameObject.Find("BossDoor").transform;
		Put(6);
		Put(71.2f);
		Level.Run(2.1f);
		Assert.Equal(0, boss.position.y);
		Put(22);
		Put(71.2f);
		Level.Run(2.1f);
		Assert.Equal(3, boss.position.y);
		Assert.Equal(0, Crystal.Count);
	}

	[Fact]
	public void HitLeverUnlocksOpensAndActivates() {
		var lever = Get<Lever>("Lever");
		var other = new GameObject("Other").AddComponent<DefaultDoor>();
		other.Locked = true;
		lever.DoorSettings = new[] { lever.DoorSettings[0], new Lever.DoorSetting { Door = other } };
		Put(47);
		Swing();
		Assert.True(lever.Animation.IsPlaying("Pull"));
		Assert.True(lever.SoundEffect.isPlaying);
		Level.Run(Level.Step);
		Assert.False(other.Locked || lever.DoorSettings[0].Door.Locked);
		Assert.True(lever.DoorSettings[0].Door.transform.position.y > 0);
		Assert.Equal(0, other.transform.position.y);
		Assert.True(lever.SaveZones[0].gameObject.activeSelf);
		Level.Run(2.1f);
		Swing();
		Level.Run(2.1f);
		Assert.Equal(3, lever.DoorSettings[0].Door.transform.position.y);
	}

	[Fact]
	public void TrapSavesSwitchesMusicClosesAndOpensTheSarcophagus() {
		var trap = Get<Trapzone>("Trapzone");
		var music = player.GetComponent<PlayerSound>();
		Put(57.2f);
		Level.Run(2.1f);
		Put(61);
		Assert.Equal(trap.SpawnLocation.position, SaveZone.LastSpawnLocation);
		Assert.True(music.Second.isPlaying && !music.First.isPlaying);
		Assert.True(trap.Door.Locked && trap.Particles.isPlaying);
		Level.Run(2.1f);
		Assert.Equal(0, trap.Door.transform.position.y);
		Level.Run(5.3f);
		Assert.False(trap.Sarkophagus.GetBool("Opening"));
		Level.Run(0.2f);
		Assert.True(trap.Sarkophagus.GetBool("Opening"));
		Level.Run(1.3f);
		Assert.False(trap.Sarkophagus.GetBool("Opened"));
		Level.Run(0.3f);
		Assert.True(trap.Sarkophagus.GetBool("Opened"));
		Assert.False(trap.Particles.isPlaying);
		Put(66);
		Put(69);
		Assert.True(music.First.isPlaying && !music.Second.isPlaying);
	}

	[Fact]
	public void BandagePlaysItsSoundOnceAndHidesItsModel() {
		var bandage = Get<Bandage>("Bandage");
		Put(9);
		Assert.True(bandage.PickupEffect.isPlaying);
		Assert.False(bandage.Model.activeSelf);
		bandage.PickupEffect.Stop();
		Put(0);
		Put(9);
		Assert.False(bandage.PickupEffect.isPlaying);
	}

	[Fact]
	public void BossTurnsItsBackAndTheEyeCycles() {
		player.transform.position = new Vector3(5, 2, 80);
		Level.Run(Level.Step);
		var turn = GameObject.Find("Boss").transform.rotation.eulerAngles;
		Angle(0, turn.x);
		Angle(270, turn.y);
		Angle(0, turn.z);

		var eye = GameObject.Find("Eye").transform;
		Level.Run(2.95f);
		Assert.Equal(0, eye.localPosition.y);
		Level.Run(2.3f);
		Assert.Equal(-2, eye.localPosition.y, 1);
		Level.Run(1.2f);
		Assert.Equal(-2, eye.localPosition.y, 1);
		Level.Run(2.5f);
		Assert.Equal(eye.parent.position, eye.position);
		Level.Run(3);
		Assert.Equal(eye.parent.position, eye.position);
	}

	[Fact]
	public void ScoreZonesCountAndEndGameShowsTheScore() {
		Assert.Equal(2, ScoreZone.Count);
		Put(12);
		Put(0);
		Put(12);
		Assert.Equal(2, ScoreZone.Score);
		Put(14);
		Assert.Equal(1, ScoreZone.Score);
		Put(86);
		Level.Run(Level.Step);
		Assert.EndsWith("is\n1 out of 2.", Get<Text>("GameOver").text);
	}

	[Fact]
	public void LeanTweenSamplesMoveTurnAndScale() {
		var sphere = GameObject.Find("Sphere1").transform;
		var button = Get<RectTransform>("Button");
		var cancel = Get<TempTestingCancel>("TempTestingCancel");
		Assert.Equal(new Vector3(20, 0, 0), sphere.position);
		Assert.True(cancel.isTweening);
		Level.Run(Level.Step);
		Angle(180, GameObject.Find("LeanTweenLogo").transform.rotation.eulerAngles.y);
		Level.Run(1.75f);
		Assert.Equal(new Vector3(2, 0, 7), sphere.position);
		Angle(-90, sphere.rotation.eulerAngles.z);
		Angle(0, GameObject.Find("LeanTweenLogo").transform.rotation.eulerAngles.y);
		Assert.True(cancel.transform.position.x < 21);
		Level.Run(1);
		Angle(90, button.rotation.eulerAngles.z);
		Level.Run(2);
		Assert.Equal(new Vector2(200, -100), button.anchoredPosition);
		Assert.Equal(new Vector3(2, 2, 2), button.localScale);
		Angle(0, button.rotation.eulerAngles.z);
		Assert.Equal(Color.green, button.GetComponent<Image>().color);
		cancel.tweenOverride = true;
		Level.Run(0.1f);
		Assert.False(cancel.isTweening);

		var console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		var lone = Level.Make("Lone", 0, 0).AddComponent<UIExampleCS>();
		Level.Run(0.1f);
		Console.SetOut(console);
		Assert.Contains("Button not assigned!", log.ToString());
		Assert.False(LeanTween.isTweening(lone.gameObject));
	}
}
