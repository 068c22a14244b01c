using System;
using System.IO;
using System.Linq;
using System.Reflection;

/// <summary>
/// Runs the map script as the host does and reads the engine stand-in's record.
/// </summary>
static class Maps
{
	public static readonly string Sample = Path.Combine(AppContext.BaseDirectory, "sample.xml");

	public static RMScript Run(params (string Name, object Value)[] variables)
	{
		RMScript map = new RMScript();
		foreach ((string name, object value) in variables)
			map.Variables[name] = value;
		map.Main();
		return map;
	}

	public static RMScript Load(string scenario)
	{
		RMScript map = new RMScript();
		map.InitializeFromScenario(scenario);
		return map;
	}

	// A 400 by 400 meter scenario with the given players, areas and objects, in a file of its own.
	public static string Scenario(string content)
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "<scenario sizeX='400' sizeZ='400'>" + content + "</scenario>");
		return file;
	}

	public static Trigger Trigger(this RandomMap map, string name) => map.Triggers.Single(t => t.mName == name);

	public static int Army(this RandomMap map, string name) =>
		int.Parse(map.MapCalls.Single(c => c.StartsWith("CreateArmy(") && c.Contains(", " + name + ") = ")).Split(" = ")[1]);

	// Calls one of the script's own methods that the engine reaches but a test can't name.
	public static void Invoke(this RMScript map, string method, params object[] args) =>
		typeof(RMScript).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, args.Select(a => a.GetType()).ToArray())
			.Invoke(map, args);
}
