/*
 * Saves a snapshot of the vehicle to a stream: each overload checks the stream, clones the vehicle
 * while holding a lock, then writes the clone asynchronously, so the lock is never held across an
 * await.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnVehicle
    {
        /// <summary>
        /// Serializes the Clone calls in both overloads, so that no two snapshots are taken at
        /// once.
        /// </summary>
        private readonly object _lock = new object();

        public async Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken, bool useCompressionOnExport)
        {
            if (outputStream is null)
                throw new ArgumentNullException(nameof(outputStream));

            AwnVehicle data;
            lock (_lock)
                data = (AwnVehicle)Clone();

            await data.SaveToStreamAsync(outputStream, cancellationToken).ConfigureAwait(false);
        }

        public override async Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken)
        {
            if (outputStream is null)
                throw new ArgumentNullException(nameof(outputStream));

            AwnVehicle data;
            lock (_lock)
                data = (AwnVehicle)Clone();

            // The write runs on the copy, so it reads only state cloned under the lock.
            await data.SaveDataToStreamAsyncImpl(outputStream, cancellationToken).ConfigureAwait(false);
        }
    }
}
