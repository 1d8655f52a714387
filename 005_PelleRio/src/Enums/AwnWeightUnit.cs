namespace CyneRa.PelleRio
{
    /// <summary>
    /// Unit of a vehicle weight (stored as a character).
    /// </summary>
    public enum AwnWeightUnit
    {
    }
}
