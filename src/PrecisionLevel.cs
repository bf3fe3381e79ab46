/// <summary>
/// One precision level as read from the level XML. A struct, so GameModeSelection can fill a new array
/// element by element.
/// </summary>
[System.Serializable]
public struct PrecisionLevel
{
    public int targetDistance;
    public int numberOfAmmo;
    public int reqScore;
    public bool useTimer;
    public int time;
    public int hardModeScore;
    public float breathMultiplier;
}
