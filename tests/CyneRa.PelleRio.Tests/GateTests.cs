using System.ComponentModel;
using CyneRa.Objects;
using CyneRa.PelleRio;
using PelleRio.Net.Maps;
using PelleRio.Net.Readers;

namespace CyneRa.PelleRio.Tests;

// This build is not signed with the maker's key, so every integrity gate refuses and the type
// behind it does not initialise; the licence check finds no licence. These tests show the refusals.
public class GateTests
{
    private static void RefusedAt(string gate, Action job)
    {
        var refusal = Assert.Throws<TypeInitializationException>(job);
        Assert.Equal(gate, refusal.TypeName);
        Assert.IsType<System.Security.SecurityException>(refusal.InnerException);
    }

    [Fact]
    public void A_header_is_refused_at_the_getter_gate() =>
        RefusedAt("CyneRa.Common.Getter", () => new AwnHeader());

    [Fact]
    public void An_order_is_refused_at_the_getter_gate() =>
        RefusedAt("CyneRa.Common.Getter", () => new AwnOrder());

    [Fact]
    public void A_vehicle_is_refused_at_its_own_gate() =>
        RefusedAt("CyneRa.PelleRio.AwnVehicle", () => new AwnVehicle());

    [Fact]
    public void A_ready_object_is_refused_at_its_own_gate() =>
        RefusedAt("CyneRa.PelleRio.AwnReady", () => new AwnReady());

    [Fact]
    public void A_sequence_block_is_refused_at_its_own_gate() =>
        RefusedAt("PelleRio.Net.Maps.FilterOrderMapping", () => new FilterOrderMapping());

    [Fact]
    public void The_factory_makes_no_service_past_the_service_gate() =>
        RefusedAt("CyneRa.PelleRio.AwnService", () => AwnFactory.CreateAwnService());

    [Fact]
    public void The_factory_makes_no_async_service_past_the_getter_gate() =>
        RefusedAt("CyneRa.Common.Getter", () => AwnFactory.CreateAwnAsyncService());

    [Fact]
    public void The_service_discovery_is_refused_at_its_own_gate() =>
        RefusedAt("PelleRio.Net.Readers.FacadeConfigurationReader", () => FacadeConfigurationReader.StopIssuer(null!));

    [Fact]
    public void Activation_is_refused_when_no_licence_is_found() =>
        Assert.Throws<LicenseException>(() => Prototype.RestartClient(typeof(AwnHeader), new object()));
}
