using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnVehicle
    {
        public async Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken, bool useCompressionOnExport)
        {
            if (outputStream is null)
                throw new ArgumentNullException(nameof(outputStream));

            AwnVehicle data;
            lock (_lock)
                data = (AwnVehicle)Clone();

            await data.SaveToStreamAsync(outputStream, cancellationToken).ConfigureAwait(false);
        }

        public async Task SaveToStreamAsync(Stream outputStream)
        {
            var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20d));
            await SaveToStreamAsync(outputStream, timeout.Token).ConfigureAwait(false);
        }

        public async Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken)
        {
            if (outputStream is null)
                throw new ArgumentNullException(nameof(outputStream));

            AwnVehicle data;
            lock (_lock)
                data = (AwnVehicle)Clone();

            await data.SaveDataToStreamAsyncImpl(outputStream, cancellationToken).ConfigureAwait(false);
        }
    }
}
