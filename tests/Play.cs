using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game from its startup scene on the example's scenes, with cleared preferences and
/// reset statics, and reads what the player would see.
/// </summary>
public abstract class Play : IDisposable
{
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "traingame-test-prefs.txt");
	readonly TextWriter console = Console.Out;
	protected StringWriter output;

	protected Play()
	{
		File.Delete(prefs);
		PlayerPrefs.Path = prefs;
		Scenes.unityAdsId = "sample-unity-game";
		StartAgain();
	}

	/// <summary>A new run of the game, as a new process: statics reset, saved preferences kept.</summary>
	protected void StartAgain()
	{
		foreach (Type t in typeof(GUIManager).Assembly.GetTypes().Where(t => t.Namespace != "UnityEngine" && !t.ContainsGenericParameters))
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				f.SetValue(null, null);
		adInitialize.initializeOnce = true;
		Console.SetOut(output = new StringWriter());
		Scenes.Start();
	}

	public void Dispose() { Console.SetOut(console); }

	protected static GUIManager Gui { get { return GUIManager.Instance; } }
	protected static GameManager.MainStates State { get { return GameManager.Instance.mainstate; } }
	protected static string Panels { get { return Scenes.Shown(Scenes.panels); } }
	protected static string Locks { get { return Scenes.Shown(Scenes.locks); } }
	protected static void Run(float seconds) { Engine.Run(seconds); }

	/// <summary>What the stand-ins printed since the last call.</summary>
	protected string Printed()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	/// <summary>A button press: the method is called, then one frame runs.</summary>
	protected static void Click(string method, params object[] args)
	{
		Scenes.Click(method, args);
		Engine.Frame();
	}

	protected static void ToMenu() { Run(6.1f); }

	/// <summary>From the menu: loads the level, starts play and drives to the station.</summary>
	protected static void Arrive(int level)
	{
		Click("Level" + level);
		Click("StartLevel");
		Scenes.Drive();
		Engine.Frame();
	}
}
