// Plays the engine's part: builds what the scenes would hold, sets serialized fields as the inspector
// would, runs frames, delivers input and prints what happened.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(0.1f);
	}

	static void PrintPopup(string step)
	{
		Console.WriteLine("-- " + step + ": " + Singleton<PopupManager>.SharedInstance().GetOpenPopups().Count + " popup(s) open");
		foreach (PopupBase popup in Singleton<PopupManager>.SharedInstance().GetOpenPopups())
			Console.WriteLine("open popup: " + popup.gameObject.name + ", alpha " + popup.GetComponent<UIWidget>().alpha);
		GameObject bestOffer = GameObject.FindObjectOfType<BestOfferPopup>()?.gameObject;
		if (bestOffer == null)
			return;
		Transform container = bestOffer.transform.Find("PurchaseItemContainer");
		for (int i = 0; i < container.childCount; i++)
		{
			Transform offer = container.GetChild(i);
			Console.WriteLine("offer '" + offer.GetComponentInChildren<UILabel>().text + "' at x " + offer.localPosition.x
				+ ", selected " + offer.GetComponent<DFLButtonController>().isSelected + ", " + offer.GetComponent<UIWidget>().color);
		}
		Transform shop = bestOffer.transform.Find("ButtonInAppShop");
		Console.WriteLine("shop button selected " + shop.GetComponent<DFLButtonController>().isSelected + ", " + shop.GetComponent<UIWidget>().color);
		UILabel message = bestOffer.transform.Find("PurchaseLabel").GetComponent<UILabel>();
		Console.WriteLine("purchase message '" + message.text + "', alpha " + message.alpha);
	}

	public static void Main()
	{
		Console.WriteLine("== Shader fade");
		Material material = new Material();
		ShaderTest shader = new GameObject("ShaderTest").AddComponent<ShaderTest>();
		Set(shader, "renderMaterial", material);
		Frames(1);
		shader.ActivateShader();
		Frames(5);
		Console.WriteLine("active: _Grayscale " + material.GetFloat("_Grayscale") + ", _Contrast " + material.GetFloat("_Contrast") + ", _Bright " + material.GetFloat("_Bright"));
		shader.DeactivateShader();
		Frames(5);
		Console.WriteLine("inactive: _Grayscale " + material.GetFloat("_Grayscale") + ", _Contrast " + material.GetFloat("_Contrast") + ", _Bright " + material.GetFloat("_Bright"));

		new GameObject("Player").AddComponent<CharController>();
		new GameObject("ComboButton").AddComponent<ComboHandlingNGUI>().gameObject.SendMessage("OnClick");

		Console.WriteLine("== Menu");
		new GameObject("MainMenu").AddComponent<MainMenuStart>();
		Frames(4);
		NGUILocalization localization = NGUILocalization.SharedInstance();
		Console.WriteLine("language " + localization.languageCode + ", font " + localization.fontName + " (" + localization.ttf.name + ")");
		PrintPopup("popup opened");
		Host.PressKey(KeyCode.RightArrow);
		Frames(2);
		PrintPopup("right arrow");
		GameObject.FindObjectOfType<BestOfferPopup>().transform.Find("ButtonPurchase/NGUIPanelRightBottom/NGUIRightBottom/ButtonConfirmSelection_ControllerOnly").gameObject.SendMessage("OnClick");
		Frames(2);
		PrintPopup("confirm pressed (the store answers not paid)");
		Host.SetJoysticks("Gamepad");
		Frames(2);
		PrintPopup("gamepad plugged in");
		Host.PressKey(KeyCode.Escape);
		Frames(4);
		PrintPopup("escape pressed");

		Console.WriteLine("== Turn data");
		DFLTurnData turn = new DFLTurnData();
		turn.GetData().levelID = LevelConfigurations.LevelID.LEVEL_03;
		turn.GetData().presetID = PresetConfigurations.PresetID.PRESET_07;
		turn.GetData().localPlayer.score = 1200;
		turn.SaveToFile();
		DFLTurnData loaded = new DFLTurnData();
		loaded.LoadFromFile();
		Console.WriteLine("loaded level " + loaded.GetData().levelID + ", score " + loaded.GetData().localPlayer.score + ", valid " + loaded.CheckValidity());

		Console.WriteLine("== Fish scenario");
		GameObject scenarioObject = new GameObject("Scenario");
		scenarioObject.AddComponent<Animator>();
		ScenarioController scenario = scenarioObject.AddComponent<ScenarioController>();
		for (int i = 0; i < 2; i++)
		{
			ScenarioSpot spot = new GameObject("Spot" + i).AddComponent<ScenarioSpot>();
			spot.transform.parent = scenario.transform;
			spot.transform.localPosition = new Vector3(i * 4f - 2f, 1f, 0f);
			spot.lookDirection = new Vector2(i == 0 ? 1f : -1f, 0f);
		}
		for (int i = 0; i < 3; i++)
		{
			GameObject fish = new GameObject("Fish" + i) { tag = "Fish" };
			fish.transform.position = new Vector3(i * 3f, -5f, 0f);
			fish.AddComponent<Collider2D>();
			fish.AddComponent<FishController>();
			fish.AddComponent<FishMovement>();
		}
		GameObject bubbles = new GameObject("Bubbles");
		bubbles.AddComponent<ParticleSystem>();
		Set(scenario, "particleEffect", bubbles);
		Set(scenario, "particleAmount", 30);
		Set(scenario, "scenarioLength", 2);
		Set(scenario, "controlRotation", true);
		Frames(1);
		scenario.playScenario = true;
		Frames(1);
		Console.WriteLine("scenario playing " + scenario.playScenario + ", animator on " + scenario.GetComponent<Animator>().enabled);
		foreach (GameObject fish in scenario.fish)
			Console.WriteLine(fish.name + " at " + fish.transform.position + ", facing " + (fish.transform.localScale.x < 0f ? "left" : "right"));
		Frames(50);
		Console.WriteLine("scenario playing " + scenario.playScenario + ", animator on " + scenario.GetComponent<Animator>().enabled);
	}
}
