/*
 * These tests call single RMScript methods directly, through reflection when a method is not
 * public, and then read the recorded triggers and map calls. The maps are loaded from the sample
 * or from small temporary scenarios, or they are fresh maps on which Main never ran. They cover
 * player area numbering, objectives by mode, civs without node-capture units, the enemy hero
 * ability loop and defenders placed at nodes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class PublicCallTests
{
	/// <summary>
	/// Each "Build Area" record whose first setting is player(n) becomes "Name:n". For example,
	/// "Build Area Player2 [player(3), ..." gives "Player2:3".
	/// </summary>
	static IEnumerable<string> BuiltAreas(RandomMap map) =>
		map.MapCalls.Select(c => Regex.Match(c, @"^Build Area (\w+) \[player\((\d+)\)")).Where(m => m.Success)
			.Select(m => m.Groups[1] + ":" + m.Groups[2]);

	[Fact]
	public void PlayerAreasAreNumberedByQualifyingPlayersAndCentreTheirTargets()
	{
		// Players 1 and 3 are human. Player 4 is human but a spectator, and player 2 is not human.
		// The object is meant for area Player2 and team 3.
		string scenario = Maps.Scenario("<player id='1' human='true'/><player id='2'/><player id='3' human='true'/>"
			+ "<player id='4' human='true' spectator='true'/><object type='proto' name='Gift' area='Player2' team='3' data='Relic' count='1'/>");

		RMScript humans = Maps.Load(scenario);
		// With the default flags only qualifying players get areas, numbered by their count.
		// Player 3 is the second such player, so its area is Player2.
		humans.Invoke("CreatePlayerAreas", new Class("players"), 100);
		humans.Invoke("PlaceExternalObjects", new Class("targets"), 0f);
		Assert.Equal(new[] { "Player1:1", "Player2:3" }, BuiltAreas(humans));
		// The object gets the area's centre even though its scenario entry sets no forceToCenter.
		Assert.EndsWith("for player 3 at centre of area Player2 x1", humans.MapCalls.Last());

		RMScript all = Maps.Load(scenario);
		// With both flags false, players 1 to 3 each get an area under their own number. Player 4
		// still gets none.
		all.Invoke("CreatePlayerAreas", new Class("players"), 100, false, false);
		Assert.Equal(new[] { "Player1:1", "Player2:2", "Player3:3" }, BuiltAreas(all));
	}

	[Fact]
	public void GlobalObjectivesFollowTheModeAndPlayerOnesUnits()
	{
		RMScript normal = Maps.Run(("scenarioFile", Maps.Sample));
		normal.UtilsNC_GlobalObjectives(false, false, "Town");
		// There is one PlayerIsBuilding condition per Norse node-capture unit, in the table's
		// order.
		Assert.Equal(new[] { "PlayerIsBuilding(1, No_Inf_Axeman, >=, 1)", "PlayerIsBuilding(1, No_Arc_Skirmisher, >=, 1)",
			"PlayerIsBuilding(1, No_Cav_Horseman, >=, 1)" }, normal.Trigger("Global_AnyGood_HeroOnly_Check").mConditions);
		Assert.Equal("PlayerUnitCount(4, NodeCapture_Treasury, >, 1)", normal.Trigger("Global_AnyGood_OneTreasury_Check").mConditions.Single());
		Assert.DoesNotContain(normal.Triggers, t => t.mName.Contains("Evil"));

		// This map runs no Main and loads no scenario. Flip mode makes the evil techs obtainable,
		// and the first one is 1667, where normal mode gives 1665.
		RMScript flip = new RMScript();
		flip.Invoke("UtilsNC_SetUpPlayers", true);
		flip.UtilsNC_GlobalObjectives(true, false, "Town");
		Assert.Equal("SetTechStatus(1, 1667, 1)", flip.Trigger("NC_SetUpPlayers").mEffects[0]);
		Trigger check = flip.Trigger("Global_AnyEvil_BigVictory_Check");
		// A flag text that starts with "(False" means the trigger was created inactive. It runs
		// only when the SetUp trigger fires it by id.
		Assert.StartsWith("(False", check.mFlags);
		Assert.Equal($"FireEvent({check.mID})", flip.Trigger("Global_AnyEvil_BigVictory_SetUp").mEffects.Last());
		Assert.Equal(10, flip.Trigger("Global_AnyEvil_NoUpgrades_Check").mConditions.Count);
		Assert.Equal("QuestObjectiveComplete(104104, Town_EVIL_NOTOWERSFALL)", flip.Trigger("Global_AllNoTowersFall_Evil_Complete").mEffects.Single());
		Assert.DoesNotContain(flip.Triggers, t => t.mName == "Global_AllModes_Evil_Complete" || t.mName.Contains("Good"));

		RMScript coop = new RMScript();
		coop.UtilsNC_GlobalObjectives(true, true, "Town");
		// The coop flag switches the objective to the coop one.
		Assert.Equal("QuestObjectiveComplete(104102, Town_EVIL_COOP)", coop.Trigger("Global_AllModes_Evil_Complete").mEffects.Single());
	}

	[Fact]
	public void ACivWithoutNodeCaptureUnitsGetsNone()
	{
		// Greek has no entry in m_CivNameArray, so UtilsCH_GetNodeCaptureUnits returns an empty
		// dictionary.
		RMScript map = Maps.Run(("scenarioFile", Maps.Scenario("<player id='1' civ='Greek' human='true'/><player id='2' civ='Greek'/>")));
		map.UtilsNC_GlobalObjectives(false, false, "Town");

		Assert.DoesNotContain(map.Trigger("NC_SetUpTrainingCamp").mEffects, e => e.StartsWith("TrainingCampAddUnit"));
		// With no units, the HeroOnly check gets no conditions at all.
		Assert.Empty(map.Trigger("Global_AnyGood_HeroOnly_Check").mConditions);
	}

	[Fact]
	public void EnemyHeroAbilityTriggersFireEachOtherInALoop()
	{
		// The On trigger starts active and the Off trigger starts inactive. While player 2 holds
		// exactly 1 stone, On activates tech 1647 and fires Off. Eight seconds later Off clears
		// the tech, takes the stone back and fires On again.
		RMScript map = new RMScript();
		map.UtilsCH_SetUpEnemyHeroAbilityTriggers();

		Trigger on = map.Trigger("EnemyHeroAbility1On");
		Trigger off = map.Trigger("EnemyHeroAbility1Off");
		Assert.StartsWith("(True", on.mFlags);
		Assert.StartsWith("(False", off.mFlags);
		Assert.Equal(new[] { "PlayerResourceCount(2, stone, ==, 1)" }, on.mConditions);
		Assert.Equal(new[] { "SetTechStatus(2, 1647, 2)", $"FireEvent({off.mID})" }, on.mEffects);
		Assert.Equal(new[] { "Timer(8)" }, off.mConditions);
		Assert.Equal(new[] { "SetTechStatus(2, 1647, 0)", "GrantResources(2, stone, -1)", $"FireEvent({on.mID})" }, off.mEffects);
	}

	[Fact]
	public void StartingDefendersArePlacedAtEachNodeWithTheirOwnArmyAndPlan()
	{
		RMScript map = Maps.Load(Maps.Sample);
		// The two nodes are given in meters, and each gets 4 defenders.
		map.UtilsCH_PlaceStartingDefendersAtNodes(new List<Vector<int>> { new Vector<int>(100, 200), new Vector<int>(40, 80) }, 4);

		// The expected fractions are the coordinates divided by 400, so 100 and 200 give 0.25 and
		// 0.5.
		string[] at = { "at(0.25, 0.5)", "at(0.1, 0.2)" };
		string[] location = { "100,0,200", "40,0,80" };
		for (int i = 0; i < 2; i++)
		{
			int army = map.Army("StartingArmy" + i);
			// Any of the three Norse node-capture units is accepted, each with a count of 4 and a
			// cluster distance of 3.
			Match placed = Regex.Match(map.MapCalls.Single(c => c.StartsWith($"Place ObjectDef StartingDefenders{i} ")),
				@"#(\d+) \[item\((No_Inf_Axeman|No_Arc_Skirmisher|No_Cav_Horseman), 4, 3\)\] for player 2 (.*) x1$");
			Assert.Equal(at[i], placed.Groups[3].Value);
			Assert.Contains($"AddUnitsToArmy(2, {army}, {placed.Groups[1]})", map.MapCalls);
			// The plan's location is the raw coordinates in the form "x,0,z", with radius 20,
			// strength 5 and range 20.
			Assert.Equal($"AICreateDefendPlan(2, {army}, StartingDefend{i}, {location[i]}, 20, 5, 20)", map.Trigger("StartingArmyPlan" + i).mEffects.Single());
		}
	}
}
