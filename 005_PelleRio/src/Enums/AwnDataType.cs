namespace CyneRa.PelleRio
{
    /// <summary>
    /// How the data of a send object travels (stored as a character).
    /// </summary>
    public enum AwnDataType
    {
        Direct = 'D',
        File = 'F',
        EncryptedFile = 'E',
    }
}
