using System.Collections.Generic;

// The tech tables of RMScript.cs are declared with these; nothing fills them.
public class FactoryTechInfo
{
}

public class UnitTechInfo
{
}

public class MiscTechInfo
{
}

public class MilestoneTechInfo
{
}

public partial class RMScript : RandomMap
{
	/// <summary>
	/// Creates the trigger triggerName, which makes each named tech active for the player; with a delay above
	/// 0 it waits that many seconds first.
	/// </summary>
	void UtilsCT_SetTechActive(List<string> techNames, int player, string triggerName, float delay)
	{
		CreateTrigger(triggerName);
		if (delay > 0)
			TriggerCondition_Timer(delay);
		foreach (string techName in techNames)
			TriggerEffect_SetTechStatus(player, techName, m_TechStatusActive);
	}
}
