using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnAsyncBroadcast
    {
        IPAddress? NetmanAddress { get; }

        bool NetmanFound { get; }

        string? NetmanVersion { get; }

        Task<bool> DetectNetmanAsync();

        Task<bool> DetectNetmanAsync(CancellationToken cancellationToken);

        void Reset();
    }
}
