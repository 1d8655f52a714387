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
        _Repository.WriteLine("Connecting to server: " + Address);

        IPEndPoint serverAddress = new(IPAddress.Parse(Address), 23232);
        _Item = new(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        try
        {
            await _Item.ConnectAsync(serverAddress, cancellationToken).ConfigureAwait(false);
            _Repository.WriteLine("Connection established");
            OpenStreams();
            IsConnected = true;
        }
        catch (Exception ex)
        {
            _Repository.WriteLine(ex.ToString());
            if (UseBroadcasts)
                page.Reset();
        }
    }

    async Task IAwnAsyncService.Disconnect(CancellationToken cancellationToken)
    {
        using CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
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
            _Item?.Close();
            _Item = null;
            IsConnected = false;
            IsLoggedIn = false;
        }
    }

    async Task IAwnAsyncService.DoSimpleQuery(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos)
    {
        using CancellationTokenSource cts = new(TimeSpan.FromSeconds(20));
        await DoSimpleQueryAsync(referenceId, referenceData, queryTime, pos, cts.Token).ConfigureAwait(false);
    }

    async Task IAwnAsyncService.SendSimpleQuery(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos, CancellationToken cancellationToken)
    {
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
