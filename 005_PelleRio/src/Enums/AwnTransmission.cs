namespace CyneRa.PelleRio
{
    /// <summary>
    /// Transmission of a vehicle (stored as a character).
    /// </summary>
    public enum AwnTransmission
    {
    }
}
