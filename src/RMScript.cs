/*
 * Holds per-map state and static lookup tables for a random map script, places externally defined
 * objects into named areas, and builds one area per qualifying player. PlaceExternalObjects walks
 * every external object entry, resolves its area, team and data, applies any constraints and
 * center-placement flag stored per area name, then places either a proto ObjectDef or a Grouping.
 * CreatePlayerAreas builds areas named Player1, Player2 and so on in order, and marks each name
 * for center placement through SetQuestTargetPlaceAtCenter. The overloads fill in defaults and
 * call down to the four-argument version.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
   bool isMapSkirmish = false;

   //TerrainPicker
   bool isTerrainPickerInitalized = false;

   //Terrain Init
   TerrainData selectedData;
   string region = "greek";
   string questMapSize = "giant";

   // AOK Ported Code Dependencies
   int m_NextNuggetIndex = -1;
   bool areNuggetsLegendary = false;
   bool m_TODStarted = false;

   //new DE variables for initialization
   static Dictionary<string, int> dTechList = null;
   int m_TechStatusInactive = 1;

   static string[] m_CivPrefixArray = null;
   static string[] m_CivNameArray = null;
   static Dictionary<string, int> m_COMMON_UNITS = null;
   static Dictionary<string, int>[] m_CUSTOM_UNITS = null;
   static List<FactoryTechInfo>[] m_MILITARY_FACTORIES = null;
   static List<UnitTechInfo>[] m_MILITARY_UNITS = null;
   static string[,] m_SKIRMISH_GUARD_UNITS = null;
   static string[] m_SKIRMISH_HIGH_RESOURCES_UNIT = null;
   static string[] m_CONVERTING_PRIEST_UNITS = null;
   static string[] m_CUSTOM_SURVIVAL_UNIT = null;
   static string[] m_CUSTOM_SIEGE_BUILDING = null;
   static string[] m_CUSTOM_SIEGE_UNIT = null;
   static List<Dictionary<string, int>> m_NODE_CAPTURE_UNITS = null;
   static string[] m_WALL_UNITS = null;
   static List<MiscTechInfo>[] m_MISC_TECH = null;
   static Dictionary<string, List<int>> dAdvisorList = null;
   static List<MilestoneTechInfo>[] m_MILESTONE_TECH = null;

   //set to true after XS bootstrapping is completed
   bool _gtInitComplete = false;
   bool _gtPreInitComplete = false;
   bool m_MaxTroopCountSet = false;
   bool m_AttackManagementSet = false;
   int m_CurrentVillageID = 0;
   bool lotsOfResourcesMode = false;

   List<int> nodeCapturePlayers = null;
   List<List<int>> nodeCaptureTeams = null;
   int neutralNodePlayer = -1;
   string nodeCaptureVictoryNodeBuilding = null;
   string nodeCaptureResourceNodeBuilding = null;
   int victoryPointInterval = 0;
   int victoryPointsToWin = 0;

  const int nodeCaptureAnyEvilBigVictoryID = 104131;
	const int nodeCaptureAnyEvilNoUpgradesID = 104141;
	const int nodeCaptureAnyGoodHeroOnlyID = 104111;
	const int nodeCaptureAnyGoodOneTreasuryID = 104121;
	const int nodeCaptureAnyGoodNeverBehindID = 104101;
	const int nodeCaptureAllCoopEvilID = 104102;
	const int nodeCaptureAllNoTowersFallEvilID = 104104;
	const int nodeCaptureDefendMilestone01ID = 104103;

	Area AreaPlayer2LOC;
    /// <summary>
    /// Returns every proto and grouping definition it creates, keyed by entry name. An entry is
    /// added to the dictionaries even when its count is zero; placement happens only for a positive
    /// count. Dictionary.Add throws if two proto entries, or two group entries, share a name.
    /// </summary>
    ExternalObjectSet PlaceExternalObjects(Class questTargetClass,
                                           float clusterDistance)
    {
       ExternalObjectSet result = default(ExternalObjectSet);
       // Both dictionaries are created before the loop, so the caller gets empty dictionaries
       // rather than null when no entry qualifies.
       result.ObjectList = new Dictionary<string, ObjectDef>();
       result.GroupingList = new Dictionary<string, Grouping>();

       for (int i = 0; i < cNumberExternalObjects; i++)
       {
          string areaName = ExternObjGetArea(i);
          Area area = FindArea(areaName);
          // ReferenceEquals tests for null without going through any equality operator Area may
          // define. Entries whose area name matches no area are skipped.
          if (ReferenceEquals(area, null))
             continue;

          int player = ExternObjGetTeam(i);
          // Entries with a negative team are skipped.
          if (player < 0)
             continue;

          string data = ExternObjGetData(i);
          if (data == "")
             continue;

          List<Constraint> constraints = null;
          // When the area has no stored constraints, TryGetValue leaves constraints null, and the
          // constraint loops below are skipped.
          mQuestTargetConstraints.TryGetValue(areaName,
                                              out constraints);
          bool placeAtCenter = ExternObjGetForceToCenter(i);
          // The entry's own force-to-center flag takes precedence. The per-area setting is looked
          // up only when that flag is false, and a missing key leaves the flag false.
          if (!placeAtCenter)
             mQuestTargetPlaceAtCenter.TryGetValue(areaName,
                                                   out placeAtCenter);

          string objectType = ExternObjGetType(i);
          string objectName = ExternObjGetName(i);
          // Entry types other than "proto" and "group" produce nothing.
          if (objectType == "proto")
          {
             ObjectDef objectDef = new ObjectDef(objectName);
             result.ObjectList.Add(objectName,
                                   objectDef);
             int count = ExternObjGetCount(i);
             if (count > 0)
             {
                if (ExternObjGetUseQuestTargetIndicator(i))
                   objectDef.SetQuestTargetIndicator("Effects\\GamePlay\\Highlight\\Highlight.xml");
                // The data string is added as a single item with the given cluster distance. The
                // definition is placed only if AddItem returns true.
                if (objectDef.AddItem(data,
                                      1,
                                      clusterDistance))
                {
                   if (!ReferenceEquals(questTargetClass, null))
                      objectDef.AddToClass(questTargetClass);
                   if (constraints != null)
                      foreach (Constraint constraint in constraints)
                         objectDef.AddConstraint(constraint);
                   // Either places all count copies at the area's location or scatters them within
                   // the area.
                   if (placeAtCenter)
                      objectDef.PlaceAtAreaLoc(player,
                                               area,
                                               count);
                   else
                      objectDef.PlaceInArea(player,
                                            area,
                                            count);
                }
             }
          }
          else
             if (objectType == "group")
             {
                Grouping grouping = new Grouping(objectName,
                                                 data);
                // This is set before the count check, so every grouping allows off-map placement,
                // placed or not.
                grouping.SetGroupingPlaceOffMapOK(true);
                result.GroupingList.Add(objectName,
                                        grouping);
                int count = ExternObjGetCount(i);
                if (count > 0)
                {
                   if (!ReferenceEquals(questTargetClass, null))
                      grouping.AddToClass(questTargetClass);
                   grouping.SetRotationType(ExternObjGetGroupingRotationType(i));
                   grouping.SetRotateUnitOrientations(ExternObjGetGroupingRotateUnitOrientations(i));
                   if (constraints != null)
                      foreach (Constraint constraint in constraints)
                         grouping.AddConstraint(constraint);
                   if (placeAtCenter)
                      grouping.PlaceAtAreaLoc(player,
                                              area,
                                              count);
                   else
                      grouping.PlaceInArea(player,
                                           area,
                                           count);
                }
             }
       }
       return result;
    }

    void CreatePlayerAreas(Class playerAreaClass,
                           int tiles,
                           bool debug,
                           bool ignoreAI)
    {
       // Area numbering is kept apart from the player number because skipped players leave no gap.
       // For example, with ignoreAI true and player 2 an AI among players 1 to 3, player 1 gets
       // Player1 and player 3 gets Player2.
       int index = 1;
       // One tile count is converted once and used as both minimum and maximum size, so every
       // player area targets the same size.
       float size = AreaTilesToFraction(tiles);
       // Starts at 1, so player 0 never gets an area.
       for (int i = 1; i < cNumberPlayers; i++)
          if (!ignoreAI || IsPlayerHuman(i))
             if (!IsPlayerSpectator(i))
             {
                Area area = new Area("Player" + index);
                index++;
                area.SetAsPlayersArea(i);
                area.SetSize(size, size);
                area.AddToClass(playerAreaClass);
                area.SetCoherence(1.0f);
                if (debug)
                   area.SetTerrainType("greek\\citytile01_df");
                area.SetMinBlobs(1);
                area.SetMaxBlobs(1);
                area.SetToPlayerLoc(i);
                area.SetWarnFailure(false);
                area.SetQuest(true);
                area.Build();
                // index has already been incremented, so index - 1 is the number this area was
                // named with.
                SetQuestTargetPlaceAtCenter("Player" + (index - 1),
                                            true);
             }
    }

    void CreatePlayerAreas(Class playerAreaClass,
                           int tiles,
                           bool debug)
    {
       // By default only human, non-spectator players get areas.
       CreatePlayerAreas(playerAreaClass,
                         tiles,
                         debug,
                         true);
    }

    void CreatePlayerAreas(Class playerAreaClass,
                           int tiles)
    {
       // The debug terrain is off by default.
       CreatePlayerAreas(playerAreaClass,
                         tiles,
                         false);
    }
}
