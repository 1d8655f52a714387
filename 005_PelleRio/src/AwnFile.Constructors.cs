using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio;

public partial class AwnFile
{
    public AwnFile()
    {
    }

    public AwnFile(string fileName)
    {
        FileName = fileName;
    }

    public AwnFile(IAwnData copySource) : base(copySource)
    {
        if (copySource is IAwnFile file)
        {
            m_Mapping = file.DeleteFileOnDispose;
        }
    }
}
