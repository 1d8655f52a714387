namespace CyneRa.PelleRio
{
    /// <summary>
    /// Use of a vehicle (stored as a character).
    /// </summary>
    public enum AwnVehicleUse
    {
    }
}
