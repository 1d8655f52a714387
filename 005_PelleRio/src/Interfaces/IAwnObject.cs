using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnObject
    {
        IAwnHeader Header { get; set; }

        void SaveToStream(Stream s, bool force);

        Task SaveToStreamAsync(Stream s, bool force);

        Task SaveToStreamAsync(Stream s, bool force, CancellationToken cancellationToken);

        bool LoadFromStream(Stream s, bool force);

        Task<bool> LoadFromStreamAsync(Stream s, bool force);

        Task<bool> LoadFromStreamAsync(Stream s, bool force, CancellationToken cancellationToken);
    }
}
