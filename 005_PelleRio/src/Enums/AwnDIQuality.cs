namespace CyneRa.PelleRio
{
    /// <summary>
    /// Input quality of a service (stored as a character).
    /// </summary>
    public enum AwnDIQuality
    {
        NoSave = '0',
    }
}
