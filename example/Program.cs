// Plays the engine's part: builds the scene and runs its frames.
using UnityEngine;

var scene = new DemoScene();
for (int frame = 0; frame < 34; frame++) {
	// Moves the player 0.1 left before each frame, so from x=4 it reaches x=0.6 after the 34th
	// frame while the zombie stays at the origin.
	scene.player.transform.position += new Vector3(-0.1f, 0, 0);
	Engine.Frame(0.1f);
	// Stays null until an object named "Smoke(Clone)" is in the scene; the line below reads it
	// only where the effect's object tests false.
	var spawned = Engine.Scene.Find(o => o.name == "Smoke(Clone)");
	// GUI.draws is reset at the start of each Engine.Frame, so this counts only the overlays drawn
	// during this frame.
	System.Console.WriteLine($"t={Time.time:0.0} zombie {scene.zombie.distance:0.0} away, {(scene.zombie.anim.GetBool("attack") ? "attack" : "walk")}, speed {scene.agent.speed}, overlays {GUI.draws}; "
		+ (scene.effect.gameObject ? $"light {scene.light.intensity:0.00}" : $"{spawned.name} at {spawned.transform.position}") + $"; health {scene.enemy.HealthEN}");
}

public class DemoScene {
	public GameObject player = new("Player") { transform = { position = new(4, 0, 0) } };
	public idlezombie zombie = new GameObject("Zombie").AddComponent<idlezombie>();
	public NavMeshAgent agent;
	public ParticleSetting effect = new GameObject("Effect").AddComponent<ParticleSetting>();
	public Light light;
	public EnemyHealth enemy = new GameObject("Enemy").AddComponent<EnemyHealth>();

	/// <summary>
	/// Every field set here is already in place when the first Engine.Frame call runs the scripts'
	/// Start methods.
	/// </summary>
	public DemoScene() {
		agent = zombie.gameObject.AddComponent<NavMeshAgent>();
		zombie.anim = zombie.gameObject.AddComponent<Animator>();
		zombie.destination = player;
		zombie.criticalHealthTex = new Texture();
		light = effect.gameObject.AddComponent<Light>();
		effect.SpawnEnd = new GameObject("Smoke");
		effect.PositionOffset = new(0, 1, 0);
		effect.RandomRotation = true;
		enemy.Health = 100;
	}
}
