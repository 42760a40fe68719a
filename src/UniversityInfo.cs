/// <summary>
/// A university level's research speed bonus (0.2 shortens research to 1/1.2 of its time).
/// </summary>
public struct UniversityInfo
{
    public float ResearchAcc;
}
