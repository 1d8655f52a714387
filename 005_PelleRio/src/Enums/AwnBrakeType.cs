namespace CyneRa.PelleRio
{
    /// <summary>
    /// Type of a vehicle brake (stored as a character).
    /// </summary>
    public enum AwnBrakeType
    {
    }
}
