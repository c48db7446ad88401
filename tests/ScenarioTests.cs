using UnityEngine;
using Xunit;

public class ScenarioTests : SceneTest
{
	/// <summary>
	/// Spots sit at x = 0, 2, 4… and y = 1, all facing left. The object stays inactive until every
	/// field is set.
	/// </summary>
	private static ScenarioController Scenario(int spots, params string[] setUp)
	{
		GameObject go = new GameObject("Scenario");
		go.SetActive(false);
		go.AddComponent<Animator>();
		ScenarioController scenario = go.AddComponent<ScenarioController>();
		for (int i = 0; i < spots; i++)
		{
			ScenarioSpot spot = new GameObject("Spot" + i).AddComponent<ScenarioSpot>();
			spot.transform.parent = go.transform;
			spot.transform.localPosition = new Vector3(i * 2f, 1f, 0f);
			spot.lookDirection = new Vector2(-1f, 0f);
		}
		Set(scenario, "scenarioLength", 2);
		foreach (string field in setUp)
			Set(scenario, field, true);
		go.SetActive(true);
		return scenario;
	}

	private static GameObject Fish(float x, string tag = "Fish")
	{
		GameObject fish = new GameObject("Fish") { tag = tag };
		fish.transform.position = new Vector3(x, -3f, 0f);
		fish.AddComponent<Collider2D>();
		fish.AddComponent<FishController>();
		fish.AddComponent<FishMovement>();
		return fish;
	}

	/// <summary>
	/// The first frame lets Start run. The flag is then raised the way the inspector would raise
	/// it, and the second frame lets the controller react.
	/// </summary>
	private static void Play(ScenarioController scenario)
	{
		Host.Frame(0.1f);
		scenario.playScenario = true;
		Host.Frame(0.1f);
	}

	[Fact]
	public void StartsFromTheInspectorPlaysItsMomentsAndStops()
	{
		ScenarioController scenario = Scenario(2, "controlRotation", "isDynamic");
		GameObject[] fish = { Fish(0f), Fish(1f) };
		GameObject particles = new GameObject("Particles");
		particles.AddComponent<ParticleSystem>();
		Set(scenario, "particleEffect", particles);
		Set(scenario, "particleAmount", 30);
		Animator animator = scenario.GetComponent<Animator>();
		Play(scenario);
		Assert.True(scenario.playScenario);
		Assert.True(animator.enabled);
		Assert.All(fish, f => Assert.Contains(f, scenario.fish));
		for (int i = 0; i < 2; i++)
		{
			Assert.Equal(scenario.transform.GetChild(i).position, scenario.fish[i].transform.position);
			// The leftward lookDirection (-1, 0) shows up as a mirrored x scale of -1.
			Assert.Equal(-1f, scenario.fish[i].transform.localScale.x);
		}
		// The field now holds a spawned copy, so the template itself is never played.
		ParticleSystem played = ((GameObject)Get(scenario, "particleEffect")).particleSystem;
		Assert.NotSame(particles, played.gameObject);
		Assert.True(played.isPlaying);
		Assert.Equal(30f, played.emissionRate);

		Frames(36);
		Assert.True(scenario.playScenario);
		Frames(5);
		Assert.False(scenario.playScenario);
		Assert.False(animator.enabled);
		Assert.False(played.isPlaying);
		// Unity's overloaded == treats a destroyed object as null. The controller removes itself
		// once it ends.
		Assert.True(scenario == null);
	}

	[Fact]
	public void TooFewCollidersOrAnEmptySpotDoNotStart()
	{
		ScenarioController scenario = Scenario(2);
		Fish(0f);
		// One fish for two spots is too few colliders.
		string log = Log(() => Play(scenario));
		Assert.Contains("Not enougth fish available for this Scenario!", log);
		Assert.False(scenario.playScenario);
		Assert.False(scenario.GetComponent<Animator>().enabled);

		// A collider that is not tagged Fish gives enough colliders but still leaves one spot
		// empty.
		Fish(1f, "Rock");
		// The flag is cleared before the retry so Play raises it again.
		scenario.playScenario = false;
		log = Log(() => Play(scenario));
		Assert.Contains("Not all spots are filled -> cancel", log);
		Assert.Contains(scenario.fish, f => f == null);
	}

	[Fact]
	public void FishLostDuringTheScenarioOrToggledOffStopsIt()
	{
		ScenarioController scenario = Scenario(1);
		GameObject fish = Fish(0f);
		Play(scenario);
		Set(fish.GetComponent<FishController>(), "state", FishController.State.DEAD);
		Host.Frame(0.1f);
		Assert.False(scenario.playScenario);

		Set(fish.GetComponent<FishController>(), "state", FishController.State.IDLE);
		Play(scenario);
		Object.Destroy(fish);
		Host.Frame(0.1f);
		Assert.False(scenario.playScenario);

		Fish(0f);
		Play(scenario);
		scenario.playScenario = false;
		Host.Frame(0.1f);
		Assert.False(scenario.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void AssignedFishAreInstantiatedOnTheSpotsAndPlayOnAwake()
	{
		GameObject template = Fish(100f);
		ScenarioController scenario = Scenario(2, "instantiateObjects", "playOnAwake");
		Set(scenario, "assignedFish", new[] { template, template });
		GameObject particles = new GameObject("Particles");
		particles.AddComponent<ParticleSystem>();
		Set(scenario, "particleEffect", particles);
		string log = Log(() => Frames(2));
		// Two parts after Split mean "Create particles" was logged exactly once.
		Assert.Equal(2, log.Split("Create particles").Length);
		Assert.True(scenario.playScenario);
		for (int i = 0; i < 2; i++)
		{
			Assert.NotSame(template, scenario.fish[i]);
			Assert.Equal(scenario.transform.GetChild(i).position, scenario.fish[i].transform.position);
		}
	}

	[Fact]
	public void RandomPickReachesTheLastFish()
	{
		ScenarioController scenario = Scenario(1);
		GameObject last = Fish(0f);
		// Both fish stay in the scene. Only the second one counts as "last".
		last = Fish(1f);
		bool pickedLast = false;
		// With two fish and an even pick, 40 misses in a row would be about a one-in-a-trillion
		// chance.
		for (int i = 0; i < 40 && !pickedLast; i++)
		{
			Play(scenario);
			pickedLast = scenario.fish[0] == last;
			scenario.playScenario = false;
		}
		Assert.True(pickedLast);
	}
}
