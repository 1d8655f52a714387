// Stand-in for an asanetwork network manager (NETMAN), which cannot be had here. It answers only
// the discovery request that CyneRa.PelleRio broadcasts ("AWN-REQUEST" on UDP port 23232), with a
// reply built from its own settings in the form the library reads: "AWN-NETMAN|V:<version>|A:<address>".
// The TCP side of a network manager (login, send, receive) is not stood in for.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace NetworkManager;

public sealed class DiscoveryResponder : IDisposable
{
    public const int Port = 23232;
    private const string Request = "AWN-REQUEST";

    private readonly string _reply;
    private readonly Socket _socket = new(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
    private readonly CancellationTokenSource _stop = new();

    /// <param name="version">The network manager version to report.</param>
    /// <param name="address">The address to announce: where the network manager is found.</param>
    public DiscoveryResponder(string version, IPAddress address)
    {
        _reply = $"AWN-NETMAN|V:{version}|A:{address}";
    }

    /// <summary>Each request answered: the address it came from.</summary>
    public event Action<EndPoint>? Answered;

    public string Reply => _reply;

    /// <summary>Listens on port 23232 of every local address, broadcasts included, and answers each request.</summary>
    public void Start()
    {
        _socket.Bind(new IPEndPoint(IPAddress.Any, Port));
        _ = AnswerAsync();
    }

    private async Task AnswerAsync()
    {
        var buffer = new byte[512];
        var reply = Encoding.ASCII.GetBytes(_reply);
        while (!_stop.IsCancellationRequested)
        {
            SocketReceiveFromResult received;
            try
            {
                received = await _socket.ReceiveFromAsync(buffer, SocketFlags.None, new IPEndPoint(IPAddress.Any, 0), _stop.Token);
            }
            catch (Exception e) when (e is OperationCanceledException or ObjectDisposedException or SocketException)
            {
                return;
            }

            if (Encoding.ASCII.GetString(buffer, 0, received.ReceivedBytes) != Request)
            {
                continue;
            }

            await _socket.SendToAsync(reply, SocketFlags.None, received.RemoteEndPoint);
            Answered?.Invoke(received.RemoteEndPoint);
        }
    }

    public void Dispose()
    {
        _stop.Cancel();
        _socket.Dispose();
    }
}
