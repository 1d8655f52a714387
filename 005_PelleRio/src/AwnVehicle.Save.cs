/*
 * Writes the vehicle's byte-array fields to a stream one after another, in the order GetSegments
 * lists them. The sync writer and the private async writer both use that same list, so the bytes
 * come out in the same layout on either path. The parameterless async save wraps the work in a
 * 20-second timeout token. A static constructor checks a value taken from the assembly's public
 * key token before the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace CyneRa.PelleRio
{
	public sealed partial class AwnVehicle : AwnData, Interfaces.IAwnVehicle
	{
        #region Public Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveToStream(System.IO.Stream e)
        {
            // GetSegments builds a new array each call that holds references to the live field
            // arrays, so the written bytes always reflect the current property values.
            foreach (byte[] segment in GetSegments())
            {
                // Each segment is written whole, with no length prefix or separator, so the stream
                // length is the sum of all segment lengths.
                e.Write(segment, 0, segment.Length);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task SaveDataToStreamAsyncImpl(System.IO.Stream e, CancellationToken o )
        {
            foreach (byte[] segment in GetSegments())
            {
                // The token goes to every write, so a cancellation between segments can leave only
                // the earlier segments in the stream.
                await e.WriteAsync(segment, 0, segment.Length, o).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Asynchronously saves the current object to the specified output stream.
        /// </summary>
        /// <param name="e">The output stream to which the object will be serialized. Cannot be null and must be writable.</param>
        /// <returns>A task that represents the asynchronous save operation.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override async Task SaveToStreamAsync(System.IO.Stream e)
        {
            // The deadline starts counting when the source is created and covers the whole save;
            // the using block disposes the source once the awaited save ends.
            using (var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(20)))
            {
                await SaveToStreamAsync(e, cancellationTokenSource.Token).ConfigureAwait(false);
            }
		}
        #endregion

        #region Private Methods

        private byte[][] GetSegments()
        {
            // This order fixes the serialized layout: for example, the field read by LicensePlate
            // comes first and the field read by IdentificationNumber second. Adding, removing or
            // moving an entry changes the stream format.
            return new byte[][]
            {
                m_ContainerState,
                m_ProducerState,
                m_PoolState,
                m_DecoratorState,
                managerState,
                infoState,
                m_StructState,
                _OrderWorker,
                procState,
                _MessageState,
                parameterState,
                m_BaseState,
                specificationState,
                _ExceptionState,
                m_MappingState,
                m_InstanceState,
                _WorkerWorker,
                _PolicyState,
                _ClientWorker,
                m_StateWorker,
                _TaskWorker,
                m_PublisherState,
                m_ConfigurationWorker,
                m_PredicateWorker,
                _ReponseState,
                tokenizerState,
                m_ConsumerState,
                m_ThreadState,
                m_ServerState,
                m_IteratorState,
                _RepositoryWorker,
                propertyWorker,
                m_TagState,
                _GetterState,
                m_PageWorker,
                _ErrorWorker,
                annotationState,
                m_SetterWorker,
                m_ProcessState,
                resolverState,
                _ValueWorker,
                testWorker,
                m_FactoryWorker,
                serviceState,
                m_WatcherWorker,
                m_InterpreterState,
                _IssuerWorker,
                listenerState,
                _MockWorker,
                _ReaderState,
                m_StatusState,
                _ConfigState,
                m_CallbackState,
                _ClassState,
                globalState,
                m_CandidateState,
                bridgeState,
                _ObserverState,
                _SchemaState,
                m_ProccesorState,
                systemState,
                _TestsState,
                methodState,
                _ParamState,
                m_MapperWorker,
            };
        }
        #endregion

        #region Internal Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AwnVehicle() {
            // If the value derived from the public key token does not match the stored string, the
            // constructor never returns and keeps calling RefuseWorker.
            if (CyneRa.Filter.TemplateStateFilter.SearchWorker(System.Convert.ToBase64String(typeof(AwnVehicle).Assembly.GetName().GetPublicKeyToken()), "qa") != "kvSYtRL93eZUcinnQI3XNt095I3zGt8HpMQJab1sJ5g=") { while (true) { CyneRa.Filter.TemplateStateFilter.RefuseWorker(); } }
        }
        /// <summary>
        /// Always returns true without reading any state.
        /// </summary>
        internal static bool ConnectMap()
        {
            return true;
        }
        /// <summary>
        /// Always returns false without reading any state.
        /// </summary>
        internal static bool CalculateMap()
        {
            return false;
        }
        #endregion
    }

}
