// Stands in for the game's engine, which can't be had here: the types and calls that the map script uses,
// plain. It records what the script asks of it (status texts, triggers, the calls that change the map) and
// computes only what the script reads back: variables, the scenario's players, areas and external objects,
// meter-to-fraction conversions and random numbers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

public enum GroupingRotationType
{
	None,
	Random
}

public enum ModifyProtoUnitFields
{
	Hitpoints,
	MinimumRange,
	HandAttackCrush,
	HandAttackHack,
	RangedAttackPierce
}

public class Vector<T>
{
	public T X;
	public T Z;

	public Vector(T x, T z)
	{
		X = x;
		Z = z;
	}
}

public class Class
{
	public readonly string mName;

	public Class(string name)
	{
		mName = name;
	}
}

public class Constraint
{
	public readonly string mName;

	public Constraint(string name)
	{
		mName = name;
	}
}

public class ClassDistanceConstraint : Constraint
{
	public ClassDistanceConstraint(string name, Class cls, float distance)
		: base(RandomMap.Call(name, cls.mName, distance))
	{
	}
}

/// <summary>
/// Something the script configures and then builds or places; its settings are kept as text for the record.
/// </summary>
public abstract class MapItem
{
	public readonly string mName;
	protected readonly List<string> mSettings = new List<string>();

	protected MapItem(string name)
	{
		mName = name;
	}

	protected void Set(string setting, params object[] values) => mSettings.Add(RandomMap.Call(setting, values));
	public void AddToClass(Class cls) => Set("class", cls.mName);
	protected virtual string Label => GetType().Name + " " + mName;
	public override string ToString() => Label + " [" + string.Join(", ", mSettings) + "]";
}

public class Area : MapItem
{
	public Vector<float> mCenter;

	public Area(string name) : base(name)
	{
	}

	public void SetAsPlayersArea(int player) => Set("player", player);
	public void SetSize(float min, float max) => Set("size", min, max);
	public void SetCoherence(float coherence) => Set("coherence", coherence);
	public void SetTerrainType(string terrain) => Set("terrain", terrain);
	public void SetMinBlobs(int count) => Set("minBlobs", count);
	public void SetMaxBlobs(int count) => Set("maxBlobs", count);
	public void SetToPlayerLoc(int player) => Set("atPlayerLoc", player);
	public void SetWarnFailure(bool warn) => Set("warnFailure", warn);
	public void SetQuest(bool quest) => Set("quest", quest);
	public void Build() => RandomMap.Current.AddArea(this);
}

public abstract class Placeable : MapItem
{
	protected Placeable(string name) : base(name)
	{
	}

	public void AddConstraint(Constraint constraint) => Set("constraint", constraint.mName);
	public void PlaceInArea(int player, Area area, int count) => Place(player, "in area " + area.mName, count);
	public void PlaceAtAreaLoc(int player, Area area, int count) => Place(player, "at centre of area " + area.mName, count);
	protected void Place(int player, string where, int count) => RandomMap.Current.Record($"Place {this} for player {player} {where} x{count}");
}

public class ObjectDef : Placeable
{
	public readonly int mID = RandomMap.Current.NextID();

	public ObjectDef(string name) : base(name)
	{
	}

	protected override string Label => base.Label + " #" + mID;
	public void SetQuestTargetIndicator(string effect) => Set("indicator", effect);
	public void PlaceAtLoc(int player, float x, float z) => Place(player, RandomMap.Call("at", x, z), 1);

	/// <summary>
	/// Fails, adding nothing, when the count is not above 0.
	/// </summary>
	public bool AddItem(string protoUnit, int count, float clusterDistance)
	{
		if (count <= 0)
			return false;
		Set("item", protoUnit, count, clusterDistance);
		return true;
	}
}

public class Grouping : Placeable
{
	public Grouping(string name, string file) : base(name)
	{
		Set("file", file);
	}

	public void SetGroupingPlaceOffMapOK(bool ok) => Set("placeOffMapOK", ok);
	public void SetRotationType(GroupingRotationType type) => Set("rotation", type);
	public void SetRotateUnitOrientations(bool rotate) => Set("rotateUnitOrientations", rotate);
}

/// <summary>
/// A trigger as the script created it: its flags, conditions and effects as text.
/// </summary>
public class Trigger
{
	public int mID;
	public string mName;
	public string mFlags;
	public readonly List<string> mConditions = new List<string>();
	public readonly List<string> mEffects = new List<string>();
}

public abstract class RandomMap
{
	// Map items record into the map that was created last on their thread.
	[ThreadStatic]
	internal static RandomMap Current;
	// A tile is this many meters on a side.
	const float cTileMeters = 2;

	// Set by the host before Main runs.
	public readonly Dictionary<string, object> Variables = new Dictionary<string, object>();
	// The record of the run.
	public readonly List<string> StatusTexts = new List<string>();
	public readonly List<string> MapCalls = new List<string>();
	public readonly List<Trigger> Triggers = new List<Trigger>();

	Trigger mCurrentTrigger;
	int mLastID;
	float mSizeX;
	float mSizeZ;
	readonly Dictionary<int, XElement> mPlayers = new Dictionary<int, XElement>();
	readonly Dictionary<string, Area> mAreas = new Dictionary<string, Area>();
	List<XElement> mExternalObjects = new List<XElement>();

	protected RandomMap()
	{
		Current = this;
	}

	public abstract void Main();

	internal static string Call(string name, params object[] args) =>
		name + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
	internal void Record(string call) => MapCalls.Add(call);
	internal int NextID() => ++mLastID;

	internal void AddArea(Area area)
	{
		mAreas[area.mName] = area;
		Record("Build " + area);
	}

	// ----- Scenario -----

	/// <summary>
	/// Reads the scenario: its size in meters, players, named areas (centre in meters) and external objects.
	/// </summary>
	public void InitializeFromScenario(string file)
	{
		XElement scenario = XElement.Load(file);
		mSizeX = (float)scenario.Attribute("sizeX");
		mSizeZ = (float)scenario.Attribute("sizeZ");
		foreach (XElement player in scenario.Elements("player"))
			mPlayers[(int)player.Attribute("id")] = player;
		foreach (XElement area in scenario.Elements("area"))
			mAreas[(string)area.Attribute("name")] = new Area((string)area.Attribute("name"))
			{
				mCenter = new Vector<float>((float)area.Attribute("x"), (float)area.Attribute("z"))
			};
		mExternalObjects = scenario.Elements("object").ToList();
		Record(Call("InitializeFromScenario", file));
	}

	public T VariableGet<T>(string name, T fallback) => Variables.TryGetValue(name, out object value) && value is T typed ? typed : fallback;
	public void SetStatusText(string text, float progress) => StatusTexts.Add(text);
	public void SetSkipBeautify(bool skip) => Record(Call("SetSkipBeautify", skip));
	public void SetBaseTerrain(string terrain) => Record(Call("SetBaseTerrain", terrain));
	public Area FindArea(string name) => mAreas.GetValueOrDefault(name);

	public int cNumberPlayers => mPlayers.Keys.DefaultIfEmpty().Max() + 1;
	public bool IsPlayerHuman(int player) => PlayerFlag(player, "human");
	public bool IsPlayerSpectator(int player) => PlayerFlag(player, "spectator");
	public string GetPlayerCivName(int player) => (string)mPlayers[player].Attribute("civ");
	bool PlayerFlag(int player, string flag) => mPlayers.TryGetValue(player, out XElement p) && ((bool?)p.Attribute(flag) ?? false);

	// Each external object is an <object> element with one attribute per value below.
	public int cNumberExternalObjects => mExternalObjects.Count;
	XAttribute ExternObj(int i, string name) => mExternalObjects[i].Attribute(name);
	public string ExternObjGetType(int i) => (string)ExternObj(i, "type") ?? "";
	public string ExternObjGetName(int i) => (string)ExternObj(i, "name") ?? "";
	public string ExternObjGetArea(int i) => (string)ExternObj(i, "area") ?? "";
	public string ExternObjGetData(int i) => (string)ExternObj(i, "data") ?? "";
	public int ExternObjGetTeam(int i) => (int?)ExternObj(i, "team") ?? 0;
	public int ExternObjGetCount(int i) => (int?)ExternObj(i, "count") ?? 0;
	public bool ExternObjGetForceToCenter(int i) => (bool?)ExternObj(i, "forceToCenter") ?? false;
	public bool ExternObjGetUseQuestTargetIndicator(int i) => (bool?)ExternObj(i, "useQuestTargetIndicator") ?? false;
	public bool ExternObjGetGroupingRotateUnitOrientations(int i) => (bool?)ExternObj(i, "rotateUnitOrientations") ?? false;
	public GroupingRotationType ExternObjGetGroupingRotationType(int i) =>
		Enum.Parse<GroupingRotationType>((string)ExternObj(i, "rotationType") ?? "None");

	// ----- Sizes and random numbers -----

	public float XMetersToFraction(float meters) => meters / mSizeX;
	public float ZMetersToFraction(float meters) => meters / mSizeZ;
	public float AreaTilesToFraction(int tiles) => tiles * cTileMeters * cTileMeters / (mSizeX * mSizeZ);
	public string GetTriggerLocationString(float x, float z) => FormattableString.Invariant($"{x},0,{z}");
	// Both ends are included.
	public static int RandInt(int min, int max) => Random.Shared.Next(min, max + 1);
	public static float RandFloat(float min, float max) => min + (float)Random.Shared.NextDouble() * (max - min);

	// ----- Armies -----

	public int CreateArmy(int player, string name)
	{
		int army = NextID();
		Record(Call("CreateArmy", player, name) + " = " + army);
		return army;
	}

	public void AddUnitsToArmy(int player, int army, int objectDefID) => Record(Call("AddUnitsToArmy", player, army, objectDefID));

	// ----- Triggers: each new one becomes current, and conditions and effects go to the current one -----

	public int CreateTrigger(string name, bool active = true, bool flag2 = false, bool flag3 = false, int priority = 0,
		bool flag5 = false, bool flag6 = false)
	{
		mCurrentTrigger = new Trigger { mID = Triggers.Count, mName = name, mFlags = Call("", active, flag2, flag3, priority, flag5, flag6) };
		Triggers.Add(mCurrentTrigger);
		return mCurrentTrigger.mID;
	}

	public void SwitchToTrigger(int trigger) => mCurrentTrigger = Triggers[trigger];
	public void SetTriggerRunImmediately(bool run) => mCurrentTrigger.mFlags += " runImmediately=" + run;
	public void AddTriggerEffect(string effect) => mCurrentTrigger.mEffects.Add(effect);
	public void SetTriggerEffectParam(string param, string value, bool flag) => mCurrentTrigger.mEffects[^1] += $" {param}={value}";
	public void SetTriggerEffectParamInt(string param, int value, bool flag) => SetTriggerEffectParam(param, value.ToString(), flag);
	void Condition(string name, params object[] args) => mCurrentTrigger.mConditions.Add(Call(name, args));
	void Effect(string name, params object[] args) => mCurrentTrigger.mEffects.Add(Call(name, args));

	public void TriggerCondition_Timer(float seconds) => Condition("Timer", seconds);
	public void TriggerCondition_TimerMs(float time) => Condition("TimerMs", time);
	public void TriggerCondition_TriggerNotFired(string trigger) => Condition("TriggerNotFired", trigger);
	public void TriggerCondition_QuestVarCheck(string var, string op, int value) => Condition("QuestVarCheck", var, op, value);
	public void TriggerCondition_QuestVarCompare(string var, string op, string other) => Condition("QuestVarCompare", var, op, other);
	public void TriggerCondition_TechStatusEquals(int player, int tech, int status) => Condition("TechStatusEquals", player, tech, status);
	public void TriggerCondition_PlayerIsBuilding(int player, string protoUnit, string op, int count) =>
		Condition("PlayerIsBuilding", player, protoUnit, op, count);
	public void TriggerCondition_PlayerUnitCount(int player, string protoUnit, string op, int count) =>
		Condition("PlayerUnitCount", player, protoUnit, op, count);
	public void TriggerCondition_PlayerResourceCount(int player, string resource, string op, int amount) =>
		Condition("PlayerResourceCount", player, resource, op, amount);

	public void TriggerEffect_FireEvent(int trigger) => Effect("FireEvent", trigger);
	public void TriggerEffect_QuestVarSet(string var, int value) => Effect("QuestVarSet", var, value);
	public void TriggerEffect_QuestVarCopy(string var, string from) => Effect("QuestVarCopy", var, from);
	public void TriggerEffect_QuestVarModify2(string var, string op, string other) => Effect("QuestVarModify2", var, op, other);
	public void TriggerEffect_QuestObjectiveComplete(int objective, string name) => Effect("QuestObjectiveComplete", objective, name);
	// The tech is its id or its name.
	public void TriggerEffect_SetTechStatus(int player, object tech, int status) => Effect("SetTechStatus", player, tech, status);
	public void TriggerEffect_GrantResources(int player, string resource, int amount) => Effect("GrantResources", player, resource, amount);
	public void TriggerEffect_SetPopulationLimit(int player, int limit) => Effect("SetPopulationLimit", player, limit);
	public void TriggerEffect_TrainingCampAddUnit(int player, string protoUnit, int limit) =>
		Effect("TrainingCampAddUnit", player, protoUnit, limit);
	public void TriggerEffect_ModifyProtounit(int player, string protoUnit, ModifyProtoUnitFields field, float value, string operation = null) =>
		Effect("ModifyProtounit", player, protoUnit, field, value, operation);
	public void TriggerEffect_ArmyChangeName(int player, int army, int nameID) => Effect("ArmyChangeName", player, army, nameID);
	public void TriggerEffect_ArmyCreateUnits(int player, int army, string protoUnit, int count, string location) =>
		Effect("ArmyCreateUnits", player, army, protoUnit, count, location);
	public void TriggerEffect_ArmyPatrol(int player, int army, List<string> locations) =>
		Effect("ArmyPatrol", player, army, string.Join(" > ", locations));
	public void TriggerEffect_AICreateDefendPlan(int player, int army, string plan, string location, int radius, int strength, int range) =>
		Effect("AICreateDefendPlan", player, army, plan, location, radius, strength, range);
}
