using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a reset engine with the example's scenes, presses buttons as the example does and
// reads what the game printed.
public abstract class GameTest
{
	StringWriter output = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		Scenes.Register();
		Constant.SelectedLevel = 1;
		PlayerComePerLevel_Handler.totalDeadEnemy = 0;
		Console.SetOut(output);
	}

	protected void Do(params string[] lines)
	{
		foreach (string line in lines)
			Host.Command(line);
	}

	// What was printed since the last call.
	protected string Seen()
	{
		string seen = output.ToString();
		output.GetStringBuilder().Clear();
		return seen;
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	// From the splash to the character selection, as the game starts.
	protected void StartMenu()
	{
		Application.LoadLevel("Splash");
		Do("wait 3.5");
	}
}
