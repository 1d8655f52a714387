using System.Text;

namespace CyneRa.PelleRio.Tests;

// Plain data reaches no integrity gate as long as nothing reads it as text.
public class DataTests
{
    // hands out its bytes a few at a time, as a network stream may
    private sealed class TrickleStream(byte[] bytes) : MemoryStream(bytes)
    {
        public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) =>
            base.ReadAsync(buffer, offset, Math.Min(count, 3), cancellationToken);

        public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default) =>
            base.ReadAsync(buffer[..Math.Min(buffer.Length, 3)], cancellationToken);
    }

    [Fact]
    public async Task Data_arriving_in_pieces_loads_whole()
    {
        var bytes = Encoding.Unicode.GetBytes("WOB-XY 123");
        var data = new AwnData();

        await data.LoadFromStreamAsync(new TrickleStream(bytes), 10, CancellationToken.None);

        using var saved = new MemoryStream();
        data.SaveToStream(saved);
        Assert.Equal(bytes, saved.ToArray());
    }
}
