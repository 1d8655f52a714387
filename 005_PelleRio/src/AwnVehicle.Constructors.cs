/*
 * Builds a vehicle as a fixed set of byte buffers, one per record field, and copies one vehicle
 * into another by passing its record through memory. The blank constructor sizes every buffer,
 * then hands each segment from GetSegments to Getter.InstantiateClient. The copy constructor runs
 * the blank constructor first, so every buffer exists before LoadFromStream fills it from the
 * source's saved record.
 */
using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio;

/// <summary>
/// A vehicle within
/// the Awn Universe.
/// </summary>
public sealed partial class AwnVehicle : AwnData, IAwnVehicle
{
    /// <summary>
    /// A blank vehicle. Field widths in bytes (two per character), in the order of the record:
    /// the first 49 fields and 33 characters of the last make the old record of 823 characters,
    /// all 65 fields the record of 1847 characters (see LoadFromStream).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnVehicle()
    {
        // Each width is a byte count, and every width below is even because one character takes
        // two bytes; a 20-byte field holds 10 characters.
        m_ContainerState = new byte[20];
        m_ProducerState = new byte[36];
        m_PoolState = new byte[20];
        m_DecoratorState = new byte[60];
        managerState = new byte[60];
        infoState = new byte[12];
        m_StructState = new byte[28];
        _OrderWorker = new byte[18];
        procState = new byte[8];
        _MessageState = new byte[2];
        parameterState = new byte[2];
        m_BaseState = new byte[2];
        specificationState = new byte[12];
        _ExceptionState = new byte[20];
        m_MappingState = new byte[40];
        m_InstanceState = new byte[20];
        _WorkerWorker = new byte[28];
        _PolicyState = new byte[28];
        _ClientWorker = new byte[8];
        m_StateWorker = new byte[8];
        _TaskWorker = new byte[12];
        m_PublisherState = new byte[40];
        m_ConfigurationWorker = new byte[2];
        m_PredicateWorker = new byte[2];
        _ReponseState = new byte[2];
        tokenizerState = new byte[2];
        m_ConsumerState = new byte[2];
        m_ThreadState = new byte[2];
        m_ServerState = new byte[8];
        m_IteratorState = new byte[8];
        _RepositoryWorker = new byte[80];
        // At 700 bytes this field holds 350 characters.
        propertyWorker = new byte[700];
        m_TagState = new byte[12];
        _GetterState = new byte[20];
        m_PageWorker = new byte[20];
        _ErrorWorker = new byte[20];
        annotationState = new byte[12];
        m_SetterWorker = new byte[100];
        m_ProcessState = new byte[2];
        resolverState = new byte[12];
        _ValueWorker = new byte[12];
        testWorker = new byte[12];
        m_FactoryWorker = new byte[2];
        serviceState = new byte[8];
        m_WatcherWorker = new byte[2];
        m_InterpreterState = new byte[36];
        _IssuerWorker = new byte[8];
        listenerState = new byte[8];
        _MockWorker = new byte[2];
        _ReaderState = new byte[18];
        m_StatusState = new byte[40];
        _ConfigState = new byte[40];
        m_CallbackState = new byte[40];
        _ClassState = new byte[40];
        globalState = new byte[40];
        m_CandidateState = new byte[40];
        bridgeState = new byte[60];
        _ObserverState = new byte[30];
        _SchemaState = new byte[20];
        m_ProccesorState = new byte[28];
        systemState = new byte[2];
        _TestsState = new byte[2];
        methodState = new byte[8];
        _ParamState = new byte[40];
        // The last field takes 1666 bytes, 833 characters, so changing any width above or here
        // changes the record lengths the summary gives.
        m_MapperWorker = new byte[1666];

        // GetSegments is called only after all 65 buffers above have been assigned.
        foreach (byte[] segment in GetSegments())
        {
            Getter.InstantiateClient(segment);
        }
    }

    /// <summary>
    /// A copy of another vehicle, taken through its record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnVehicle(IAwnVehicle copySource) : this()
    {
        // The using declaration disposes the stream when the constructor ends.
        using var stream = new MemoryStream();
        copySource.SaveToStream(stream);
        // Writing leaves the position at the end of the stream, so without this rewind
        // LoadFromStream would start reading where there is no data.
        stream.Position = 0;
        // The source's DataLength tells LoadFromStream how long the record that SaveToStream wrote
        // is.
        LoadFromStream(stream, copySource.DataLength);
    }
}
