using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's stand-in and the scripts keep static state: one test at a time, each from a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	public GameTests() {
		Input.axes.Clear();
		Input.buttons.Clear();
		SceneManager.sceneAsked = null;
		Application.quitAsked = false;
		ScoreManager.score = 0;
	}

	static GameObject Find(string name) => GameObject.scene.Find(g => g.name == name);
	static int Count(string name) => GameObject.scene.Count(g => g.name == name);

	static void Frames(int count) {
		for (int i = 0; i < count; i++) Program.Frame();
	}

	// Scene 1 as the example builds it, after its first frame.
	static MainShipControls Ship() {
		// This frame runs Start on every script with no input set, so the ship is still at the
		// origin.
		Program.BuildScene(1);
		Program.Frame();
		return (MainShipControls)Find("Ship").GetComponent(typeof(MainShipControls));
	}

	// An object of the game, tagged as the game tags it, reported as a contact.
	static Collision2D Contact(string tag) {
		// The other object joins the scene, so a test can check that the script destroyed it.
		var other = new GameObject(tag) { tag = tag };
		return new Collision2D { collider = other.AddComponent<Collider2D>(), gameObject = other };
	}

	// An enemy, asteroid, bullet or spawner as a GameObject with its script and an "Explosion" child, started.
	static T Spawn<T>(float x) where T : MonoBehaviour, new() {
		// Clearing the scene first leaves the script's object alone in it. Start is called
		// directly because Frame is not used here.
		GameObject.scene.Clear();
		var body = new GameObject(typeof(T).Name);
		body.transform.position = new Vector3(x, 0, 0);
		body.AddComponent<SpriteRenderer>();
		var explosion = new GameObject("Explosion");
		explosion.transform.parent = body.transform;
		explosion.AddComponent<SpriteRenderer>().enabled = false;
		var script = body.AddComponent<T>();
		typeof(T).GetMethod("Start").Invoke(script, null);
		return script;
	}

	[Fact]
	public void MenuStartsTheGameOnFireAndAsksForEachScene() {
		Program.BuildScene(0);
		var menu = (mainmenu)Find("Main Menu").GetComponent(typeof(mainmenu));
		// Without Fire, a frame keeps the menu; with it, scene 1 is built at the end of that same
		// frame.
		Program.Frame();
		Assert.Null(Find("Ship"));
		Input.buttons["Fire"] = true;
		Program.Frame();
		Assert.NotNull(Find("Ship"));
		// Each menu action only records its scene index; no frame follows, so no scene is built.
		menu.Leaderboard();
		Assert.Equal(2, SceneManager.sceneAsked);
		menu.Options();
		Assert.Equal(3, SceneManager.sceneAsked);
		menu.PlayGame();
		Assert.Equal(1, SceneManager.sceneAsked);
		menu.QuitGame();
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void AxesMoveTheShipAndShowTheFlameOnTheOppositeSide() {
		var ship = Ship();
		Input.axes["Horizontal"] = 1;
		Program.Frame();
		// One frame at Horizontal 1 moves the ship from 0 to 1/3, while the flame is set 2.66
		// behind the ship's place before the move: 0 - 2.66.
		Assert.Equal(1f / 3, ship.shipTransform.position.x, 4);
		Assert.Equal(-2.66f, ship.hThrusterTransform.position.x, 4);
		Assert.True(ship.hThrusterRenderer.enabled && ship.hThrusterRenderer.flipX);
		Assert.False(ship.vThrusterRenderer.enabled);
		Input.axes["Horizontal"] = Input.axes["Vertical"] = -1;
		Program.Frame();
		// With both axes reversed, the ship goes from 1/3 back to 0. The flame lands at 1/3 +
		// 2.66, beyond its old place, and the vertical flame at 0 + 2.66.
		Assert.Equal(1f / 3 + 2.66f, ship.hThrusterTransform.position.x, 4);
		Assert.Equal(2.66f, ship.vThrusterTransform.position.y, 4);
		Assert.True(ship.hThrusterRenderer.enabled && !ship.hThrusterRenderer.flipX);
		Assert.True(ship.vThrusterRenderer.enabled && !ship.vThrusterRenderer.flipY);
		Assert.Equal((0f, -1f / 3), (ship.shipTransform.position.x, ship.shipTransform.position.y));
		Input.axes["Horizontal"] = 0;
		Input.axes["Vertical"] = 1;
		Program.Frame();
		Assert.False(ship.hThrusterRenderer.enabled);
		Assert.Equal(-1f / 3 - 2.66f, ship.vThrusterTransform.position.y, 4);
		Assert.True(ship.vThrusterRenderer.enabled && ship.vThrusterRenderer.flipY);
	}

	[Fact]
	public void ShipStaysWithinTheBoundsOnEverySide() {
		var ship = Ship();
		foreach (var sign in new[] { 1, -1 }) {
			Input.axes["Horizontal"] = Input.axes["Vertical"] = sign;
			Frames(100);
			// At 1/3 per frame, 100 frames cover over 33 units, enough to cross the whole range
			// from either corner, so the ship must end clamped at ±15.5 and ±7.5.
			Assert.Equal((15.5f * sign, 7.5f * sign), (ship.shipTransform.position.x, ship.shipTransform.position.y));
		}
	}

	[Fact]
	public void FireShootsABulletFromTheNoseEvery11Ticks() {
		var ship = Ship();
		Input.buttons["Fire"] = true;
		Program.Frame();
		var bullet = (GameObject)ship.bullets[0];
		Assert.Equal("Bullet(Clone)", bullet.name);
		Assert.Contains(bullet, GameObject.scene);
		// The ship is at the origin, so the bullet appears 1.25 ahead of it at z -2. Ten more
		// frames add no bullet, and the eleventh adds the second.
		Assert.Equal((1.25f, 0f, -2f), (bullet.transform.position.x, bullet.transform.position.y, bullet.transform.position.z));
		Frames(10);
		Assert.Single(ship.bullets);
		Program.Frame();
		Assert.Equal(2, ship.bullets.Count);
	}

	[Fact]
	public void FiftyShotsEmptyTheMagazineUntil180TicksWithoutAShot() {
		var ship = Ship();
		Input.buttons["Fire"] = true;
		// The first shot comes on frame 1, then one every 11 frames, so 1 + 49 × 11 = 540 frames
		// give 50 shots. After the 50th, 179 frames pass with none, and two more bring the 51st.
		Frames(1 + 49 * 11);
		Assert.Equal(50, ship.bullets.Count);
		Frames(179);
		Assert.Equal(50, ship.bullets.Count);
		Frames(2);
		Assert.Equal(51, ship.bullets.Count);
	}

	[Fact]
	public void BulletsCostHealthAndAnEnemyDisablesTheShip() {
		var ship = Ship();
		var bullet = Contact("Bullet");
		var heavy = Contact("HeavyBullet");
		// A Bullet costs 1 health (10 to 9) and a HeavyBullet costs 3 (9 to 6); each bullet that
		// hits is destroyed.
		ship.OnCollisionEnter2D(bullet);
		Assert.Equal(9, HealthReadout.health);
		ship.OnCollisionEnter2D(heavy);
		Assert.Equal(6, HealthReadout.health);
		Assert.DoesNotContain(bullet.gameObject, GameObject.scene);
		Assert.DoesNotContain(heavy.gameObject, GameObject.scene);
		Assert.True(ship.shipControls);
		Input.axes["Horizontal"] = 1;
		Program.Frame();
		// The frame before moved the ship to 1/3; after the enemy contact, the same input no
		// longer moves it.
		ship.OnCollisionEnter2D(Contact("Enemy"));
		Assert.False(ship.shipControls || ship.hThrusterRenderer.enabled || ship.vThrusterRenderer.enabled);
		Assert.True(ship.shutOffRenderer.enabled && ship.explosion.enabled);
		Program.Frame();
		Assert.Equal(1f / 3, ship.shipTransform.position.x, 4);
	}

	[Fact]
	public void ShipWithNoHealthLeftHidesAfter90TicksAndReturnsToTheMenuAt180() {
		var ship = Ship();
		// Ten Bullets take health from 10 to 0. Counting from the next frame, the ship stays drawn
		// for 89 frames and hides on the 90th, and the menu replaces it at the end of the 180th.
		for (int i = 0; i < 10; i++) ship.OnCollisionEnter2D(Contact("Bullet"));
		Program.Frame();
		Assert.False(ship.shipControls);
		Assert.True(ship.shutOffRenderer.enabled && ship.explosion.enabled);
		Frames(88);
		Assert.True(ship.parentRenderer.enabled);
		Program.Frame();
		Assert.False(ship.parentRenderer.enabled);
		Frames(89);
		Assert.NotNull(Find("Ship"));
		Program.Frame();
		Assert.Null(Find("Ship"));
		Assert.NotNull(Find("Main Menu"));
	}

	[Fact]
	public void HealthReadoutShowsTheHealth() {
		Ship();
		Assert.Equal("Health: 10", Program.TextOf("Health"));
	}

	[Fact]
	public void ScoreReadoutShowsEightDigits() {
		Ship();
		Assert.Equal("Score: 00000000", Program.TextOf("Score"));
	}

	[Fact]
	public void BackgroundScrollsEachFrame() {
		Ship();
		Program.Frame();
		Assert.Equal(0.02f, ((Renderer)Find("Background").GetComponent(typeof(MeshRenderer))).material.mainTextureOffset.x, 4);
	}

	[Fact]
	public void BulletsFlyUntilBeyond25OnEitherSide() {
		foreach (var sign in new[] { 1, -1 }) {
			var bullet = Spawn<BulletBehaviour>(24 * sign);
			// Starting at ±24 and moving 0.5 per Update, two calls reach exactly ±25, where the
			// bullet is still kept; the third passes it, and the bullet is destroyed.
			bullet.movementAmount = 0.5f * sign;
			bullet.Update();
			bullet.Update();
			Assert.Equal(25 * sign, bullet.transform.position.x);
			Assert.Contains(bullet.gameObject, GameObject.scene);
			bullet.Update();
			Assert.DoesNotContain(bullet.gameObject, GameObject.scene);
		}
	}

	// Enemies one and three: they fire on their first tick and then once a period, drift, and explode when their hp is gone.
	static void FiresDriftsAndExplodes(dynamic enemy, int hp, int period, string shot) {
		GameObject body = enemy.gameObject;
		void Ticks(int count) {
			for (int i = 0; i < count; i++) enemy.FixedUpdate();
		}
		Ticks(1);
		// Spawned at x 10, the enemy drifts to 9.8 in one tick and fires its first shot, which
		// appears at (9, 0, -2).
		Assert.Equal(9.8f, body.transform.position.x, 4);
		var first = Find(shot + "(Clone)").transform.position;
		Assert.Equal((9f, 0f, -2f), (first.x, first.y, first.z));
		// period - 1 more ticks fire nothing and the next one fires, so shots come exactly period
		// ticks apart.
		Ticks(period - 1);
		Assert.Equal(1, Count(shot + "(Clone)"));
		Ticks(1);
		Assert.Equal(2, Count(shot + "(Clone)"));
		Ticks(period - 1);
		// hp - 1 hits leave the enemy drawn. The hp-th hit destroys that bullet, hides the enemy,
		// shows its explosion and raises the score from 0 to 10.
		for (int i = 1; i < hp; i++) enemy.OnCollisionEnter2D(Contact("Bullet"));
		Assert.True(enemy.parentRenderer.enabled);
		var last = Contact("Bullet");
		enemy.OnCollisionEnter2D(last);
		Assert.DoesNotContain(last.gameObject, GameObject.scene);
		Assert.False(enemy.parentRenderer.enabled);
		Assert.True(enemy.explosion.enabled);
		Assert.Equal(10, ScoreManager.score);
		var x = body.transform.position.x;
		// After the fatal hit the enemy neither moves nor fires for 29 ticks, and it is removed on
		// the 30th.
		Ticks(29);
		Assert.Contains(body, GameObject.scene);
		Assert.Equal((x, 2), (body.transform.position.x, Count(shot + "(Clone)")));
		Ticks(1);
		Assert.DoesNotContain(body, GameObject.scene);
	}

	[Fact]
	public void EnemyOneFiresEvery80TicksAndTakesThreeHits() {
		FiresDriftsAndExplodes(Spawn<EnemyOneManager>(10), 3, 80, "EnemyBullet");
	}

	[Fact]
	public void EnemyThreeFiresHeavyBulletsEvery120TicksAndTakesFiveHits() {
		FiresDriftsAndExplodes(Spawn<EnemyThreeManager>(10), 5, 120, "HeavyEnemyBullet");
	}

	[Fact]
	public void EnemiesThatMeetThePlayerAreDestroyed() {
		var one = Spawn<EnemyOneManager>(10);
		one.OnCollisionEnter2D(Contact("Player"));
		Assert.DoesNotContain(one.gameObject, GameObject.scene);
		var three = Spawn<EnemyThreeManager>(10);
		three.OnCollisionEnter2D(Contact("Player"));
		Assert.DoesNotContain(three.gameObject, GameObject.scene);
	}

	[Fact]
	public void EnemyTwoDriftsAndExplodesOnAnyContact() {
		var enemy = Spawn<EnemyTwoManager>(10);
		// Enemy two drifts 0.5 per tick from x 10, and any contact, here the player, makes it
		// explode and score 10. It then holds still for 29 ticks and is gone on the 30th.
		enemy.FixedUpdate();
		Assert.Equal(9.5f, enemy.transform.position.x, 4);
		enemy.OnCollisionEnter2D(Contact("Player"));
		Assert.False(enemy.parentRenderer.enabled);
		Assert.True(enemy.explosion.enabled);
		Assert.Equal(10, ScoreManager.score);
		for (int i = 1; i < 30; i++) enemy.FixedUpdate();
		Assert.Equal(9.5f, enemy.transform.position.x, 4);
		Assert.Contains(enemy.gameObject, GameObject.scene);
		enemy.FixedUpdate();
		Assert.DoesNotContain(enemy.gameObject, GameObject.scene);
	}

	[Fact]
	public void AsteroidStartsTurnedSpinsDriftsAndBreaksOnContact() {
		var asteroid = Spawn<AsteroidManager>(10);
		var turn = asteroid.transform.eulerAngles.z;
		Assert.InRange(turn, 0, 180);
		Assert.NotEqual(0, turn);
		// Update spins the asteroid by deltaTime times 9, so half a second adds 4.5 to the z
		// angle. FixedUpdate drifts it 0.1 to the left, from 10 to 9.9.
		Time.deltaTime = 0.5f;
		asteroid.Update();
		Assert.Equal(turn + 4.5f, asteroid.transform.eulerAngles.z, 4);
		asteroid.FixedUpdate();
		Assert.Equal(9.9f, asteroid.transform.position.x, 4);
		asteroid.OnCollisionEnter2D(Contact("Enemy"));
		Assert.DoesNotContain(asteroid.gameObject, GameObject.scene);
	}

	[Fact]
	public void SpawnerSpawnsEachKindAtItsPlaceAtMostOnceIn30Ticks() {
		var spawner = Spawn<SpawnManager>(20);
		var kinds = new SortedSet<string>();
		int last = -30;
		for (int tick = 0; tick < 10000; tick++) {
			var y = spawner.transform.position.y;
			// Resources.Load's placeholders leave the scene, so a growth in the scene count marks
			// one instantiated spawn.
			int before = GameObject.scene.Count;
			spawner.FixedUpdate();
			Assert.InRange(spawner.transform.position.y, -7.5f, 7.5f);
			if (GameObject.scene.Count == before) continue;
			Assert.InRange(tick - last, 30, 10000);
			last = tick;
			var spawned = GameObject.scene.Last();
			kinds.Add(spawned.name);
			// The spawn sits at the spawner's x of 20, at the y the spawner had before this tick,
			// and at z 2.
			Assert.Equal((20f, y, 2f), (spawned.transform.position.x, spawned.transform.position.y, spawned.transform.position.z));
		}
		Assert.Equal(new[] { "Asteroid(Clone)", "EnemyOne(Clone)", "EnemyThree(Clone)", "EnemyTwo(Clone)" }, kinds);
	}
}
