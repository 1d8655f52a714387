using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using NetworkManager;

namespace CyneRa.PelleRio.Tests;

// Discovery broadcasts, so these tests run only in a network namespace with no interface up but
// loopback (tests/run makes one); elsewhere they are skipped. AwnAsyncBroadcast reaches no gate.
public class DiscoveryTests
{
    [LoopbackOnlyFact]
    public async Task Discovery_finds_the_network_manager_and_reads_its_version_and_address()
    {
        using var netman = new DiscoveryResponder("5.4", IPAddress.Parse("127.0.0.2"));
        netman.Start();
        var broadcast = AwnFactory.CreateAwnAsyncBroadcast();
        broadcast.Reset();

        Assert.True(await broadcast.DetectNetmanAsync());

        Assert.True(broadcast.NetmanFound);
        Assert.Equal(IPAddress.Parse("127.0.0.2"), broadcast.NetmanAddress);
        Assert.Equal("5.4", broadcast.NetmanVersion);
    }

    [LoopbackOnlyFact]
    public async Task Discovery_finds_the_network_manager_when_another_socket_gets_a_foreign_reply_first()
    {
        using var peer = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        peer.Bind(new IPEndPoint(IPAddress.Any, DiscoveryResponder.Port));
        var buffer = new byte[512];
        var answering = Task.Run(async () =>
        {
            var first = await peer.ReceiveFromAsync(buffer, SocketFlags.None, new IPEndPoint(IPAddress.Any, 0));
            var second = await peer.ReceiveFromAsync(buffer, SocketFlags.None, new IPEndPoint(IPAddress.Any, 0));
            await peer.SendToAsync(Encoding.ASCII.GetBytes("AWN-OTHER|V:1.0"), SocketFlags.None, first.RemoteEndPoint);
            await Task.Delay(500);
            await peer.SendToAsync(Encoding.ASCII.GetBytes("AWN-NETMAN|V:5.4|A:127.0.0.2"), SocketFlags.None, second.RemoteEndPoint);
        });
        var broadcast = AwnFactory.CreateAwnAsyncBroadcast();
        broadcast.Reset();

        Assert.True(await broadcast.DetectNetmanAsync());
        Assert.Equal("5.4", broadcast.NetmanVersion);
        await answering;
    }

    [LoopbackOnlyFact]
    public async Task Discovery_reports_none_when_no_network_manager_answers()
    {
        var broadcast = AwnFactory.CreateAwnAsyncBroadcast();
        broadcast.Reset();

        Assert.False(await broadcast.DetectNetmanAsync());
        Assert.False(broadcast.NetmanFound);
    }
}

public sealed class LoopbackOnlyFactAttribute : FactAttribute
{
    public LoopbackOnlyFactAttribute()
    {
        if (NetworkInterface.GetAllNetworkInterfaces().Any(n =>
                n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus != OperationalStatus.Down))
        {
            Skip = "sends broadcasts: runs only in a network namespace with only loopback up (tests/run)";
        }
    }
}
