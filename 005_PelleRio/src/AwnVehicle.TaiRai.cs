/*
 * Holds one vehicle data set as a row of byte-array fields and exposes part of them as
 * change-notifying properties. Each getter decodes its own field through an extension method:
 * ExcludeClient for the production numbers, CalculateClient for enum codes, DestroyClient for
 * text, and the AwnDateTime constructor for Registration. Each setter writes back into that same
 * field and only then raises PropertyChanged with an argument from Filter.InstantiateWorker.
 * LoadFromStream is the bulk path: it fills the fields straight from a stream in one fixed order
 * and verifies the total byte count. A shorter, older layout skips the tail fields and resets them
 * instead.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio
{
    using Filter = CyneRa.Filter.TemplateStateFilter;

    public sealed partial class AwnVehicle : AwnData
                                           , IAwnVehicle
                                           , INotifyPropertyChanged
    {
        #region TAI-RAI decoder Values

        /// <summary>
        /// Reads and writes the _ClientWorker array, which LoadFromStream also fills, so a load
        /// replaces whatever a setter stored earlier.
        /// </summary>
        public int ProductionSince
        {
            // NoInlining keeps the JIT from folding this accessor into its caller, so it stays a
            // separate frame in the stack trace that the catch block writes out.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only AwnIllegalNumberException is caught; the getter then returns 0, so a caller
                // sees no difference between a stored zero and an unreadable field. Any other
                // exception propagates.
                try
                {
                    return _ClientWorker.ExcludeClient();
                }
                catch (PelleRio.Exceptions.AwnIllegalNumberException e)
                {
                    // The trace line joins a prefix string with the exception message, and the
                    // stack trace follows it through the configured Trace listeners.
                    System.Diagnostics.Trace.WriteLine(Filter.InstantiateWorker(4408) + e.Message);
                    System.Diagnostics.Trace.Write(e.StackTrace);
                    return 0;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The int is the receiver and the target buffer is the argument; if CalcClient
                // throws, no change notification is raised.
                value.CalcClient(_ClientWorker);
                // Raised after the write, so handlers that read the property back during the event
                // already get the new value.
                OnPropertyChanged(Filter.InstantiateWorker(14660));
            }
        }

        /// <summary>
        /// Same pattern as ProductionSince, over m_StateWorker and with its own notification
        /// argument; the three production getters share one log prefix.
        /// </summary>
        public int ProductionUntil
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    return m_StateWorker.ExcludeClient();
                }
                catch (PelleRio.Exceptions.AwnIllegalNumberException e)
                {
                    System.Diagnostics.Trace.WriteLine(Filter.InstantiateWorker(4408) + e.Message);
                    System.Diagnostics.Trace.Write(e.StackTrace);
                    return 0;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CalcClient(m_StateWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14694));
            }
        }

        /// <summary>
        /// Production differs from the two neighbouring properties only in its buffer,
        /// _IssuerWorker, and its notification argument.
        /// </summary>
        public int Production
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    return _IssuerWorker.ExcludeClient();
                }
                catch (PelleRio.Exceptions.AwnIllegalNumberException e)
                {
                    System.Diagnostics.Trace.WriteLine(Filter.InstantiateWorker(4408) + e.Message);
                    System.Diagnostics.Trace.Write(e.StackTrace);
                    return 0;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CalcClient(_IssuerWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14636));
            }
        }
        #endregion

        #region TAI-RAI data set
        /// <summary>
        /// The getter passes a key to CalculateClient for the m_ConsumerState bytes and casts the
        /// result to AwnAxle; the setter writes into the same array.
        /// </summary>
        public AwnAxle ParkingBrakeAxle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnAxle) m_ConsumerState.CalculateClient(Filter.InstantiateWorker(14484)); }
            // The enum is narrowed to char before RunClient stores it, so only the low 16 bits of
            // its underlying value survive; a member with value 65, for example, is passed as 'A'.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char) value).RunClient(m_ConsumerState);
                OnPropertyChanged(Filter.InstantiateWorker(14494));
            }
        }

        public AwnBrakeControl ParkingBrakeControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnBrakeControl) tokenizerState.CalculateClient(Filter.InstantiateWorker(14530)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char) value).RunClient(tokenizerState);
                OnPropertyChanged(Filter.InstantiateWorker(14542));
            }
        }

        /// <summary>
        /// The getters of ParkingBrake, SecondaryBrake and ServiceBrake all pass the same key,
        /// because all three decode to AwnBrakeType; only the buffer read tells them apart.
        /// </summary>
        public AwnBrakeType ParkingBrake
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnBrakeType) _ReponseState.CalculateClient(Filter.InstantiateWorker(14440)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char) value).RunClient(_ReponseState);
                OnPropertyChanged(Filter.InstantiateWorker(14456));
            }
        }

        /// <summary>
        /// The weight stays text in resolverState: DestroyClient reads it and CreateClient writes
        /// it, and no numeric parsing happens here.
        /// </summary>
        public string PermissibleMaximumWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return resolverState.DestroyClient(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(resolverState);
                OnPropertyChanged(Filter.InstantiateWorker(14584));
            }
        }

        /// <summary>
        /// Each read builds a new AwnDateTime over _WorkerWorker. That array is also filled during
        /// LoadFromStream, between m_InstanceState and _PolicyState.
        /// </summary>
        public AwnDateTime Registration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new AwnDateTime(_WorkerWorker); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Array.CopyTo throws ArgumentException if GetData returns more bytes than
                // _WorkerWorker holds. A shorter array overwrites only the leading bytes and
                // leaves the rest as it was.
                value.GetData().CopyTo(_WorkerWorker, 0);
                OnPropertyChanged(Filter.InstantiateWorker(14728));
            }
        }

        public AwnBrakeType SecondaryBrake
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnBrakeType) m_PredicateWorker.CalculateClient(Filter.InstantiateWorker(14440)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char) value).RunClient(m_PredicateWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14756));
            }
        }

        /// <summary>
        /// Uses the same decode key as ParkingBrake and SecondaryBrake, but reads
        /// m_ConfigurationWorker.
        /// </summary>
        public AwnBrakeType ServiceBrake
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnBrakeType) m_ConfigurationWorker.CalculateClient(Filter.InstantiateWorker(14440)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char) value).RunClient(m_ConfigurationWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14788));
            }
        }

        /// <summary>
        /// The text properties from here on all follow one pattern: DestroyClient on the getter and
        /// CreateClient on the setter, each over its own array.
        /// </summary>
        public string Symptom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return propertyWorker.DestroyClient(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(propertyWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14816));
            }
        }

        public string TecDocKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ErrorWorker.DestroyClient(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(_ErrorWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14834));
            }
        }

        public string TechnicalMaximumWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ValueWorker.DestroyClient(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(_ValueWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14856));
            }
        }

        /// <summary>
        /// Transmission is stored as a char code in _MockWorker, the last field read in the base
        /// block of LoadFromStream.
        /// </summary>
        public AwnTransmission Transmission
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnTransmission) _MockWorker.CalculateClient(Filter.InstantiateWorker(14904)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char) value).RunClient(_MockWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14914));
            }
        }

        public string TypeKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_PageWorker.DestroyClient(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(m_PageWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14942));
            }
        }

        public string Tyres
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _RepositoryWorker.DestroyClient(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(_RepositoryWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14960));
            }
        }

        /// <summary>
        /// The vehicle use code lives in m_WatcherWorker and goes through the same char and
        /// CalculateClient path as the other enum properties.
        /// </summary>
        public AwnVehicleUse Use
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnVehicleUse) m_WatcherWorker.CalculateClient(Filter.InstantiateWorker(14974)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char) value).RunClient(m_WatcherWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14994));
            }
        }

        public string VerballyTypeDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SetterWorker.DestroyClient(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(m_SetterWorker);
                OnPropertyChanged(Filter.InstantiateWorker(15004));
            }
        }

        /// <summary>
        /// Weight holds only the amount, as text in _TaskWorker. Its unit is the separate
        /// WeightUnit code in m_FactoryWorker, so a consumer needs both to read a weight.
        /// </summary>
        public string Weight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _TaskWorker.DestroyClient(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                value.CreateClient(_TaskWorker);
                OnPropertyChanged(Filter.InstantiateWorker(15054));
            }
        }

        public AwnWeightUnit WeightUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnWeightUnit) m_FactoryWorker.CalculateClient(Filter.InstantiateWorker(15070)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((char) value).RunClient(m_FactoryWorker);
                OnPropertyChanged(Filter.InstantiateWorker(15082));
            }
        }
        #endregion

        #region IAwnData Member

        /// <summary>
        /// Delegates to the copy constructor, which decides how much of the buffer state the clone
        /// shares with this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new AwnVehicle(this); }

        /// <summary>
        /// length gives the size of the data set. It selects between the short and the long layout
        /// and also sets the byte total the read must reach.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadFromStream(System.IO.Stream stream, int length)
        {
            // A length below MaxDataSize1 returns without reading or throwing, so every field and
            // the stream position stay as they were.
            if (length < MaxDataSize1) return;

            // The final check treats length as half the byte count: length 500 expects exactly
            // 1000 bytes read.
            int remaining = length * 2;
            // With throwOnEndOfStream false, ReadAtLeast returns a short count at end of stream
            // instead of throwing. Since minimumBytes equals the buffer length, each call
            // otherwise fills its array completely. The order of these calls decides which bytes
            // land in which field, so moving or inserting one shifts every later field.
            int bytesRead = stream.ReadAtLeast(m_ContainerState, m_ContainerState.Length, false);
            bytesRead += stream.ReadAtLeast(m_ProducerState, m_ProducerState.Length, false);
            bytesRead += stream.ReadAtLeast(m_PoolState, m_PoolState.Length, false);
            bytesRead += stream.ReadAtLeast(m_DecoratorState, m_DecoratorState.Length, false);
            bytesRead += stream.ReadAtLeast(managerState, managerState.Length, false);
            bytesRead += stream.ReadAtLeast(infoState, infoState.Length, false);
            bytesRead += stream.ReadAtLeast(m_StructState, m_StructState.Length, false);
            bytesRead += stream.ReadAtLeast(_OrderWorker, _OrderWorker.Length, false);
            bytesRead += stream.ReadAtLeast(procState, procState.Length, false);
            bytesRead += stream.ReadAtLeast(_MessageState, _MessageState.Length, false);
            bytesRead += stream.ReadAtLeast(parameterState, parameterState.Length, false);
            bytesRead += stream.ReadAtLeast(m_BaseState, m_BaseState.Length, false);
            bytesRead += stream.ReadAtLeast(specificationState, specificationState.Length, false);
            bytesRead += stream.ReadAtLeast(_ExceptionState, _ExceptionState.Length, false);
            bytesRead += stream.ReadAtLeast(m_MappingState, m_MappingState.Length, false);
            bytesRead += stream.ReadAtLeast(m_InstanceState, m_InstanceState.Length, false);
            bytesRead += stream.ReadAtLeast(_WorkerWorker, _WorkerWorker.Length, false);
            bytesRead += stream.ReadAtLeast(_PolicyState, _PolicyState.Length, false);
            // The ProductionSince and ProductionUntil buffers sit next to each other here,
            // followed by the Weight text buffer.
            bytesRead += stream.ReadAtLeast(_ClientWorker, _ClientWorker.Length, false);
            bytesRead += stream.ReadAtLeast(m_StateWorker, m_StateWorker.Length, false);
            bytesRead += stream.ReadAtLeast(_TaskWorker, _TaskWorker.Length, false);
            bytesRead += stream.ReadAtLeast(m_PublisherState, m_PublisherState.Length, false);
            bytesRead += stream.ReadAtLeast(m_ConfigurationWorker, m_ConfigurationWorker.Length, false);
            bytesRead += stream.ReadAtLeast(m_PredicateWorker, m_PredicateWorker.Length, false);
            bytesRead += stream.ReadAtLeast(_ReponseState, _ReponseState.Length, false);
            bytesRead += stream.ReadAtLeast(tokenizerState, tokenizerState.Length, false);
            bytesRead += stream.ReadAtLeast(m_ConsumerState, m_ConsumerState.Length, false);
            bytesRead += stream.ReadAtLeast(m_ThreadState, m_ThreadState.Length, false);
            bytesRead += stream.ReadAtLeast(m_ServerState, m_ServerState.Length, false);
            bytesRead += stream.ReadAtLeast(m_IteratorState, m_IteratorState.Length, false);
            bytesRead += stream.ReadAtLeast(_RepositoryWorker, _RepositoryWorker.Length, false);
            bytesRead += stream.ReadAtLeast(propertyWorker, propertyWorker.Length, false);
            bytesRead += stream.ReadAtLeast(m_TagState, m_TagState.Length, false);
            bytesRead += stream.ReadAtLeast(_GetterState, _GetterState.Length, false);
            bytesRead += stream.ReadAtLeast(m_PageWorker, m_PageWorker.Length, false);
            bytesRead += stream.ReadAtLeast(_ErrorWorker, _ErrorWorker.Length, false);
            bytesRead += stream.ReadAtLeast(annotationState, annotationState.Length, false);
            bytesRead += stream.ReadAtLeast(m_SetterWorker, m_SetterWorker.Length, false);
            bytesRead += stream.ReadAtLeast(m_ProcessState, m_ProcessState.Length, false);
            bytesRead += stream.ReadAtLeast(resolverState, resolverState.Length, false);
            bytesRead += stream.ReadAtLeast(_ValueWorker, _ValueWorker.Length, false);
            bytesRead += stream.ReadAtLeast(testWorker, testWorker.Length, false);
            bytesRead += stream.ReadAtLeast(m_FactoryWorker, m_FactoryWorker.Length, false);
            bytesRead += stream.ReadAtLeast(serviceState, serviceState.Length, false);
            bytesRead += stream.ReadAtLeast(m_WatcherWorker, m_WatcherWorker.Length, false);
            bytesRead += stream.ReadAtLeast(m_InterpreterState, m_InterpreterState.Length, false);
            bytesRead += stream.ReadAtLeast(_IssuerWorker, _IssuerWorker.Length, false);
            bytesRead += stream.ReadAtLeast(listenerState, listenerState.Length, false);
            bytesRead += stream.ReadAtLeast(_MockWorker, _MockWorker.Length, false);

            // Data sets of at least MaxDataSize2 carry sixteen more fields, read in this order,
            // ending with the whole m_MapperWorker array.
            if (length >= MaxDataSize2)
            {
                bytesRead += stream.ReadAtLeast(_ReaderState, _ReaderState.Length, false);
                bytesRead += stream.ReadAtLeast(m_StatusState, m_StatusState.Length, false);
                bytesRead += stream.ReadAtLeast(_ConfigState, _ConfigState.Length, false);
                bytesRead += stream.ReadAtLeast(m_CallbackState, m_CallbackState.Length, false);
                bytesRead += stream.ReadAtLeast(_ClassState, _ClassState.Length, false);
                bytesRead += stream.ReadAtLeast(globalState, globalState.Length, false);
                bytesRead += stream.ReadAtLeast(m_CandidateState, m_CandidateState.Length, false);
                bytesRead += stream.ReadAtLeast(bridgeState, bridgeState.Length, false);
                bytesRead += stream.ReadAtLeast(_ObserverState, _ObserverState.Length, false);
                bytesRead += stream.ReadAtLeast(_SchemaState, _SchemaState.Length, false);
                bytesRead += stream.ReadAtLeast(m_ProccesorState, m_ProccesorState.Length, false);
                bytesRead += stream.ReadAtLeast(systemState, systemState.Length, false);
                bytesRead += stream.ReadAtLeast(_TestsState, _TestsState.Length, false);
                bytesRead += stream.ReadAtLeast(methodState, methodState.Length, false);
                bytesRead += stream.ReadAtLeast(_ParamState, _ParamState.Length, false);
                bytesRead += stream.ReadAtLeast(m_MapperWorker, m_MapperWorker.Length, false);
            }
            else
            {
                // older data sets carry a shorter block and lack the following fields
                bytesRead += stream.ReadAtLeast(m_MapperWorker.AsSpan(0, 66), 66, false);

                // In the short layout only the first 66 bytes of m_MapperWorker were filled. The
                // twelve buffers passed to InstantiateClient below are reset. m_ProccesorState,
                // systemState and _TestsState are not in this list, so they keep whatever they
                // held before the load.
                CyneRa.Common.Getter.InstantiateClient(_ReaderState);
                CyneRa.Common.Getter.InstantiateClient(m_StatusState);
                CyneRa.Common.Getter.InstantiateClient(_ConfigState);
                CyneRa.Common.Getter.InstantiateClient(m_CallbackState);
                CyneRa.Common.Getter.InstantiateClient(_ClassState);
                CyneRa.Common.Getter.InstantiateClient(globalState);
                CyneRa.Common.Getter.InstantiateClient(m_CandidateState);
                CyneRa.Common.Getter.InstantiateClient(bridgeState);
                CyneRa.Common.Getter.InstantiateClient(_ObserverState);
                CyneRa.Common.Getter.InstantiateClient(_SchemaState);
                CyneRa.Common.Getter.InstantiateClient(methodState);
                CyneRa.Common.Getter.InstantiateClient(_ParamState);

                // These three properties are given fixed values, NotUsed and false, instead of
                // being read, because this layout stops before the extra block.
                DeRegistration = new AwnDateTime(AwnDateTimeType.NotUsed);
                IsRegistered = false;
                HasEmissionCode = false;
            }

            // Only an exact match returns. If a stream ends after 940 of the expected 1000 bytes,
            // bytesRead is 940 and the method throws. Fields read before that point keep their new
            // bytes, because nothing is rolled back.
            if (bytesRead == remaining) return;

            // The message joins three text fragments with the expected and the actual byte counts,
            // so both numbers appear in the exception.
            throw new IOException(Filter.InstantiateWorker(15106) + remaining
                                  + Filter.InstantiateWorker(3634) + bytesRead
                                  + Filter.InstantiateWorker(2974));
        }

        #endregion
    }
}
