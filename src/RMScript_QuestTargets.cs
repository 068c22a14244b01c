using System.Collections.Generic;

/// <summary>
/// What PlaceExternalObjects built, keyed by the external objects' names.
/// </summary>
public struct ExternalObjectSet
{
	public Dictionary<string, ObjectDef> ObjectList;
	public Dictionary<string, Grouping> GroupingList;
}

public partial class RMScript : RandomMap
{
	// Quest targets: by area name, the constraints and the place-at-center setting that PlaceExternalObjects
	// applies to what it places there.
	private Dictionary<string, List<Constraint>> mQuestTargetConstraints = new Dictionary<string, List<Constraint>>();
	private Dictionary<string, bool> mQuestTargetPlaceAtCenter = new Dictionary<string, bool>();

	void SetQuestTargetPlaceAtCenter(string areaName, bool placeAtCenter)
	{
		mQuestTargetPlaceAtCenter[areaName] = placeAtCenter;
	}
}
