/*
 * Implements the asynchronous client interface explicitly, so these members are reachable only
 * through an IAwnAsyncService reference. Connect opens an IPv4 TCP socket to the configured
 * address on port 23232 and sets IsConnected only once the streams are open. Logout clears the
 * socket and both state flags. The two send methods require IsConnected and IsLoggedIn before
 * building an AwnSend and passing it to SendAsync.
 */
using System.Net;
using System.Net.Sockets;
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio;

public sealed partial class AwnAsyncService : IAwnAsyncService, IAwnServiceProperties
{
    async Task IAwnAsyncService.Connect(CancellationToken cancellationToken)
    {
        CheckProperties();
        m_Debug.WriteLine("Connecting to server: " + Address);

        // IPAddress.Parse runs before the try, so a host name or malformed address throws
        // FormatException to the caller instead of being logged.
        IPEndPoint serverAddress = new(IPAddress.Parse(Address), 23232);
        m_Socket = new(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        try
        {
            await m_Socket.ConnectAsync(serverAddress, cancellationToken).ConfigureAwait(false);
            m_Debug.WriteLine("Connection established");
            OpenStreams();
            IsConnected = true;
        }
        catch (Exception ex)
        {
            // The exception is logged and swallowed, so the task completes normally and callers
            // must check IsConnected to learn whether it worked.
            m_Debug.WriteLine(ex.ToString());
            if (UseBroadcasts)
                m_Broadcast.Reset();
        }
    }

    async Task IAwnAsyncService.Disconnect(CancellationToken cancellationToken)
    {
        using CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        // The linked source cancels on whichever comes first: the caller's token or twenty
        // seconds.
        cts.CancelAfter(TimeSpan.FromSeconds(20));
        await DisconnectAsync(cts.Token).ConfigureAwait(false);
    }

    async Task IAwnAsyncService.Logout(CancellationToken cancellationToken)
    {
        try
        {
            if (IsConnected && IsLoggedIn)
                await LogoutAsync(cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            // This runs even when LogoutAsync throws or is skipped, so the service ends
            // disconnected and logged out either way.
            m_Socket?.Close();
            m_Socket = null;
            IsConnected = false;
            IsLoggedIn = false;
        }
    }

    async Task IAwnAsyncService.DoSimpleQuery(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos)
    {
        using CancellationTokenSource cts = new(TimeSpan.FromSeconds(20));
        // There is no caller token here, so the twenty-second timer is the only cancellation.
        await DoSimpleQueryAsync(referenceId, referenceData, queryTime, pos, cts.Token).ConfigureAwait(false);
    }

    async Task IAwnAsyncService.SendSimpleQuery(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos, CancellationToken cancellationToken)
    {
        // The connection is checked first, so a service that is neither connected nor logged in
        // reports AwnNotConnectedException.
        if (!IsConnected)
            throw new AwnNotConnectedException();
        if (!IsLoggedIn)
            throw new AwnNotLoggedInException();

        AwnSend send = CreateQuery(referenceId, referenceData, queryTime, pos);
        await SendAsync(send, true, cancellationToken).ConfigureAwait(false);
    }

    async Task IAwnAsyncService.Send(IAwnObject anObject, CancellationToken cancellationToken)
    {
        if (!IsConnected)
            throw new AwnNotConnectedException();
        if (!IsLoggedIn)
            throw new AwnNotLoggedInException();

        var send = ToSend(anObject);
        await SendAsync(send, cancellationToken: cancellationToken).ConfigureAwait(false);
    }
}
