/*
 * A 2D side-scrolling shooter's MonoBehaviours. The player ship moves within fixed bounds and
 * fires from a 50-shot magazine. Enemies and asteroids drift left, and enemies fire, take hits,
 * explode and add to a shared score. A spawner drops random prefabs at random heights. Two static
 * fields, ScoreManager.score and HealthReadout.health, carry state between components, and text
 * readouts display them each frame. Every class caches its component references in Start, so Start
 * must run before its Update or FixedUpdate dereferences them.
 */
using System;
using Boo.Lang.Runtime;

/// <summary>
/// Asteroid hazard: it gets a random initial tilt, then drifts left while spinning, and any
/// collision removes it.
/// </summary>
[System.Serializable]
public class AsteroidManager : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform parentTransform;
	public AsteroidManager() {
	}
	public virtual void Start() {
		// Caches this object's own Transform; FixedUpdate and Update dereference it, so they
		// depend on Start having run.
		this.parentTransform = ((UnityEngine.Transform)(this.gameObject.GetComponent(typeof(UnityEngine.Transform))));
		// Random.value lies in [0,1], so the starting tilt about z is between 0 and 180 degrees.
		this.parentTransform.Rotate(new UnityEngine.Vector3(0, 0, UnityEngine.Random.value * 180));
	}
	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D collision) {
		// No tag is checked, so touching anything destroys the asteroid.
		UnityEngine.Object.Destroy(this.gameObject);
	}
	public virtual void FixedUpdate() {
		// Position is a struct copy, so x is changed on the copy and written back; the result is a
		// drift of 0.1 units left per physics step.
		var x = this.parentTransform.position;
		var x_local = x.x;
		x_local = (this.parentTransform.position.x - 0.1f);
		x.x = x_local;
		var tmp0 = x;
		this.parentTransform.position = tmp0;
	}
	public virtual void Update() {
		// Scaling by deltaTime makes the spin 9 degrees per second whatever the frame rate.
		this.parentTransform.Rotate(new UnityEngine.Vector3(0, 0, 9) * UnityEngine.Time.deltaTime);
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Moves a bullet along x by movementAmount every frame and destroys it once it leaves the band x
/// in [-25, 25].
/// </summary>
[System.Serializable]
public class BulletBehaviour : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform bulletTransform;
	/// <summary>
	/// Public and serialized, so its value comes from the prefab or other code; positive moves
	/// right, negative moves left, and 0 leaves the bullet still.
	/// </summary>
	public float movementAmount;
	public BulletBehaviour() {
	}
	public virtual void Start() {
		this.bulletTransform = ((UnityEngine.Transform)(this.gameObject.GetComponent(typeof(UnityEngine.Transform))));
	}
	public virtual void Update() {
		{
			var x = this.bulletTransform.position;
			var x_local = x.x;
			// The step is applied per rendered frame, not per second, so travel speed follows the
			// frame rate.
			x_local = (this.bulletTransform.position.x + this.movementAmount);
			x.x = x_local;
			var tmp0 = x;
			this.bulletTransform.position = tmp0;
		}
		// The comparisons are strict: at x = 25 the bullet survives, and at x = 25.3 it is
		// destroyed.
		if (!((this.bulletTransform.position.x > 25) || (this.bulletTransform.position.x < -25))) {
			return;
		}
		UnityEngine.Object.Destroy(this.gameObject);
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Enemy that takes three bullet hits, fires every 80 physics steps, drifts left 0.2 units per
/// step, and after exploding stays visible for 30 steps before removal.
/// </summary>
[System.Serializable]
public class EnemyOneManager : UnityEngine.MonoBehaviour {
	public int hp;
	public int cooldown;
	public UnityEngine.Transform parentTransform;
	/// <summary>
	/// Held as object, so Fire must coerce it to UnityEngine.Object before Instantiate.
	/// </summary>
	public object EnemyBullet;
	public UnityEngine.SpriteRenderer parentRenderer;
	public UnityEngine.SpriteRenderer explosion;
	/// <summary>
	/// Boxed boolean read through RuntimeServices.ToBool; once set true, movement and firing stop
	/// and the removal countdown runs.
	/// </summary>
	public object exploded;
	public int cnt;
	public EnemyOneManager() {
	}
	public virtual void Start() {
		this.hp = 3;
		// Starting at 0 means the first FixedUpdate decrements to -1 and fires immediately.
		this.cooldown = 0;
		this.parentTransform = ((UnityEngine.Transform)(this.gameObject.GetComponent(typeof(UnityEngine.Transform))));
		this.EnemyBullet = UnityEngine.Resources.Load("EnemyBullet", typeof(UnityEngine.GameObject));
		this.parentRenderer = ((UnityEngine.SpriteRenderer)(this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))));
		// Requires a child named "Explosion" carrying a SpriteRenderer; Damage toggles it on when
		// hp runs out.
		this.explosion = ((UnityEngine.SpriteRenderer)(this.transform.FindChild("Explosion").GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.exploded = false;
		this.cnt = 0;
	}
	public virtual void Damage() {
		this.hp--;
		// With hp starting at 3, the third hit reaches 0. The ship sprite is then swapped for the
		// explosion and 10 points are added.
		if (this.hp <= 0) {
			this.parentRenderer.enabled = false;
			this.explosion.enabled = true;
			this.exploded = true;
			ScoreManager.score = (ScoreManager.score + 10);
		}
	}
	public virtual void Fire() {
		// The bullet spawns one unit left of the enemy at the same height, with z fixed at -2.
		UnityEngine.Object.Instantiate(((UnityEngine.Object)(RuntimeServices.Coerce(this.EnemyBullet, typeof(UnityEngine.Object)))), new UnityEngine.Vector3((this.parentTransform.position.x - 1), this.parentTransform.position.y, -2), UnityEngine.Quaternion.identity);
	}
	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D collision) {
		// A "Bullet" collider is destroyed and costs one hp. A "Player" collider destroys the
		// enemy at once, without the explosion delay or any score.
		if ((collision.collider).tag == "Bullet") {
			UnityEngine.Object.Destroy(collision.gameObject);
			this.Damage();
		}
		else {
			if ((collision.collider).tag == "Player") {
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}
	public virtual void FixedUpdate() {
		// While alive, the fire countdown runs before the move, so a shot spawns relative to the
		// position before this step's drift.
		if (!RuntimeServices.ToBool(this.exploded)) {
			this.cooldown--;
			if (this.cooldown <= 0) {
				this.Fire();
				// The next shot comes 80 steps later: the counter goes 79…0, and it fires when it
				// reaches 0.
				this.cooldown = 80;
			}
			var x = this.parentTransform.position;
			var x_local = x.x;
			x_local = (this.parentTransform.position.x - 0.2f);
			x.x = x_local;
			var tmp0 = x;
			this.parentTransform.position = tmp0;
		}
		if (RuntimeServices.ToBool(this.exploded)) {
			// Counts physics steps since the explosion; at 30 the object is destroyed.
			this.cnt++;
			if (this.cnt >= 30) {
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Same life cycle as EnemyOneManager, but with five hp, a "HeavyEnemyBullet" prefab and a 120-step
/// firing interval.
/// </summary>
[System.Serializable]
public class EnemyThreeManager : UnityEngine.MonoBehaviour {
	public int hp;
	public int cooldown;
	public UnityEngine.Transform parentTransform;
	public object EnemyBullet;
	public UnityEngine.SpriteRenderer parentRenderer;
	public UnityEngine.SpriteRenderer explosion;
	public object exploded;
	public int cnt;
	public EnemyThreeManager() {
	}
	public virtual void Start() {
		this.hp = 5;
		this.cooldown = 0;
		this.parentTransform = ((UnityEngine.Transform)(this.gameObject.GetComponent(typeof(UnityEngine.Transform))));
		// Loads the heavy bullet prefab by Resources path, so the prefab must sit under a
		// Resources folder with this exact name.
		this.EnemyBullet = UnityEngine.Resources.Load("HeavyEnemyBullet", typeof(UnityEngine.GameObject));
		this.parentRenderer = ((UnityEngine.SpriteRenderer)(this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.explosion = ((UnityEngine.SpriteRenderer)(this.transform.FindChild("Explosion").GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.exploded = false;
		this.cnt = 0;
	}
	public virtual void Damage() {
		this.hp--;
		if (this.hp <= 0) {
			this.parentRenderer.enabled = false;
			this.explosion.enabled = true;
			this.exploded = true;
			ScoreManager.score = (ScoreManager.score + 10);
		}
	}
	public virtual void Fire() {
		UnityEngine.Object.Instantiate(((UnityEngine.Object)(RuntimeServices.Coerce(this.EnemyBullet, typeof(UnityEngine.Object)))), new UnityEngine.Vector3((this.parentTransform.position.x - 1), this.parentTransform.position.y, -2), UnityEngine.Quaternion.identity);
	}
	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D collision) {
		if ((collision.collider).tag == "Bullet") {
			UnityEngine.Object.Destroy(collision.gameObject);
			this.Damage();
		}
		else {
			if ((collision.collider).tag == "Player") {
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}
	public virtual void FixedUpdate() {
		if (!RuntimeServices.ToBool(this.exploded)) {
			this.cooldown--;
			if (this.cooldown <= 0) {
				this.Fire();
				// At Unity's default 0.02 s fixed timestep, 120 steps is 2.4 s between shots.
				this.cooldown = 120;
			}
			var x = this.parentTransform.position;
			var x_local = x.x;
			x_local = (this.parentTransform.position.x - 0.2f);
			x.x = x_local;
			var tmp0 = x;
			this.parentTransform.position = tmp0;
		}
		else {
			// The else branch makes movement and the removal countdown exclusive within one step.
			this.cnt++;
			if (this.cnt >= 30) {
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Fast one-touch enemy that never fires: it moves left 0.5 units per step and explodes on its
/// first collision.
/// </summary>
[System.Serializable]
public class EnemyTwoManager : UnityEngine.MonoBehaviour {
	public int hp;
	public UnityEngine.Transform parentTransform;
	public UnityEngine.SpriteRenderer parentRenderer;
	public UnityEngine.SpriteRenderer explosion;
	public object exploded;
	public int cnt;
	public EnemyTwoManager() {
	}
	public virtual void Start() {
		this.hp = 1;
		this.parentTransform = ((UnityEngine.Transform)(this.gameObject.GetComponent(typeof(UnityEngine.Transform))));
		this.parentRenderer = ((UnityEngine.SpriteRenderer)(this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.explosion = ((UnityEngine.SpriteRenderer)(this.transform.FindChild("Explosion").GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.exploded = false;
		this.cnt = 0;
	}
	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D collision) {
		// No tag is checked, so any collision hides the sprite, shows the explosion and adds 10 to
		// the shared score.
		this.parentRenderer.enabled = false;
		this.explosion.enabled = true;
		this.exploded = true;
		ScoreManager.score = (ScoreManager.score + 10);
	}
	public virtual void FixedUpdate() {
		// Once exploded it stops moving, and after 30 steps the object is destroyed.
		if (!RuntimeServices.ToBool(this.exploded)) {
			var x = this.parentTransform.position;
			var x_local = x.x;
			x_local = (this.parentTransform.position.x - 0.5f);
			x.x = x_local;
			var tmp0 = x;
			this.parentTransform.position = tmp0;
		}
		else {
			this.cnt++;
			if (this.cnt >= 30) {
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Displays the player's health, which lives in a static field so the ship can change it without a
/// reference to this component.
/// </summary>
[System.Serializable]
public class HealthReadout : UnityEngine.MonoBehaviour {
	/// <summary>
	/// NonSerialized keeps the static out of scene data, so its value is set only by code.
	/// </summary>
	[System.NonSerialized] public static int health;
	public UnityEngine.UI.Text healthText;
	public HealthReadout() {
	}
	public virtual void Start() {
		// Resets health to 10 whenever this component starts, which happens on each scene load
		// that contains it.
		HealthReadout.health = 10;
		this.healthText = ((UnityEngine.UI.Text)(this.gameObject.GetComponent(typeof(UnityEngine.UI.Text))));
	}
	public virtual void Update() {
		// Rebuilds the label every frame, for example "Health: 7" after three bullet hits.
		this.healthText.text = "Health: " + HealthReadout.health;
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Player ship. It reads axis and button input, moves and clamps the ship, shows thruster flames
/// opposite the direction of travel, fires with a cooldown and magazine, and on death runs a
/// 180-step countdown before loading scene 0.
/// </summary>
[System.Serializable]
public class MainShipControls : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform shipTransform;
	/// <summary>
	/// Receives every bullet instance the ship spawns; entries are only pushed, never removed here.
	/// </summary>
	public UnityScript.Lang.Array bullets;
	public object bulletPrefab;
	public int cooldown;
	public UnityEngine.Transform hThruster;
	public UnityEngine.Transform vThruster;
	public UnityEngine.Transform hThrusterTransform;
	public UnityEngine.Transform vThrusterTransform;
	public UnityEngine.SpriteRenderer hThrusterRenderer;
	public UnityEngine.SpriteRenderer vThrusterRenderer;
	public UnityEngine.Transform shutOff;
	public UnityEngine.SpriteRenderer shutOffRenderer;
	public bool shipControls;
	public int hp;
	public UnityEngine.SpriteRenderer explosion;
	/// <summary>
	/// Boxed boolean set by disableShip; when true, FixedUpdate advances cnt toward the explosion
	/// and scene reload.
	/// </summary>
	public object off;
	public int cnt;
	public UnityEngine.SpriteRenderer parentRenderer;
	/// <summary>
	/// Shots fired since the last reload; firing is blocked once it reaches 50.
	/// </summary>
	public int bulletCount;
	/// <summary>
	/// Physics steps without a successful shot; reset to 0 on every shot.
	/// </summary>
	public int reloadTimer;
	public MainShipControls() {
		// Created in the constructor so the array exists before any Start or FixedUpdate touches
		// it.
		this.bullets = new UnityScript.Lang.Array();
	}
	public virtual void Start() {
		this.shipTransform = ((UnityEngine.Transform)(this.gameObject.GetComponent(typeof(UnityEngine.Transform))));
		this.bulletPrefab = UnityEngine.Resources.Load("Bullet", typeof(UnityEngine.GameObject));
		// Child names must match the hierarchy exactly as written; FindChild returns null
		// otherwise, and the next lines would throw.
		this.hThruster = this.transform.FindChild("Horizonal Thruster");
		this.vThruster = this.transform.FindChild("Vertical Thruster");
		this.hThrusterTransform = ((UnityEngine.Transform)(this.hThruster.gameObject.GetComponent(typeof(UnityEngine.Transform))));
		this.vThrusterTransform = ((UnityEngine.Transform)(this.vThruster.gameObject.GetComponent(typeof(UnityEngine.Transform))));
		this.hThrusterRenderer = ((UnityEngine.SpriteRenderer)(this.hThruster.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.vThrusterRenderer = ((UnityEngine.SpriteRenderer)(this.vThruster.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))));
		// Both flames start hidden, and ThrusterCalculations shows them only while the matching
		// axis is nonzero.
		this.hThrusterRenderer.enabled = false;
		this.vThrusterRenderer.enabled = false;
		this.shutOff = this.transform.FindChild("Ship Off");
		this.shutOffRenderer = ((UnityEngine.SpriteRenderer)(this.shutOff.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.shipControls = true;
		// This per-ship hp is decremented on hits but only logged here; the death check in
		// FixedUpdate reads HealthReadout.health.
		this.hp = 0;
		UnityEngine.Debug.Log(this.hp);
		this.explosion = ((UnityEngine.SpriteRenderer)(this.transform.FindChild("Explosion").GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.off = false;
		this.cnt = 0;
		this.parentRenderer = ((UnityEngine.SpriteRenderer)(this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))));
		this.bulletCount = 0;
		this.reloadTimer = 0;
	}
	/// <summary>
	/// Places each flame 2.66 units behind the ship relative to input. With Horizontal &gt; 0
	/// (moving right), the flame sits at ship.x - 2.66 and is flipped to point left.
	/// </summary>
	public virtual void ThrusterCalculations() {
		if ((UnityEngine.Input.GetAxis("Horizontal") > 0)) {
			{
				var x = this.hThrusterTransform.position;
				var x_local = x.x;
				x_local = (this.shipTransform.position.x - 2.66f);
				x.x = x_local;
				var tmp0 = x;
				this.hThrusterTransform.position = tmp0;
			}
			this.hThrusterRenderer.flipX = true;
			this.hThrusterRenderer.enabled = true;
		}
		else {
			if ((UnityEngine.Input.GetAxis("Horizontal") < 0)) {
				{
					var x = this.hThrusterTransform.position;
					var x_local = x.x;
					x_local = (this.shipTransform.position.x + 2.66f);
					x.x = x_local;
					var tmp0 = x;
					this.hThrusterTransform.position = tmp0;
				}
				this.hThrusterRenderer.flipX = false;
				this.hThrusterRenderer.enabled = true;
			}
			else {
				if ((UnityEngine.Input.GetAxis("Horizontal") == 0)) {
					this.hThrusterRenderer.enabled = false;
				}
			}
		}
		// The vertical axis mirrors the horizontal logic on y using flipY: moving up puts the
		// flame 2.66 below the ship.
		if ((UnityEngine.Input.GetAxis("Vertical") > 0)) {
			{
				var x = this.vThrusterTransform.position;
				var x_local = x.y;
				x_local = (this.shipTransform.position.y - 2.66f);
				x.y = x_local;
				var tmp0 = x;
				this.vThrusterTransform.position = tmp0;
			}
			this.vThrusterRenderer.flipY = true;
			this.vThrusterRenderer.enabled = true;
		}
		else {
			if ((UnityEngine.Input.GetAxis("Vertical") < 0)) {
				{
					var x = this.vThrusterTransform.position;
					var x_local = x.y;
					x_local = (this.shipTransform.position.y + 2.66f);
					x.y = x_local;
					var tmp0 = x;
					this.vThrusterTransform.position = tmp0;
				}
				this.vThrusterRenderer.flipY = false;
				this.vThrusterRenderer.enabled = true;
			}
			else {
				if ((UnityEngine.Input.GetAxis("Vertical") == 0)) {
					this.vThrusterRenderer.enabled = false;
				}
			}
		}
	}
	/// <summary>
	/// Stops input handling, hides both flames, shows the "Ship Off" sprite and explosion, and sets
	/// off so the countdown starts. Repeat calls set the same flags and do not reset cnt.
	/// </summary>
	public virtual void disableShip() {
		this.shipControls = false;
		this.vThrusterRenderer.enabled = false;
		this.hThrusterRenderer.enabled = false;
		this.shutOffRenderer.enabled = true;
		this.off = true;
		this.explosion.enabled = true;
	}
	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D collision) {
		// Damage by tag: "Bullet" costs 1, "HeavyBullet" costs 3, and each is destroyed. Touching
		// an "Enemy" disables the ship at once, whatever the health.
		if ((collision.collider).tag == "Bullet") {
			this.hp -= 1;
			HealthReadout.health -= 1;
			UnityEngine.Object.Destroy(collision.gameObject);
		}
		else {
			if ((collision.collider).tag == "Enemy") {
				this.disableShip();
			}
			else {
				if ((collision.collider).tag == "HeavyBullet") {
					this.hp -= 3;
					HealthReadout.health -= 3;
					UnityEngine.Object.Destroy(collision.gameObject);
				}
			}
		}
	}
	public virtual void FixedUpdate() {
		if (this.shipControls == true) {
			// disableShip clears shipControls, but the rest of this block still runs for the
			// current step.
			if (HealthReadout.health <= 0) {
				this.disableShip();
			}
			// The cooldown field defaults to 0, so the first step brings it to -1 and allows an
			// immediate shot.
			this.cooldown--;
			this.ThrusterCalculations();
			{
				var x = this.shipTransform.position;
				var x_local = x.x;
				// Axis values lie in [-1, 1], so dividing by 3 caps movement at about 0.333 units
				// per step on each axis.
				x_local = (this.shipTransform.position.x + (UnityEngine.Input.GetAxis("Horizontal") / 3));
				x.x = x_local;
				var tmp1 = x;
				this.shipTransform.position = tmp1;
			}
			{
				var x = this.shipTransform.position;
				var x_local = x.y;
				x_local = (this.shipTransform.position.y + (UnityEngine.Input.GetAxis("Vertical") / 3));
				x.y = x_local;
				var tmp2 = x;
				this.shipTransform.position = tmp2;
			}
			// A shot needs Fire held, cooldown below 0 and fewer than 50 shots fired. After
			// cooldown is set to 10, it counts 9…0 and the next shot is possible on the 11th step.
			if (((UnityEngine.Input.GetButton("Fire")) && (this.cooldown < 0)) && (this.bulletCount < 50)) {
				// The bullet spawns 1.25 units right of the ship at the same height, with z at -2.
				this.bullets.push(UnityEngine.Object.Instantiate(((UnityEngine.Object)(RuntimeServices.Coerce(this.bulletPrefab, typeof(UnityEngine.Object)))), new UnityEngine.Vector3((this.shipTransform.position.x + 1.25f), this.shipTransform.position.y, -2), UnityEngine.Quaternion.identity));
				this.cooldown = 10;
				this.bulletCount++;
				this.reloadTimer = 0;
			}
			else {
				// Any step without a shot counts toward reload, including steps where Fire is held
				// but blocked.
				this.reloadTimer++;
			}
			// After 180 consecutive non-firing steps the magazine refills; for example, 50 quick
			// shots followed by 3.6 s idle at 0.02 s steps.
			if (this.reloadTimer >= 180) {
				this.bulletCount = 0;
				this.reloadTimer = (this.reloadTimer + 1);
			}
		}
		// Clamping runs even when controls are off, keeping x within [-15.5, 15.5] and, below, y
		// within [-7.5, 7.5].
		if (this.shipTransform.position.x <= -15.5f) {
			var x = this.shipTransform.position;
			var x_local = x.x;
			x_local = -15.5f;
			x.x = x_local;
			var tmp1 = x;
			this.shipTransform.position = tmp1;
		}
		else {
			if (this.shipTransform.position.x >= 15.5f) {
				var x = this.shipTransform.position;
				var x_local = x.x;
				x_local = 15.5f;
				x.x = x_local;
				var tmp2 = x;
				this.shipTransform.position = tmp2;
			}
		}
		if (this.shipTransform.position.y >= 7.5f) {
			var x = this.shipTransform.position;
			var x_local = x.y;
			x_local = 7.5f;
			x.y = x_local;
			var tmp1 = x;
			this.shipTransform.position = tmp1;
		}
		else {
			if (this.shipTransform.position.y <= -7.5f) {
				var x = this.shipTransform.position;
				var x_local = x.y;
				x_local = -7.5f;
				x.y = x_local;
				var tmp2 = x;
				this.shipTransform.position = tmp2;
			}
		}
		if (RuntimeServices.ToBool(this.off)) {
			this.cnt++;
			// At step 90 after disabling, the ship sprite is hidden, leaving only the explosion
			// and "Ship Off" visuals.
			if (this.cnt == 90) {
				this.parentRenderer.enabled = false;
				this.explosion.enabled = true;
			}
			if (this.cnt >= 180) {
				// Loads build index 0 after 180 steps; the menu's PlayGame loads index 1.
				UnityEngine.SceneManagement.SceneManager.LoadScene(0);
			}
		}
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Owns the shared score. It resets the score to 0 on start and shows it every frame zero-padded to
/// eight digits.
/// </summary>
[System.Serializable]
public class ScoreManager : UnityEngine.MonoBehaviour {
	[System.NonSerialized] public static int score;
	public UnityEngine.UI.Text scoreText;
	public ScoreManager() {
	}
	public virtual void Start() {
		ScoreManager.score = 0;
		this.scoreText = ((UnityEngine.UI.Text)(this.gameObject.GetComponent(typeof(UnityEngine.UI.Text))));
	}
	public virtual void Update() {
		// The "00000000" format pads the score, so 120 displays as "Score: 00000120".
		this.scoreText.text = "Score: " + ScoreManager.score.ToString("00000000");
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Scrolls this mesh's texture sideways by shifting its material offset 0.01 per rendered frame, so
/// scroll speed follows frame rate.
/// </summary>
[System.Serializable]
public class ScrollBackground : UnityEngine.MonoBehaviour {
	public UnityEngine.MeshRenderer mrenderer;
	public UnityEngine.Vector2 offset;
	public ScrollBackground() {
	}
	public virtual void Start() {
		this.mrenderer = ((UnityEngine.MeshRenderer)(this.gameObject.GetComponent(typeof(UnityEngine.MeshRenderer))));
	}
	public virtual void Update() {
		this.offset = this.mrenderer.material.mainTextureOffset;
		this.offset.x = (this.offset.x + 0.01f);
		this.mrenderer.material.mainTextureOffset = this.offset;
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Spawner that jumps to a random height every physics step and occasionally instantiates one of
/// four loaded prefabs at its position.
/// </summary>
[System.Serializable]
public class SpawnManager : UnityEngine.MonoBehaviour {
	public UnityScript.Lang.Array objects;
	public UnityEngine.Transform parentTransform;
	public int cooldown;
	public SpawnManager() {
		this.objects = new UnityScript.Lang.Array();
	}
	public virtual void Start() {
		// Push order fixes the indices used in FixedUpdate: 0 EnemyOne, 1 EnemyTwo, 2 EnemyThree,
		// 3 Asteroid.
		this.objects.push(UnityEngine.Resources.Load("EnemyOne", typeof(UnityEngine.GameObject)));
		this.objects.push(UnityEngine.Resources.Load("EnemyTwo", typeof(UnityEngine.GameObject)));
		this.objects.push(UnityEngine.Resources.Load("EnemyThree", typeof(UnityEngine.GameObject)));
		this.objects.push(UnityEngine.Resources.Load("Asteroid", typeof(UnityEngine.GameObject)));
		this.parentTransform = ((UnityEngine.Transform)(this.gameObject.GetComponent(typeof(UnityEngine.Transform))));
	}
	public virtual void FixedUpdate() {
		this.cooldown--;
		// Floor(value * 100) < 2 holds when value is below 0.02, about 2 steps in 100. The
		// cooldown then enforces at least 30 steps between spawns.
		if ((UnityEngine.Mathf.Floor(UnityEngine.Random.value * 100) < 2) && (this.cooldown <= 0)) {
			// The floor of value * 4 selects the prefab index; for example, value 0.6 gives 2.4,
			// which floors to 2, EnemyThree.
			var rand = UnityEngine.Mathf.Floor(UnityEngine.Random.value * 4);
			// Spawns at the spawner's current position, set by the previous step's random move,
			// with z at 2.
			UnityEngine.Object.Instantiate(((UnityEngine.Object)(RuntimeServices.Coerce(this.objects[((int)(rand))], typeof(UnityEngine.Object)))), new UnityEngine.Vector3(this.parentTransform.position.x, this.parentTransform.position.y, 2), UnityEngine.Quaternion.identity);
			this.cooldown = 30;
		}
		var y = this.parentTransform.position;
		var y_local = y.y;
		// The new height is value * 15 - 7.5, between -7.5 and 7.5, matching the ship's vertical
		// clamp.
		y_local = ((UnityEngine.Random.value * 15) - 7.5f);
		y.y = y_local;
		var tmp0 = y;
		this.parentTransform.position = tmp0;
	}
	public virtual void Main() {
	}
}

/// <summary>
/// Menu actions, presumably wired to UI buttons, that load scenes by build index (1 game, 2
/// leaderboard, 3 options) or quit the application.
/// </summary>
[System.Serializable]
public class mainmenu : UnityEngine.MonoBehaviour {
	public mainmenu() {
	}
	public virtual void Start() {
	}
	public virtual void PlayGame() {
		UnityEngine.SceneManagement.SceneManager.LoadScene(1);
	}
	public virtual void Leaderboard() {
		UnityEngine.SceneManagement.SceneManager.LoadScene(2);
	}
	public virtual void Options() {
		UnityEngine.SceneManagement.SceneManager.LoadScene(3);
	}
	public virtual void QuitGame() {
		// Application.Quit has no effect when running inside the editor.
		UnityEngine.Application.Quit();
	}
	public virtual void Update() {
		// GetButton is true on every frame the button is held, so holding Fire on the menu starts
		// the game.
		if (UnityEngine.Input.GetButton("Fire")) {
			this.PlayGame();
		}
	}
	public virtual void Main() {
	}
}
