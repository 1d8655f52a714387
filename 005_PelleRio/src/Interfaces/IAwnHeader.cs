using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnHeader
    {
        string DId { get; set; }

        string DLoc { get; set; }

        AwnHeaderId Id { get; set; }

        AwnDateTime Time { get; set; }

        string Version { get; set; }

        bool LoadFromStream(Stream stream);

        Task<bool> LoadFromStreamAsync(Stream inputStream);

        Task<bool> LoadFromStreamAsync(Stream inputStream, CancellationToken cancellationToken);

        void SaveToStream(Stream stream);

        Task SaveToStreamAsync(Stream outputStream);

        Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken);
    }
}
