public partial class RMScript : RandomMap
{
	/// <summary>
	/// Makes a camp: numUnits of campUnit placed for the tribe at (xLoc, zLoc) in spawnerClass and joined to
	/// army, and an aggro trigger that sends the army to defend location at strength defLvl once player 1 has
	/// fAggroWhenPlayerUnitCount units (at once when that is 0), unless deactivateTrigger has fired. The camp
	/// is campName, or numbered from m_CurrentCampIndex. Returns the aggro trigger.
	/// fAggroRunPatrol, fAggroSatPatrol, afterAggro and the three parameters after defLvl are 0, false or
	/// null in every call and change nothing.
	/// </summary>
	int UtilsCA_MakeCampAtLoc(int tribe, string campName, string campUnit, float fAggroWhenPlayerUnitCount, float numUnits,
		string location, Class spawnerClass, float xLoc, float zLoc, string aggroTrigger, float fAggroRunPatrol,
		float fAggroSatPatrol, bool afterAggro, string deactivateTrigger, int defLvl, string extraTrigger, float extraX,
		float extraZ, int army)
	{
		string camp = campName ?? "Camp" + m_CurrentCampIndex++;
		if (numUnits > 0)
		{
			ObjectDef units = new ObjectDef(camp);
			units.AddItem(campUnit, (int)numUnits, 3);
			units.AddToClass(spawnerClass);
			units.PlaceAtLoc(tribe, xLoc, zLoc);
			AddUnitsToArmy(tribe, army, units.mID);
		}
		int aggro = CreateTrigger(aggroTrigger ?? camp + "_Aggro");
		if (fAggroWhenPlayerUnitCount > 0)
			TriggerCondition_PlayerUnitCount(1, "Unit", ">=", (int)fAggroWhenPlayerUnitCount);
		TriggerCondition_TriggerNotFired(deactivateTrigger);
		TriggerEffect_AICreateDefendPlan(tribe, army, camp + "_Defend", location, 20, defLvl, 20);
		return aggro;
	}

	/// <summary>
	/// Makes a camp as UtilsCA_MakeCampAtLoc does, with an army of its own for the tribe.
	/// </summary>
	int UtilsCA_MakeCampAtLocForceArmy(int tribe, string campName, string campUnit, float fAggroWhenPlayerUnitCount,
		float numUnits, string location, Class spawnerClass, float xLoc, float zLoc, string deactivateTrigger, int defLvl = 1)
	{
		string camp = campName ?? "Camp" + m_CurrentCampIndex++;
		return UtilsCA_MakeCampAtLoc(tribe, camp, campUnit, fAggroWhenPlayerUnitCount, numUnits, location, spawnerClass,
			xLoc, zLoc, null, 0, 0, false, deactivateTrigger, defLvl, null, 0, 0, CreateArmy(tribe, camp + "_Army"));
	}
}
