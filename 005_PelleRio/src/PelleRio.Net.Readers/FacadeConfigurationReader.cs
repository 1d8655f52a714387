/*
 * Finds a peer on the local network by UDP broadcast and reports its name and address. A caller
 * gets the single instance from StopIssuer and starts a search with PostIssuer, which runs
 * SearchIssuer on a background thread. Each round lists the local IPv4 addresses, sends the
 * request payload from one socket per address plus a loopback probe, and polls those sockets for a
 * reply starting with the expected prefix. The first matching reply is parsed into m_Registry and
 * m_Object, and GetIssuer is raised once the sockets are closed. Flag and result reads and writes
 * go through lock (this); the socket list has its own lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using PelleRio.Net.Serialization;
using PelleRio.Net.Watchers;
using CyneRa.PelleRio;
using CyneRa.Consumers;
using CyneRa.Filter;

namespace PelleRio.Net.Readers;

internal sealed partial class FacadeConfigurationReader : IDisposable
{
    /// <summary>
    /// UDP port that request datagrams are sent to, on both the broadcast address and loopback.
    /// </summary>
    internal const int m_Writer = 23232;
    /// <summary>
    /// Pause in milliseconds between search rounds that get no matching reply.
    /// </summary>
    private const int _Attribute = 3000;
    private const string m_Comparator = "AWN-NETMAN";
    private const string definition = "AWN-REQUEST";
    private const int m_Visitor = 100;

    private readonly AwnDebug dispatcher;
    private readonly List<IPAddress> @params;
    private readonly byte[] _Customer;
    private readonly byte[] @ref;
    private readonly List<Socket> _Initializer;

    private IPAddress m_Registry;
    private string _Expression;
    private bool _Authentication;
    /// <summary>
    /// True while a search should keep running; SearchIssuer checks it at the top of each round.
    /// </summary>
    private volatile bool m_Code;
    /// <summary>
    /// True once a matching reply has been parsed, so m_Registry and m_Object hold a result.
    /// </summary>
    private bool _Composer;
    /// <summary>
    /// Filled by ReceiveFrom with the sender of the last datagram; InsertIssuer reads its address.
    /// </summary>
    private EndPoint utils;
    private string m_Object;
    private static readonly object strategy;
    private static FacadeConfigurationReader m_Facade;

    public event QueueWorkerConsumer GetIssuer;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static FacadeConfigurationReader()
    {
        // If a string computed from the assembly's public key token differs from this fixed value,
        // the constructor never returns and loops on RefuseWorker.
        if (TemplateStateFilter.SearchWorker(Convert.ToBase64String(typeof(FacadeConfigurationReader).Assembly.GetName().GetPublicKeyToken()), "rE") != "CzF0hRPmjPf2AIAyqXVG6sTNn2lem4E7sma/xhgbmuU=")
        {
            while (true)
                TemplateStateFilter.RefuseWorker();
        }
        FacadeWorker.PrepareWorker();
        strategy = new object();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool MapIssuer()
    {
        lock (this)
        {
            return m_Code;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ConcatIssuer(bool _)
    {
        // The unlocked check skips the lock when nothing changes; the second check inside the lock
        // stops two callers from both starting a thread.
        if (m_Code == _)
            return;
        lock (this)
        {
            if (m_Code == _)
                return;
            dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1220) + _, true);
            m_Code = _;

            // Only a false-to-true change starts a search thread, so calling PostIssuer twice
            // leaves one thread running.
            if (_)
            {
                CheckIssuer();
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IPAddress VerifyIssuer()
    {
        lock (this)
        {
            return m_Registry;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ViewIssuer()
    {
        lock (this)
        {
            return _Composer;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string OrderIssuer()
    {
        lock (this)
        {
            return m_Object;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose()
    {
        UpdateIssuer(true);
        GC.SuppressFinalize(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void InvokeIssuer()
    {
        UpdateIssuer(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static FacadeConfigurationReader StopIssuer(AwnDebug _)
    {
        // Double-checked creation under the static lock, so concurrent first calls build one
        // instance. The argument of any later call is ignored.
        if (m_Facade == null)
        {
            lock (strategy)
            {
                if (m_Facade == null)
                {
                    m_Facade = new FacadeConfigurationReader(_);
                }
            }
        }

        return m_Facade;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FillIssuer()
    {
        // Stopping only clears the flag. A running thread finishes its current poll or 3 s sleep
        // before it sees the change.
        FlushIssuer();
        lock (this)
        {
            _Composer = false;
            m_Object = string.Empty;
            m_Registry = IPAddress.None;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PostIssuer()
    {
        ConcatIssuer(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FlushIssuer()
    {
        ConcatIssuer(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TestIssuer()
    {
        // Closes every socket from the last round and empties the list. Because this takes the
        // same lock as AddIssuer, a close waits for any poll in progress.
        lock (_Initializer)
        {
            foreach (var socket in _Initializer)
            {
                if (socket == null)
                    continue;
                socket.Close();
            }
            _Initializer.Clear();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateIssuer(bool _)
    {
        // One-shot guard. Dispose and InvokeIssuer (argument true) also stop the search and close
        // the sockets; the finalizer (false) only sets the flag.
        if (_Authentication)
            return;
        _Authentication = true;
        if (!_)
            return;

        ConcatIssuer(false);
        TestIssuer();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DeleteIssuer()
    {
        @params.Clear();
        try
        {
            foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only interfaces that are not Down are used, and only their IPv4 addresses.
                // Loopback is included if its interface is up.
                if (networkInterface.OperationalStatus == OperationalStatus.Down) continue;
                foreach (var unicastAddress in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (unicastAddress.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(82) + $"{unicastAddress.Address}");
                    @params.Add(unicastAddress.Address);
                }
            }
        }
        catch (Exception ex)
        {
            // An enumeration failure is logged, and addresses collected before it stay in the
            // list.
            dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(134) + ex.Message, true);
        }
        dispatcher.WriteLine($"{TemplateStateFilter.InstantiateWorker(186)}" + @params.Count);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void IncludeIssuer()
    {
        GetIssuer?.Invoke(this, new PrototypeSetterDeSerializer(m_Object, m_Registry));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool AddIssuer()
    {
        lock (_Initializer)
        {
            foreach (var socket in _Initializer)
            {
                if (socket == null)
                    continue;
                try
                {
                    // Poll takes microseconds, so 1000 * 100 waits up to 100 ms per socket. With
                    // three sockets a silent round spends about 300 ms here.
                    if (!socket.Poll(1000 * 100, SelectMode.SelectRead))
                        continue;
                    var count = socket.ReceiveFrom(_Customer, ref utils);
                    if (count <= 0)
                        continue;
                    _Expression = Encoding.ASCII.GetString(_Customer, 0, count);
                    dispatcher.WriteLine(utils + TemplateStateFilter.InstantiateWorker(236) + _Expression, true);
                    // A reply is accepted only if it has the expected prefix and the search is
                    // still active. Other datagrams are logged and skipped.
                    if (!_Expression.StartsWith(TemplateStateFilter.InstantiateWorker(1268) )|| !m_Code)
                        continue;
                    InsertIssuer(true);
                    // Returns on the first match, so replies waiting on later sockets are left
                    // unread until TestIssuer closes them.
                    return true;
                }
                catch (SocketException ex)
                {
                    // A socket error is logged with the local endpoint and error code, and the
                    // loop continues with the next socket.
                    dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1292) + $"{socket.LocalEndPoint}" + TemplateStateFilter.InstantiateWorker(1366) + $"{ex.ErrorCode}" + TemplateStateFilter.InstantiateWorker(236) + ex.Message, true);
                }
                catch (Exception ex)
                {
                    dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1374) + ex, true);
                }
            }
        }
        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SearchIssuer()
    {
        try
        {
            dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1434), true);
            while (MapIssuer())
            {
                try
                {
                    DeleteIssuer();
                    MoveIssuer();
                    // A match ends the loop at once; otherwise the round waits 3 s and rebuilds
                    // the address list and sockets.
                    if (AddIssuer())
                        break;
                    Thread.Sleep(_Attribute);
                }
                catch (Exception ex)
                {
                    dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1474) + ex, true);
                }
            }
            // Reached after a match or after the flag was cleared; sockets are closed before
            // subscribers are told.
            TestIssuer();
            dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1528), true);

            // The event is raised only when a reply was parsed, not when the search was stopped.
            if (ViewIssuer())
                IncludeIssuer();

            lock (this)
            {
                // Cleared here so a later PostIssuer sees a real false-to-true change and starts a
                // new thread.
                m_Code = false;
            }

            dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1586), true);
        }
        catch (Exception ex)
        {
            dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1644) + ex, true);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void MoveIssuer()
    {
        TestIssuer();
        // A null address always adds a loopback probe. For example, with two local addresses this
        // round opens three sockets; with none it opens the probe plus one on Any.
        InitIssuer(null);
        if (@params.Count <= 0)
        {
            InitIssuer(IPAddress.Any);
            return;
        }

        foreach (var localAddress in @params)
        {
            InitIssuer(localAddress);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitIssuer(IPAddress localAddress)
    {
        // ipEndPointtype2 is where the request goes and ipEndPointtype3 is the local bind; port 0
        // lets the OS pick a free source port.
        IPEndPoint ipEndPointtype2 = null, ipEndPointtype3 = null;
        Socket socket = null;
        try
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.EnableBroadcast = true;
            ipEndPointtype2 = new IPEndPoint(IPAddress.Broadcast, m_Writer);

            if (localAddress == null)
            {
                dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1842), true);
                ipEndPointtype2 = new IPEndPoint(IPAddress.Loopback, m_Writer);
                ipEndPointtype3 = new IPEndPoint(IPAddress.Any, 0);
            }
            else
            {
                ipEndPointtype3 = new IPEndPoint(localAddress, 0);
                // A loopback local address sends to loopback, since a broadcast from it would not
                // reach other hosts.
                if (IPAddress.IsLoopback(localAddress))
                {
                    ipEndPointtype2 = new IPEndPoint(IPAddress.Loopback, m_Writer);
                    dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1714) + localAddress, true);
                }
                else
                {
                    dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1776) + localAddress, true);
                }
            }

            socket.Bind(ipEndPointtype3);
            socket.SendTo(@ref, ipEndPointtype2);
            lock (_Initializer)
                _Initializer.Add(socket);
        }
        catch (Exception ex)
        {
            dispatcher.WriteLine(ex.ToString(), true);
            // A socket that fails to bind or send is closed and never added, so it is not polled.
            socket?.Close();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InsertIssuer(bool _)
    {
        if (_ == _Composer)
            return;
        lock (this)
        {
            if (_ == _Composer)
                return;
            if (_)
            {
                m_Registry = ((IPEndPoint)utils).Address;
                // The name starts three characters after the last occurrence of the first marker.
                // For example, a marker at index 10 starts the name at index 13.
                m_Object = _Expression[(_Expression.LastIndexOf(TemplateStateFilter.InstantiateWorker(226), StringComparison.Ordinal) + 3)..];
                if (m_Object.IndexOf(TemplateStateFilter.InstantiateWorker(236), StringComparison.Ordinal) > -1)
                {
                    // Text from the second marker onward is cut off the name.
                    m_Object = m_Object[..m_Object.IndexOf(TemplateStateFilter.InstantiateWorker(236), StringComparison.Ordinal)];
                }
                // If the reply contains a third marker, the text three characters after its first
                // occurrence is parsed as an address. That address replaces the sender address
                // taken from utils.
                if (_Expression.IndexOf(TemplateStateFilter.InstantiateWorker(242), StringComparison.Ordinal) > -1)
                {
                    var _argument2 = _Expression[(_Expression.IndexOf(TemplateStateFilter.InstantiateWorker(242), StringComparison.Ordinal) + 3)..];
                    m_Registry = IPAddress.Parse(_argument2);
                    dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(252) + _argument2, true);
                }
                dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(1928), true);
            }
            else
            {
                m_Registry = IPAddress.None;
                m_Object = string.Empty;
            }
            _Composer = _;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckIssuer()
    {
        // Clears any earlier result flag before the new thread starts, so ViewIssuer reports false
        // until a reply arrives.
        _Composer = false;
        var thread = new Thread(SearchIssuer)
        {
            Name = TemplateStateFilter.InstantiateWorker(1960),
            IsBackground = true
        };
        dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(2000), true);
        thread.Start();
        dispatcher.WriteLine(TemplateStateFilter.InstantiateWorker(2058), true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    ~FacadeConfigurationReader()
    {
        UpdateIssuer(false);
    }

    internal static bool AwakeError()
    {
        return true;
    }

    internal static bool InitError()
    {
        return false;
    }
}
