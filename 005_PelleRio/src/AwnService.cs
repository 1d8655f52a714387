/*
 * Manages one TCP connection from a service to a network manager as a designer-friendly component.
 * Public properties fill a service header and a login object; setting Active to true validates
 * them, finds the manager by address or broadcast, connects and, when armed, logs in. Every state
 * change goes through Transition, which holds the instance lock and passes the request to one
 * Handle...State method chosen by the current state. Those methods queue login, logout or announce
 * objects, open or close the socket and client handlers, and set pending flags that RaiseEvents
 * turns into events. Received objects and messages each wait in a single slot until Receive or
 * Message takes them.
 */
namespace CyneRa.PelleRio
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Timers;
    using CyneRa.PelleRio.Exceptions;
    using CyneRa.PelleRio.Interfaces;
    using CyneRa.Consumers;
    using CyneRa.Filter;
    using CyneRa.Objects;
    using global::PelleRio.Net.Classes;
    using global::PelleRio.Net.Lists;
    using global::PelleRio.Net.Maps;
    using global::PelleRio.Net.Readers;
    using global::PelleRio.Net.Serialization;

    /// <summary>
    /// Component providing access to the core interfaces for asanetwork communication
    /// </summary>
    public sealed class AwnService : Component, ISupportInitialize, IAwnService, IAwnServiceProperties, IAwnReceivingService
    {
        /// <summary>
        /// Shared by all instances and incremented in Initialize; each new service takes the
        /// incremented value as the number for its debug output.
        /// </summary>
        private static int instanceCounter;
        /// <summary>
        /// Backing flag for Active. Only Awake, Deactivate and the Active setter (in design mode or
        /// during initialization) write it, and the getter reads it under lock(this).
        /// </summary>
        private bool active;
        /// <summary>
        /// Target manager. Null means no address is known, so Address returns an empty string and
        /// broadcasts are used to find a manager.
        /// </summary>
        private IPAddress managerAddress;
        /// <summary>
        /// Guarded by lock(this) through IsAnnounceOnly and SetAnnounceOnly. When true, connecting
        /// sends an announce instead of logging in, and no PassiveClient is created.
        /// </summary>
        private bool announceOnly;
        /// <summary>
        /// Created in Initialize. Its GetIssuer event delivers answering managers to
        /// OnManagerFound, and NetmanVersion is read from it.
        /// </summary>
        private FacadeConfigurationReader locator;
        private AwnDebug debug;
        /// <summary>
        /// One-shot timer created lazily in Awake; when it elapses, OnDemoTimerElapsed deactivates
        /// the service and raises a fatal message.
        /// </summary>
        private System.Timers.Timer demoTimer;
        private bool disposed;
        /// <summary>
        /// The pending flags are set by the state handlers and consumed by RaiseEvents, which
        /// clears each flag and then raises its event once the state change has finished.
        /// </summary>
        private bool connectPending;
        private bool dataPending;
        private bool disconnectPending;
        private bool messagePending;
        private bool initializing;
        /// <summary>
        /// Source of DId and DLoc for outgoing objects. The DId and DLoc setters keep it in step
        /// with loginObject.Header, and the Header property builds new headers from it.
        /// </summary>
        private AwnHeader serviceHeader;
        /// <summary>
        /// Armed by LoginOnActive and again in Awake; consumed when the connection comes up, which
        /// then moves the service on to LoggedIn.
        /// </summary>
        private bool loginPending;
        /// <summary>
        /// True after SayReady queued a ready object. It suppresses further ready objects until new
        /// data arrives or Receive leaves the data in the buffer.
        /// </summary>
        private bool readySent;
        /// <summary>
        /// Result of Prototype.RestartClient, fetched on each activation through the Active setter;
        /// About and Awake read it.
        /// </summary>
        private ClientMapperObject licenseInfo;
        /// <summary>
        /// Template for the login and announce objects, and the store behind Info, License, the
        /// quality, priority and repeat properties. SendLogin copies its settings into
        /// logoutObject.
        /// </summary>
        private WriterWorkerConsumer loginObject;
        private bool loginOnActive;
        private WriterWorkerConsumer logoutObject;
        private AwnReady readyObject;
        /// <summary>
        /// Single-slot inbox. OnMessage and RaiseFatalMessage overwrite it, and reading the Message
        /// property empties it.
        /// </summary>
        private IAwnMessage message;
        /// <summary>
        /// Holds the last received object. OnReceived overwrites it and Receive empties it.
        /// </summary>
        private IAwnSend received;
        private PassiveClient passiveClient;
        /// <summary>
        /// Every outgoing object goes through Enqueue into this queue. CreateHandlers passes the
        /// queue to the ActiveClient.
        /// </summary>
        private OutputQueue outputQueue;
        private ActiveClient activeClient;
        /// <summary>
        /// Created by Connect and used by HandleNotConnectedState once the connect has finished;
        /// CloseSocket sets it back to null.
        /// </summary>
        private Socket socket;
        /// <summary>
        /// Current connection state. It is changed by the Handle...State methods, the Address
        /// setter and Awake, and ServiceState reports it with a loggedIn adjustment.
        /// </summary>
        private AwnServiceState state;
        private bool useBroadcasts;
        /// <summary>
        /// Objects given to DelayedSend while the service is inactive; FlushDelayedQueue empties it
        /// after the next Connect event.
        /// </summary>
        private Queue delayedQueue;
        /// <summary>
        /// Set by SendLogin and cleared by SendLogout. While it is set, a reconnect logs in again
        /// and ServiceState can report ConnectionLost.
        /// </summary>
        private bool loggedIn;
        /// <summary>
        /// Assembly of the code that called the constructor, captured once in the constructor.
        /// </summary>
        private readonly Assembly callingAssembly;
        /// <summary>
        /// When set, events are posted to this context; when null, handlers run on whatever thread
        /// changed the state.
        /// </summary>
        private SynchronizationContext synchronizationContext;
        /// <summary>
        /// Backing value for DisableOnLogout. Deactivate clears it for the length of its own logout
        /// and restores it afterwards.
        /// </summary>
        private bool disableOnLogout;
        private string tempDir;
        private bool useMemory;

        /// <summary>
        /// Runs once before the type is first used. TemplateStateFilter.SearchWorker computes a
        /// value from the Base64 text of this assembly's public key token, and that value is
        /// compared with a fixed string. When they differ, the type initializer never returns: it
        /// keeps calling RefuseWorker in an endless loop, so no instance can be constructed.
        /// </summary>
        static AwnService()
        {
            if (TemplateStateFilter.SearchWorker(Convert.ToBase64String(typeof(AwnService).Assembly.GetName().GetPublicKeyToken()), "t7") != "0X7+a1VevDzGNfPJDa/p0KG6BKPboz5f7ywS+/PsOZk=")
            {
                while (true)
                {
                    TemplateStateFilter.RefuseWorker();
                }
            }
        }

        /// <summary>
        /// Creates an inactive service with its header, login, logout and ready objects and its output queue
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AwnService()
        {
            // NoInlining keeps this constructor as its own stack frame, so GetCallingAssembly
            // returns the creating caller's assembly.
            callingAssembly = Assembly.GetCallingAssembly();
            // Builds all helper objects and leaves the service inactive, in Broadcast state with
            // broadcasts enabled.
            Initialize();
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~AwnService()
        {
            // With false, Dispose skips deactivation, unsubscribing and queue cleanup, and only
            // marks the instance disposed.
            Dispose(false);
        }

        /// <summary>
        /// Event gets triggered if a new connection is opened (Connect)
        /// </summary>
        public event EventHandler ConnectEvent;

        /// <summary>
        /// Event gets triggered if the connection is closed (Disconnect)
        /// </summary>
        public event EventHandler DisconnectEvent;

        /// <summary>
        /// Event gets triggered if the service received new data (DataWaiting)
        /// </summary>
        public event EventHandler DataWaitingEvent;

        /// <summary>
        /// Event gets triggered if the service received a new message (MessageWaiting)
        /// </summary>
        public event EventHandler MessageWaitingEvent;

        /// <summary>
        /// Control used to synchronize events
        /// </summary>
        [Description("Control used to synchronize events")]
        public SynchronizationContext SynchronizationContext
        {
            get
            {
                return synchronizationContext;
            }

            // Takes effect for the next raised event. Null makes events run synchronously on the
            // raising thread, which may be a socket callback or timer thread.
            set
            {
                synchronizationContext = value;
            }
        }

        /// <summary>
        /// Version and license information
        /// </summary>
        [ReadOnly(true)]
        [Description("Version and license information")]
        public string About
        {
            get
            {
                string licenseText;
                // The license part of the text depends on licenseInfo, which stays null until
                // Active is first set to true outside design mode and initialization.
                if (licenseInfo == null)
                {
                    licenseText = TemplateStateFilter.InstantiateWorker(10224);
                }
                else if (licenseInfo.RevertIssuer())
                {
                    // When RevertIssuer is true, the fixed text is followed by the customer name.
                    licenseText = TemplateStateFilter.InstantiateWorker(380) + licenseInfo.Customer;
                }
                else if (licenseInfo.SelectIssuer() > 0)
                {
                    // Otherwise a positive SelectIssuer result is placed between two fixed texts.
                    // For example, 12 gives prefix + "12" + suffix, formatted with the invariant
                    // culture.
                    var prefix = TemplateStateFilter.InstantiateWorker(286);
                    var remaining = licenseInfo.SelectIssuer();
                    licenseText = prefix + remaining.ToString(CultureInfo.InvariantCulture) + TemplateStateFilter.InstantiateWorker(324);
                }
                else
                {
                    // Used when neither case applies, including when SelectIssuer returns zero or
                    // less.
                    licenseText = TemplateStateFilter.InstantiateWorker(348);
                }

                var assembly = Assembly.GetExecutingAssembly();
                // Result is the executing assembly's name, a separator, its version when one is
                // present, and then the license part.
                return assembly.GetName().Name + TemplateStateFilter.InstantiateWorker(496) + assembly.GetName().Version?.ToString() + licenseText;
            }
        }

        /// <summary>
        /// IP address of network manager, leave empty to use broadcasts
        /// </summary>
        [Description("IP address of network manager, leave empty to use broadcasts")]
        [Category("Behavior")]
        public string Address
        {
            get
            {
                if (managerAddress == null)
                {
                    return string.Empty;
                }

                return managerAddress.ToString();
            }

            set
            {
                // Changes are ignored while active, so a running connection keeps its manager
                // until it is deactivated.
                if (active)
                {
                    return;
                }

                // Null or empty text selects broadcast discovery and forgets any earlier manager.
                if (string.IsNullOrEmpty(value))
                {
                    managerAddress = null;
                    useBroadcasts = true;
                    state = AwnServiceState.Broadcast;

                    return;
                }

                try
                {
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(520) + value);

                    // The text is first parsed as a literal IP address; any parse failure falls
                    // through to a DNS lookup of the text as a host name.
                    try
                    {
                        managerAddress = IPAddress.Parse(value);
                    }
                    catch (Exception)
                    {
                        var hostEntry = Dns.GetHostEntry(value);
                        // Only the host's first IPv4 address is used. A host with no IPv4 address
                        // makes First throw, which ends in the outer catch.
                        managerAddress = hostEntry.AddressList.First(address => address.AddressFamily == AddressFamily.InterNetwork);
                    }

                    // A usable address leaves useBroadcasts unchanged. If it is true, a failed
                    // connect in OnConnected still falls back to broadcasting.
                    state = AwnServiceState.NotConnected;
                }
                catch (Exception exception)
                {
                    // DNS errors and hosts without IPv4 addresses end up here; the service
                    // switches to broadcast mode and the error is only written to debug output.
                    debug.WriteLine(exception.Message);
                    managerAddress = null;
                    useBroadcasts = true;
                    state = AwnServiceState.Broadcast;
                }
            }
        }

        /// <summary>
        /// service description
        /// </summary>
        [Description("service description")]
        [Category("asanetwork")]
        public string Info
        {
            get
            {
                // Info lives only in loginObject: it is read through RateMapper and written
                // through PublishMapper. CheckProperties rejects an empty value.
                return loginObject.RateMapper();
            }

            set
            {
                loginObject.PublishMapper(value);
            }
        }

        /// <summary>
        /// service identifier
        /// </summary>
        [Category("asanetwork")]
        [Description("service identifier")]
        public string DId
        {
            get
            {
                return serviceHeader.DId;
            }

            set
            {
                // Both headers are set, so the login object and headers built later from
                // serviceHeader carry the same DId. CheckProperties requires it to be non-empty.
                serviceHeader.DId = value;
                loginObject.Header.DId = value;
            }
        }

        /// <summary>
        /// service location
        /// </summary>
        [Description("service location")]
        [Category("asanetwork")]
        public string DLoc
        {
            get
            {
                return serviceHeader.DLoc;
            }

            set
            {
                // Paired the same way as DId. Data objects take DLoc from serviceHeader, while the
                // login, logout and ready objects take it from loginObject.Header through
                // SendLogin.
                serviceHeader.DLoc = value;
                loginObject.Header.DLoc = value;
            }
        }

        /// <summary>
        /// service license
        /// </summary>
        [Description("service license")]
        [Category("asanetwork")]
        public string License
        {
            get
            {
                return loginObject.License;
            }

            set
            {
                // Stored only in loginObject. CheckProperties rejects an empty license, and
                // SendLogin copies it to the logout object.
                loginObject.License = value;
            }
        }

        /// <summary>
        /// service input quality
        /// </summary>
        [Description("service input quality")]
        [Category("asanetwork")]
        public AwnDIQuality DIQuality
        {
            get
            {
                return loginObject.DIQuality;
            }

            set
            {
                // CheckProperties rejects NoSave input quality combined with NoCreate output
                // quality.
                loginObject.DIQuality = value;
            }
        }

        /// <summary>
        /// service output quality
        /// </summary>
        [Description("service output quality")]
        [Category("asanetwork")]
        public AwnDOQuality DOQuality
        {
            get
            {
                return loginObject.DOQuality;
            }

            set
            {
                loginObject.DOQuality = value;
            }
        }

        /// <summary>
        /// service priority
        /// </summary>
        [DefaultValue(9)]
        [Description("service priority")]
        [Category("asanetwork")]
        public int Priority
        {
            get
            {
                return loginObject.Priority;
            }

            set
            {
                // Only 0 to 9 are kept; any other value, such as 12 or -1, is stored as 9.
                if ((value >= 0) && (value <= 9))
                {
                    loginObject.Priority = value;
                }
                else
                {
                    loginObject.Priority = 9;
                }
            }
        }

        /// <summary>
        /// repetition mode
        /// </summary>
        [Category("asanetwork")]
        [DefaultValue(AwnRepeat.Last)]
        [Description("repetition mode")]
        public AwnRepeat Repeat
        {
            get
            {
                return loginObject.Repeat;
            }

            set
            {
                loginObject.Repeat = value;
            }
        }

        /// <summary>
        /// Since when reports are requested on Repeat == rAllSince basis
        /// </summary>
        [Category("asanetwork")]
        [Description("point in time if Repeat=rAllSince")]
        public DateTime RepeatSince
        {
            get
            {
                return loginObject.RepeatSince;
            }

            set
            {
                // Sent with the login object; SendLogin also copies Repeat and RepeatSince to the
                // logout object.
                loginObject.RepeatSince = value;
            }
        }

        /// <summary>
        /// Login the asanetwork service as soon as the connection is established or if the service gets activated through property Active
        /// </summary>
        [Category("Behavior")]
        [Description("automatically login after connection is established")]
        [DefaultValue(true)]
        public bool LoginOnActive
        {
            get
            {
                return loginOnActive;
            }

            set
            {
                // Also arms or cancels loginPending. Setting true makes the next completed connect
                // log in; setting false stops a pending automatic login.
                loginOnActive = value;
                loginPending = value;
            }
        }

        /// <summary>
        /// Disable (remove) the asanetwork service after each logout
        /// </summary>
        [DefaultValue(false)]
        [Description("automatically disable service after logout")]
        [Category("Behavior")]
        public bool DisableOnLogout
        {
            get
            {
                return disableOnLogout;
            }

            set
            {
                // FlushDelayedQueue sets this to true before its logout. Deactivate saves the
                // value, clears it during its own logout and then restores it.
                disableOnLogout = value;
            }
        }

        /// <summary>
        /// Activate or deactivate the asanetwork service Active == false will close the asanetwork connection and disable the service in the network manager, Active == true will establish a connection and login to the network manager
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Activate (start) or deactivate (stop) service")]
        public bool Active
        {
            get
            {
                // Read under the same lock that Awake and Deactivate use when they change the
                // flag.
                lock (this)
                {
                    return active;
                }
            }

            set
            {
                // In design mode, or between BeginInit and EndInit, only the flag is stored;
                // EndInit then performs the real activation.
                if (DesignMode || initializing)
                {
                    lock (this)
                    {
                        active = value;
                    }
                }
                else if (active)
                {
                    // Only a change from true to false deactivates. Setting false while inactive,
                    // or true while active, does nothing.
                    if (!value)
                    {
                        debug.WriteLine(TemplateStateFilter.InstantiateWorker(10300));
                        Deactivate();
                    }
                }
                else if (value)
                {
                    // License information is fetched again on every activation, before Awake
                    // checks it.
                    licenseInfo = Prototype.RestartClient(typeof(AwnService), this);
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(10336));
                    Awake();
                }
            }
        }

        /// <summary>
        /// The version of the connected Network Manager
        /// </summary>
        public string NetmanVersion
        {
            get
            {
                // Delegates to the locator; no state of this class is involved.
                return locator.OrderIssuer();
            }
        }

        /// <summary>
        /// The state of the service. See AwnServiceState for more information
        /// </summary>
        [Browsable(false)]
        public AwnServiceState ServiceState
        {
            get
            {
                // States above Connected, and any state while not logged in, are returned as they
                // are. A logged-in service whose state is Connected or lower reports
                // ConnectionLost. The comparison depends on the numeric order of AwnServiceState.
                if (!loggedIn || state > AwnServiceState.Connected)
                {
                    return state;
                }

                return AwnServiceState.ConnectionLost;
            }
        }

        /// <summary>
        /// Copy of the service header
        /// </summary>
        [Browsable(false)]
        public IAwnHeader Header
        {
            get
            {
                // A new header is built from serviceHeader on every read; Send uses it to stamp
                // outgoing objects.
                return new AwnHeader((IAwnHeader)serviceHeader);
            }
        }

        /// <summary>
        /// Work directory
        /// </summary>
        [Description("temporary directory for received blobs")]
        [Category("Behavior")]
        public string TempDir
        {
            get
            {
                return tempDir;
            }

            set
            {
                tempDir = value;
            }
        }

        /// <summary>
        /// Enable debug messages if true
        /// </summary>
        [Description("enable debug output if true")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool Debug
        {
            get
            {
                return debug.Enabled;
            }

            set
            {
                debug.Enabled = value;
            }
        }

        /// <summary>
        /// Enable use of broadcasts to locate a network manager
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("enable use of broadcasts to locate a network manager")]
        public bool UseBroadcasts
        {
            get
            {
                return useBroadcasts;
            }

            set
            {
                // Broadcasts cannot be switched off without a manager address: while
                // managerAddress is null, setting false still stores true.
                useBroadcasts = value || managerAddress == null;
            }
        }

        /// <summary>
        /// Enable use of AwnMemory objects instead of AwnFile objects if true
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("enable use of AwnMemory objects instead of AwnFile objects if true")]
        public bool UseMemory
        {
            get
            {
                return useMemory;
            }

            set
            {
                useMemory = value;
            }
        }

        /// <summary>
        /// Get next incoming message (if available)
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public IAwnMessage Message
        {
            get
            {
                // A waiting message is returned once and the slot is cleared. A second read
                // returns null until OnMessage or RaiseFatalMessage stores another message.
                if (message != null)
                {
                    IAwnMessage nextMessage = message;
                    message = null;
                    return nextMessage;
                }

                return null;
            }
        }

        /// <summary>
        /// Calling assembly
        /// </summary>
        [Description("Calling assembly")]
        [ReadOnly(true)]
        [Browsable(false)]
        private Assembly CallingAssembly
        {
            get
            {
                return callingAssembly;
            }
        }

        /// <summary>
        /// Announce this service to the network manager
        /// </summary>
        public void Announce()
        {
            // An active service announces over its current connection. An inactive one is
            // activated in announce-only mode, so the connect path sends an announce instead of a
            // login and creates no PassiveClient.
            if (Active)
            {
                SendAnnounce();
            }
            else
            {
                SetAnnounceOnly(true);
                Active = true;
            }
        }

        /// <summary>
        /// Login the asanetwork service, throws an exception if service is not active
        /// </summary>
        public void Login()
        {
            if (Active == false)
            {
                throw new AwnNotActiveException();
            }

            // From Connected this queues the login object. From DataWaiting it only changes the
            // state back to LoggedIn. In every other state the request is only logged.
            TransitionAndNotify(AwnServiceState.LoggedIn);
        }

        /// <summary>
        /// Log out this service, throws an exception if service is not active
        /// </summary>
        public void Logout()
        {
            if (Active == false)
            {
                throw new AwnNotActiveException();
            }

            // From LoggedIn or DataWaiting this queues a clone of the logout object and returns to
            // Connected; other states only log the request.
            TransitionAndNotify(AwnServiceState.Connected);
        }

        /// <summary>
        /// Receive a report from network managers message buffer
        /// </summary>
        /// <param name="remove">
        /// If true the message is removed, otherwise the message is left in buffer
        /// </param>
        /// <returns>
        /// Object if there was one available, otherwise null
        /// </returns>
        public IAwnSend Receive(bool remove)
        {
            // Only one received object is held at a time; null means nothing has arrived since the
            // last call.
            if (received != null)
            {
                IAwnSend receivedObject = received;
                received = null;
                if (remove)
                {
                    // Removing acknowledges with a ready object stamped with the current time and
                    // repeat mode Last. SayReady skips it if a ready was already sent since the
                    // last data.
                    SayReady(AwnRepeat.Last, new AwnDateTime(DateTime.Now), false);
                }
                else
                {
                    // Keeping the object clears readySent, so the next SayReady call is not
                    // suppressed.
                    readySent = false;
                }

                // From DataWaiting this returns to LoggedIn without raising events; in other
                // states the request is only logged.
                Transition(AwnServiceState.LoggedIn);
                return receivedObject;
            }

            return null;
        }

        /// <summary>
        /// Send a object to network manager
        /// </summary>
        /// <param name="act">
        /// Object to be sent
        /// </param>
        public void Send(IAwnSend act)
        {
            // Always stamps the object with the service header.
            Send(act, false);
        }

        /// <summary>
        /// Send a object to network manager
        /// </summary>
        /// <param name="act">
        /// Object to be sent
        /// </param>
        /// <param name="onlyData">
        /// Keep the header of the object instead of the service header
        /// </param>
        public void Send(IAwnSend act, bool onlyData)
        {
            // Unless onlyData is set, the object's header is replaced by a header built from the
            // service header. This happens before the Active check, so the object is changed even
            // when the call then throws.
            if (!onlyData)
            {
                IAwnHeader header = Header;
                // Delete and Query keep the timestamp the object already carried; every other
                // operation is stamped with the current local time.
                if ((act.Operation == AwnOperation.Delete) || (act.Operation == AwnOperation.Query))
                {
                    header.Time = act.Header.Time;
                }
                else
                {
                    header.Time = new AwnDateTime(DateTime.Now);
                }

                act.Header = header;
            }

            if (!Active)
            {
                throw new AwnNotActiveException();
            }

            // The object itself is always queued first. Payloads that are not Direct are then
            // split by SendData into further queued objects. The cast requires an AwnSend,
            // otherwise InvalidCastException follows after the object was queued.
            Enqueue(act);
            if (((AwnSend)act).ResetClient() != AwnDataType.Direct)
            {
                SendData(act);
            }
        }

        /// <summary>
        /// Sends an object with the service header to the given destination group
        /// </summary>
        /// <param name="act">
        /// Object to be sent
        /// </param>
        /// <param name="destinationGroup">
        /// Destination group of operation
        /// </param>
        public void Send(IAwnSend act, string destinationGroup)
        {
            // The new header is addressed to destinationGroup, given a default AwnDateTime and the
            // send id, and then passed with onlyData true so that Send keeps it.
            act.Header = Header;
            act.Header.DLoc = destinationGroup;
            act.Header.Time = new AwnDateTime();
            act.Header.Id = AwnHeaderId.SendId;
            Send(act, true);
        }

        /// <summary>
        /// Send object if the service is active, otherwise keep it until the service connects
        /// </summary>
        /// <param name="act">
        /// Object to be sent
        /// </param>
        public void DelayedSend(IAwnSend act)
        {
            // An inactive service keeps the object until the next Connect event. FlushDelayedQueue
            // then logs in, sends every kept object and logs out again.
            if (Active)
            {
                Send(act);
            }
            else
            {
                delayedQueue.Enqueue(act);
            }
        }

        /// <summary>
        /// Returns the number of objects in the buffer
        /// </summary>
        /// <param name="onlyMessage">
        /// Check only for messages in buffer
        /// </param>
        /// <returns>
        /// Number of messages in Buffer
        /// </returns>
        public int ObjectsInBuffer(bool onlyMessage)
        {
            // With onlyMessage set, the output queue's count is returned. Otherwise the result is
            // 1 when a received object is waiting and 0 when none is.
            if (onlyMessage)
            {
                return outputQueue.Count();
            }

            return received != null ? 1 : 0;
        }

        /// <summary>
        /// Queries data from network manager
        /// </summary>
        /// <param name="referenceId">
        /// Query id
        /// </param>
        /// <param name="parameter">
        /// Query parameter, i.e. &quot;rADone&quot; for repetitive query
        /// </param>
        /// <param name="since">
        /// First timestamp to be queried
        /// </param>
        /// <param name="take">
        /// Query the last &quot;take&quot; messages of action type &quot;param&quot;
        /// </param>
        public void DoSimpleQuery(AwnReferenceId referenceId, string parameter, AwnDateTime since, int take)
        {
            AwnSend query = new AwnSend();
            // A new header built from serviceHeader receives this query's start time and send id.
            AwnHeader header = new AwnHeader((IAwnHeader)serviceHeader);
            string reference;

            // Config, Config2, KeyTransmission and M2M are always accepted. Any other id must have
            // a numeric value between the character codes of '1' and '5', that is 49 to 53: a
            // value of 51 passes, while 48 throws AwnIllegalQueryException.
            switch (referenceId)
            {
                case AwnReferenceId.Config:
                case AwnReferenceId.Config2:
                case AwnReferenceId.KeyTransmission:
                case AwnReferenceId.M2M:
                    break;
                default:
                    if ((int)referenceId < '1' || (int)referenceId > '5')
                    {
                        throw new AwnIllegalQueryException(TemplateStateFilter.InstantiateWorker(784) + referenceId.ToString());
                    }

                    break;
            }

            // A null or empty parameter, or one starting with the first fixed prefix, maps to one
            // fixed reference. A second prefix maps to another fixed reference, and any other text
            // is used unchanged as the reference.
            if (string.IsNullOrEmpty(parameter) || parameter.StartsWith(TemplateStateFilter.InstantiateWorker(814)))
            {
                reference = TemplateStateFilter.InstantiateWorker(820);
            }
            else if (parameter.StartsWith(TemplateStateFilter.InstantiateWorker(236)))
            {
                reference = TemplateStateFilter.InstantiateWorker(872);
            }
            else
            {
                reference = parameter;
            }

            // Any exception while filling the query, for example from SetIdAndReference, is
            // replaced by a plain AwnIllegalQueryException.
            try
            {
                header.Time = since;
                header.Id = AwnHeaderId.SendId;
                query.Header = header;
                query.Reference.SetIdAndReference(referenceId, reference);
                query.Operation = AwnOperation.Query;
                // Pos carries the take count.
                query.Pos = take;
            }
            catch
            {
                throw new AwnIllegalQueryException();
            }

            // onlyData is true so that Send keeps the header built above, with since as its time.
            Send(query, true);
        }

        /// <summary>
        /// Sends the ready object to the network manager
        /// </summary>
        public void SayReady(AwnRepeat repeatMode, AwnDateTime repeatSince, bool forcePropagation)
        {
            // A ready object already sent since the last data is not repeated unless
            // forcePropagation is set. readySent is cleared when new data arrives or when Receive
            // leaves data in the buffer.
            if (readySent && !forcePropagation)
            {
                return;
            }

            // The shared readyObject is updated in place with the current time and the requested
            // repeat settings. SendLogin has already filled its DId, DLoc, id and version.
            readyObject.Header.Time = new AwnDateTime(DateTime.Now);
            readyObject.Repeat = repeatMode;
            // Converted with the explicit DateTime conversion that AwnDateTime defines.
            readyObject.RepeatSince = (DateTime)repeatSince;
            Enqueue(readyObject);
            readySent = true;
        }

        /// <summary>
        /// Enter initialization phase
        /// </summary>
        /// <remarks>
        /// This method should not be called explicitely, it is used for component designing only
        /// </remarks>
        /// <see cref="EndInit" />
        /// <seealso cref="ISupportInitialize.BeginInit" />
        public void BeginInit()
        {
            initializing = true;
        }

        /// <summary>
        /// End initialization phase, awake the asanetwork service if it is active
        /// </summary>
        /// <remarks>
        /// This method should not be called explicitely, it is used for component designing only
        /// </remarks>
        /// <see cref="BeginInit" />
        /// <seealso cref="ISupportInitialize.EndInit" />
        public void EndInit()
        {
            // Clearing initializing first lets the Active setter behave normally from here on.
            initializing = false;
            if (DesignMode)
            {
                return;
            }

            // Active only reflects the flag stored during initialization; Awake performs the
            // validation, license check and connect.
            if (Active)
            {
                Awake();
            }
        }

        /// <summary>
        /// Disposes this component
        /// </summary>
        /// <param name="disposing">
        /// False if called by the GC and true if called by dispose
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls return at once, including the finalizer after an explicit Dispose.
            if (disposed)
            {
                return;
            }

            try
            {
                if (disposing)
                {
                    // Going through the Active setter runs Deactivate, which logs out when logged
                    // in and releases the connection.
                    if (active)
                    {
                        Active = false;
                    }

                    if (locator != null)
                    {
                        // Unsubscribes OnManagerFound so the locator no longer calls into this
                        // instance.
                        locator.GetIssuer -= new QueueWorkerConsumer(OnManagerFound);
                    }

                    // Objects still waiting in the queue are dropped before the queue is closed.
                    outputQueue.Clear();
                    outputQueue.Close();
                }

                disposed = true;
            }
            finally
            {
                // base.Dispose runs even when deactivation throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Returns a copy of the ready object
        /// </summary>
        internal AwnReady CopyReady()
        {
            // Returns a new AwnReady built from readyObject instead of the shared instance.
            return new AwnReady(readyObject);
        }

        /// <summary>
        /// True if the service was activated only to announce itself
        /// </summary>
        internal bool IsAnnounceOnly()
        {
            lock (this)
            {
                return announceOnly;
            }
        }

        /// <summary>
        /// Signals that the connection to the network manager was lost
        /// </summary>
        internal void OnConnectionLost()
        {
            // In Connected, LoggedIn and DataWaiting this reaches HandleConnectionLost, whose
            // disconnectPending flag makes this call raise DisconnectEvent. In Broadcast and
            // NotConnected the request is only logged.
            TransitionAndNotify(AwnServiceState.ConnectionLost);
        }

        /// <summary>
        /// Stores a received object and signals waiting data
        /// </summary>
        /// <param name="send">
        /// Received object
        /// </param>
        internal void OnReceived(IAwnSend send)
        {
            // A newer object replaces one that Receive has not yet taken.
            received = send;
            // Only from LoggedIn does this move to DataWaiting and raise DataWaitingEvent. In
            // other states the object is stored, but the state request is only logged.
            TransitionAndNotify(AwnServiceState.DataWaiting);
        }

        /// <summary>
        /// Handles an incoming message
        /// </summary>
        /// <param name="act">
        /// Message object
        /// </param>
        internal void OnMessage(IAwnMessage act)
        {
            // The message is stored before deactivation, so MessageWaiting handlers can read it
            // through Message.
            message = act;
            // A fatal message deactivates the service first; an AwnIllegalServiceException thrown
            // on that path is only logged.
            if (act.Severity == AwnMessageSeverity.Fatal)
            {
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(10370));
                try
                {
                    Active = false;
                }
                catch (AwnIllegalServiceException exc)
                {
                    debug.WriteLine(exc.Message);
                }
            }

            // Raised for every message, fatal or not, after any deactivation has finished.
            RaiseMessageWaiting(this);
        }

        /// <summary>
        /// These explicit interface members forward to the internal methods of the same name.
        /// </summary>
        void IAwnReceivingService.OnReceived(IAwnSend send) => OnReceived(send);

        void IAwnReceivingService.OnConnectionLost() => OnConnectionLost();

        AwnReady IAwnReceivingService.CopyReady() => CopyReady();

        void IAwnReceivingService.OnMessage(IAwnMessage act) => OnMessage(act);

        /// <summary>
        /// Win32 MessageBoxW. OnMessageWaiting calls it only on Windows NT platforms and only when
        /// no MessageWaitingEvent handler is attached.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MessageBoxW", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int MessageBox(int hWnd, string text, string caption, uint type);

        /// <summary>
        /// Sets whether the service was activated only to announce itself
        /// </summary>
        private void SetAnnounceOnly(bool value)
        {
            lock (this)
            {
                announceOnly = value;
            }
        }

        /// <summary>
        /// Opens the connection to the network manager
        /// </summary>
        private void Connect()
        {
            debug.WriteLine(TemplateStateFilter.InstantiateWorker(10462) + Address);
            // Address is the text of managerAddress, so it parses back to the same address. The
            // manager is always reached on TCP port 23232.
            var endPoint = new IPEndPoint(IPAddress.Parse(Address), 23232);

            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                // The connect finishes asynchronously in OnConnected; only SocketExceptions thrown
                // directly by BeginConnect are caught here.
                socket.BeginConnect(endPoint, new AsyncCallback(OnConnected), socket);
            }
            catch (SocketException ecx)
            {
                // A failed start is retried once on a new socket. A second failure ends the
                // attempt with a Disconnect event and leaves the state unchanged.
                try
                {
                    debug.WriteLine(ecx.ToString());
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(10516) + Address);
                    socket.Close();
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.BeginConnect(endPoint, new AsyncCallback(OnConnected), socket);
                }
                catch (SocketException ecs)
                {
                    debug.WriteLine(ecs.ToString());
                    CloseSocket();
                    disconnectPending = true;
                    RaiseEvents();
                }
            }
        }

        /// <summary>
        /// Called when a network manager answered a broadcast
        /// </summary>
        private void OnManagerFound(object act, PrototypeSetterDeSerializer cmd)
        {
            // Answers are ignored unless the service is active and still searching, so late or
            // repeated answers after a manager was chosen change nothing.
            if (!Active || state != AwnServiceState.Broadcast)
            {
                return;
            }

            // Only the first character of the manager's version is compared. A version starting
            // with '4' is rejected; one starting with '5' or a higher character is accepted.
            if (cmd.Version[0] < '5')
            {
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(10644) + cmd.Version);
                // A rejected manager produces fatal message number 7. Through OnMessage this
                // deactivates the service and raises MessageWaiting.
                var versionMessage = new AwnMessage
                {
                    Severity = AwnMessageSeverity.Fatal,
                    Number = 7,
                    Text = TemplateStateFilter.InstantiateWorker(562) + cmd.Version
                };

                OnMessage(versionMessage);
                locator.FillIssuer();
            }
            else
            {
                // The answering manager's address becomes the target, and the broadcast handler
                // then moves on to connect.
                managerAddress = cmd.DisableIssuer();
                TransitionAndNotify(AwnServiceState.NotConnected);
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(10570) + DId, true);
            }
        }

        /// <summary>
        /// State change while searching a network manager
        /// </summary>
        /// <param name="newState">
        /// New state
        /// </param>
        private void HandleBroadcastState(AwnServiceState newState)
        {
            debug.WriteLine(TemplateStateFilter.InstantiateWorker(10764) + StateName(newState));

            // In Broadcast only NotConnected is acted on. Any other request is logged together
            // with the current state and whether the service is active.
            if (newState != AwnServiceState.NotConnected)
            {
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(10990) + StateName(state) + TemplateStateFilter.InstantiateWorker(11034) + (Active ? TemplateStateFilter.InstantiateWorker(11064) : TemplateStateFilter.InstantiateWorker(11040)) + TemplateStateFilter.InstantiateWorker(11080) + StateName(newState));
                return;
            }

            // An inactive service stops the search, releases the socket and handlers, and settles
            // in NotConnected.
            if (!Active)
            {
                locator.FlushIssuer();
                CloseSocket();
                CloseHandlers();
                state = AwnServiceState.NotConnected;
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(10906) + StateName(state));
                return;
            }

            // Choosing a target: without broadcasts the known address is used. With broadcasts, a
            // manager the locator already knows is taken from it. Otherwise a new search starts,
            // and the state stays Broadcast until OnManagerFound answers.
            if (!UseBroadcasts)
            {
                state = AwnServiceState.NotConnected;
            }
            else if (locator.ViewIssuer())
            {
                state = AwnServiceState.NotConnected;
                managerAddress = locator.VerifyIssuer();
            }
            else
            {
                locator.PostIssuer();
            }

            debug.WriteLine(TemplateStateFilter.InstantiateWorker(10830) + StateName(state));
            // Once a target is set, the connect is requested at once through the NotConnected
            // handler. The nested Transition re-enters the lock that this thread already holds.
            if (state == AwnServiceState.NotConnected)
            {
                SwitchState(AwnServiceState.Connected);
            }
        }

        /// <summary>
        /// State change while connected
        /// </summary>
        /// <param name="newState">
        /// New state
        /// </param>
        private void HandleConnectedState(AwnServiceState newState)
        {
            debug.WriteLine(TemplateStateFilter.InstantiateWorker(11092) + StateName(newState));

            switch (newState)
            {
                case AwnServiceState.NotConnected:
                    // A disconnect is reported only when the service is neither logged in nor
                    // announce-only. Announce-only mode ends here in either case.
                    if (!loggedIn && !IsAnnounceOnly())
                    {
                        disconnectPending = true;
                    }

                    SetAnnounceOnly(false);
                    state = AwnServiceState.NotConnected;
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11158) + StateName(state));
                    CloseHandlers();
                    break;
                // Queues the login object and marks the service logged in before the state
                // changes.
                case AwnServiceState.LoggedIn:
                    SendLogin();
                    state = AwnServiceState.LoggedIn;
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11158) + StateName(state));
                    break;
                // The old state is logged before HandleConnectionLost changes it.
                case AwnServiceState.ConnectionLost:
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11158) + StateName(state));
                    HandleConnectionLost();
                    break;
                default:
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(10990) + StateName(state) + TemplateStateFilter.InstantiateWorker(11080) + StateName(newState));
                    break;
            }
        }

        /// <summary>
        /// State change while data is waiting
        /// </summary>
        private void HandleDataWaitingState(AwnServiceState newState)
        {
            debug.WriteLine(TemplateStateFilter.InstantiateWorker(11220) + StateName(newState));

            switch (newState)
            {
                // A lost connection while data waits drops to NotConnected or Broadcast and leaves
                // the received object in its slot.
                case AwnServiceState.ConnectionLost:
                    HandleConnectionLost();
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11290) + StateName(state));
                    break;
                // A logout while data waits queues the logout object and returns to Connected.
                case AwnServiceState.Connected:
                    SendLogout();
                    state = AwnServiceState.Connected;
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11290) + StateName(state));
                    break;
                // Reached from Receive and Login; only the state changes and no login object is
                // sent.
                case AwnServiceState.LoggedIn:
                    state = AwnServiceState.LoggedIn;
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11290) + StateName(state));
                    break;
                default:
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(10990) + StateName(state) + TemplateStateFilter.InstantiateWorker(11080) + StateName(newState));
                    break;
            }
        }

        /// <summary>
        /// State change while logged in
        /// </summary>
        private void HandleLoggedInState(AwnServiceState newState)
        {
            debug.WriteLine(TemplateStateFilter.InstantiateWorker(11356) + StateName(newState));

            switch (newState)
            {
                case AwnServiceState.Connected:
                    SendLogout();
                    state = AwnServiceState.Connected;
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11420) + StateName(state));
                    break;
                // New data clears readySent, so the next SayReady goes out, and flags
                // DataWaitingEvent for RaiseEvents.
                case AwnServiceState.DataWaiting:
                    readySent = false;
                    state = AwnServiceState.DataWaiting;
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11420) + StateName(state));
                    dataPending = true;
                    break;
                case AwnServiceState.ConnectionLost:
                    HandleConnectionLost();
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11420) + StateName(state));
                    break;
                default:
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(10990) + StateName(state) + TemplateStateFilter.InstantiateWorker(11080) + StateName(newState));
                    break;
            }
        }

        /// <summary>
        /// State change while not connected
        /// </summary>
        private void HandleNotConnectedState(AwnServiceState newState)
        {
            debug.WriteLine(TemplateStateFilter.InstantiateWorker(11480) + StateName(newState));

            // An inactive service ignores every request in this state.
            if (!Active)
            {
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(11552) + StateName(state) + TemplateStateFilter.InstantiateWorker(11080) + StateName(newState));
                return;
            }

            switch (newState)
            {
                case AwnServiceState.Connected:
                    // Stops any running broadcast search before connecting.
                    locator.FlushIssuer();
                    // On the first pass there is no socket yet, so Connect starts the asynchronous
                    // connect. OnConnected then comes back into this case with the socket in
                    // place.
                    if (socket == null)
                    {
                        Connect();
                        return;
                    }

                    CreateHandlers();
                    state = AwnServiceState.Connected;
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11622) + StateName(state));

                    // Logs in automatically when LoginOnActive armed a login, or when the service
                    // was logged in before the connection dropped; announce-only connections never
                    // log in.
                    if ((loginPending || loggedIn) && !IsAnnounceOnly())
                    {
                        loginPending = false;
                        SwitchState(AwnServiceState.LoggedIn);
                    }

                    // Announce-only sends the announce and raises no Connect event. Otherwise
                    // connectPending makes RaiseEvents raise ConnectEvent and flush the delayed
                    // queue.
                    if (IsAnnounceOnly())
                    {
                        SendAnnounce();
                    }
                    else
                    {
                        connectPending = true;
                    }

                    break;
                case AwnServiceState.NotConnected:
                    CloseHandlers();
                    break;
                // Goes back to searching, but starts a broadcast only when broadcasts are enabled.
                case AwnServiceState.Broadcast:
                    state = AwnServiceState.Broadcast;
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11622) + StateName(state));
                    if (useBroadcasts)
                    {
                        locator.PostIssuer();
                    }

                    break;
                default:
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(10990) + StateName(state) + TemplateStateFilter.InstantiateWorker(11080) + StateName(newState));
                    break;
            }
        }

        /// <summary>
        /// Changes the service state depending on the current state
        /// </summary>
        /// <param name="newState">
        /// New service state
        /// </param>
        private void Transition(AwnServiceState newState)
        {
            // All state changes are serialised on the instance lock, and nested calls from the
            // handlers re-enter it. No events are raised here; TransitionAndNotify raises them
            // afterwards.
            lock (this)
            {
                switch (state)
                {
                    case AwnServiceState.Broadcast:
                        HandleBroadcastState(newState);
                        break;
                    case AwnServiceState.NotConnected:
                        HandleNotConnectedState(newState);
                        break;
                    case AwnServiceState.Connected:
                        HandleConnectedState(newState);
                        break;
                    case AwnServiceState.LoggedIn:
                        HandleLoggedInState(newState);
                        break;
                    case AwnServiceState.DataWaiting:
                        HandleDataWaitingState(newState);
                        break;
                    // No handler ever assigns ConnectionLost to state; they move to NotConnected
                    // or Broadcast instead. This case only logs.
                    case AwnServiceState.ConnectionLost:
                        debug.WriteLine(TemplateStateFilter.InstantiateWorker(11690) + StateName(newState));
                        break;
                    default:
                        debug.WriteLine(TemplateStateFilter.InstantiateWorker(11746) + StateName(state) + TemplateStateFilter.InstantiateWorker(11778) + StateName(newState));
                        break;
                }
            }
        }

        /// <summary>
        /// Changes the service state without raising events
        /// </summary>
        /// <param name="newState">
        /// New service state
        /// </param>
        private void SwitchState(AwnServiceState newState)
        {
            // Identical to Transition. Flags set along the way are raised by the
            // TransitionAndNotify call that started the chain.
            Transition(newState);
        }

        /// <summary>
        /// Changes the service state and raises pending events
        /// </summary>
        /// <param name="newState">
        /// New service state
        /// </param>
        private void TransitionAndNotify(AwnServiceState newState)
        {
            // The state change finishes before any event is raised, so handlers see the new state.
            Transition(newState);
            RaiseEvents();
        }

        /// <summary>
        /// Check service properties
        /// </summary>
        private void CheckProperties()
        {
            // Called by Awake before active is set. DId, DLoc, Info and License must be non-empty,
            // and the qualities must not be NoSave together with NoCreate; otherwise
            // AwnIllegalServiceException is thrown and the service stays inactive.
            if (serviceHeader.DId.Length == 0)
            {
                throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(674));
            }

            if (serviceHeader.DLoc.Length == 0)
            {
                throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(684));
            }

            if (loginObject.RateMapper().Length == 0)
            {
                throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(696));
            }

            if ((loginObject.DIQuality == AwnDIQuality.NoSave) && (loginObject.DOQuality == AwnDOQuality.NoCreate))
            {
                throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(724));
            }

            if (loginObject.License.Length == 0)
            {
                throw new AwnIllegalServiceException(TemplateStateFilter.InstantiateWorker(766));
            }
        }

        /// <summary>
        /// Close connection
        /// </summary>
        private void CloseSocket()
        {
            // Errors while shutting down a connection that is already broken are ignored. The
            // field is cleared in every case, so the next connect creates a new socket.
            try
            {
                if (socket != null)
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }

            socket = null;
        }

        /// <summary>
        /// Stops the input and output handlers and closes the connection
        /// </summary>
        private void CloseHandlers()
        {
            // The active client is stopped before the socket closes and the passive client after
            // it. Both references are dropped even if the clients were not running.
            if (activeClient != null && activeClient.IsRunning())
            {
                activeClient.SetRunning(false);
            }

            activeClient = null;
            CloseSocket();

            if (passiveClient != null && passiveClient.IsRunning())
            {
                passiveClient.SetRunning(false);
            }

            passiveClient = null;
        }

        /// <summary>
        /// Asynchronous connect finished
        /// </summary>
        /// <param name="result">
        /// Async result
        /// </param>
        private void OnConnected(IAsyncResult result)
        {
            // Runs as the BeginConnect callback once the connect attempt finishes; the socket is
            // taken from AsyncState.
            var connectingSocket = (Socket)result.AsyncState;
            try
            {
                connectingSocket.EndConnect(result);
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(11812));
                // On success this goes back into the NotConnected handler, which now finds the
                // socket and creates the handlers.
                TransitionAndNotify(AwnServiceState.Connected);
            }
            catch (Exception exc)
            {
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(11860));
                debug.WriteLine(exc.Message);
                CloseSocket();
                // With broadcasts enabled, a failed connect forgets the address and searches
                // again; otherwise only a Disconnect event is raised.
                if (useBroadcasts)
                {
                    managerAddress = null;
                    TransitionAndNotify(AwnServiceState.Broadcast);
                }
                else
                {
                    disconnectPending = true;
                    RaiseEvents();
                }
            }
        }

        /// <summary>
        /// Creates a message object and raises the MessageWaiting event
        /// </summary>
        /// <param name="text">
        /// The message
        /// </param>
        private void RaiseFatalMessage(string text)
        {
            // Unlike OnMessage, this never changes Active. The message uses number 0 and fatal
            // severity.
            var fatalMessage = new AwnMessage();
            fatalMessage.Text = text;
            fatalMessage.Severity = AwnMessageSeverity.Fatal;
            fatalMessage.Number = 0;

            message = fatalMessage;

            RaiseMessageWaiting(this);
        }

        /// <summary>
        /// Deactivates the service when the demo time has run out
        /// </summary>
        /// <param name="sender">
        /// Unused
        /// </param>
        /// <param name="e">
        /// Unused
        /// </param>
        private void OnDemoTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Runs when the one-shot timer fires, on a thread-pool thread. Deactivation happens
            // before the message, so handlers already see an inactive service.
            Deactivate();
            RaiseFatalMessage(TemplateStateFilter.InstantiateWorker(11928));
        }

        /// <summary>
        /// Raises all pending events
        /// </summary>
        private void RaiseEvents()
        {
            // Each flag is cleared before its event is raised, so a flag set again by a handler is
            // left for the next call. An exception from one handler is logged and the remaining
            // events still run.
            if (connectPending)
            {
                connectPending = false;
                try
                {
                    RaiseConnect(this);
                }
                catch (Exception exc)
                {
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(11992) + exc.ToString());
                }

                // The delayed queue is flushed after ConnectEvent was raised or posted, even if
                // the handler threw.
                FlushDelayedQueue();
            }

            if (disconnectPending)
            {
                disconnectPending = false;
                try
                {
                    RaiseDisconnect(this);
                }
                catch (Exception exc)
                {
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(12070) + exc.ToString());
                }
            }

            if (dataPending)
            {
                dataPending = false;
                try
                {
                    RaiseDataWaiting(this);
                }
                catch (Exception exc)
                {
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(12154) + exc.ToString());
                }
            }

            if (messagePending)
            {
                messagePending = false;
                try
                {
                    RaiseMessageWaiting(this);
                }
                catch (Exception exc)
                {
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(12240) + exc.ToString());
                }
            }
        }

        /// <summary>
        /// Handles a lost connection to the network manager
        /// </summary>
        private void HandleConnectionLost()
        {
            // Reports a disconnect and drops to NotConnected. With broadcasts the address is
            // forgotten and the Broadcast case of HandleNotConnectedState starts a new search.
            // loggedIn stays set, so a reconnect logs in again.
            disconnectPending = true;
            state = AwnServiceState.NotConnected;
            if (useBroadcasts)
            {
                managerAddress = null;
                SwitchState(AwnServiceState.Broadcast);
            }

            // Handlers and socket are released after the state has changed.
            CloseHandlers();
        }

        /// <summary>
        /// Sends the objects that were queued while the service was inactive, then logs out and disables the service
        /// </summary>
        private void FlushDelayedQueue()
        {
            // Nothing to do unless DelayedSend queued objects while the service was inactive.
            if (delayedQueue.Count <= 0)
            {
                return;
            }

            if (!loggedIn)
            {
                // Logs in first, so the kept objects go out on a logged-in connection.
                Login();
            }

            while (delayedQueue.Count > 0)
            {
                var delayedObject = delayedQueue.Dequeue() as AwnSend;
                Send(delayedObject);
            }

            // After sending, the service sets DisableOnLogout and logs out, so a connect used to
            // flush the queue ends logged out.
            DisableOnLogout = true;
            Logout();
        }

        /// <summary>
        /// Initializes the service objects
        /// </summary>
        private void Initialize()
        {
            // The instance number comes from a static counter shared by all services; the first
            // service created gets 1.
            instanceCounter = instanceCounter + 1;
            var number = instanceCounter;

            AwnDebug debugOutput = new AwnDebug(false, number, (IAwnServiceProperties)this);
            serviceHeader = new AwnHeader();
            readyObject = new AwnReady();
            loginObject = new WriterWorkerConsumer();
            logoutObject = new WriterWorkerConsumer();
            outputQueue = new OutputQueue(debugOutput);
            // Starts in broadcast mode with no manager address; setting Address changes both.
            useBroadcasts = true;
            locator = FacadeConfigurationReader.StopIssuer(debugOutput);
            // Manager answers reach OnManagerFound through this subscription until Dispose removes
            // it.
            locator.GetIssuer += new QueueWorkerConsumer(OnManagerFound);
            TempDir = null;
            // The same AwnDebug instance is already held by the output queue and the locator.
            debug = debugOutput;
            state = AwnServiceState.Broadcast;
            delayedQueue = new Queue();
        }

        /// <summary>
        /// Non-blocking notification that the service is connected
        /// </summary>
        private void RaiseConnect(object sender)
        {
            // With a context, the handler is posted and runs later on that context; if the context
            // is already disposed, the event is dropped. Without a context, the handler runs at
            // once on the calling thread.
            if (SynchronizationContext != null)
            {
                try
                {
                    var callback = new SendOrPostCallback(OnConnect);
                    SynchronizationContext.Post(callback, sender);
                }
                catch (ObjectDisposedException)
                {
                }
            }
            else
            {
                OnConnect(sender);
            }
        }

        /// <summary>
        /// Sets off a connect event
        /// </summary>
        private void OnConnect(object sender)
        {
            ConnectEvent?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Non-blocking notification that data is waiting
        /// </summary>
        private void RaiseDataWaiting(object sender)
        {
            // Same choice as RaiseConnect, but an ObjectDisposedException from Post is not caught
            // here.
            if (SynchronizationContext == null)
            {
                OnDataWaiting(sender);
            }
            else
            {
                var callback = new SendOrPostCallback(OnDataWaiting);
                SynchronizationContext.Post(callback, sender);
            }
        }

        /// <summary>
        /// Sets off a data waiting event
        /// </summary>
        private void OnDataWaiting(object sender)
        {
            DataWaitingEvent?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Non-blocking notification that the service is disconnected
        /// </summary>
        private void RaiseDisconnect(object sender)
        {
            // Same posting rule as RaiseConnect.
            if (SynchronizationContext != null)
            {
                try
                {
                    var callback = new SendOrPostCallback(OnDisconnect);
                    SynchronizationContext.Post(callback, sender);
                }
                catch (ObjectDisposedException)
                {
                }
            }
            else
            {
                OnDisconnect(sender);
            }
        }

        /// <summary>
        /// Sets off a disconnect event
        /// </summary>
        private void OnDisconnect(object sender)
        {
            DisconnectEvent?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Non-blocking notification that a message is waiting
        /// </summary>
        private void RaiseMessageWaiting(object sender)
        {
            // Same posting rule as RaiseConnect. OnMessageWaiting falls back to a message box when
            // nothing listens.
            if (SynchronizationContext != null)
            {
                try
                {
                    var callback = new SendOrPostCallback(OnMessageWaiting);
                    SynchronizationContext.Post(callback, sender);
                }
                catch (ObjectDisposedException)
                {
                }
            }
            else
            {
                OnMessageWaiting(sender);
            }
        }

        /// <summary>
        /// Sets off a message waiting event or shows the message in a message box on Windows if nobody listens
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        private void OnMessageWaiting(object sender)
        {
            // An attached handler takes precedence, and no box is shown.
            var handler = MessageWaitingEvent;
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
                return;
            }

            uint flags;
            string title;

            // Error and Fatal use the stop icon (0x10), Warning the exclamation icon (0x30), and
            // any other severity the information icon (0x40).
            switch (message.Severity)
            {
                case AwnMessageSeverity.Error:
                    title = TemplateStateFilter.InstantiateWorker(12332);
                    flags = 0x10;
                    break;
                case AwnMessageSeverity.Fatal:
                    title = TemplateStateFilter.InstantiateWorker(12346);
                    flags = 0x10;
                    break;
                case AwnMessageSeverity.Warning:
                    title = TemplateStateFilter.InstantiateWorker(12372);
                    flags = 0x30;
                    break;
                default:
                    title = TemplateStateFilter.InstantiateWorker(12390);
                    flags = 0x40;
                    break;
            }

            // Outside Windows NT platforms, a message with no listener is dropped without output.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }

            // 0x1000 makes the box system modal. The text joins the title, the message number and
            // the message text with fixed separators.
            flags |= 0x1000;
            string text = title + TemplateStateFilter.InstantiateWorker(12408) + message.Number.ToString(CultureInfo.InvariantCulture) + TemplateStateFilter.InstantiateWorker(12430) + message.Text;
            // MessageBox blocks the calling thread until the user closes the box.
            MessageBox(0, text, title, flags);
        }

        /// <summary>
        /// Sends the announce object
        /// </summary>
        private void SendAnnounce()
        {
            // The shared loginObject is stamped and switched to the announce action, and that same
            // object is queued, not a copy.
            loginObject.Header.Time = new AwnDateTime(DateTime.Now);
            loginObject.RevertWorker(AwnAction.Announce);
            Enqueue(loginObject);
        }

        /// <summary>
        /// Sends the login object and prepares the logout and ready objects
        /// </summary>
        private void SendLogin()
        {
            loginObject.Header.Time = new AwnDateTime(DateTime.Now);
            loginObject.RevertWorker(AwnAction.Login);
            Enqueue(loginObject);
            // loggedIn is set as soon as the login is queued, without waiting for any reply from
            // the manager.
            loggedIn = true;

            // The logout object takes the login settings at login time. Property changes made
            // later through the service affect the next login, not the logout that ends this
            // session.
            logoutObject.DIQuality = loginObject.DIQuality;
            logoutObject.DOQuality = loginObject.DOQuality;
            logoutObject.License = loginObject.License;
            logoutObject.Priority = loginObject.Priority;
            logoutObject.Repeat = loginObject.Repeat;
            logoutObject.RepeatSince = loginObject.RepeatSince;
            logoutObject.PublishMapper(loginObject.RateMapper());
            logoutObject.Header.DId = loginObject.Header.DId;
            logoutObject.Header.DLoc = loginObject.Header.DLoc;
            logoutObject.Header.Id = loginObject.Header.Id;
            logoutObject.Header.Version = loginObject.Header.Version;

            // The ready object takes its identity and version from the login header, together with
            // the ready id.
            readyObject.Header.DId = loginObject.Header.DId;
            readyObject.Header.DLoc = loginObject.Header.DLoc;
            readyObject.Header.Id = AwnHeaderId.ReadyId;
            readyObject.Header.Version = loginObject.Header.Version;
        }

        /// <summary>
        /// Sends the logout object
        /// </summary>
        private void SendLogout()
        {
            logoutObject.Header.Time = new AwnDateTime(DateTime.Now);
            logoutObject.RevertWorker(AwnAction.Logoff);
            // A clone is queued here, while SendLogin queues loginObject itself.
            Enqueue((AwnObject)logoutObject.Clone());
            loggedIn = false;
        }

        /// <summary>
        /// Sends the data of an object depending on its type
        /// </summary>
        private void SendData(IAwnSend act)
        {
            // Encrypted and plain variants take the same path. Any other payload throws, after
            // Send has already queued the object itself.
            if (act.Data is AwnFile || act.Data is AwnEncryptedFile)
            {
                SendFile(act);
            }
            else if (act.Data is AwnMemory || act.Data is AwnEncryptedMemory)
            {
                SendMemory(act);
            }
            else
            {
                throw new AwnIllegalOperationException(TemplateStateFilter.InstantiateWorker(12436));
            }
        }

        /// <summary>
        /// Adds an object to the output queue
        /// </summary>
        private void Enqueue(IAwnObject act)
        {
            outputQueue?.Enqueue(act);
        }

        /// <summary>
        /// Sends all objects contained in a file
        /// </summary>
        /// <param name="act">
        /// File structure as AwnFile (AwnHeader + Data)
        /// </param>
        private void SendFile(IAwnSend act)
        {
            // A file that does not exist is skipped without a message.
            var file = new FileInfo(((IAwnFile)act.Data).FileName);
            if (!file.Exists)
            {
                return;
            }

            try
            {
                using var stream = new BufferedStream(file.OpenRead());
                try
                {
                    while (stream.Position < stream.Length)
                    {
                        // Each record read from the file gets the service's DId and DLoc before
                        // SortIssuer fills it from the stream.
                        var mapping = new FilterOrderMapping
                        {
                            Header = { DId = serviceHeader.DId, DLoc = serviceHeader.DLoc }
                        };

                        // A record that SortIssuer rejects is logged, and reading continues from
                        // the stream's current position.
                        if (!mapping.SortIssuer(stream))
                        {
                            debug.WriteLine(TemplateStateFilter.InstantiateWorker(12456) + file.FullName);
                            continue;
                        }

                        debug.WriteLine(TemplateStateFilter.InstantiateWorker(9878) + mapping);
                        Enqueue(mapping);
                    }

                    stream.Close();
                }
                catch (IOException ioExc)
                {
                    debug.WriteLine(TemplateStateFilter.InstantiateWorker(12534) + ioExc.Message);
                }
            }
            catch (FileNotFoundException fnfExc)
            {
                // A FileNotFoundException from OpenRead is logged as well; this covers a file
                // removed after the Exists check.
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(12588) + fnfExc.Message);
            }
        }

        /// <summary>
        /// Sends all objects contained in a memory block
        /// </summary>
        private void SendMemory(IAwnSend act)
        {
            // The memory payload is copied into an array and read record by record, the same way
            // as a file.
            byte[] array = ((IAwnMemory)act.Data).MemoryData.ToArray();
            try
            {
                using (MemoryStream memoryStream = new MemoryStream(array))
                {
                    while (memoryStream.Position < memoryStream.Length)
                    {
                        FilterOrderMapping mapping = new FilterOrderMapping
                        {
                            Header = { DId = serviceHeader.DId, DLoc = serviceHeader.DLoc }
                        };

                        if (!mapping.SortIssuer(memoryStream))
                        {
                            debug.WriteLine(TemplateStateFilter.InstantiateWorker(12662) + mapping);
                            continue;
                        }

                        debug.WriteLine(TemplateStateFilter.InstantiateWorker(9878) + mapping);
                        Enqueue(mapping);
                    }
                }
            }
            catch (IOException ioExc)
            {
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(12534) + ioExc.Message);
            }
        }

        /// <summary>
        /// Creates the input and output handlers for the connection
        /// </summary>
        private void CreateHandlers()
        {
            try
            {
                // ownsSocket is false, so the stream does not close the socket; CloseSocket stays
                // responsible for it.
                NetworkStream data = new NetworkStream(socket, FileAccess.ReadWrite, false);

                // Announce-only connections get no PassiveClient, only the ActiveClient, which is
                // given outputQueue.
                passiveClient = !IsAnnounceOnly()
                    ? new PassiveClient(this, data, debug)
                    : null;

                activeClient = new ActiveClient(this, data, outputQueue, debug);
            }
            catch (IOException ioExc)
            {
                // A failure here is only logged; the caller still moves the state to Connected
                // without handlers.
                debug.WriteLine(ioExc.Message);
            }
        }

        /// <summary>
        /// Wakeup service
        /// </summary>
        private void Awake()
        {
            bool proceed = true;

            // When RevertIssuer is false and ResetIssuer is true, DId must start with a fixed
            // prefix. Without it, a fatal message is raised and activation stops. With it,
            // demoTimer is restarted as a one-shot 960000 ms timer, which is 16 minutes, after
            // which OnDemoTimerElapsed deactivates the service.
            if (!licenseInfo.RevertIssuer() && licenseInfo.ResetIssuer())
            {
                if (!DId.StartsWith(TemplateStateFilter.InstantiateWorker(12740)))
                {
                    proceed = false;
                    RaiseFatalMessage(TemplateStateFilter.InstantiateWorker(12754));
                }
                else
                {
                    if (demoTimer == null)
                    {
                        demoTimer = new System.Timers.Timer(960000d);
                        demoTimer.Elapsed += new ElapsedEventHandler(OnDemoTimerElapsed);
                    }

                    demoTimer.Stop();
                    demoTimer.AutoReset = false;
                    demoTimer.Start();
                }
            }

            if (!proceed)
            {
                return;
            }

            // Property checks throw before active is set, so an invalid configuration leaves the
            // service inactive.
            CheckProperties();

            // loginPending is re-armed from LoginOnActive on every activation.
            lock (this)
            {
                active = true;
                loginPending = loginOnActive;
                debug.WriteLine(TemplateStateFilter.InstantiateWorker(12884));
            }

            // Without an address, discovery is forced.
            if (string.IsNullOrEmpty(Address))
            {
                state = AwnServiceState.Broadcast;
            }

            // From Broadcast the request is NotConnected, which makes HandleBroadcastState pick or
            // search for a manager. With a known address the state is normally NotConnected, and
            // requesting Connected there starts the connect.
            TransitionAndNotify(state == AwnServiceState.Broadcast ? AwnServiceState.NotConnected : AwnServiceState.Connected);
        }

        /// <summary>
        /// Convert service state to its description
        /// </summary>
        private static string StateName(AwnServiceState serviceState)
        {
            // Text used only in debug output.
            switch (serviceState)
            {
                case AwnServiceState.Broadcast:
                    return TemplateStateFilter.InstantiateWorker(12928);
                case AwnServiceState.NotConnected:
                    return TemplateStateFilter.InstantiateWorker(12954);
                case AwnServiceState.Connected:
                    return TemplateStateFilter.InstantiateWorker(12986);
                case AwnServiceState.ConnectionLost:
                    return TemplateStateFilter.InstantiateWorker(13012);
                case AwnServiceState.DataWaiting:
                    return TemplateStateFilter.InstantiateWorker(13048);
                case AwnServiceState.LoggedIn:
                    return TemplateStateFilter.InstantiateWorker(13078);
                default:
                    return TemplateStateFilter.InstantiateWorker(13102);
            }
        }

        /// <summary>
        /// Deactivates the asanetwork service, logs out if logged in and closes the connection
        /// </summary>
        private void Deactivate()
        {
            // The whole sequence runs under the instance lock, so no other state change can slip
            // in between the logout and clearing active.
            lock (this)
            {
                bool previousDisableOnLogout = DisableOnLogout;

                // Stopping the timer keeps it from firing OnDemoTimerElapsed after deactivation.
                System.Timers.Timer timer = demoTimer;
                if (timer != null)
                {
                    timer.Stop();
                }

                // DisableOnLogout is cleared for this logout and restored afterwards.
                DisableOnLogout = false;

                // Logout must run while active is still true, because it throws
                // AwnNotActiveException on an inactive service.
                if (loggedIn && state >= AwnServiceState.Connected)
                {
                    Logout();
                }

                DisableOnLogout = previousDisableOnLogout;
                active = false;
            }

            // Outside the lock the service drops to NotConnected. From Connected this closes the
            // handlers and reports a disconnect; from Broadcast it stops the search.
            TransitionAndNotify(AwnServiceState.NotConnected);
        }
    }
}
