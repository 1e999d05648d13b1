using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: starts the menu scene, turns each typed command into what Unity would
/// deliver, runs a frame and prints what changed on screen.
/// </summary>
public class Host
{
	const float Step = 1f / 30;
	readonly GameObject obstacle = Engine.Prefab(new GameObject("obstacle"));
	Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
	float shownScale = 1;
	int shownLoads;

	public static void Main()
	{
		PlayerPrefs.file = "playerprefs.txt";
		Host host = new Host();
		Console.Write(host.Start());
		for (string line; (line = Console.ReadLine()) != null;)
			Console.Write(host.Run(line));
		PlayerPrefs.Save();
	}

	public string Start()
	{
		Time.timeScale = 1;
		Scenes.Register();
		Engine.Load(0);
		Engine.Frame(Step);
		return Screen();
	}

	/// <summary>Runs one typed command, then one frame (or the frames of a wait).</summary>
	public string Run(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		string said = "";
		try
		{
			if (word.Length > 0)
				said = Command(word, ref frames);
		}
		catch (Exception e)
		{
			said = "? " + e.Message + "\n";
		}
		for (int i = 0; i < frames; i++)
			Engine.Frame(Step);
		return said + Screen();
	}

	/// <summary>The player's truck: GControler.truckChanger[idTruck].</summary>
	public static GameObject Truck()
	{
		GameObject controler = GameObject.Find("GameControler");
		if (controler == null)
			throw new InvalidOperationException("there is no truck in this scene");
		GControler gc = controler.GetComponent<GControler>();
		return gc.truckChanger[gc.idTruck];
	}

	string Command(string[] word, ref int frames)
	{
		switch (word[0])
		{
			case "key":
				Engine.Press(Enum.Parse<KeyCode>(word[1]));
				return "";
			case "wait":
				frames = (int)Math.Round(Number(word[1]) * 30);
				return "";
			case "speed":
				Truck().GetComponent<Rigidbody>().velocity = new Vector3(0, 0, Number(word[1]) / 3.6f);
				return "";
			case "hit":
				Truck().SendMessage("OnCollisionEnter", new Collision(obstacle, new Vector3(Number(word[1]), 0, 0)));
				return "";
			case "enter":
			case "leave":
				GameObject place = Engine.Objects().Find(go => go.activeInHierarchy && (go.name == word[1] || go.tag == word[1]));
				if (place == null)
					return "nothing active is named or tagged " + word[1] + "\n";
				if (word[0] == "leave")
				{
					Truck().SendMessage("OnTriggerExit", place.GetComponent<Collider>());
					return "";
				}
				// The truck drives there for a frame before it touches the trigger.
				Truck().transform.position = place.transform.position;
				Engine.Frame(Step);
				Truck().SendMessage("OnTriggerEnter", place.GetComponent<Collider>());
				return "";
			default:
				object argument = word.Length > 1 ? Argument(word[1]) : null;
				bool answered = false;
				foreach (GameObject go in Engine.Objects())
				{
					if (go.activeInHierarchy)
						answered |= go.SendMessage(word[0], argument);
				}
				return answered ? "" : "nothing here answers " + word[0] + "\n";
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static object Argument(string word)
	{
		if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
			return i;
		if (bool.TryParse(word, out bool b))
			return b;
		return Number(word);
	}

	/// <summary>What changed since the last screen: objects shown (+) or gone (-), texts, images, buttons, pause.</summary>
	string Screen()
	{
		StringBuilder text = new StringBuilder();
		if (Engine.loads != shownLoads)
		{
			text.AppendLine("scene " + Engine.loadedLevel);
			shown.Clear();
			shownLoads = Engine.loads;
		}
		if ((Time.timeScale == 0) != (shownScale == 0))
			text.AppendLine(Time.timeScale == 0 ? "paused" : "running");
		shownScale = Time.timeScale;
		Dictionary<GameObject, string> now = new Dictionary<GameObject, string>();
		foreach (GameObject go in Engine.Objects())
		{
			if (!go.activeInHierarchy)
				continue;
			string state = "";
			Text label = go.GetComponent<Text>();
			if (label)
				state += " \"" + label.text.Replace("\n", " | ") + "\"";
			Image image = go.GetComponent<Image>();
			if (image)
				state += string.Format(CultureInfo.InvariantCulture, " image {0}, fill {1:0.00}, {2}, sprite {3}",
					image.enabled ? "shown" : "hidden", image.fillAmount, image.color, image.sprite ? image.sprite.name : "none");
			Button button = go.GetComponent<Button>();
			if (button)
				state += " button " + (button.enabled && button.interactable ? "enabled" : "disabled");
			now[go] = state;
			if (!shown.TryGetValue(go, out string was))
				text.AppendLine("+" + go.name + state);
			else if (was != state)
				text.AppendLine(go.name + ":" + state);
		}
		foreach (GameObject gone in shown.Keys)
		{
			if (!now.ContainsKey(gone))
				text.AppendLine("-" + gone.name);
		}
		shown = now;
		return text.ToString();
	}
}
