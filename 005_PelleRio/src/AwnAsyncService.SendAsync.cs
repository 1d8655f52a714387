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

            if (!m_ReadySent || force)
            {
                m_ReadyObject.Header.Time = new AwnDateTime(DateTime.Now);
                m_ReadyObject.Repeat = repeat;
                m_ReadyObject.RepeatSince = (DateTime)since;
                await SendObject(m_ReadyObject, cancellationToken).ConfigureAwait(false);
                m_ReadySent = true;
            }
        }

        public async Task SendAsync(IAwnSend s, bool useSuppliedHeader, CancellationToken cancellationToken)
        {
            if(!IsConnected)
                throw new AwnNotConnectedException();
            if (!IsLoggedIn)
                throw new AwnNotLoggedInException();

            if (!useSuppliedHeader)
            {
                var header = Header;
                if (s.Operation == AwnOperation.Delete)
                {
                    header.Time = s.Header.Time;
                }
                else if (s.Operation == AwnOperation.Query)
                {
                    header.Time = s.Header.Time;
                }
                else
                {
                    header.Time = new AwnDateTime(DateTime.Now);
                }
                s.Header = header;
            }

            await SendObject(s, cancellationToken).ConfigureAwait(false);

            if (((AwnSend)s).ResetClient() == AwnDataType.Direct)
                return;

            await SendData(s, cancellationToken).ConfigureAwait(false);
        }

        public async Task SendAsync(IAwnSend s, CancellationToken cancellationToken)
        {
            if (!IsConnected)
                throw new AwnNotConnectedException();
            if (!IsLoggedIn)
                throw new AwnNotLoggedInException();
            await SendAsync(s, false, cancellationToken).ConfigureAwait(false);
        }

        public async Task SendAsync(IAwnSend s)
        {
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20));
            await SendAsync(s, cts.Token).ConfigureAwait(false);
        }

        public async Task SendAsync(IAwnSend s, bool useSuppliedHeader)
        {
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20));
            await SendAsync(s, useSuppliedHeader, cts.Token).ConfigureAwait(false);
        }
    }
}
