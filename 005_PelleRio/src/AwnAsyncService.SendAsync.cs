/*
 * Sends outgoing objects over a session that must already be connected and logged in. SendReady
 * sends one shared ready object, stamped with the current time and the given repeat settings, and
 * sends it again only when forced. The SendAsync overloads check the session, may replace the
 * object's header with the service Header stamped with a time, send the object, and then send its
 * data unless it is direct. Overloads without a token give the whole send a 20-second limit.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnAsyncService : IAwnAsyncService, IAwnServiceProperties
    {
        private async Task SendReady(bool force, AwnRepeat repeat, AwnDateTime since, CancellationToken cancellationToken)
        {
            if(!IsConnected)
                throw new AwnNotConnectedException();
            if (!IsLoggedIn)
                throw new AwnNotLoggedInException();

            // m_ReadySent is set only after SendObject completes, so a failed or cancelled send
            // leaves it false and the next call tries again.
            if (!m_ReadySent || force)
            {
                m_ReadyObject.Header.Time = new AwnDateTime(DateTime.Now);
                m_ReadyObject.Repeat = repeat;
                m_ReadyObject.RepeatSince = (DateTime)since;
                await SendObject(m_ReadyObject, cancellationToken).ConfigureAwait(false);
                m_ReadySent = true;
            }
        }

        public async Task SendAsync(IAwnSend send, bool useSuppliedHeader, CancellationToken cancellationToken)
        {
            if(!IsConnected)
                throw new AwnNotConnectedException();
            if (!IsLoggedIn)
                throw new AwnNotLoggedInException();

            // Delete and Query keep the time from the caller's own header, while other operations
            // take the current local time. The resulting header then replaces the object's header.
            if (!useSuppliedHeader)
            {
                var header = Header;
                if (send.Operation == AwnOperation.Delete)
                {
                    header.Time = send.Header.Time;
                }
                else if (send.Operation == AwnOperation.Query)
                {
                    header.Time = send.Header.Time;
                }
                else
                {
                    header.Time = new AwnDateTime(DateTime.Now);
                }
                send.Header = header;
            }

            await SendObject(send, cancellationToken).ConfigureAwait(false);

            // The cast needs a concrete AwnSend. A Direct result ends the send after the object,
            // and any other type also goes through SendData.
            if (((AwnSend)send).ResetClient() == AwnDataType.Direct)
                return;

            await SendData(send, cancellationToken).ConfigureAwait(false);
        }

        public async Task SendAsync(IAwnSend send, CancellationToken cancellationToken)
        {
            if (!IsConnected)
                throw new AwnNotConnectedException();
            if (!IsLoggedIn)
                throw new AwnNotLoggedInException();
            await SendAsync(send, false, cancellationToken).ConfigureAwait(false);
        }

        public async Task SendAsync(IAwnSend send)
        {
            // One 20-second token covers both the object send and the data send, and the source is
            // disposed when the call returns.
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20));
            await SendAsync(send, cts.Token).ConfigureAwait(false);
        }

        public async Task SendAsync(IAwnSend send, bool useSuppliedHeader)
        {
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20));
            await SendAsync(send, useSuppliedHeader, cts.Token).ConfigureAwait(false);
        }
    }
}
