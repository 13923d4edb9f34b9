using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example's game afresh and runs typed commands, as its user would.</summary>
public abstract class Session
{
	readonly StringWriter output = new StringWriter();

	protected Session()
	{
		Console.SetOut(output);
		Game.Start();
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Game.Run(command);
		return output.ToString().Substring(from);
	}

	protected static GameObject At(string path)
	{
		return GameObject.Find(path, true);
	}

	protected static T Get<T>(string path) where T : Component
	{
		return At(path).GetComponent<T>();
	}
}
