using System.IO;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnMemory : IAwnData
    {
        MemoryStream MemoryData { get; set; }
    }
}
