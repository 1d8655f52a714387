namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnDecrypt
    {
        string DecryptData(string encryptingIV, byte[] encryptedBytes);

        void DecryptFile(string encryptingIV, string sourceFilePath, string outputFilePath);

        void LoadPrivateKey(string[] rsaPrivateKeys);
    }
}
