// Plays the host's part of the game's engine, which can't be had here: each name=value argument becomes a map
// variable (true/false as bool, whole numbers as int), then the map script's Main() runs and what it asked of
// the engine is printed.
using System;

RMScript map = new RMScript();
foreach (string arg in args)
{
	string[] pair = arg.Split('=', 2);
	map.Variables[pair[0]] = bool.TryParse(pair[1], out bool flag) ? flag : int.TryParse(pair[1], out int number) ? number : pair[1];
}
map.Main();

foreach (string call in map.MapCalls)
	Console.WriteLine(call);
foreach (Trigger trigger in map.Triggers)
{
	Console.WriteLine($"Trigger {trigger.mID} {trigger.mName} {trigger.mFlags}");
	foreach (string condition in trigger.mConditions)
		Console.WriteLine("  if " + condition);
	foreach (string effect in trigger.mEffects)
		Console.WriteLine("  do " + effect);
}
foreach (string status in map.StatusTexts)
	Console.WriteLine("Status: " + status);
