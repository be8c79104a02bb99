namespace solvaFen.Enums.Voreinstellungen;
/// <summary>
/// how a preset menu forces its resource; no value is named by the callers yet
/// </summary>
public enum ForceType
{
}
