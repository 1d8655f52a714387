using System.Net;
using System.Net.NetworkInformation;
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
