/*
 * Builds a fresh demo scene for each test, steps it in 0.25-second frames and checks the enemy's
 * health, the effect's fade and spawn, and the zombie's walk and attack.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests {
	readonly DemoScene scene;
	/// <summary>
	/// The scene list and the clock are static, so they are cleared here to keep earlier tests'
	/// objects and time out of this one.
	/// </summary>
	public ScriptTests() { Engine.Scene.Clear(); Time.time = 0; scene = new(); }

	/// <summary>
	/// Returns the overlay count of each frame, since GUI.draws restarts at zero every frame.
	/// </summary>
	static int[] Frames(int count) => Enumerable.Range(0, count).Select(_ => { Engine.Frame(0.25f); return GUI.draws; }).ToArray();

	[Fact]
	public void EnemyHealthStartsAtItsSetAmount() {
		Frames(1);
		Assert.Equal(100, scene.enemy.HealthEN);
	}

	[Fact]
	public void EffectMovesTurnsFadesThenSpawnsItsEnd() {
		Frames(6);
		var spawned = Engine.Scene.Find(o => o.name == "Smoke(Clone)").transform;
		Assert.Equal((false, 0.25f, new Vector3(0, 1, 0), scene.effect.transform.rotation),
			((bool)scene.effect.gameObject, scene.light.intensity, spawned.position, spawned.rotation));
		Assert.NotEqual(new(0, 0, 0, 1), spawned.rotation);
	}

	[Fact]
	public void BareEffectStillExpiresAndSpawnsNothing() {
		// Drops the demo's objects, leaving one effect with no light or spawn end set.
		Engine.Scene.Clear();
		new GameObject("Effect").AddComponent<ParticleSetting>();
		Frames(6);
		Assert.Empty(Engine.Scene);
	}

	[Fact]
	public void ZombieWalksThenAttacksOnceAndItsBlowShows() {
		Frames(1);
		Assert.Equal((true, 1f, scene.player.transform.position), (scene.zombie.anim.GetBool("walk"), scene.agent.speed, scene.agent.destination));
		// Puts the player 1.8 units from the zombie, which stands at the origin.
		scene.player.transform.position = new(1.8f, 0, 0);
		Frames(1);
		Assert.Equal((true, false, 0f, 0), (scene.zombie.anim.GetBool("attack"), scene.zombie.anim.GetBool("walk"), scene.agent.speed, GUI.draws));
		// One attack at a time: the overlay clears when it ends.
		Assert.Equal(new[] { 0, 0, 1, 0 }, Frames(4));
	}
}
