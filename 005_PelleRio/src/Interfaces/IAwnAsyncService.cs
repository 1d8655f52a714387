using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnAsyncService : IAwnServiceProperties
    {
        bool IsConnected { get; }

        bool IsLoggedIn { get; }

        Task Connect(CancellationToken cancellationToken);

        Task Disconnect(CancellationToken cancellationToken);

        Task Logout(CancellationToken cancellationToken);

        Task DoSimpleQuery(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos);

        Task SendSimpleQuery(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos, CancellationToken cancellationToken);

        Task Send(IAwnObject anObject, CancellationToken cancellationToken);

        Task AnnounceAsync();

        Task AnnounceAsync(CancellationToken cancellationToken);

        Task<bool> ConnectAsync();

        Task<bool> ConnectAsync(CancellationToken cancellationToken);

        Task DisconnectAsync();

        Task DisconnectAsync(CancellationToken cancellationToken);

        Task DoSimpleQueryAsync(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos);

        Task DoSimpleQueryAsync(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos, CancellationToken cancellationToken);

        Task LoginAsync();

        Task LoginAsync(CancellationToken cancellationToken);

        Task LogoutAsync();

        Task LogoutAsync(CancellationToken cancellationToken);

        Task<IAwnSend> ReceiveAsync(bool sayReady);

        Task<IAwnSend> ReceiveAsync(bool sayReady, CancellationToken cancellationToken);

        Task SendAsync(IAwnSend e);

        Task SendAsync(IAwnSend e, CancellationToken cancellationToken);

        Task SendAsync(IAwnSend e, bool useSuppliedHeader);

        Task SendAsync(IAwnSend e, bool useSuppliedHeader, CancellationToken cancellationToken);

        Task SendAsync(IAwnSend e, string targetDLoc);

        Task SendAsync(IAwnSend e, string targetDLoc, CancellationToken cancellationToken);

        Task SayReadyAsync(AwnRepeat repeat, AwnDateTime since, bool force);

        Task SayReadyAsync(AwnRepeat repeat, AwnDateTime since, bool force, CancellationToken cancellationToken);
    }
}
