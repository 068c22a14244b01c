/// <summary>
/// A terrain that the picker offers: its region and the terrain type that the map is laid in.
/// </summary>
public class TerrainData
{
	public string Region;
	public string BaseTerrain;
}

public enum TerrainPickerRegionType
{
}

public class AnimalCollective
{
}

public partial class RMScript : RandomMap
{
	/// <summary>
	/// Selects the named terrain, takes its region and lays the map in it. The picker's list is filled on the
	/// first call.
	/// </summary>
	void GetTerrain(string name)
	{
		if (!isTerrainPickerInitalized)
		{
			terrainList.Add("Greek Inland", new TerrainData { Region = "greek", BaseTerrain = "greek\\grass01" });
			isTerrainPickerInitalized = true;
		}
		selectedData = terrainList[name];
		region = selectedData.Region;
		SetBaseTerrain(selectedData.BaseTerrain);
	}
}
