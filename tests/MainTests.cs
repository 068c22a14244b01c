/*
 * Each test runs RMScript.Main through Maps.Run on a new map, passing host variables such as
 * scenarioFile, PlayerLevel and IsRepeat, and then reads what the run recorded. That record has
 * map calls as text in the order they were made, triggers found by name with their flags,
 * conditions and effects, and the status texts. One test runs Main a second time on the same map
 * to check that the trait and terrain setup happens only once.
 */
using System.Linq;
using Xunit;

public class MainTests
{
	[Fact]
	public void MainLaysOutTheSampleScenario()
	{
		RMScript map = Maps.Run(("scenarioFile", Maps.Sample));

		Assert.Equal("SetBaseTerrain(greek\\grass01)", map.MapCalls[0]);
		Assert.StartsWith("InitializeFromScenario(", map.MapCalls[1]);
		// Camps come from UtilsCA_MakeCampAtLoc and are named Camp1001 and up, so their label
		// reads "ObjectDef Camp10..". Dropping them leaves only the placements of the scenario's
		// external objects.
		string[] placed = map.MapCalls.Where(c => c.StartsWith("Place ") && !c.Contains(" Camp10")).ToArray();
		Assert.Equal(3, placed.Length);
		// The settings are listed in the order they were set: indicator, then item, then class.
		// For this object, player 0 gets two Ruins in Quest_Area_A.
		Assert.Matches(@"^Place ObjectDef Ruins #\d+ \[indicator\(.*\), item\(Ruins, 1, 0\), class\(questTargets\)\] for player 0 in area Quest_Area_A x2$", placed[0]);
		Assert.EndsWith("for player 1 at centre of area Quest_Area_B x1", placed[1]);
		Assert.Equal("Place Grouping Camp [file(Norse_Camp), placeOffMapOK(True), class(questTargets), rotation(Random), "
			+ "rotateUnitOrientations(True)] for player 2 in area Player2 x1", placed[2]);

		// Twelve triggers carry this condition. That matches the twelve camp aggro triggers
		// checked at 713, because each camp adds TriggerNotFired of its deactivate trigger.
		Assert.Equal(12, map.Triggers.Count(t => t.mConditions.Contains("TriggerNotFired(P1_VERMUNDR_IS_DEAD)")));
		// GT_Init1001 is the first tracking index. With no PlayerLevel the tier is the first, and
		// the tech is set to the status the record shows as 2.
		Assert.Equal("SetTechStatus(1, GT_PlayerTier1, 2)", map.Trigger("GT_Init1001").mEffects[0]);
		// Index 0 is the first good tech. Index 11 is the population limit, so eleven
		// SetTechStatus effects come before it.
		Assert.Equal(new[] { "SetTechStatus(1, 1665, 1)", "SetPopulationLimit(1, 180)" },
			map.Trigger("NC_SetUpPlayers").mEffects.Where((e, i) => i == 0 || i == 11));
		// The three Norse units appear in the dictionary's insertion order. The fourth effect
		// lands in this trigger because effects go to the trigger created last, until another one
		// is created.
		Assert.Equal(new[] { "TrainingCampAddUnit(1, No_Inf_Axeman, 20)", "TrainingCampAddUnit(1, No_Arc_Skirmisher, 15)",
			"TrainingCampAddUnit(1, No_Cav_Horseman, 10)", "ModifyProtounit(3, No_Bldg_GuardTower, MinimumRange, 0, Assign)" },
			map.Trigger("NC_SetUpTrainingCamp").mEffects.Take(4));
		Assert.Equal("SetTechStatus(3, TechArmorWall1, 2)", map.Trigger("P3_SET_WALLTECH").mEffects.Single());
		Assert.Equal(new[] { "SetTechStatus(4, TechArmorWall1, 2)", "ModifyProtounit(5, No_Sie_Ram, HandAttackCrush, 36, Assign)",
			"ModifyProtounit(2, No_Sie_Ram, HandAttackCrush, 36, Assign)" }, map.Trigger("P4_SET_WALLTECH").mEffects);
		// The && binds tighter than ||. So this rejects any P3_ trigger that is not a WALLTECH
		// one, and it also rejects a trigger named Set_IsRepeat.
		Assert.DoesNotContain(map.Triggers, t => t.mName.StartsWith("P3_") && !t.mName.EndsWith("WALLTECH") || t.mName == "Set_IsRepeat");
		Assert.Equal("Done.", map.StatusTexts.Last());
	}

	[Fact]
	public void RepeatAddsAttackTriggersAndPatrolsOnTheirIntervals()
	{
		// The value true is stored as a bool, which VariableGet needs in order to read it as one.
		RMScript map = Maps.Run(("scenarioFile", Maps.Sample), ("IsRepeat", true));

		Assert.EndsWith("runImmediately=True", map.Trigger("Set_IsRepeat").mFlags);
		Assert.Equal("QuestVarSet(IsRepeat, 1)", map.Trigger("Set_IsRepeat").mEffects.Single());
		foreach ((string unit, int count, string attack) in new[] { ("No_Cav_Wardog", 8, "P3_Attack1_Trigger"), ("No_Cav_Raider", 6, "P3_Attack2_Trigger") })
		{
			Trigger patrol = map.Trigger("P3_Patrol_" + unit);
			int army = map.Army("P3_Patrol_" + unit);
			// Each patrol copies its attack trigger's timer condition, so both run on the same
			// interval.
			Assert.Equal(map.Trigger(attack).mConditions, patrol.mConditions);
			// The patrol path is its locations joined with " > ", and the army id is the one
			// CreateArmy recorded.
			Assert.Equal(new[] { $"ArmyCreateUnits(3, {army}, {unit}, {count}, 392,4,71)", $"ArmyPatrol(3, {army}, 200,0,120 > 300,0,90)" },
				patrol.mEffects);
		}
		// The two attacks draw their intervals separately.
		Assert.NotEqual(map.Trigger("P3_Attack1_Trigger").mConditions, map.Trigger("P3_Attack2_Trigger").mConditions);
		// The intervals are drawn in seconds; the timers count milliseconds.
		Assert.InRange(float.Parse(map.Trigger("P3_Attack1_Trigger").mConditions.Single()[8..^1], System.Globalization.CultureInfo.InvariantCulture), 150000f, 300000f);
	}

	[Fact]
	public void MainWithoutScenarioFileSetsNothingUp()
	{
		// No scenarioFile is passed, so Main only posts an empty status and then the failure text,
		// and it records no map calls or triggers.
		RMScript map = Maps.Run();

		Assert.Equal(new[] { "", "Failed to load. Invalid scenarioFile." }, map.StatusTexts);
		Assert.Empty(map.Triggers);
		Assert.Empty(map.MapCalls);
	}

	/// <summary>
	/// The tier is the clamped number of whole _gtLevelsPerTier steps above the starting level,
	/// plus one. No level gives the first tier, level 32 gives the third, and level 99 stops at the
	/// fifth, the last one.
	/// </summary>
	[Theory]
	[InlineData(null, 1, 150)]
	[InlineData(32, 3, 225)]
	[InlineData(99, 5, 700)]
	[InlineData(5, 1, 150)]
	public void TraitTierComesFromThePlayerLevel(int? level, int tier, int hitpoints)
	{
		// The null row passes no PlayerLevel, so UtilsGT_PreInit falls back to
		// _gtStartingPlayerLevel.
		RMScript map = level == null
			? Maps.Run(("scenarioFile", Maps.Sample))
			: Maps.Run(("scenarioFile", Maps.Sample), ("PlayerLevel", level.Value));

		Trigger traits = map.Trigger("GT_Init1001");
		Assert.Equal($"SetTechStatus(1, GT_PlayerTier{tier}, 2)", traits.mEffects[0]);
		Assert.Equal($"ModifyProtounit(0, Nugget_Guardian, Hitpoints, {hitpoints}, Assign)", traits.mEffects[1]);
	}

	[Fact]
	public void TraitsAndTerrainPickerAreSetUpOnceWhenMainRunsAgain()
	{
		RMScript map = Maps.Run(("scenarioFile", Maps.Sample), ("PlayerLevel", 32));
		// Main runs again with level 40 on the same object. _gtPreInitComplete and _gtInitComplete
		// are still set, so the level stays 32 and only one GT_ trigger, with tier 3, exists.
		map.Variables["PlayerLevel"] = 40;
		map.Main();

		Assert.Equal("SetTechStatus(1, GT_PlayerTier3, 2)", map.Triggers.Single(t => t.mName.StartsWith("GT_")).mEffects[0]);
		Assert.Equal("Done.", map.StatusTexts.Last());
	}

	[Fact]
	public void CampsAreNumberedPlacedAndAggroOnPlayerOnesUnitCount()
	{
		RMScript map = Maps.Run(("scenarioFile", Maps.Sample));

		// The camps are numbered 1001 to 1012 in the order they are created, and each one has one
		// aggro trigger.
		Assert.Equal(Enumerable.Range(1001, 12).Select(i => $"Camp{i}_Aggro"), map.Triggers.Where(t => t.mName.StartsWith("Camp")).Select(t => t.mName));
		// Camp1001's unit count is 0, so no PlayerUnitCount condition is added and it aggroes as
		// soon as its trigger runs.
		Assert.Equal(new[] { "TriggerNotFired(P1_VERMUNDR_IS_DEAD)" }, map.Trigger("Camp1001_Aggro").mConditions);

		// Arminius: no units, the given army, and the rename on its returned aggro trigger.
		int bosc = map.Army("P2_Army_BeorixBrother");
		// Camp1003 has numUnits 0, so no ObjectDef is placed and no units are added to an army.
		Assert.DoesNotContain(map.MapCalls, c => c.Contains(" Camp1003 "));
		// The army is the one passed in, and its defend strength is 1, where Camp1004 uses 2.
		Assert.Equal(new[] { $"AICreateDefendPlan(2, {bosc}, Camp1003_Defend, 350, 0, 37, 20, 1, 20)", $"ArmyChangeName(2, {bosc}, 67969)" },
			map.Trigger("Camp1003_Aggro").mEffects);

		int army = map.Army("Camp1004_Army");
		string placed = map.MapCalls.Single(c => c.StartsWith("Place ObjectDef Camp1004 #"));
		Assert.EndsWith("[item(No_Inf_Axeman, 6, 3), class(questTargets)] for player 2 at(0.1525, 0.135) x1", placed);
		// Splitting "Place ObjectDef Camp1004 #17 [..." on '#' and ' ' gives Place, ObjectDef,
		// Camp1004, an empty string and 17. Index 4 is therefore the object's id.
		Assert.Contains($"AddUnitsToArmy(2, {army}, {placed.Split('#', ' ')[4]})", map.MapCalls);
		// A unit count of 30 adds ">= 30" for player 1, placed before the deactivate check.
		Assert.Equal(new[] { "PlayerUnitCount(1, Unit, >=, 30)", "TriggerNotFired(P1_VERMUNDR_IS_DEAD)" }, map.Trigger("Camp1004_Aggro").mConditions);
		Assert.Equal($"AICreateDefendPlan(2, {army}, Camp1004_Defend, 350, 0, 37, 20, 2, 20)", map.Trigger("Camp1004_Aggro").mEffects.Single());
	}
}
