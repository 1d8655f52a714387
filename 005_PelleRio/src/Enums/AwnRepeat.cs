namespace CyneRa.PelleRio
{
    /// <summary>
    /// Repetition mode of a service (stored as a character).
    /// </summary>
    public enum AwnRepeat
    {
        Last = '0',
        AllSince = '1',
    }
}
