namespace CyneRa.PelleRio
{
    /// <summary>
    /// Axle of a vehicle brake (stored as a character).
    /// </summary>
    public enum AwnAxle
    {
    }
}
