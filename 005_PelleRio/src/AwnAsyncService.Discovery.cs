/*
 * Locates a manager and connects to it, alongside helpers that write an object under a timeout,
 * announce, and check connection and login. QueryAsync resets the client collection, can run
 * broadcast detection, then takes the found address and checks its version before connecting,
 * returning the connection state.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;

using System.Runtime.CompilerServices;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnAsyncService : IAwnAsyncService, IAwnServiceProperties
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task SendObject(IAwnObject value, CancellationToken cancellationToken)
        {
            // The write is bounded by this 20-second source, which is disposed once the await
            // completes.
            using var workerController = new CancellationTokenSource(TimeSpan.FromSeconds(20));
            await WriteObject(value, workerController.Token).ConfigureAwait(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task Announce(IAwnSend send, CancellationToken cancellationToken)
            => AnnounceAsync(cancellationToken);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task VerifyConnected(IAwnSend send, CancellationToken cancellationToken)
        {
            // Fails before the login check is attempted.
            if (!IsConnected)
                throw new AwnNotConnectedException();

            await VerifyLoggedIn(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Starts the NETMAN discovery process and searches for NETMAN service instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<bool> QueryAsync(CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
                return false;

            // The collection is replaced on every query that is not already cancelled.
            m_Collection = CyneRa.Objects.Prototype.RestartClient(typeof(AwnService), this);

            // Starts true so that, without broadcasts, the service connects straight to the
            // existing manager address.
            bool detected = true;
            if (UseBroadcasts)
            {
                // A manager found by an earlier query is reused without detecting again.
                if (!m_Broadcast.NetmanFound)
                {
                    m_Broadcast.Reset();
                    detected = await m_Broadcast.DetectNetmanAsync(cancellationToken).ConfigureAwait(false);
                }

                if (!m_Broadcast.NetmanFound)
                    return false;

                m_ManagerAddress = m_Broadcast.NetmanAddress;
                CheckNetmanVersion();
            }

            // False only when detection ran and reported failure.
            if (detected)
                await ConnectToManager(cancellationToken).ConfigureAwait(false);
            return IsConnected;
        }
    }
}
