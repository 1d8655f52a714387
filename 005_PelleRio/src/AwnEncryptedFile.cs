using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio;

/// <summary>
/// A file whose content is sent encrypted.
/// </summary>
public sealed class AwnEncryptedFile : AwnFile, IAwnEncryptedFile
{
    public AwnEncryptedFile()
    {
    }

    public AwnEncryptedFile(string fileName) : base(fileName)
    {
    }

    public AwnEncryptedFile(IAwnData copySource) : base(copySource)
    {
    }

    public override object Clone()
    {
        return new AwnEncryptedFile((IAwnData)this);
    }
}
