// The start: does Unity's part for the scripts in src/. It builds the loaded scene, reads button
// names from standard input, one a line, calls what that button's onClick calls, runs one frame and
// prints one line of what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host {

	readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
	readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();
	int level;
	CalculatorHandler calculator;
	UILabel[] materialLabels;

	public Host()
	{
		Build();
	}

	public static int Main()
	{
		Host host = new Host();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
			string screen = host.Press(line.Trim());
			if (screen != null)
				Console.WriteLine(screen);
		}
		return 0;
	}

	/// <summary>
	/// Presses the named button, runs one frame and returns what the screen shows; a name that no
	/// button of the loaded scene has is said on standard error and gives null.
	/// </summary>
	public string Press(string name)
	{
		Action click;
		if (!buttons.TryGetValue(name, out click)) {
			Console.Error.WriteLine("no button '" + name + "' in this scene");
			return null;
		}
		Run(click);
		foreach (MonoBehaviour behaviour in behaviours) {
			MethodInfo update = behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (update != null)
				Run((Action)update.CreateDelegate(typeof(Action), behaviour));
		}
		Input.heldKey = KeyCode.None;
		if (Application.loadedLevel != level)
			Build();
		return Screen();
	}

	// An exception is logged and the program goes on, as Unity does.
	static void Run(Action action)
	{
		try {
			action();
		} catch (Exception e) {
			Console.Error.WriteLine(e);
		}
	}

	void Build()
	{
		level = Application.loadedLevel;
		behaviours.Clear();
		buttons.Clear();
		buttons["escape"] = () => Input.heldKey = KeyCode.Escape;
		if (level == 1) {
			Button("back", Create<ChangeScreen>("ChangeScreen"), "GoToCalc");
			return;
		}
		calculator = Create<CalculatorHandler>("CalculatorHandler");
		calculator.Tons.text = "tons";
		calculator.Tons.gameObject.SetActive(false);
		calculator.Sprite2.gameObject.SetActive(false);
		calculator.Sprite3.gameObject.SetActive(false);
		foreach (string key in "0 1 2 3 4 5 6 7 8 9 00".Split(' '))
			Button(key, calculator, "Clicked" + key, "DisplayHelper");
		Button(".", calculator, "ClickedDec", "DisplayHelper");
		Button("del", calculator, "ClickedDel");
		Button("next", calculator, "ClickedNext");
		Button("prev", calculator, "ClickedPrev");
		Button("clear", calculator, "Clear");
		Button("cube", calculator, "SelectedCube");
		Button("cylinder", calculator, "SelectedCylinder");
		Button("cone", calculator, "SelectedCone");
		foreach (string unit in "yd ft in m".Split(' '))
			Button(unit, calculator, "Select" + unit);
		MonoBehaviour[] materials = { Create<MatBtnDisplay>("mat1"), Create<MatBtn4Display>("mat4"),
			Create<MatBtn5Display>("mat5"), Create<MatBtn6Display>("mat6") };
		foreach (MonoBehaviour material in materials) {
			foreach (string family in "Asphalt Mdot Comm RipRap FAA Agg".Split(' '))
				Button(family.ToLower(), material, "show" + family);
			Button(material.gameObject.name, material, "setDensity");
			Button(material.gameObject.name, calculator, "Calculate");
		}
		materialLabels = materials.Select(material => (UILabel)material.GetType().GetField("Text").GetValue(material)).ToArray();
		Button("info", Create<ChangeScreen>("ChangeScreen"), "GoToInfo");
	}

	// A behaviour on its own object, with an object, label or sprite of its own for each public field
	// that wants one, as the scene wires them.
	T Create<T>(string name) where T : MonoBehaviour
	{
		T behaviour = new GameObject(name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields()) {
			if (field.FieldType == typeof(GameObject))
				field.SetValue(behaviour, new GameObject(field.Name));
			else if (field.FieldType.IsSubclassOf(typeof(Component)))
				field.SetValue(behaviour, new GameObject(field.Name).AddComponent(field.FieldType));
		}
		behaviours.Add(behaviour);
		return behaviour;
	}

	// Adds the named methods of the target to what the button calls, in order.
	void Button(string name, MonoBehaviour target, params string[] methods)
	{
		foreach (string method in methods) {
			Action click;
			buttons.TryGetValue(name, out click);
			buttons[name] = click + (Action)Delegate.CreateDelegate(typeof(Action), target, method);
		}
	}

	string Screen()
	{
		if (level == 1)
			return "InfoScreen";
		string shape = calculator.Shape1.spriteName == calculator.SpriteON ? "cube"
			: calculator.Shape2.spriteName == calculator.SpriteON ? "cylinder"
			: calculator.Shape3.spriteName == calculator.SpriteON ? "cone" : "-";
		return string.Join(" | ", "Calculator",
			Field("height", calculator.HeightLabel, calculator.Unit1, calculator.Sprite1),
			Field("width", calculator.WidthLabel, calculator.Unit2, calculator.Sprite2),
			Field("depth", calculator.DepthLabel, calculator.Unit3, calculator.Sprite3),
			Show(calculator.WeightLabel.text + (calculator.Tons.gameObject.activeSelf ? " " + calculator.Tons.text : "")), shape,
			string.Join(" ", materialLabels.Select(label => Show(label.text))), Show(breadCrumb.Material));
	}

	// A field with its unit; * marks the active one: yellow text, or the hint of an empty field.
	static string Field(string name, UILabel label, UILabel unit, UISprite hint)
	{
		bool active = label.color == Color.yellow && label.text != string.Empty || hint.gameObject.activeSelf;
		return (active ? "*" : "") + string.Join(" ", new[] { name, label.text, unit.text }.Where(text => text != string.Empty));
	}

	// A line break shown as a space, a blank as -.
	static string Show(string text)
	{
		return string.IsNullOrWhiteSpace(text) ? "-" : text.Replace('\n', ' ').Trim();
	}
}
