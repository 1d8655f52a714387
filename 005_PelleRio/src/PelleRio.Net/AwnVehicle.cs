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
        public override async Task LoadFromStreamAsync(Stream inputStream, int len, CancellationToken cancellationToken = default)
        {
            if (len < 823)
            {
                return;
            }

            int num = len * 2;

            int val = await inputStream.ReadAsync(m_ContainerState, 0, m_ContainerState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_ProducerState, 0, m_ProducerState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_PoolState, 0, m_PoolState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_DecoratorState, 0, m_DecoratorState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(managerState, 0, managerState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(infoState, 0, infoState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_StructState, 0, m_StructState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_OrderWorker, 0, _OrderWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(procState, 0, procState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_MessageState, 0, _MessageState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(parameterState, 0, parameterState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_BaseState, 0, m_BaseState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(specificationState, 0, specificationState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_ExceptionState, 0, _ExceptionState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_MappingState, 0, m_MappingState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_InstanceState, 0, m_InstanceState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_WorkerWorker, 0, _WorkerWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_PolicyState, 0, _PolicyState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_ClientWorker, 0, _ClientWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_StateWorker, 0, m_StateWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_TaskWorker, 0, _TaskWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_PublisherState, 0, m_PublisherState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_ConfigurationWorker, 0, m_ConfigurationWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_PredicateWorker, 0, m_PredicateWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_ReponseState, 0, _ReponseState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(tokenizerState, 0, tokenizerState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_ConsumerState, 0, m_ConsumerState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_ThreadState, 0, m_ThreadState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_ServerState, 0, m_ServerState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_IteratorState, 0, m_IteratorState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_RepositoryWorker, 0, _RepositoryWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(propertyWorker, 0, propertyWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_TagState, 0, m_TagState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_GetterState, 0, _GetterState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_PageWorker, 0, m_PageWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_ErrorWorker, 0, _ErrorWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(annotationState, 0, annotationState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_SetterWorker, 0, m_SetterWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_ProcessState, 0, m_ProcessState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(resolverState, 0, resolverState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_ValueWorker, 0, _ValueWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(testWorker, 0, testWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_FactoryWorker, 0, m_FactoryWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(serviceState, 0, serviceState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_WatcherWorker, 0, m_WatcherWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(m_InterpreterState, 0, m_InterpreterState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_IssuerWorker, 0, _IssuerWorker.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(listenerState, 0, listenerState.Length, cancellationToken).ConfigureAwait(false);
            val += await inputStream.ReadAsync(_MockWorker, 0, _MockWorker.Length, cancellationToken).ConfigureAwait(false);

            if (len >= 1847)
            {
                val += await inputStream.ReadAsync(_ReaderState, 0, _ReaderState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(m_StatusState, 0, m_StatusState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(_ConfigState, 0, _ConfigState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(m_CallbackState, 0, m_CallbackState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(_ClassState, 0, _ClassState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(globalState, 0, globalState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(m_CandidateState, 0, m_CandidateState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(bridgeState, 0, bridgeState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(_ObserverState, 0, _ObserverState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(_SchemaState, 0, _SchemaState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(m_ProccesorState, 0, m_ProccesorState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(systemState, 0, systemState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(_TestsState, 0, _TestsState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(methodState, 0, methodState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(_ParamState, 0, _ParamState.Length, cancellationToken).ConfigureAwait(false);
                val += await inputStream.ReadAsync(m_MapperWorker, 0, m_MapperWorker.Length, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                val += await inputStream.ReadAsync(m_MapperWorker, 0, 66, cancellationToken);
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
                DeRegistration = new AwnDateTime(AwnDateTimeType.NotUsed);
                IsRegistered = false;
                HasEmissionCode = false;
            }

            if (val != num)
            {
                throw new IOException($"{TemplateStateFilter.InstantiateWorker(17226)}{num}{TemplateStateFilter.InstantiateWorker(3634)}{val}{TemplateStateFilter.InstantiateWorker(2974)}");
            }
        }
    }
}
