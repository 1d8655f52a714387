using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using CyneRa.Filter;
using System;
using System.Buffers;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace CyneRa.PelleRio;

/// <summary>
/// Describes an AWN vehicle complete
/// <seealso cref="AwnData"/>
/// </summary>
public sealed partial class AwnVehicle : AwnData, IAwnVehicle
{
    #region Private Members

    /// <summary>
    /// Internal private member of class AwnVehicle containing the BrakingSystem property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_PublisherState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Category property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_TagState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Color property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _ObserverState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the CountryId property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] annotationState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the DeRegistration as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] m_ProccesorState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the ExhaustTracts as
    /// state collection in AWN byte representation
    /// </summary>
    private readonly byte[] serviceState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the FleetNumber property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _SchemaState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Fuel property as
    /// state collection in AWN byte representation
    /// </summary>
    private readonly byte[] _MessageState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the GearCode property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_InstanceState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the GovernmentId property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _ReaderState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the HasEmissionCode as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] _TestsState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the IdentificationNumber property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_ProducerState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the IgnitionSystem property as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_MappingState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Is4x4 as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] m_ThreadState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the IsCatalytic as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] parameterState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the IsDieselEDC as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] m_ProcessState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the IsRegistered as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] systemState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the IsTurbo as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] m_BaseState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the KbaNumber as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_PoolState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the KbaNumber1 as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _GetterState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the KbaNumber1 as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _ParamState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the LastRegistration as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] _PolicyState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the LastVisit as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] m_StructState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the LicensePlate as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_ContainerState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Location as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] bridgeState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Manufacturer as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_DecoratorState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the MaxRpm as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] specificationState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] resolverState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Mileage as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] infoState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Model as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] managerState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the MotorCode as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _ExceptionState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the MotorIdentificationNumber as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_InterpreterState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the Noise as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] m_IteratorState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the NoiseTestRpm as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] m_ServerState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the NominalEngineSpeed as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] methodState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the NumberOfAxles as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] listenerState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the OemKey1 as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_StatusState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the OemKey2 as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_CallbackState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the OemKey3 as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] globalState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the OemProvider1 as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _ConfigState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the OemProvider2 as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _ClassState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the OemProvider3 as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] m_CandidateState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _ReponseState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_ConsumerState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] tokenizerState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the EnginePower as a state
    /// collection in AWN byte representation
    /// </summary>
    private readonly byte[] procState;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _IssuerWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _ClientWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_StateWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _WorkerWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_MapperWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_PredicateWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_ConfigurationWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] propertyWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _ErrorWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _ValueWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the MaximumTrailingLoad as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] testWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _MockWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_PageWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _RepositoryWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_WatcherWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_SetterWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing the EngineVolume as
    /// state collection in AWN byte representation and are calculated in fixed to unicode
    /// string respectively
    /// </summary>
    private readonly byte[] _OrderWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] _TaskWorker;

    /// <summary>
    /// Internal private member of class AwnVehicle containing a state collection in AWN
    /// byte representation
    /// </summary>
    private readonly byte[] m_FactoryWorker;


    #endregion Private Members

    #region Public Properties

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_PublisherState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.16]
    /// </summary>
    public string BrakingSystem
    {
        // Each accessor here is marked NoInlining, so it stays a separate method: it is never
        // folded into its callers and shows up as its own frame in stack traces.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_PublisherState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_PublisherState);
            // The buffer is written before the change is raised, so a handler that reads the
            // property back sees the new value. If CreateClient throws, no notification is raised.
            // The name sent to listeners comes from InstantiateWorker rather than nameof, so
            // renaming the property does not change what listeners receive.
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13292));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_TagState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.239]
    /// </summary>
    public string Category
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_TagState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_TagState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13322));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="_ObserverState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.17]
    /// </summary>
    public string Color
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(_ObserverState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, _ObserverState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13342));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="annotationState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.3]
    /// </summary>
    public string CountryId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(annotationState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, annotationState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13356));
        }
    }

    /// <summary>
    /// Returns the fixed data length value from the defined <see cref="MaxDataSize2"/> constant
    /// integer value.
    /// </summary>
    public override int DataLength
    {
        // The length is a constant and does not depend on which properties have been set or what
        // they hold.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => MaxDataSize2;
    }

    /// <summary>
    /// Stores the held <see id="m_ProccesorState"/> holding the private <see cref="DateTime"/> and returns it
    /// back upon calculation in <see cref="AwnDateTime"/> data representation, see also
    /// <seealso cref="AwnDateTime"/> type documentation.
    /// <br/>
    /// [Section 6.52]
    /// </summary>
    public AwnDateTime DeRegistration
    {
        // A new AwnDateTime is built from the buffer on every read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => new AwnDateTime(m_ProccesorState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Copying starts at index 0 and overwrites only as many bytes as GetData returns. The
            // buffer must be at least that long, or CopyTo throws before the notification below is
            // raised. Shorter data would leave the old trailing bytes in place.
            value.GetData().CopyTo(m_ProccesorState, 0);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13378));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="int"/> into the byte[] <see cref="procState"/> and
    /// returns back the held state upon calculation in real <see cref="int"/>
    /// <br/>
    /// [Section 6.117]
    /// </summary>
    public int EnginePower
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            int returnValue;
            try
            {
                // Only AwnIllegalNumberException is handled here. Any other exception from
                // decoding reaches the caller.
                returnValue = Getter.ExcludeClient(procState);
            }
            catch (AwnIllegalNumberException awnEx)
            {
                // Every numeric property writes the same prefix, so the message does not say which
                // property failed. The stack trace written next is what points to this getter.
                Trace.WriteLine(TemplateStateFilter.InstantiateWorker(4408) + awnEx.Message);
                Trace.Write(awnEx.StackTrace);
                // A buffer that does not decode reads as 0, the same as a stored 0, so callers
                // cannot tell the two apart from this property alone.
                returnValue = 0;
            }
            return returnValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // The setter has no catch. If CalcClient throws, the exception reaches the caller and
            // no notification is raised.
            Getter.CalcClient(value, procState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13410));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="_OrderWorker"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.9]
    /// </summary>
    public string EngineVolume
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(_OrderWorker);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, _OrderWorker);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13436));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="int"/> into the byte[] <see cref="serviceState"/> and
    /// returns back the held state upon calculation in real <see cref="int"/>
    /// <br/>
    /// [Section 6.235]
    /// </summary>
    public int ExhaustTracts
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            int returnValue;
            try
            {
                // Same handling as EnginePower: only AwnIllegalNumberException is caught, and a
                // failed decode reads as 0.
                returnValue = Getter.ExcludeClient(serviceState);
            }
            catch (AwnIllegalNumberException awnEx)
            {
                Trace.WriteLine(TemplateStateFilter.InstantiateWorker(4408) + awnEx.Message);
                Trace.Write(awnEx.StackTrace);
                returnValue = 0;
            }
            return returnValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CalcClient(value, serviceState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13464));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="_SchemaState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.84]
    /// </summary>
    public string FleetNumber
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(_SchemaState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, _SchemaState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13494));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="AwnFuel"/> into the byte[] <see cref="_MessageState"/> and
    /// returns back the held state upon calculation in real <see cref="AwnFuel"/>
    /// <br/>
    /// [Section 6.93]
    /// </summary>
    public AwnFuel Fuel
    {
        // The cast does not check that the decoded value is a defined AwnFuel member, so an
        // unknown stored code comes back as an undefined enum value rather than failing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => (AwnFuel)CyneRa.Common.Getter.CalculateClient(_MessageState, TemplateStateFilter.InstantiateWorker(13520));
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // The enum's numeric value is stored as one char. In an unchecked context, a member
            // value outside 0 to 65535 would be truncated, and the getter would no longer read
            // back the same member.
            Getter.RunClient((char)value, _MessageState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13612));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_InstanceState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.137]
    /// </summary>
    public string GearCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_InstanceState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_InstanceState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13624));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="_ReaderState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.138]
    /// </summary>
    public string GovernmentId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(_ReaderState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, _ReaderState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13644));
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="_TestsState"/> boolean indicating whether the
    /// emission code has been encountered and its state collection in representations
    /// in AWN bytes.
    /// <br/>
    /// [Section 6.78]
    /// </summary>
    public bool HasEmissionCode
    {
        // The bool is decoded from the buffer on every read. No value is cached on the instance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.RemoveClient(_TestsState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.PrepareClient(value, _TestsState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13672));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_ProducerState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.13]
    /// </summary>
    public string IdentificationNumber
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_ProducerState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_ProducerState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13706));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_MappingState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.96]
    /// </summary>
    public string IgnitionSystem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_MappingState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_MappingState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13750));
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="m_ThreadState"/> boolean indicating whether the
    /// vehicle holds a four wheel drive "4x4" configuration
    /// <br/>
    /// [Section 6.47]
    /// </summary>
    public bool Is4x4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.RemoveClient(m_ThreadState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.PrepareClient(value, m_ThreadState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13782));
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="parameterState"/> boolean indicating whether the
    /// vehicle holds a catalytic exhaust
    /// <br/>
    /// [Section 6.6]
    /// </summary>
    public bool IsCatalytic
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.RemoveClient(parameterState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.PrepareClient(value, parameterState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13796));
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="m_ProcessState"/> boolean indicating whether the
    /// vehicles diesel is using exhaust control
    /// <br/>
    /// [Section 6.189]
    /// </summary>
    public bool IsDieselEDC
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.RemoveClient(m_ProcessState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.PrepareClient(value, m_ProcessState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13822));
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="systemState"/> boolean indicating whether the
    /// vehicle is registered
    /// <br/>
    /// [Section 6.76]
    /// </summary>
    public bool IsRegistered
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.RemoveClient(systemState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.PrepareClient(value, systemState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13848));
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="m_BaseState"/> boolean indicating whether the
    /// vehicles is using some turbo thingy
    /// <br/>
    /// [Section 6.33]
    /// </summary>
    public bool IsTurbo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.RemoveClient(m_BaseState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.PrepareClient(value, m_BaseState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13876));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_PoolState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.37]
    /// </summary>
    public string KbaNumber
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_PoolState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_PoolState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(8776));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="_GetterState"/> and <see cref="_ParamState"/>
    /// which is bigger of the two will be returned upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.83]
    /// </summary>
    public string KbaNumber1
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Both buffers are decoded on every read, so this getter costs two decodes.
            var info0 = CyneRa.Common.Getter.DestroyClient(_GetterState);
            var info1 = CyneRa.Common.Getter.DestroyClient(_ParamState);

            // The comparison is strict, so when both strings have the same length, the one decoded
            // from _ParamState is returned. Because the longer result is kept, an empty or shorter
            // copy in one buffer does not hide the other.
            return info0.Length > info1.Length ? info0 : info1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // The same value goes to both buffers. The getter only stays consistent while both
            // hold it. If the second call throws, _GetterState already holds the new value,
            // _ParamState keeps the old one, and no notification is raised.
            CyneRa.Common.Getter.CreateClient(value, _GetterState);
            CyneRa.Common.Getter.CreateClient(value, _ParamState);
            // Raised once, after both buffers have been written.
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13894));
        }
    }

    /// <summary>
    /// Stores the held <see id="_PolicyState"/> holding the private <see cref="DateTime"/> and returns it
    /// back upon calculation in <see cref="AwnDateTime"/> data representation, see also
    /// <seealso cref="AwnDateTime"/> type documentation.
    /// <br/>
    /// [Section 6.42]
    /// </summary>
    public AwnDateTime LastRegistration
    {
        // As with DeRegistration, a new AwnDateTime is built from the buffer on each read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => new AwnDateTime(_PolicyState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Same copy rule as DeRegistration: the buffer must be at least as long as the data,
            // and any bytes beyond it keep their previous contents.
            value.GetData().CopyTo(_PolicyState, 0);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13918));
        }
    }

    /// <summary>
    /// Stores the held <see id="m_StructState"/> holding the private <see cref="DateTime"/> and returns it
    /// back upon calculation in <see cref="AwnDateTime"/> data representation, see also
    /// <seealso cref="AwnDateTime"/> type documentation.
    /// <br/>
    /// [Section 6.4]
    /// </summary>
    public AwnDateTime LastVisit
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => new AwnDateTime(m_StructState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Same copy rule as DeRegistration. Only the leading bytes covered by GetData are
            // replaced.
            value.GetData().CopyTo(m_StructState, 0);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13954));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_ContainerState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.29]
    /// </summary>
    public string LicensePlate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_ContainerState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_ContainerState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(8798));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="bridgeState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.27]
    /// </summary>
    public string Location
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(bridgeState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, bridgeState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13976));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_DecoratorState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.95]
    /// </summary>
    public string Manufacturer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_DecoratorState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_DecoratorState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(13996));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="testWorker"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>. <br/>
    /// <br/>
    /// [INFO] This is a synonym for float support load
    /// <br/>
    /// [Section 6.100]
    /// </summary>
    public string MaximumTrailingLoad
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(testWorker);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, testWorker);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14024));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="specificationState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.230]
    /// </summary>
    public string MaxRpm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(specificationState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, specificationState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14066));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="infoState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.118]
    /// </summary>
    public string Mileage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(infoState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, infoState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14082));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="managerState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.47]
    /// </summary>
    public string Model
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(managerState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, managerState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14100));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="_ExceptionState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.162]
    /// </summary>
    public string MotorCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(_ExceptionState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, _ExceptionState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14114));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_InterpreterState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.163]
    /// </summary>
    public string MotorIdentificationNumber
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_InterpreterState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_InterpreterState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14136));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="int"/> into the byte[] <see cref="m_IteratorState"/> and
    /// returns back the held state upon calculation in real <see cref="int"/>
    /// <br/>
    /// [Section 6.171]
    /// </summary>
    public int Noise
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            int returnValue;
            try
            {
                // A failed decode of this buffer is traced and read as 0. Exceptions other than
                // AwnIllegalNumberException propagate.
                returnValue = Getter.ExcludeClient(m_IteratorState);
            }
            catch (AwnIllegalNumberException awnEx)
            {
                Trace.WriteLine(TemplateStateFilter.InstantiateWorker(4408) + awnEx.Message);
                Trace.Write(awnEx.StackTrace);
                returnValue = 0;
            }
            return returnValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CalcClient(value, m_IteratorState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14190));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="int"/> into the byte[] <see cref="m_ServerState"/> and
    /// returns back the held state upon calculation in real <see cref="int"/>
    /// <br/>
    /// [Section 6.172]
    /// </summary>
    public int NoiseTestRpm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            int returnValue;
            try
            {
                // A failed decode is traced and read as 0. Callers treating 0 as a real test speed
                // cannot tell it apart from an unreadable buffer.
                returnValue = Getter.ExcludeClient(m_ServerState);
            }
            catch (AwnIllegalNumberException awnEx)
            {
                Trace.WriteLine(TemplateStateFilter.InstantiateWorker(4408) + awnEx.Message);
                Trace.Write(awnEx.StackTrace);
                returnValue = 0;
            }
            return returnValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CalcClient(value, m_ServerState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14204));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="int"/> into the byte[] <see cref="methodState"/> and
    /// returns back the held state upon calculation in real <see cref="int"/>
    /// <br/>
    /// [Section 6.174]
    /// </summary>
    public int NominalEngineSpeed
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            int returnValue;
            try
            {
                // A failed decode is traced and read as 0, the same as a stored 0.
                returnValue = Getter.ExcludeClient(methodState);
            }
            catch (AwnIllegalNumberException awnEx)
            {
                Trace.WriteLine(TemplateStateFilter.InstantiateWorker(4408) + awnEx.Message);
                Trace.Write(awnEx.StackTrace);
                returnValue = 0;
            }
            return returnValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CalcClient(value, methodState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14232));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="int"/> into the byte[] <see cref="listenerState"/> and
    /// returns back the held state upon calculation in real <see cref="int"/>.
    /// <br/>
    /// [Section 6.180]
    /// </summary>
    public int NumberOfAxles
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            int returnValue;
            try
            {
                // A failed decode is traced and read as 0, so zero axles can also mean the buffer
                // did not decode.
                returnValue = Getter.ExcludeClient(listenerState);
            }
            catch (AwnIllegalNumberException awnEx)
            {
                Trace.WriteLine(TemplateStateFilter.InstantiateWorker(4408) + awnEx.Message);
                Trace.Write(awnEx.StackTrace);
                returnValue = 0;
            }
            return returnValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CalcClient(value, listenerState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14272));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_StatusState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.189]
    /// </summary>
    public string OemKey1
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_StatusState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_StatusState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14302));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_CallbackState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.190]
    /// </summary>
    public string OemKey2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_CallbackState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_CallbackState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14320));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="globalState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.191]
    /// </summary>
    public string OemKey3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(globalState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, globalState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14338));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="_ConfigState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.197]
    /// </summary>
    public string OemProvider1
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(_ConfigState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, _ConfigState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14356));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="_ClassState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.198]
    /// </summary>
    public string OemProvider2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(_ClassState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, _ClassState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14384));
        }
    }

    /// <summary>
    /// Stores a held state <see cref="string"/> into the byte[] <see cref="m_CandidateState"/> and
    /// returns back the held state upon calculation in real <see cref="string"/>
    /// <br/>
    /// [Section 6.199]
    /// </summary>
    public string OemProvider3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(m_CandidateState);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, m_CandidateState);
            OnPropertyChanged(TemplateStateFilter.InstantiateWorker(14412));
        }
    }
    #endregion Public Properties
}
