using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	// ###########################################################################################################
	// Members
	// ###########################################################################################################
	public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
	// Animal Collectives
	public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();
	// Missions
	private Class playerGroupingClass = new Class("player Grouping");
	private string m_PopupTextResourceBonus = "{61954}";
	private int m_CurrentCTTriggerIndex = 1001;
	private int m_CurrentCHTriggerIndex = 1001;
	// Tech Data
	private int m_TechStatusActive = 2;
	private int m_TechStatusObtainable = 1;
	private int[] m_TechData_Start = new int[]
	{
		  74
		, 113
		, 780
		, 833
		, 1916
		, 1420
		, 1576
		, 2364
	};
	private int[,] m_TechData_Age = new int[,]
	{
		{   0,       1,                   2      },
		{   110,     111,                 112    },
		{   773,     774,                 775    },
		{   830,     831,                 832    },
		{   1917,    1918,                1919   },
		{   1483,    1418,                1419   },
		{   1573,    1574,                1575   },
		{   2365,    2366,                2367   }
	};
	private int[,] m_TechData_ChampionAge = new int[,]
	{
		{   0,       1498,                1179},
		{   110,     111,                 112},
		{   1777,    1499,                1181},
		{   1757,    1500,                1180},
		{   1917,    1992,                1993},
		{   1483,    1501,                1505},
		{   1744,    1646,                1648},
		{   2365,    2467,                2468}
	};
	private int[,] m_TechData_DummyAge = new int[,]
	{
		{   -1,      -1,                  -1      },
		{   442,     443,                 444     },
		{   -1,      -1,                  -1      },
		{   -1,      -1,                  -1      },
		{   -1,      -1,                  -1      },
		{   1484,    -1,                  -1      },
		{   -1,      -1,                  -1      },
		{   -1,      -1,                  -1      }
	};
	// Global Traits
	// Local Constants
	private int _gtCurrentTrackingIndex = 1001;
	private readonly int _gtLevelsPerTier = 5;
	private readonly int _gtMaxPlayerLevel = 40;
	// Local Data
	private readonly float[] _gtNuggetHp = new float[5] { 150.0f, 180.0f, 225.0f, 450.0f, 700.0f };
	private readonly float[] _gtNuggetMeleeDps = new float[5] { 0.18f, 0.18f, 0.27f, 0.55f, 0.70f };
	private readonly float[] _gtNuggetRangedDps = new float[5] { 0.15f, 0.15f, 0.27f, 0.55f, 0.70f };
	// Local Technologies
	private readonly string _gtPlayerTier = "GT_PlayerTier";
	// Local Parameters
	private readonly int _gtStartingPlayerLevel = 20;
	private int m_CurrentCampIndex = 1001;
	private int m_CurrentGroupIndex = 1001;
	private int m_CurrentForceCompleteIndex = 1;
	private int m_CurrentObjectIndex = 1;
	private int m_CurrentAreaIndex = 1;
	private int m_MaxPopAllowed = 180;

	public Class mClassVillages = new Class("Class Villages");

	private int resourceNodeGoldTrickle = 5;
	private int nodeCaptureTime = 5;
	private int nodeNeutralTime = 3;
	private int nodeCaptureSize = 16; // Default is 16
	public List<int> victoryNodeBuildingIDs = new List<int>();
	public List<int> resourceNodeBuildingIDs = new List<int>();
	private int nodeCaptureIDToIgnore = -1;

	private List<int> nodeCaptureGoodTechs = new List<int>{ 1665,  1644,  1645,  1666,   1653,  1654, 1655, 1656, 1657, 1658,2526};
	private int nodeCaptureCurrentQuestID = -1;

	private string currentNodeLoc = "";

	private List<int> nodeCaptureEvilTechs = new List<int>{ 1667,  1651,  1652,  1668,   1659,  1660, 1661, 1662, 1663, 1664,2526};
	// True Book Variables
	private float WallHitpoints = -951;

	public void UtilsNC_GlobalObjectives(bool isFlipMode, bool isMapCoop, string cityName)
	{
		if (isFlipMode)
		{
			{

				// This check trigger is created inactive and only runs when the SetUp trigger
				// fires it, so the score difference is measured after Team1Won is 1. The objective
				// needs a margin of at least 30. For example, Team1Score 50 and Team2Score 15 give
				// BigVictoryHelper 35, which completes it.
				int anyEvilBigVictory_CheckTrigger = CreateTrigger("Global_AnyEvil_BigVictory_Check", false, false);
				CreateTrigger("Global_AnyEvil_BigVictory_SetUp", true, false);
				{
					TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
					// Copy first, then subtract. The helper has to hold Team1Score before
					// Team2Score is taken from it, so this order matters.
					TriggerEffect_QuestVarCopy("BigVictoryHelper", "Team1Score");
					TriggerEffect_QuestVarModify2("BigVictoryHelper", "-", "Team2Score");
					TriggerEffect_FireEvent(anyEvilBigVictory_CheckTrigger);
				}
				SwitchToTrigger(anyEvilBigVictory_CheckTrigger);
				{
					TriggerCondition_QuestVarCheck("BigVictoryHelper", ">=", 30);
					TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyEvilBigVictoryID, "BIG_VICTORY_COMPLETE");
				}

				// Any Evil - No Upgrades To Win
				CreateTrigger("Global_AnyEvil_NoUpgrades_Check", true, false, false, 2, false, true);
				// Every evil tech except 2526 becomes a condition, so the fail flag is set only
				// when all of them are active for player 1. Adding or removing ids in
				// nodeCaptureEvilTechs changes this check.
				foreach (int tech in nodeCaptureEvilTechs)
				{
					if (tech != 2526)  // Tech 2526 is winning for Gods
						TriggerCondition_TechStatusEquals(1, tech, m_TechStatusActive); // Loop through each evil tech
				}
				// The Complete trigger below only reads this flag. Once set to 1 it stays at 1,
				// because no trigger shown here ever resets it.
				TriggerEffect_QuestVarSet("Global_AnyEvil_NoUpgrades_Fail", 1);

				CreateTrigger("Global_AnyEvil_NoUpgrades_Complete");
				TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
				TriggerCondition_QuestVarCheck("Global_AnyEvil_NoUpgrades_Fail", "==", 0);
				TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyEvilNoUpgradesID, "NO_UPGRADES_COMPLETE");


				// The co-op objective only exists when isMapCoop is true. The no-towers objective
				// below is created in either case.
				if (isMapCoop)
				{
					// All Modes Co-op
					CreateTrigger("Global_AllModes_Evil_Complete");
					TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
					TriggerEffect_QuestObjectiveComplete(nodeCaptureAllCoopEvilID, cityName + "_EVIL_COOP");
				}

				// Any Evil - No Towers Fall
				CreateTrigger("Global_AllNoTowersFall_Evil_Complete");
				TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
				TriggerCondition_QuestVarCheck("NoTowersLostFail", "==", 0);
				TriggerEffect_QuestObjectiveComplete(nodeCaptureAllNoTowersFallEvilID, cityName + "_EVIL_NOTOWERSFALL");
			}
		}
		else
		{
			{
				// Any Good - Hero Only
				CreateTrigger("Global_AnyGood_HeroOnly_Check", true, false, false, 2, false, true);
				
				// There is one building condition per node-capture unit name for player 1, and the
				// fail flag is set only when all of them hold together. An empty key set would
				// leave the trigger with no conditions.
				foreach (string unitName in UtilsCH_GetNodeCaptureUnits(1).Keys)
				{
					TriggerCondition_PlayerIsBuilding(1, unitName, ">=", 1);
				}
				TriggerEffect_QuestVarSet("Global_AnyGood_HeroOnly_Fail", 1);
				
				CreateTrigger("Global_AnyGood_HeroOnly_Complete");
				TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
				TriggerCondition_QuestVarCheck("Global_AnyGood_HeroOnly_Fail", "==", 0);
				TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyGoodHeroOnlyID, "HERO_ONLY_COMPLETE");

				// Any Good - Only One Treasury
				CreateTrigger("Global_AnyGood_OneTreasury_Check", true, false);
				// Player 4 owning more than one resource-node building fails this objective. A
				// count of exactly 1 is still allowed.
				TriggerCondition_PlayerUnitCount(4, nodeCaptureResourceNodeBuilding, ">", 1);
				TriggerEffect_QuestVarSet("Global_AnyGood_OneTreasury_Fail", 1);
				
				CreateTrigger("Global_AnyGood_OneTreasury_Complete");
				TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
				TriggerCondition_QuestVarCheck("Global_AnyGood_OneTreasury_Fail", "==", 0);
				TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyGoodOneTreasuryID, "ONE_TREASURY_COMPLETE");
				
				// Any Good - Never Behind
				CreateTrigger("Global_AnyGood_NeverBehind_Check");
				// This trigger fires once Team2Score is greater than Team1Score. A tied score does
				// not count as being behind.
				TriggerCondition_QuestVarCompare("Team2Score", ">", "Team1Score");
				TriggerEffect_QuestVarSet("Global_AnyGood_NeverBehind_Fail", 1);
				
				CreateTrigger("Global_AnyGood_NeverBehind_Complete");
				TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
				TriggerCondition_QuestVarCheck("Global_AnyGood_NeverBehind_Fail", "==", 0);
				TriggerEffect_QuestObjectiveComplete(nodeCaptureAnyGoodNeverBehindID, "NEVER_BEHIND_COMPLETE");
				
				// Custom Milestone 1
				CreateTrigger("Global_DefendMilestone01_Increment");
				TriggerCondition_QuestVarCheck("Team1Won", "==", 1);
				TriggerEffect_QuestObjectiveComplete(nodeCaptureDefendMilestone01ID, "DEFENSE_COMPLETE");
			}
		}
	}
	// Ability triggers for the enemy hero
	public void UtilsCH_SetUpEnemyHeroAbilityTriggers()
	{
		// The two triggers fire each other in a loop. On switches tech 1647 on and arms Off; Off
		// waits 8 seconds, turns the tech off, takes the stone and re-arms On. Off is created
		// inactive so the cycle can only start through On.
		int heroAbilityOnTrigger = CreateTrigger("EnemyHeroAbility1On", true, false, false, 3);
		int heroAbilityOffTrigger = CreateTrigger("EnemyHeroAbility1Off", false, false, false, 3);
		SwitchToTrigger(heroAbilityOnTrigger);
		{
			TriggerCondition_PlayerResourceCount(2, "stone", "==", 1);
			// Tech 1647 stays active only while player 2 holds exactly 1 stone. The Off trigger
			// later takes that stone away, so the On condition turns false until 1 stone is
			// granted again.
			TriggerEffect_SetTechStatus(2, 1647, m_TechStatusActive);
			TriggerEffect_FireEvent(heroAbilityOffTrigger);
		}
		
		SwitchToTrigger(heroAbilityOffTrigger);
		{
			TriggerCondition_Timer(8.0f);
			TriggerEffect_SetTechStatus(2, 1647, 0);
			// Taking the single stone here is what keeps On from firing again at once when it is
			// re-armed. Without it the ability would restart with no gap.
			TriggerEffect_GrantResources(2, "stone", -1);
			TriggerEffect_FireEvent(heroAbilityOnTrigger);
		}
	}

	public void UtilsCH_PlaceStartingDefendersAtNodes(List<Vector<int>> startingLocs, int numUnits)
	{
		List<string> defenderList = Core_GetListOfNodeCaptureUnits(2);
		// Each location gets its own ObjectDef, army, trigger and plan name, all built from the
		// loop index. This keeps the names unique across iterations.
		for (int i = 0; i < startingLocs.Count; i++)
		{
			ObjectDef startingDef = new ObjectDef("StartingDefenders" + i);
			// Infantry
			startingDef.AddItem(defenderList[RandomMap.RandInt(0, 2)], numUnits, 3);

			int startingArmy = CreateArmy(2, "StartingArmy" + i);

			startingDef.PlaceAtLoc(2, XMetersToFraction(startingLocs[i].X), ZMetersToFraction(startingLocs[i].Z));
			AddUnitsToArmy(2, startingArmy, startingDef.mID);

			// New plan, so need to switch to a parent trigger first
			CreateTrigger("StartingArmyPlan" + i, true, true);
			// The defend plan is added to the trigger created just above. The order of the two
			// calls matters.
			TriggerEffect_AICreateDefendPlan(2, startingArmy, "StartingDefend" + i, GetTriggerLocationString(startingLocs[i].X, startingLocs[i].Z), 20, 5, 20);
		}
	}

	// main func for setup
	// ###########################################################################################################
	public override void Main()
	{
		UtilsGT_PreInit();

		// ------------------------------------------------------------------------------------------
		// common initialization
		// ------------------------------------------------------------------------------------------
		SetStatusText("", 0.01f);

		// With no scenarioFile the method stops at this point. The terrain, scenario, camps and
		// triggers below are never set up.
		string scenarioFile = VariableGet("scenarioFile", "");
		if (string.IsNullOrEmpty(scenarioFile))
		{
			SetStatusText("Failed to load. Invalid scenarioFile.", 1);
			return;
		}

		// terrain needs to be configured before loading scenario
		GetTerrain("Greek Inland");

		InitializeFromScenario(scenarioFile);
		SetSkipBeautify(true);
		// ------------------------------------------------------------------------------------------
		// Constraints
		// ------------------------------------------------------------------------------------------
		Class qt = new Class("questTargets");
		new ClassDistanceConstraint("quest target constraint", qt, 30);
		// ------------------------------------------------------------------------------------------
		// Places stuff like ruins, sorceress, etc and sets up triggers, etc.
		// ------------------------------------------------------------------------------------------
		PlaceExternalObjects(qt, 0);
		UtilsGT_Init();

		PostInitSetup(qt);
		

		// On replays only, the trigger is set to run immediately so IsRepeat is written at start.
		// Two attack timers are also drawn here and passed to the patrol spawns, so each raid's
		// timer and its patrol use the same random interval.
		if (VariableGet("IsRepeat", false))
		{
			CreateTrigger("Set_IsRepeat", true, true, false, 4);
			SetTriggerRunImmediately(true);
			TriggerEffect_QuestVarSet("IsRepeat", 1);
			
			// Both values are random within the given ranges and are drawn again each time Main
			// runs.
			float interval1 = RandFloat(150f, 300f);
			float interval2 = RandFloat(240f, 420f);
			
			CreateTrigger("P3_Attack1_Trigger", true, true, false, 4);
			TriggerCondition_TimerMs(interval1 * 1000);
			CreateTrigger("P3_Attack2_Trigger", true, true, false, 4);
			TriggerCondition_TimerMs(interval2 * 1000);
			


			List<string> satPoints = new List<string>();
			satPoints.Add("392,4,71");
			

			List<string> godMoveAreas = new List<string>();
			godMoveAreas.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_A"));
			godMoveAreas.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_B"));
			
			UtilsWA_SpawnPatrol(interval1, 3, "No_Cav_Wardog", 8, satPoints, godMoveAreas);
			UtilsWA_SpawnPatrol(interval2, 3, "No_Cav_Raider", 6, satPoints, godMoveAreas);
		}

		UtilsNC_SetUpPlayers(false);
		UtilsNC_SetUpTrainingCamp(false, false);
		
		// Hacky fix for wonder walls acting like normal walls
		TriggerEffect_ModifyProtounit(3, "No_Bldg_GuardTower", ModifyProtoUnitFields.MinimumRange, 0, "Assign");
		// The wall and gate hitpoints for players 3 and 4 come from the WallHitpoints field, which
		// is assigned only where it is declared. Changing that field changes every wall piece
		// listed here.
		TriggerEffect_ModifyProtounit(3, "No_WallGate", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(3, "No_WallConnector", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(3, "No_WallStraight1", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(3, "No_WallStraight2", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(3, "No_WallStraight5", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(4, "No_Bldg_GuardTower", ModifyProtoUnitFields.MinimumRange, 0, "Assign");
		TriggerEffect_ModifyProtounit(4, "No_WallGate", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(4, "No_WallConnector", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(4, "No_WallStraight1", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(4, "No_WallStraight2", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		TriggerEffect_ModifyProtounit(4, "No_WallStraight5", ModifyProtoUnitFields.Hitpoints, WallHitpoints);
		List<string> p3Techs = new List<string>();
		// The same wall armor tech is made active for both players 3 and 4, each under its own
		// trigger name.
		var wallAgeUp = "TechArmorWall1";
		p3Techs.Add(wallAgeUp);
		UtilsCT_SetTechActive(p3Techs, 3, "P3_SET_WALLTECH", 0);
		List<string> p4Techs = new List<string>();
		p4Techs.Add(wallAgeUp);
		UtilsCT_SetTechActive(p4Techs, 4, "P4_SET_WALLTECH", 0);

		// Increase ram efficiency at capturing now that they have a larger building and to be more
		// consistent in time to capture due to normal buildings increasing in HP
		TriggerEffect_ModifyProtounit(5, "No_Sie_Ram", ModifyProtoUnitFields.HandAttackCrush, 36, "Assign");
		TriggerEffect_ModifyProtounit(2, "No_Sie_Ram", ModifyProtoUnitFields.HandAttackCrush, 36, "Assign");

		SetStatusText("Done.", 1);
	}
	private void PostInitSetup(Class cSpawnerClass)
	{
		// Set up starting units
		int boscSquad = CreateArmy(2, "P2_Army_BeorixBrother");

		// Give player 1 some starting gold
		AddTriggerEffect("Grant Resources");
		// The 100 gold for player 1 is attached to whatever trigger is current at this point.
		// Moving this block changes when the gold is granted.
		SetTriggerEffectParamInt("PlayerID", 1, false);
		SetTriggerEffectParam("ResName", "Gold", false);
		SetTriggerEffectParam("Amount", "100", false);
		string angelaLocation = "362, 4, 74";
		string arminiusLocation = "350, 0, 37";


		// The result is assigned to AreaPlayer2LOC and is not read again in this method.
		AreaPlayer2LOC = FindArea("Player2");

		// Center Map player spawns:
		UtilsCA_MakeCampAtLocForceArmy(5,																			// tribe
									null,																			// campName
									"No_Sie_Ram",																	// campUnit("No_Sie_Ram")
									0.0f,																			// fAggroWhenPlayerUnitCount
									3.0f,																			// numUnits
									angelaLocation,																	// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(42),																		// int xLoc
									ZLoc(76),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD");															// string deactivateTrigger

		// Norse Garrison 2 at Outpost
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"No_Sie_Ram",																	// campUnit ("No_Sie_Ram")
									0.0f,																			// fAggroWhenPlayerUnitCount
									3.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(58),																		// int xLoc
									ZLoc(39),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD");															// string deactivateTrigger

		// Arminius and Bosc South of Camp
		int aggrotrig = UtilsCA_MakeCampAtLoc(2,																	// tribe
									null,																			// campName
									"NPC_NorthernHero02",															// campUnit (NorthernHero02)
									0.0f,																			// fAggroWhenPlayerUnitCount
									0.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									null,																			// string Aggro trigger
									0.0f,																			// fAggroRunPatrol
									0.0f,																			// fAggroSatPatrol
									false,																			// bool afterAggro
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									1,
									null,
									0.0f,
									0.0f,
									boscSquad);
		// Arminius and Bosc Command Fort
		SwitchToTrigger(aggrotrig);
		// The rename is added to the aggro trigger, so it only takes effect when that trigger
		// fires.
		TriggerEffect_ArmyChangeName(2, boscSquad, 67969);
			// Bosc Camp: 	No_Inf_Axeman, No_Arc_Skirmisher, No_Cav_Horseman, No_Inf_Axeman, NPC_MercenaryDefender, NPC_MercenaryHealer, No_Arc_Skirmisher, No_Cav_Horseman
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"No_Inf_Axeman",																// campUnit (No_Inf_Axeman)
									30.0f,																			// fAggroWhenPlayerUnitCount
									6.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									2);
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"No_Inf_Axeman",																// campUnit (No_Inf_Axeman)
									90.0f,																			// fAggroWhenPlayerUnitCount
									6.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									3);
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"No_Arc_Skirmisher",															// campUnit (No_Arc_Skirmisher)
									240.0f,																			// fAggroWhenPlayerUnitCount
									6.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									2);
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"No_Cav_Horseman",																// campUnit (No_Cav_Horseman)
									300.0f,																			// fAggroWhenPlayerUnitCount
									9.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									3);
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"No_Inf_Axeman",																// campUnit (No_Inf_Axeman)
									300.0f,																			// fAggroWhenPlayerUnitCount
									6.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									4);		//defLvl
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"NPC_MercenaryDefender",														// campUnit (NPC_MercenaryDefender)
									360.0f,																			// fAggroWhenPlayerUnitCount
									7.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									5);
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"NPC_MercenaryHealer",															// campUnit (NPC_MercenaryHealer)
									390.0f,																			// fAggroWhenPlayerUnitCount
									10.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									2);
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"No_Arc_Skirmisher",															// campUnit (No_Arc_Skirmisher)
									390.0f,																			// fAggroWhenPlayerUnitCount
									6.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									4);
		UtilsCA_MakeCampAtLocForceArmy(2,																			// tribe
									null,																			// campName
									"No_Cav_Horseman",																// campUnit (No_Cav_Horseman)
									420.0f,																			// fAggroWhenPlayerUnitCount
									9.0f,																			// numUnits
									arminiusLocation,																// string location
									cSpawnerClass,																	// class spawnerClass
									XLoc(61),																		// int xLoc 
									ZLoc(54),																		// int zLoc
									"P1_VERMUNDR_IS_DEAD",															// string deactivateTrigger
									5);
	}
	/// <summary>
	/// Map positions are given in meters and converted to fractions of the map size.
	/// </summary>
	private float XLoc(int locationX)
	{
		return XMetersToFraction(locationX);
	}
	private float ZLoc(int locationZ)
	{
		return ZMetersToFraction(locationZ);
	}
}
