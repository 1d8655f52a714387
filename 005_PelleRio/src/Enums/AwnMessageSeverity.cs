namespace CyneRa.PelleRio
{
    /// <summary>
    /// Severity of a message (stored as a character).
    /// </summary>
    public enum AwnMessageSeverity
    {
        Error = 'E',
        Fatal = 'F',
        Warning = 'W',
    }
}
