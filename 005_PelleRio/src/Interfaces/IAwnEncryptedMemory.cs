namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnEncryptedMemory : IAwnMemory
    {
    }
}
