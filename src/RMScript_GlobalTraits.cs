using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	// The player's level, which the host passes as the variable PlayerLevel.
	private int _gtPlayerLevel;
	// The unit that guards the nuggets, which gaia owns.
	private readonly string _gtNuggetGuardian = "Nugget_Guardian";

	/// <summary>
	/// Takes the player's level from the host, once: _gtStartingPlayerLevel when it passes none, and at most
	/// _gtMaxPlayerLevel.
	/// </summary>
	void UtilsGT_PreInit()
	{
		if (_gtPreInitComplete)
			return;
		_gtPlayerLevel = Math.Min(VariableGet("PlayerLevel", _gtStartingPlayerLevel), _gtMaxPlayerLevel);
		_gtPreInitComplete = true;
	}

	/// <summary>
	/// Once: every _gtLevelsPerTier levels above the starting level make a tier, from the first to the fifth.
	/// A trigger makes the tier's trait tech active for player 1 and gives the nugget guardians the tier's
	/// hitpoints and melee and ranged attack.
	/// </summary>
	void UtilsGT_Init()
	{
		if (_gtInitComplete)
			return;
		int tier = Math.Clamp((_gtPlayerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier, 0, _gtNuggetHp.Length - 1);
		UtilsCT_SetTechActive(new List<string> { _gtPlayerTier + (tier + 1) }, 1, "GT_Init" + _gtCurrentTrackingIndex++, 0);
		TriggerEffect_ModifyProtounit(0, _gtNuggetGuardian, ModifyProtoUnitFields.Hitpoints, _gtNuggetHp[tier], "Assign");
		TriggerEffect_ModifyProtounit(0, _gtNuggetGuardian, ModifyProtoUnitFields.HandAttackHack, _gtNuggetMeleeDps[tier], "Assign");
		TriggerEffect_ModifyProtounit(0, _gtNuggetGuardian, ModifyProtoUnitFields.RangedAttackPierce, _gtNuggetRangedDps[tier], "Assign");
		_gtInitComplete = true;
	}
}
