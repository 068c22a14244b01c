using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	/// <summary>
	/// The named area's centre as a trigger location string.
	/// </summary>
	string UtilsAH_ConvertAreaToTriggerString(string areaName)
	{
		Area area = FindArea(areaName);
		return GetTriggerLocationString(area.mCenter.X, area.mCenter.Z);
	}

	/// <summary>
	/// A trigger timed by interval, in seconds as Main's attack triggers are, brings count of protoUnit for the player
	/// at one of the spawn locations into an army of their own and sends it on patrol through
	/// patrolLocations.
	/// </summary>
	void UtilsWA_SpawnPatrol(float interval, int player, string protoUnit, int count, List<string> spawnLocations,
		List<string> patrolLocations)
	{
		string name = "P" + player + "_Patrol_" + protoUnit;
		int army = CreateArmy(player, name);
		CreateTrigger(name, true, true, false, 4);
		TriggerCondition_TimerMs(interval * 1000);
		TriggerEffect_ArmyCreateUnits(player, army, protoUnit, count, spawnLocations[RandInt(0, spawnLocations.Count - 1)]);
		TriggerEffect_ArmyPatrol(player, army, patrolLocations);
	}
}
