/*
 * Serializes an AwnVehicle instance by writing its byte-array fields to a caller-supplied stream,
 * one after another, in a fixed order. Each write is awaited before the next starts, so the bytes
 * reach the stream exactly in the order listed, with nothing added between or around them. The
 * output has no header, length prefix or separator. Whatever reads it back must already know how
 * long each block is and must take the blocks in this same order. The stream is neither flushed
 * nor closed here; that stays with the caller.
 */
namespace CyneRa.PelleRio
{
    using CyneRa.PelleRio.Interfaces;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;

    public sealed partial class AwnVehicle : AwnData, IAwnVehicle, ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// Writes every array in full, so the bytes added to the stream equal the sum of all the
        /// arrays' lengths. For example, if the first array holds 4 bytes and the second holds 2,
        /// they take output offsets 0–3 and 4–5, and the third array starts at offset 6. The
        /// returned task completes once the last write has finished.
        /// </summary>
        public async Task WriteAsync(Stream outputStream, CancellationToken cancellationToken)
        {
            // Offset 0 with the array's own Length writes the whole array. An empty array writes
            // nothing and leaves no trace, so it cannot be told apart from its neighbours in the
            // output. ConfigureAwait(false) lets each continuation run without returning to the
            // caller's synchronization context.
            await outputStream.WriteAsync(this.m_ContainerState, 0, this.m_ContainerState.Length, cancellationToken).ConfigureAwait(false);
            // Sequential awaits keep the byte order fixed, where parallel writes would not. Moving
            // any of these lines changes the layout a reader depends on.
            await outputStream.WriteAsync(this.m_ProducerState, 0, this.m_ProducerState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_PoolState, 0, this.m_PoolState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_DecoratorState, 0, this.m_DecoratorState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.managerState, 0, this.managerState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.infoState, 0, this.infoState.Length, cancellationToken).ConfigureAwait(false);
            // The same cancellation token goes to every write, so cancellation can stop the
            // sequence between or during writes. That leaves only a prefix of the layout in the
            // stream, and bytes already written are not removed.
            await outputStream.WriteAsync(this.m_StructState, 0, this.m_StructState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._OrderWorker, 0, this._OrderWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.procState, 0, this.procState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._MessageState, 0, this._MessageState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.parameterState, 0, this.parameterState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_BaseState, 0, this.m_BaseState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.specificationState, 0, this.specificationState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ExceptionState, 0, this._ExceptionState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_MappingState, 0, this.m_MappingState.Length, cancellationToken).ConfigureAwait(false);
            // Reading Length on a null field throws NullReferenceException before that write
            // begins. Every array listed before it has already been written by then.
            await outputStream.WriteAsync(this.m_InstanceState, 0, this.m_InstanceState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._WorkerWorker, 0, this._WorkerWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._PolicyState, 0, this._PolicyState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ClientWorker, 0, this._ClientWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_StateWorker, 0, this.m_StateWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._TaskWorker, 0, this._TaskWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_PublisherState, 0, this.m_PublisherState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_ConfigurationWorker, 0, this.m_ConfigurationWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_PredicateWorker, 0, this.m_PredicateWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ReponseState, 0, this._ReponseState.Length, cancellationToken).ConfigureAwait(false);
            // What each array holds at the moment its write starts is what goes out. The method
            // takes no copy and no lock, so changes other code makes to a field while this runs
            // can appear in the output.
            await outputStream.WriteAsync(this.tokenizerState, 0, this.tokenizerState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_ConsumerState, 0, this.m_ConsumerState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_ThreadState, 0, this.m_ThreadState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_ServerState, 0, this.m_ServerState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_IteratorState, 0, this.m_IteratorState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._RepositoryWorker, 0, this._RepositoryWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.propertyWorker, 0, this.propertyWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_TagState, 0, this.m_TagState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._GetterState, 0, this._GetterState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_PageWorker, 0, this.m_PageWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ErrorWorker, 0, this._ErrorWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.annotationState, 0, this.annotationState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_SetterWorker, 0, this.m_SetterWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_ProcessState, 0, this.m_ProcessState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.resolverState, 0, this.resolverState.Length, cancellationToken).ConfigureAwait(false);
            // A field added to the class does not reach the output by itself. It has to be written
            // here, and the reading side has to take it at the same position.
            await outputStream.WriteAsync(this._ValueWorker, 0, this._ValueWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.testWorker, 0, this.testWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_FactoryWorker, 0, this.m_FactoryWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.serviceState, 0, this.serviceState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_WatcherWorker, 0, this.m_WatcherWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_InterpreterState, 0, this.m_InterpreterState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._IssuerWorker, 0, this._IssuerWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.listenerState, 0, this.listenerState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._MockWorker, 0, this._MockWorker.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ReaderState, 0, this._ReaderState.Length, cancellationToken).ConfigureAwait(false);
            // An exception from the stream ends the method and is passed on through the returned
            // task, for example the NotSupportedException from a stream that cannot be written.
            // Fields after the failing one are then not written.
            await outputStream.WriteAsync(this.m_StatusState, 0, this.m_StatusState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ConfigState, 0, this._ConfigState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_CallbackState, 0, this.m_CallbackState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ClassState, 0, this._ClassState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.globalState, 0, this.globalState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_CandidateState, 0, this.m_CandidateState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.bridgeState, 0, this.bridgeState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ObserverState, 0, this._ObserverState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._SchemaState, 0, this._SchemaState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.m_ProccesorState, 0, this.m_ProccesorState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.systemState, 0, this.systemState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._TestsState, 0, this._TestsState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this.methodState, 0, this.methodState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(this._ParamState, 0, this._ParamState.Length, cancellationToken).ConfigureAwait(false);
            // This last block ends the output, and nothing marks that end. A reader that reaches
            // the end of the stream too early will find this final block short.
            await outputStream.WriteAsync(this.m_MapperWorker, 0, this.m_MapperWorker.Length, cancellationToken).ConfigureAwait(false);
        }
    }
}
