namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnEncrypt
    {
        string CryptoMode { get; }

        void EncryptData(string rawData, out byte[] encodedData, out string clientKey);

        void EncryptFile(string fileInput, string fileOutput, out string clientKey);

        void LoadPublicKey(string[] pubKeyParts);
    }
}
