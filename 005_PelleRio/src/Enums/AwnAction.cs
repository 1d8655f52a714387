namespace CyneRa.PelleRio
{
    /// <summary>
    /// Action of a login object (stored as a character).
    /// </summary>
    public enum AwnAction
    {
        Announce = 'A',
        Login = 'L',
        Logoff = 'O',
        Query = 'Q',
        Query2 = 'R',
    }
}
