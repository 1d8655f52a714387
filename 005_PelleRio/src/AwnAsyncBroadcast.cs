/*
 * Discovers a NETMAN daemon over UDP. Each detection run lists the local IPv4 addresses and opens
 * one UDP socket per address plus one aimed at loopback, or one on any address when none are
 * found. Each socket sends the request datagram to port 23232, either as a broadcast or to
 * loopback, and then all sockets are listened to in parallel. The first reply starting with
 * "AWN-NETMAN|" is parsed by UpdateState into the public properties, which then stay fixed until
 * Reset clears them. GetInstance hands out one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using CyneRa.PelleRio;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio;

/// <summary>
/// AWN Asynchronous broadcast methods.
/// </summary>
public sealed partial class AwnAsyncBroadcast : IAwnAsyncBroadcast
{
    /** <inheritdoc /> */
    public IPAddress? NetmanAddress
    {
        // Written only by UpdateState and Reset; Reset sets IPAddress.None rather than null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private set;
    }

    /** <inheritdoc /> */
    public bool NetmanFound
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private set;
    }

    /** <inheritdoc /> */
    public string? NetmanVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private set;
    }

    /** <inheritdoc /> */
    public string? Bin
    {
        // Holds the whole reply text that UpdateState accepted.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private set;
    }

    /// <summary>
    /// Length of the "|V:" and "|A:" markers, so adding it to a marker's index skips to the value
    /// after it.
    /// </summary>
    private const int ValueOffset = 3;

    private const string NetmanPrefix = "AWN-NETMAN";
    /// <summary>
    /// UDP destination port for both broadcast and loopback requests.
    /// </summary>
    private const int BroadcastPort = 23232;
    private const string RequestMessage = "AWN-REQUEST";

    /// <summary>
    /// Guards creation of _instance in GetInstance; the static constructor sets it so it exists
    /// before any call.
    /// </summary>
    private static readonly object SyncRoot;
    private static AwnAsyncBroadcast? _instance;

    private readonly IAwnDebug? _debug;
    private readonly ArraySegment<byte> _request;

    /// <summary>
    /// <para lang="en">Constructor</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static AwnAsyncBroadcast()
    {
        SyncRoot = new object();
    }

    /// <summary>
    /// <para lang="en">Detects if the NETMAN daemon is running.</para>
    /// <para lang="ro">Detectează dacă daemon-ul NETMAN rulează.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<bool> DetectNetmanAsync()
    {
        // Caps the whole detection at 20 seconds, though each socket's receive also gives up after
        // 3 seconds on its own.
        using var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(20));

        var found = await DetectNetmanAsync(cancellationTokenSource.Token).ConfigureAwait(false);

        return found;
    }

    /// <summary>
    /// <para lang="en">Detects if the NETMAN daemon is running with a supplied <see cref="CancellationToken" />.</para>
    /// <para lang="ro">Detectează dacă daemon-ul NETMAN rulează, cu un <see cref="CancellationToken" /> furnizat.</para>
    /// </summary>
    /// <param name="cancellationToken">
    /// <para lang="en"><see cref="CancellationToken" /> for cancelling the operation.</para>
    /// <para lang="ro"><see cref="CancellationToken" /> pentru anularea operațiunii.</para>
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<bool> DetectNetmanAsync(CancellationToken cancellationToken)
    {
        var addresses = GetLocalAddresses();

        var sockets = await CreateSocketsAsync(addresses, cancellationToken).ConfigureAwait(false);

        var found = await WaitForResponseAsync(sockets, cancellationToken).ConfigureAwait(false);

        // Sockets are released only after waiting ends, because replies are read on the same
        // sockets that sent the request; null entries are sockets whose creation failed.
        foreach (var s in sockets)
        {
            s?.Dispose();
        }

        return found;
    }

    /// <summary>
    /// <para lang="en">Resets current state of NETMAN broadcast detection.</para>
    /// <para lang="ro">Resetează starea informațiilor de broadcast al daemon-ului NETMAN, descoperite curent.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Reset()
    {
        // Clearing NetmanFound lets the next reply be stored, since UpdateState ignores a state
        // equal to the current one.
        NetmanFound = false;
        NetmanVersion = string.Empty;
        NetmanAddress = IPAddress.None;
        Bin = string.Empty;
    }

    /// <summary>
    /// <para lang="en">Gets the shared instance.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnAsyncBroadcast GetInstance(IAwnDebug? debug)
    {
        // Double-checked locking: the unlocked test skips the lock once the instance exists, and
        // ??= inside the lock stops two racing threads from each building one. The debug argument
        // only matters on the call that creates the instance.
        if (_instance == null)
        {
            lock (SyncRoot)
            {
                _instance ??= new AwnAsyncBroadcast(debug);
            }
        }

        return _instance;
    }

    /// <summary>
    /// <para lang="en">Lists the IPv4 addresses of the network interfaces that are not down.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private IList<IPAddress> GetLocalAddresses()
    {
        List<IPAddress> result = [];

        try
        {
            foreach (var network in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Every status except Down is included, so an up loopback interface adds its IPv4
                // address, and CreateSocketAsync then aims that socket at loopback.
                if (network.OperationalStatus != OperationalStatus.Down)
                {
                    foreach (var adapter in network.GetIPProperties().UnicastAddresses)
                    {
                        if (adapter.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            _debug?.WriteLine($"Local IP Address: {adapter.Address}");
                            result.Add(adapter.Address);
                        }
                    }
                }
            }
        }
        catch (Exception error)
        {
            // A failure is logged and the addresses gathered so far are returned; an empty list
            // makes CreateSocketsAsync fall back to a socket on IPAddress.Any.
            _debug?.WriteLine("Error enumerating network interfaces: " + error.Message, true);
        }

        _debug?.WriteLine("Local IP Addresses Count: " + result.Count);

        return result;
    }

    /// <summary>
    /// <para lang="en">Waits for a NETMAN reply on a socket.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private async Task<bool> ReceiveResponseAsync(
        Socket? s,
        CancellationToken cancellationToken)
    {
        var state = false;

        if (cancellationToken.IsCancellationRequested)
        {
            return state;
        }

        try
        {
            // Each socket waits at most 3 seconds; this token, not the caller's, goes to
            // ReceiveFromAsync, and its expiry ends in the OperationCanceledException handler.
            using var timeout = new CancellationTokenSource(3_000);
            var token = timeout.Token;

            var buffer = new byte[512];
            var segment = new ArraySegment<byte>(buffer);
            var ipEndPoint = new IPEndPoint(IPAddress.Any, 0);

            // Only one datagram is read per socket; one that does not start with "AWN-NETMAN|"
            // ends this socket's wait with false.
            var result =
                await s.ReceiveFromAsync(segment, SocketFlags.None, ipEndPoint, token)
                    .ConfigureAwait(false);

            if (result.ReceivedBytes > 0)
            {
                var received = Encoding.ASCII.GetString(buffer, 0, result.ReceivedBytes);

                _debug?.WriteLine(result.RemoteEndPoint?.ToString() + "|" + received, true);

                if (received.StartsWith("AWN-NETMAN|"))
                {
                    var endpoint = result.RemoteEndPoint;
                    // UpdateState can throw when the address field does not parse; the general
                    // catch below then logs it and false is returned.
                    UpdateState(true, endpoint as IPEndPoint, received);

                    state = true;
                    return state;
                }
            }
        }
        catch (OperationCanceledException)
        {
            _debug?.WriteLine($"Start Issue Broadcast Received => \"{s}\"");
        }
        catch (SocketException error)
        {
            _debug?.WriteLine($"Start Issue Broadcast Failed => \"{s?.LocalEndPoint}\":{error.ErrorCode}|{error.Message}");

            // The pause uses the caller's token, so a cancellation here leaves the method as
            // OperationCanceledException, which WaitForResponseAsync's catch turns into false.
            await Task.Delay(3_000, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception error)
        {
            _debug?.WriteLine("ERROR [IPC BROADCAST]\r\n" + error, true);
        }

        state = false;

        return state;
    }

    /// <summary>
    /// <para lang="en">Listens on all sockets until one of them gets a NETMAN reply or all have completed.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private async Task<bool> WaitForResponseAsync(
        IList<Socket?> sockets,
        CancellationToken cancellationToken)
    {
        var state = false;

        try
        {
            List<Task<bool>> tasks = [];

            foreach (var s in sockets)
            {
                if (s == null)
                {
                    continue;
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    state = false;
                    return state;
                }

                // All receives start before any is awaited, so every socket is listened to at the
                // same time.
                tasks.Add(ReceiveResponseAsync(s, cancellationToken));
            }

            while (tasks.Count > 0 && !state)
            {
                // WaitAsync lets the caller's token end the wait even though the receives only
                // watch their own 3-second timeouts; a cancellation throws and the catch below
                // returns false.
                var done = await Task.WhenAny(tasks).WaitAsync(cancellationToken).ConfigureAwait(false);

                // Removing the finished task keeps WhenAny from returning it again; the loop stops
                // at the first true or once every receive has ended with false.
                tasks.Remove(done);
                state = await done.ConfigureAwait(false);
            }

            return state;
        }
        catch (Exception error)
        {
            _debug?.WriteLine("Restart Issue Broadcast Error =>\r\n" + error, true);
        }

        state = false;

        return state;
    }

    /// <summary>
    /// <para lang="en">Creates the broadcast sockets for loopback and for each local address.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private async Task<IList<Socket?>> CreateSocketsAsync(
        IList<IPAddress>? addresses,
        CancellationToken cancellationToken)
    {
        var configuration = new List<Socket?>();

        // A null address makes CreateSocketAsync bind to any address and send to loopback, so a
        // daemon on this host is asked even without usable interfaces.
        var localhost = await CreateSocketAsync(null, cancellationToken).ConfigureAwait(false);

        configuration.Add(localhost);

        if (addresses is { Count: > 0 })
        {
            foreach (var address in addresses)
            {
                var current = await CreateSocketAsync(address, cancellationToken).ConfigureAwait(false);

                configuration.Add(current);
            }
        }
        else
        {
            // With no local addresses found, one socket bound to IPAddress.Any still sends the
            // broadcast.
            var any = await CreateSocketAsync(IPAddress.Any, cancellationToken).ConfigureAwait(false);

            configuration.Add(any);
        }

        return configuration;
    }

    /// <summary>
    /// <para lang="en">Creates a socket bound to the given address and sends the request from it.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private async Task<Socket?> CreateSocketAsync(
        IPAddress? localAddress,
        CancellationToken cancellationToken)
    {
        Socket? socket = null;

        try
        {
            // IPv4 UDP only; EnableBroadcast is required before sending to IPAddress.Broadcast.
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)
            {
                EnableBroadcast = true,
            };

            // Defaults to the limited broadcast address; only the null and loopback cases below
            // replace it with loopback.
            IPEndPoint remoteEndPoint = new(IPAddress.Broadcast, BroadcastPort);
            IPEndPoint localEndPoint;

            if (localAddress == null)
            {
                _debug?.WriteLine("AwnAsyncBroadcast.SetupIssuer.IPv6 =>");

                remoteEndPoint = new IPEndPoint(IPAddress.Loopback, BroadcastPort);
                localEndPoint = new IPEndPoint(IPAddress.Any, 0);
            }
            else
            {
                localEndPoint = new IPEndPoint(localAddress, 0);

                if (IPAddress.IsLoopback(localAddress))
                {
                    remoteEndPoint = new IPEndPoint(IPAddress.Loopback, BroadcastPort);

                    _debug?.WriteLine("AwnAsyncBroadcast.SetupIssuer.IPv4 =>\r\n localAddress=" + localAddress);
                }
                else
                {
                    _debug?.WriteLine("Broadcast Local Address => " + localAddress);
                }
            }

            // Port 0 lets the system choose a free port; ReceiveResponseAsync later reads replies
            // sent to this endpoint.
            socket.Bind(localEndPoint);

            await socket.SendToAsync(_request, SocketFlags.None, remoteEndPoint, cancellationToken).ConfigureAwait(false);
            return socket;
        }
        catch (Exception error)
        {
            _debug?.WriteLine(error.ToString(), true);
            // A failed socket is disposed and null is returned, and later steps skip null entries.
            socket?.Dispose();
        }

        return null;
    }

    /// <summary>
    /// <para lang="en">Stores the detection state, address and version taken from a reply.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateState(
        bool state,
        IPEndPoint? endPoint,
        string payload)
    {
        const string separator = "|";
        const string versionPrefix = "|V:";
        const string addressPrefix = "|A:";

        lock (this)
        {
            // A repeated state is ignored, so once NETMAN is found, later replies change nothing
            // until Reset.
            if (state == NetmanFound)
            {
                return;
            }

            NetmanFound = state;

            if (state && endPoint != null && payload != null)
            {
                NetmanAddress = endPoint.Address;
                Bin = payload;

                NetmanVersion = payload[(payload.LastIndexOf(versionPrefix, StringComparison.Ordinal) + ValueOffset)..];

                if (NetmanVersion.IndexOf(separator, StringComparison.Ordinal) > -1)
                {
                    NetmanVersion = NetmanVersion[..NetmanVersion.IndexOf(separator, StringComparison.Ordinal)];
                }

                if (payload.IndexOf(addressPrefix, StringComparison.Ordinal) > -1)
                {
                    var strWhole = payload[(payload.IndexOf(addressPrefix, StringComparison.Ordinal) + ValueOffset)..];

                    NetmanAddress = IPAddress.Parse(strWhole);

                    _debug?.WriteLine("NetmanAddress => " + strWhole, true);
                }

                return;
            }

            // Reached when state is false, or when it is true but no endpoint was given; address
            // and version are cleared.
            NetmanAddress = IPAddress.None;
            NetmanVersion = string.Empty;
        }
    }
}
