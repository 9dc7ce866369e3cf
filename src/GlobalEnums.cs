/// <summary>
/// Two global enums: the obsolete CurvyInitialUpDefinition, and WaterQuality with levels from Low =
/// 0 to High = 2.
/// </summary>
[System.Obsolete]
public enum CurvyInitialUpDefinition
{
	ControlPoint = 0,
	MinAxis = 1,
}

public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0,
}
