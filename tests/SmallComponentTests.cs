using UnityEngine;
using Xunit;

public class SmallComponentTests : SceneTest
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets a fresh material that the
	/// component writes into.
	/// </summary>
	private readonly Material material = new Material();

	private ShaderTest Make()
	{
		ShaderTest shader = new GameObject("Shader").AddComponent<ShaderTest>();
		Set(shader, "renderMaterial", material);
		// This frame lets Start run before the test drives the shader.
		Host.Frame(0.1f);
		return shader;
	}

	[Fact]
	public void FadesTowardsTargetsWhileActiveAndBackAfterDeactivate()
	{
		ShaderTest shader = Make();
		shader.ActivateShader();
		Assert.Equal(1f, material.GetFloat("_Active"));
		// 40 frames of 0.1 s give the fade enough time to settle at the targets checked below.
		Frames(40);
		Assert.Equal(0.161f, material.GetFloat("_Grayscale"), 0.001f);
		Assert.Equal(1.232f, material.GetFloat("_Contrast"), 0.001f);
		Assert.Equal(0.750f, material.GetFloat("_Bright"), 0.001f);

		shader.DeactivateShader();
		Frames(40);
		Assert.Equal(0f, material.GetFloat("_Grayscale"), 0.001f);
		Assert.Equal(0f, material.GetFloat("_Contrast"), 0.001f);
		Assert.Equal(1f, material.GetFloat("_Bright"), 0.001f);
	}

	[Fact]
	public void DestroyWritesNeutralValuesAndDeactivates()
	{
		ShaderTest shader = Make();
		shader.ActivateShader();
		Frames(5);
		Object.Destroy(shader.gameObject);
		// The neutral values are checked straight after Destroy, with no frame in between.
		Assert.Equal(new[] { 0f, 0f, 1f, 0f }, new[] { material.GetFloat("_Grayscale"), material.GetFloat("_Contrast"), material.GetFloat("_Bright"), material.GetFloat("_Active") });
	}

	[Fact]
	public void WritesNothingWhileDisabled()
	{
		ShaderTest shader = Make();
		shader.ActivateShader();
		Frames(5);
		float grayscale = material.GetFloat("_Grayscale");
		// While disabled, neither the fade nor destroy writes anything, so _Active stays at 1 and
		// grayscale keeps its value.
		shader.enabled = false;
		shader.DeactivateShader();
		Frames(5);
		Object.Destroy(shader.gameObject);
		Assert.Equal(1f, material.GetFloat("_Active"));
		Assert.Equal(grayscale, material.GetFloat("_Grayscale"));
	}

	[Fact]
	public void ComboHandlingFindsTheCharControllerAtStart()
	{
		CharController player = new GameObject("Player").AddComponent<CharController>();
		ComboHandlingNGUI combo = new GameObject("Combo").AddComponent<ComboHandlingNGUI>();
		// The CharController has to exist before this frame, because combo looks it up in Start.
		Host.Frame(0.1f);
		Assert.Same(player, Get(combo, "charController"));
	}
}
