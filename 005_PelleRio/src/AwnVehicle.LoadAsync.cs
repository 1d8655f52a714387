/*
 * Fills the byte-array fields of an AwnVehicle from a stream, reading them one after another in a
 * fixed order with no separators. The caller passes a length, and the method reads either a short
 * or a full field set depending on that value. The short set ends with a 66-byte partial read. In
 * the short case, the fields the stream does not carry are handed to Getter.InstantiateClient, and
 * the registration and emission values are set to defaults. The total byte count is then compared
 * with twice the given length, and any mismatch ends in an IOException.
 */
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using CyneRa.Filter;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnVehicle : AwnData, IAwnVehicle, IAwnData, ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// The order of the reads below defines the stream layout, because each buffer takes
        /// exactly its own Length in bytes straight after the previous one. Reordering fields or
        /// resizing any array shifts every later field, and the final byte-count check will then
        /// fail unless the sizes still add up.
        /// </summary>
        public override async Task LoadFromStreamAsync(Stream inputStream, int len, CancellationToken cancellationToken = default)
        {
            // Below 823 the method returns without reading anything and without throwing, so the
            // stream position and every field stay as they were.
            if (len < 823)
            {
                return;
            }

            // The expected byte total is twice len. For example, len 1000 means the reads must
            // return exactly 2000 bytes, or the check at the end throws.
            int num = len * 2;

            // With throwOnEndOfStream set to false, ReadAtLeastAsync keeps reading until the
            // buffer is full or the stream ends, and returns the count it got instead of throwing.
            // A short stream therefore shows up only as a smaller running total in val.
            int val = await inputStream.ReadAtLeastAsync(m_ContainerState, m_ContainerState.Length, false, cancellationToken).ConfigureAwait(false);
            // Each call adds its own count to val. A stream that ends early does not stop the
            // sequence, so later buffers may be left partly or entirely unfilled before the total
            // is checked.
            val += await inputStream.ReadAtLeastAsync(m_ProducerState, m_ProducerState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_PoolState, m_PoolState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_DecoratorState, m_DecoratorState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(managerState, managerState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(infoState, infoState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_StructState, m_StructState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_OrderWorker, _OrderWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(procState, procState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_MessageState, _MessageState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(parameterState, parameterState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_BaseState, m_BaseState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(specificationState, specificationState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_ExceptionState, _ExceptionState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_MappingState, m_MappingState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_InstanceState, m_InstanceState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_WorkerWorker, _WorkerWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_PolicyState, _PolicyState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_ClientWorker, _ClientWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_StateWorker, m_StateWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_TaskWorker, _TaskWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_PublisherState, m_PublisherState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_ConfigurationWorker, m_ConfigurationWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_PredicateWorker, m_PredicateWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_ReponseState, _ReponseState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(tokenizerState, tokenizerState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_ConsumerState, m_ConsumerState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_ThreadState, m_ThreadState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_ServerState, m_ServerState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_IteratorState, m_IteratorState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_RepositoryWorker, _RepositoryWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(propertyWorker, propertyWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_TagState, m_TagState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_GetterState, _GetterState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_PageWorker, m_PageWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_ErrorWorker, _ErrorWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(annotationState, annotationState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_SetterWorker, m_SetterWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_ProcessState, m_ProcessState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(resolverState, resolverState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_ValueWorker, _ValueWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(testWorker, testWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_FactoryWorker, m_FactoryWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(serviceState, serviceState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_WatcherWorker, m_WatcherWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(m_InterpreterState, m_InterpreterState.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(_IssuerWorker, _IssuerWorker.Length, false, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAtLeastAsync(listenerState, listenerState.Length, false, cancellationToken).ConfigureAwait(false);
            // This is the last field read for every len of 823 or more. The fields after it depend
            // on the length threshold.
            val += await inputStream.ReadAtLeastAsync(_MockWorker, _MockWorker.Length, false, cancellationToken).ConfigureAwait(false);

            // A len of 1847 or more is treated as the full layout, and len from 823 to 1846 as the
            // short layout. At exactly 1847 the full branch is taken.
            if (len >= 1847)
            {
                // These sixteen reads continue the same back-to-back layout. Their lengths,
                // together with those of the earlier fields, must add up to 2 × len for the check
                // to pass.
                val += await inputStream.ReadAtLeastAsync(_ReaderState, _ReaderState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(m_StatusState, m_StatusState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(_ConfigState, _ConfigState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(m_CallbackState, m_CallbackState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(_ClassState, _ClassState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(globalState, globalState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(m_CandidateState, m_CandidateState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(bridgeState, bridgeState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(_ObserverState, _ObserverState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(_SchemaState, _SchemaState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(m_ProccesorState, m_ProccesorState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(systemState, systemState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(_TestsState, _TestsState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(methodState, methodState.Length, false, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAtLeastAsync(_ParamState, _ParamState.Length, false, cancellationToken).ConfigureAwait(false);
                // m_MapperWorker is read to its full Length here. The short branch fills only its
                // first 66 bytes.
                val += await inputStream.ReadAtLeastAsync(m_MapperWorker, m_MapperWorker.Length, false, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                // Only the first 66 bytes of m_MapperWorker are filled, and whatever lies beyond
                // index 65 keeps its earlier contents. For the check to pass with len 1000, the
                // fields read before this point plus these 66 bytes must total 2000.
                val += await inputStream.ReadAtLeastAsync(m_MapperWorker.AsMemory(0, 66), 66, false, cancellationToken);
                // In the short layout these twelve fields get no bytes from the stream and go to
                // Getter.InstantiateClient instead. m_ProccesorState, systemState and _TestsState
                // are read in the full branch but are not passed here, so they keep whatever they
                // held before the call.
                Getter.InstantiateClient(_ReaderState);
                Getter.InstantiateClient(m_StatusState);
                Getter.InstantiateClient(_ConfigState);
                Getter.InstantiateClient(m_CallbackState);
                Getter.InstantiateClient(_ClassState);
                Getter.InstantiateClient(globalState);
                Getter.InstantiateClient(m_CandidateState);
                Getter.InstantiateClient(bridgeState);
                Getter.InstantiateClient(_ObserverState);
                Getter.InstantiateClient(_SchemaState);
                Getter.InstantiateClient(methodState);
                Getter.InstantiateClient(_ParamState);
                // The short layout sets deregistration to the NotUsed kind and clears the
                // registration and emission-code flags. As a result, values from an earlier load
                // or from construction do not carry over.
                DeRegistration = new AwnDateTime(AwnDateTimeType.NotUsed);
                IsRegistered = false;
                HasEmissionCode = false;
            }

            // This check runs only after every read has completed. On a mismatch the buffers
            // already hold whatever bytes were read, so a failed load can leave the object partly
            // overwritten.
            if (val != num)
            {
                // The message is assembled from three strings returned by
                // TemplateStateFilter.InstantiateWorker, with the expected count and the actual
                // count placed between them.
                throw new IOException($"{TemplateStateFilter.InstantiateWorker(17226)}{num}{TemplateStateFilter.InstantiateWorker(3634)}{val}{TemplateStateFilter.InstantiateWorker(2974)}");
            }
        }
    }
}
