using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnOrder : AwnData, IAwnOrder
    {
        private async Task WriteSafeAsync(Stream outputStream, CancellationToken cancellationToken)
        {
            await outputStream.WriteAsync(_DescriptorClient, 0, _DescriptorClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(eventClient, 0, eventClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_RoleClient, 0, _RoleClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(contextClient, 0, contextClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ObserverClient, 0, m_ObserverClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(adapterClient, 0, adapterClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(importerClient, 0, importerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_DatabaseClient, 0, m_DatabaseClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_TokenClient, 0, _TokenClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ProducerClient, 0, m_ProducerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(mappingClient, 0, mappingClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_PoolClient, 0, _PoolClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(processClient, 0, processClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_PolicyClient, 0, _PolicyClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(threadClient, 0, threadClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_GetterClient, 0, m_GetterClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_SystemClient, 0, m_SystemClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_StructClient, 0, _StructClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_SpecificationClient, 0, _SpecificationClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_DecoratorClient, 0, _DecoratorClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_ServerClient, 0, _ServerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(methodClient, 0, methodClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ClassClient, 0, m_ClassClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ListenerClient, 0, m_ListenerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_StatusClient, 0, _StatusClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(reponseClient, 0, reponseClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_TokenizerClient, 0, _TokenizerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ConsumerClient, 0, m_ConsumerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ConfigClient, 0, m_ConfigClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(managerClient, 0, managerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(resolverClient, 0, resolverClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_InstanceClient, 0, _InstanceClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_ReaderClient, 0, _ReaderClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_AdvisorClient, 0, _AdvisorClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(schemaClient, 0, schemaClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_SerializerClient, 0, m_SerializerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_HelperClient, 0, m_HelperClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_BroadcasterClient, 0, m_BroadcasterClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ExporterClient, 0, m_ExporterClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_InterpreterClient, 0, m_InterpreterClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_GlobalClient, 0, _GlobalClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ClientState, 0, m_ClientState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(issuerState, 0, issuerState.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(iteratorClient, 0, iteratorClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_ConnectionClient, 0, _ConnectionClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ExceptionClient, 0, m_ExceptionClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_ServiceClient, 0, _ServiceClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(proccesorClient, 0, proccesorClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_MessageClient, 0, _MessageClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(procClient, 0, procClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_CandidateClient, 0, _CandidateClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_ListClient, 0, _ListClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(bridgeClient, 0, bridgeClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_BaseClient, 0, m_BaseClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(containerClient, 0, containerClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_ParameterClient, 0, m_ParameterClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(paramClient, 0, paramClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(testsClient, 0, testsClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_MapClient, 0, m_MapClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_RegClient, 0, m_RegClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(attrClient, 0, attrClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_MerchantClient, 0, m_MerchantClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(fieldClient, 0, fieldClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_PublisherClient, 0, m_PublisherClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(tagClient, 0, tagClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_AnnotationClient, 0, _AnnotationClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(m_CallbackClient, 0, m_CallbackClient.Length, cancellationToken).ConfigureAwait(false);
            await outputStream.WriteAsync(_InfoClient, 0, _InfoClient.Length, cancellationToken).ConfigureAwait(false);
        }
    }
}
