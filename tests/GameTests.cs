/*
 * Checks the game scene through Program's helpers. Each test gets a fresh class instance whose
 * constructor rebuilds scene 1 and plays one 0.05 s frame, so every component has run Start and
 * one Update before the test body. Tests find objects by the names Program.Game gives them, change
 * a field, play more frames, then check positions, rotations, flags or counts in the static
 * Engine.objects list.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class GameTests {
	public GameTests() {
		Load(1);
		Play(1);
	}

	/// <summary>
	/// For unit vectors the dot product is 1 only when they point the same way, checked to 3
	/// decimals, so expected must be normalized.
	/// </summary>
	static void Facing(Vector3 expected, Component component) =>
		Assert.Equal(1, Vector3.Dot(expected, component.transform.rotation * Vector3.forward), 3);

	[Fact]
	public void LoadingScreenGivesWayToTheGame() {
		Load(0);
		Play(1);
		Assert.True(GameObject.Find("Boat") && !GameObject.Find("Loader"));
	}

	[Fact]
	public void ArrowSinksForOneSecondThenStays() {
		var arrow = GameObject.Find("Arrow").transform;
		arrow.rotation = new(1, 0, 0, 0); // flipped
		// With the constructor's frame this makes 40 frames, or 2 seconds, and the height must end
		// within 0.06 of 0.9.
		Play(39);
		Assert.Equal(0.9, arrow.position.Y, 0.06);
	}

	[Fact]
	public void BillboardFacesTheCameraOrAwayWhenReversed() {
		var billboard = Get<CameraFacing>("Billboard");
		Facing(Vector3.back, billboard);
		billboard.reverseFace = true;
		Play(1);
		Facing(Vector3.forward, billboard);
	}

	[Fact]
	public void LookerFacesItsTargetAndKeepsItsTurnWithoutOne() {
		var looker = Get<LookingTarget>("Looker");
		// The boat at (0, 0, 5) minus the looker at (4, 0, 0).
		var toTarget = Vector3.Normalize(new(-4, 0, 5));
		Facing(toTarget, looker);
		looker.target = null;
		Play(1);
		Facing(toTarget, looker);
	}

	[Fact]
	public void BoatLeavesRingsOftenWhenMovingSeldomWhenIdleEachForOneSecond() {
		// A destroyed ring leaves Engine.objects only at the start of the first frame after its
		// time runs out.
		int Rings() => Engine.objects.Count(o => o.name == "WaterRing(Clone)");
		// Two seconds at speed 5 must leave 9 to 11 rings alive.
		Play(40);
		Assert.InRange(Rings(), 9, 11);
		Get<RCC_CarControllerV3>("Boat").speed = 0;
		Play(40);
		Assert.InRange(Rings(), 1, 2);
	}

	[Fact]
	public void SideCollidersAreOnOnlyWhileTheBoatIsKinematic() {
		foreach (var kinematic in new[] { false, true }) {
			Get<Rigidbody>("Boat").isKinematic = kinematic;
			Play(1);
			Assert.Equal(kinematic, GameObject.Find("SideColliders").activeSelf);
		}
	}

	[Fact]
	public void EnemyPatrolsTheWaypointsInOrder() {
		var enemy = Get<EnemyAI>("Enemy");
		// The index of the waypoint the enemy stands exactly on, or -1 if it stands on none.
		int Waypoint() => enemy.target.ToList().FindIndex(t => t.transform.position == enemy.transform.position);
		// Lets the agent, which moves only in Update, reach its first waypoint.
		Play(1);
		for (int step = 0; step < 4; step++) {
			int from = Waypoint();
			Play(1);
			// After index 3 the patrol wraps back to 0.
			Assert.Equal((from + 1) % 4, Waypoint());
		}
	}

	[Fact]
	public void ExtinguisherButtonStartsAndStopsTheSpray() {
		var extinguisher = Get<FireExtinguisher>("FireExtinguisher");
		// The spray flag, then the names of inactive objects in creation order.
		string SprayAndOff() => $"{Get<Animator>("Player2").GetBool("isSpray")}: " + string.Join(" ", Engine.objects.Where(o => !o.activeSelf).Select(o => o.name));
		extinguisher.buttonUp();
		extinguisher.buttonDown();
		Assert.Equal("True: FECarrying", SprayAndOff());
		extinguisher.buttonUp();
		Assert.Equal("False: FEAction WaterSpraySound WaterSprayEmitter", SprayAndOff());
	}

	[Fact]
	public void FadeShowsTheImageRaisesItsAlphaThenHidesIt() {
		var fade = Get<CameraFade>("CameraFade");
		fade.StartCoroutine(fade.ScreenFadeInOut(10));
		// StartCoroutine ran the first step at once, so alpha is set before any frame.
		Assert.Equal(0.5f, fade.screenFade.color.a);
		Play(9);
		Assert.True(fade.screenFade.enabled && fade.screenFade.color.a == 1);
		Play(4);
		Assert.False(fade.screenFade.enabled);
	}

	[Fact]
	public void HealthBarFillsCurrentOverMaximum() {
		// 30 / 120 gives a fill of 0.25.
		Get<EnemyHealth>("HealthBar").showCurrentHealth(30, 120);
		Assert.Equal(0.25f, Get<UnityEngine.UI.Image>("HealthBar").fillAmount);
	}
}
