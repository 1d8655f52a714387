namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnPublicKeyHandler
    {
        string[] SignPublicKeyForNetmanDistribution(string[] keys, string[] signingKeys);

        bool IsSignedPublicKeyValid(string[] keys, string[] signingKeys);
    }
}
