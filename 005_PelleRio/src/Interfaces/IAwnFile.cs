namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnFile : IAwnData
    {
        bool DeleteFileOnDispose { get; set; }

        string FileName { get; set; }
    }
}
