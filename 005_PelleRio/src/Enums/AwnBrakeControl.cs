namespace CyneRa.PelleRio
{
    /// <summary>
    /// Control of a vehicle brake (stored as a character).
    /// </summary>
    public enum AwnBrakeControl
    {
    }
}
