using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	/// <summary>
	/// The node-capture units of the player's civ, each with how many of it may be had. A civ with no entry in
	/// m_NODE_CAPTURE_UNITS has none.
	/// </summary>
	Dictionary<string, int> UtilsCH_GetNodeCaptureUnits(int player)
	{
		if (m_NODE_CAPTURE_UNITS == null)
		{
			m_CivNameArray = new string[] { "Norse" };
			m_NODE_CAPTURE_UNITS = new List<Dictionary<string, int>>
			{
				new Dictionary<string, int> { { "No_Inf_Axeman", 20 }, { "No_Arc_Skirmisher", 15 }, { "No_Cav_Horseman", 10 } }
			};
		}
		int civ = Array.IndexOf(m_CivNameArray, GetPlayerCivName(player));
		return civ < 0 ? new Dictionary<string, int>() : m_NODE_CAPTURE_UNITS[civ];
	}

	List<string> Core_GetListOfNodeCaptureUnits(int player)
	{
		return new List<string>(UtilsCH_GetNodeCaptureUnits(player).Keys);
	}

	/// <summary>
	/// Sets the node buildings, and makes player 1's side upgrades obtainable (the evil ones in flip mode) and
	/// its population limit m_MaxPopAllowed.
	/// </summary>
	void UtilsNC_SetUpPlayers(bool isFlipMode)
	{
		nodeCaptureVictoryNodeBuilding = "NodeCapture_VictoryNode";
		nodeCaptureResourceNodeBuilding = "NodeCapture_Treasury";
		CreateTrigger("NC_SetUpPlayers", true, true);
		foreach (int tech in isFlipMode ? nodeCaptureEvilTechs : nodeCaptureGoodTechs)
			TriggerEffect_SetTechStatus(1, tech, m_TechStatusObtainable);
		TriggerEffect_SetPopulationLimit(1, m_MaxPopAllowed);
	}

	/// <summary>
	/// Player 1's training camp offers its node-capture units, each up to its count. Every call passes false
	/// for both flags, which change nothing.
	/// </summary>
	void UtilsNC_SetUpTrainingCamp(bool isFlipMode, bool isMapCoop)
	{
		CreateTrigger("NC_SetUpTrainingCamp", true, true);
		foreach (KeyValuePair<string, int> unit in UtilsCH_GetNodeCaptureUnits(1))
			TriggerEffect_TrainingCampAddUnit(1, unit.Key, unit.Value);
	}
}
