// Does the Unity host's part: builds the scenes as the editor would, and plays frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// Places the new object on the ground plane at (x, 0, z), so its height is always 0.
	/// </summary>
	static GameObject At(string name, float x, float z) => new(name) { transform = { position = new(x, 0, z) } };

	/// <summary>
	/// Builds scene 1 and fills in every field right after AddComponent, because Awake runs inside
	/// AddComponent and sees none of them, while Start runs only on the next Frame and sees them
	/// all.
	/// </summary>
	static void Game() {
		At("Main Camera", 0, -10).AddComponent<Camera>();
		new GameObject("Billboard").AddComponent<CameraFacing>();
		new GameObject("Arrow").AddComponent<ArrowPointing>();
		var boat = At("Boat", 0, 5);
		// The looker at (4, 0, 0) aims at the boat at (0, 0, 5), so it should turn toward (-4, 0,
		// 5).
		At("Looker", 4, 0).AddComponent<LookingTarget>().target = boat;
		boat.AddComponent<Rigidbody>().isKinematic = true;
		boat.AddComponent<RCC_CarControllerV3>().speed = 5;
		var wakes = boat.AddComponent<BaotWakes>();
		wakes.waterRingEffect = new("WaterRing");
		wakes.spawnpos = boat;
		boat.AddComponent<BoatSiderCollider>().sideColliders = new("SideColliders");
		var enemy = new GameObject("Enemy");
		enemy.AddComponent<UnityEngine.AI.NavMeshAgent>();
		// The four corners of an 18 by 10 rectangle, in the order the enemy patrols them.
		enemy.AddComponent<EnemyAI>().target = [At("Waypoint1", -9, 9), At("Waypoint2", 9, 9), At("Waypoint3", 9, 19), At("Waypoint4", -9, 19)];
		var manager = new GameObject("GamePlaymanager").AddComponent<GamePlaymanager>();
		manager.players = [new("Player1"), new("Player2")];
		// Only Player2 gets an Animator, so "isSpray" is read from that object.
		manager.players[1].AddComponent<Animator>();
		manager.feAction = new("FEAction");
		manager.feCarrying = new("FECarrying");
		var extinguisher = new GameObject("FireExtinguisher").AddComponent<FireExtinguisher>();
		extinguisher.waterSpraySound = new("WaterSpraySound");
		extinguisher.waterSprayEmitter = new("WaterSprayEmitter");
		new GameObject("CameraFade").AddComponent<CameraFade>().screenFade = new GameObject("ScreenFade").AddComponent<Image>();
		new GameObject("HealthBar").AddComponent<EnemyHealth>().gameObject.AddComponent<Image>();
	}

	/// <summary>
	/// Takes the first object with that name; if none exists, Find gives null and GetComponent
	/// throws.
	/// </summary>
	internal static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	internal static void Load(int scene) {
		// Scene 0 is the loading screen and scene 1 is Game; the list must be set before loading,
		// and each load first clears all objects and coroutines.
		SceneManager.scenes = [() => new GameObject("Loader").AddComponent<AsynchLoading>(), Game];
		SceneManager.LoadSceneAsync(scene);
	}

	internal static void Play(int frames) {
		// Each frame adds 0.05 s to Time.time, so 20 frames make one second.
		for (int i = 0; i < frames; i++) Engine.Frame(0.05f);
	}

	static void Main() {
		Load(0);
		Play(40); // two seconds
		Get<FireExtinguisher>("FireExtinguisher").buttonDown();
		Get<EnemyHealth>("HealthBar").showCurrentHealth(60, 100);
		var fade = Get<CameraFade>("CameraFade");
		// StartCoroutine runs the fade's first step at once, before the next frame.
		fade.StartCoroutine(fade.ScreenFadeInOut(2));
		Play(10);
		// Forward is the +Z axis turned by the object's rotation.
		foreach (var o in Engine.objects) Console.WriteLine($"{o.name} at {o.transform.position} facing {o.transform.rotation * Vector3.forward}, active {o.activeSelf}");
		Console.WriteLine($"isSpray {Get<Animator>("Player2").GetBool("isSpray")}, fade {fade.screenFade.color.a} shown {fade.screenFade.enabled}, health {Get<Image>("HealthBar").fillAmount}");
	}
}
