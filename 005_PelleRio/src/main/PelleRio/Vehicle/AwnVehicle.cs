using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using Cmp = CyneRa.PelleRio.AwnVehicle;

namespace CyneRa.PelleRio
{
    using Filter = CyneRa.Filter.TemplateStateFilter;

    public sealed partial class AwnVehicle : AwnData
                                           , IAwnVehicle
                                           , INotifyPropertyChanged
    {
        #region TAI-RAI decoder Values

        public int ProductionSince
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    return _ClientWorker.ExcludeClient();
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
                value.CalcClient(_ClientWorker);
                OnPropertyChanged(Filter.InstantiateWorker(14660));
            }
        }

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
        public AwnAxle ParkingBrakeAxle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (AwnAxle) m_ConsumerState.CalculateClient(Filter.InstantiateWorker(14484)); }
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

        public AwnDateTime Registration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new AwnDateTime(_WorkerWorker); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new Cmp((IAwnVehicle) this); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadFromStream(System.IO.Stream stream, int length)
        {
            if (length < MaxDataSize1) return;

            int remaining = length * 2;
            int bytesRead = stream.Read(m_ContainerState, 0, m_ContainerState.Length);
            bytesRead += stream.Read(m_ProducerState, 0, m_ProducerState.Length);
            bytesRead += stream.Read(m_PoolState, 0, m_PoolState.Length);
            bytesRead += stream.Read(m_DecoratorState, 0, m_DecoratorState.Length);
            bytesRead += stream.Read(managerState, 0, managerState.Length);
            bytesRead += stream.Read(infoState, 0, infoState.Length);
            bytesRead += stream.Read(m_StructState, 0, m_StructState.Length);
            bytesRead += stream.Read(_OrderWorker, 0, _OrderWorker.Length);
            bytesRead += stream.Read(procState, 0, procState.Length);
            bytesRead += stream.Read(_MessageState, 0, _MessageState.Length);
            bytesRead += stream.Read(parameterState, 0, parameterState.Length);
            bytesRead += stream.Read(m_BaseState, 0, m_BaseState.Length);
            bytesRead += stream.Read(specificationState, 0, specificationState.Length);
            bytesRead += stream.Read(_ExceptionState, 0, _ExceptionState.Length);
            bytesRead += stream.Read(m_MappingState, 0, m_MappingState.Length);
            bytesRead += stream.Read(m_InstanceState, 0, m_InstanceState.Length);
            bytesRead += stream.Read(_WorkerWorker, 0, _WorkerWorker.Length);
            bytesRead += stream.Read(_PolicyState, 0, _PolicyState.Length);
            bytesRead += stream.Read(_ClientWorker, 0, _ClientWorker.Length);
            bytesRead += stream.Read(m_StateWorker, 0, m_StateWorker.Length);
            bytesRead += stream.Read(_TaskWorker, 0, _TaskWorker.Length);
            bytesRead += stream.Read(m_PublisherState, 0, m_PublisherState.Length);
            bytesRead += stream.Read(m_ConfigurationWorker, 0, m_ConfigurationWorker.Length);
            bytesRead += stream.Read(m_PredicateWorker, 0, m_PredicateWorker.Length);
            bytesRead += stream.Read(_ReponseState, 0, _ReponseState.Length);
            bytesRead += stream.Read(tokenizerState, 0, tokenizerState.Length);
            bytesRead += stream.Read(m_ConsumerState, 0, m_ConsumerState.Length);
            bytesRead += stream.Read(m_ThreadState, 0, m_ThreadState.Length);
            bytesRead += stream.Read(m_ServerState, 0, m_ServerState.Length);
            bytesRead += stream.Read(m_IteratorState, 0, m_IteratorState.Length);
            bytesRead += stream.Read(_RepositoryWorker, 0, _RepositoryWorker.Length);
            bytesRead += stream.Read(propertyWorker, 0, propertyWorker.Length);
            bytesRead += stream.Read(m_TagState, 0, m_TagState.Length);
            bytesRead += stream.Read(_GetterState, 0, _GetterState.Length);
            bytesRead += stream.Read(m_PageWorker, 0, m_PageWorker.Length);
            bytesRead += stream.Read(_ErrorWorker, 0, _ErrorWorker.Length);
            bytesRead += stream.Read(annotationState, 0, annotationState.Length);
            bytesRead += stream.Read(m_SetterWorker, 0, m_SetterWorker.Length);
            bytesRead += stream.Read(m_ProcessState, 0, m_ProcessState.Length);
            bytesRead += stream.Read(resolverState, 0, resolverState.Length);
            bytesRead += stream.Read(_ValueWorker, 0, _ValueWorker.Length);
            bytesRead += stream.Read(testWorker, 0, testWorker.Length);
            bytesRead += stream.Read(m_FactoryWorker, 0, m_FactoryWorker.Length);
            bytesRead += stream.Read(serviceState, 0, serviceState.Length);
            bytesRead += stream.Read(m_WatcherWorker, 0, m_WatcherWorker.Length);
            bytesRead += stream.Read(m_InterpreterState, 0, m_InterpreterState.Length);
            bytesRead += stream.Read(_IssuerWorker, 0, _IssuerWorker.Length);
            bytesRead += stream.Read(listenerState, 0, listenerState.Length);
            bytesRead += stream.Read(_MockWorker, 0, _MockWorker.Length);

            if (length >= MaxDataSize2)
            {
                bytesRead += stream.Read(_ReaderState, 0, _ReaderState.Length);
                bytesRead += stream.Read(m_StatusState, 0, m_StatusState.Length);
                bytesRead += stream.Read(_ConfigState, 0, _ConfigState.Length);
                bytesRead += stream.Read(m_CallbackState, 0, m_CallbackState.Length);
                bytesRead += stream.Read(_ClassState, 0, _ClassState.Length);
                bytesRead += stream.Read(globalState, 0, globalState.Length);
                bytesRead += stream.Read(m_CandidateState, 0, m_CandidateState.Length);
                bytesRead += stream.Read(bridgeState, 0, bridgeState.Length);
                bytesRead += stream.Read(_ObserverState, 0, _ObserverState.Length);
                bytesRead += stream.Read(_SchemaState, 0, _SchemaState.Length);
                bytesRead += stream.Read(m_ProccesorState, 0, m_ProccesorState.Length);
                bytesRead += stream.Read(systemState, 0, systemState.Length);
                bytesRead += stream.Read(_TestsState, 0, _TestsState.Length);
                bytesRead += stream.Read(methodState, 0, methodState.Length);
                bytesRead += stream.Read(_ParamState, 0, _ParamState.Length);
                bytesRead += stream.Read(m_MapperWorker, 0, m_MapperWorker.Length);
            }
            else
            {
                // older data sets carry a shorter block and lack the following fields
                bytesRead += stream.Read(m_MapperWorker, 0, 66);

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

                DeRegistration = new AwnDateTime(AwnDateTimeType.NotUsed);
                IsRegistered = false;
                HasEmissionCode = false;
            }

            if (bytesRead == remaining) return;

            throw new IOException(Filter.InstantiateWorker(15106) + remaining
                                  + Filter.InstantiateWorker(3634) + bytesRead
                                  + Filter.InstantiateWorker(2974));
        }

        #endregion
    }
}
