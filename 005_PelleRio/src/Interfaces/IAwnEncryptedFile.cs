namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnEncryptedFile : IAwnFile
    {
    }
}
