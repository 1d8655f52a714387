namespace CyneRa.PelleRio
{
    /// <summary>
    /// Fuel of a vehicle (stored as a character).
    /// </summary>
    public enum AwnFuel
    {
    }
}
