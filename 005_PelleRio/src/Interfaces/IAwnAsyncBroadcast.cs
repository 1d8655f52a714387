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

        /// <summary>
        /// The network manager's whole reply, empty before one is found.
        /// </summary>
        string? Bin { get; }

        Task<bool> DetectNetmanAsync();

        Task<bool> DetectNetmanAsync(CancellationToken cancellationToken);

        void Reset();
    }
}
