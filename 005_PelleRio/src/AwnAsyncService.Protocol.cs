using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using PelleRio.Net.Classes;
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Filter;

namespace CyneRa.PelleRio;

/// <summary>
/// The service's ready and send tasks, the checks made before connecting, and the helpers that
/// open the streams, write objects and build queries.
/// </summary>
public sealed partial class AwnAsyncService : IAwnAsyncService, IAwnServiceProperties
{
    #region Methods

    /// <summary>
    /// Sends the ready object to the network manager, unless it was sent already and force is false.
    /// </summary>
    /// <param name="repeat"></param>
    /// <param name="since"></param>
    /// <param name="force"></param>
    /// <returns></returns>
    public async Task SayReadyAsync(AwnRepeat repeat, AwnDateTime since, bool force)
    {
        using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        await SayReadyAsync(repeat, since, force, cts.Token).ConfigureAwait(false);
    }

    /// <summary>
    /// Sends the ready object to the network manager, unless it was sent already and force is false.
    /// </summary>
    /// <param name="repeat"></param>
    /// <param name="since"></param>
    /// <param name="force"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task SayReadyAsync(AwnRepeat repeat, AwnDateTime since, bool force, CancellationToken cancellationToken)
    {
        await SendReady(force, repeat, since, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// [No Strong References]
    /// The task indicator that sending message both compiled and dynamic-loaded through
    /// UDP/TCP connect. If you want to send a dynamically compiled object, please refer
    /// to AwnCompiler class to create one.
    /// </summary>
    /// <param name="send">
    /// The object to send.
    /// </param>
    /// <param name="targetDLoc"></param>
    /// <returns></returns>
    public async Task SendAsync(IAwnSend send, string targetDLoc)
    {
        using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        await SendAsync(send, targetDLoc, cts.Token).ConfigureAwait(false);
    }

    /// <summary>
    /// [No Strong References]
    /// The task indicator that sending message both compiled and dynamic-loaded through
    /// UDP/TCP connect. If you want to send a dynamically compiled object, please refer
    /// to AwnCompiler class to create one.
    /// </summary>
    /// <param name="send">
    /// The object to send.
    /// </param>
    /// <param name="targetDLoc"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task SendAsync(IAwnSend send, string targetDLoc, CancellationToken cancellationToken)
    {
        send.Header = Header;
        send.Header.DLoc = targetDLoc;
        send.Header.Time = new AwnDateTime();
        send.Header.Id = AwnHeaderId.SendId;
        await SendAsync(send, true, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Check and assert if service is supported.
    /// </summary>
    void CheckNetmanVersion()
    {
        if (m_Broadcast.NetmanVersion[0] < '5')
        {
            AwnMessage message = new AwnMessage();
            message.Severity = AwnMessageSeverity.Fatal;
            message.Number = 0x07;
            message.Text = TemplateStateFilter.InstantiateWorker(562) + m_Broadcast.NetmanVersion;
            throw new AwnMessageException(message);
        }
    }

    /// <summary>
    /// Checks that the service's properties are set.
    /// </summary>
    void CheckProperties()
    {
        if (m_ServiceHeader.DId.Length == 0)
            throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(674));
        if (m_ServiceHeader.DLoc.Length == 0)
            throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(684));
        if (m_LoginObject.RateMapper().Length == 0)
            throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(696));
        if (m_LoginObject.DIQuality == AwnDIQuality.NoSave && m_LoginObject.DOQuality == AwnDOQuality.NoCreate)
            throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(724));
        if (m_LoginObject.License.Length == 0)
            throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(766));
    }

    private async Task ConnectToManager(CancellationToken cancellationToken)
    {
        await ((IAwnAsyncService)this).Connect(cancellationToken).ConfigureAwait(false);
    }

    #region Environment Processors

    /// <summary>
    /// Open the streams over the connected socket.
    /// </summary>
    void OpenStreams()
    {
        NetworkStream? netStream = default;

        try
        {
            if (m_Socket == null)
                return;

            netStream = new NetworkStream(m_Socket, FileAccess.ReadWrite, false);
            m_PassiveClient = new PassiveClient(this, netStream, m_Debug);
            m_OutputStream = new BufferedStream(netStream);
        }
        catch (IOException e) { m_Debug.WriteLine(e.Message); throw; }
    }

    /// <summary>
    /// Writes an object to the network manager.
    /// </summary>
    /// <returns></returns>
    async Task WriteObject(IAwnObject anObject, CancellationToken cancellationToken)
    {
        await new AwnSendWorker(this, anObject, cancellationToken);
    }

    /// <summary>
    /// Checks that the service is connected and logged in.
    /// </summary>
    /// <returns></returns>
    private async Task VerifyLoggedIn(CancellationToken cancellationToken)
    {
        await new AwnVerifyWorker(this, cancellationToken);
    }

    /// <summary>
    /// Query the remote host.
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    async Task QueryManager(CancellationToken cancellationToken)
    {
        await new AwnQueryWorker(this, cancellationToken);
    }

    /// <summary>
    /// Connect or listen to the remote target.
    /// </summary>
    /// <param name="cancellationToken">
    /// Cancel async-task.
    /// </param>
    /// <returns></returns>
    private async Task ConnectOrListen(CancellationToken cancellationToken)
    {
    }

    #endregion

    #region send fundamental frames

    AwnSend CreateQuery(AwnReferenceId i, string targetAsShortcut, AwnDateTime at, int position)
    {
        string dLocId;

        AwnSend netMessage;
        AwnHeader requestHeader;

        AwnReference r;

        netMessage = new AwnSend();
        requestHeader = new AwnHeader(m_ServiceHeader);
        r = new AwnReference();

        switch (i)
        {
            case AwnReferenceId.Config:
            case AwnReferenceId.Storage:
            case AwnReferenceId.Extension:
            case AwnReferenceId.Release:
            case AwnReferenceId.Status:
            case AwnReferenceId.IAP:
            case AwnReferenceId.KeyTransmission:
            case AwnReferenceId.M2M:
            case AwnReferenceId.Config2:
                break;
            default:
                if ((int)i < '1' || (int)i > '5')
                    throw new AwnIllegalQueryException(TemplateStateFilter.InstantiateWorker(784) + i.ToString());
                break;
        }

        if (string.IsNullOrEmpty(targetAsShortcut))
            dLocId = TemplateStateFilter.InstantiateWorker(820);
        else if (targetAsShortcut.StartsWith(TemplateStateFilter.InstantiateWorker(814)))
            dLocId = TemplateStateFilter.InstantiateWorker(820);
        else if (targetAsShortcut.StartsWith(TemplateStateFilter.InstantiateWorker(236)))
            dLocId = TemplateStateFilter.InstantiateWorker(872);
        else
            dLocId = targetAsShortcut;

        try
        {
            requestHeader.Time = at;

            requestHeader.Id = AwnHeaderId.SendId;

            netMessage.Header = requestHeader;

            r.SetIdAndReference(i, dLocId);
            netMessage.Reference = r;

            netMessage.Operation = AwnOperation.Query;

            netMessage.Pos = position;

            return netMessage;
        }
        catch
        {
            throw new AwnIllegalQueryException();
        }
    }

    async Task SendData(IAwnSend send, CancellationToken cancellationToken)
    {
        await new AwnDefineWorker(this, send, cancellationToken);
    }

    #endregion

    #endregion
}
