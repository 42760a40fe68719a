/// <summary>
/// Declares the CalTimer enum, whose one member SEC_ONE_MINUTE equals 60.
/// </summary>
public static class DataTimer
{
    public enum CalTimer
    {
        SEC_ONE_MINUTE = 60,
    }
}
