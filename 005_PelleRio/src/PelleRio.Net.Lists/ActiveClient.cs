using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using CyneRa.PelleRio;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Filter;

namespace PelleRio.Net.Lists
{
    /// <summary>
    /// Active client: sends the objects of the service's output queue to the network manager, in
    /// their own thread; the counterpart of the passive client that receives.
    /// </summary>
    internal sealed class ActiveClient
    {
        readonly AwnDebug debug;
        readonly Stream output;
        readonly OutputQueue queue;
        readonly AwnService service;

        volatile bool running;
        Thread thread;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ActiveClient(AwnService service, NetworkStream data, OutputQueue queue, AwnDebug debug)
        {
            this.service = service;
            this.queue = queue;
            this.debug = debug;
            output = data;
            running = true;
            thread = new Thread(Run) { Name = "Thread-Active: " + service.DId + " at " + service.DLoc, IsBackground = true };
            thread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsRunning()
        {
            return running;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRunning(bool value)
        {
            if (running == value)
            {
                return;
            }
            running = value;
            if (!value)
            {
                thread?.Join(500);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Run()
        {
            debug.WriteLine("Active Client Main Thread Started on " + thread?.Name);
            while (running)
            {
                IAwnObject item = queue.Take(100);
                if (item == null)
                {
                    continue;
                }
                try
                {
                    using (MemoryStream memoryStream = new MemoryStream(500))
                    {
                        item.SaveToStream(memoryStream, true);
                        memoryStream.WriteTo(output);
                    }
                    output.Flush();
                    debug.WriteLine("Active Client Sent: " + item);
                }
                catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
                {
                    debug.WriteLine("Active Client Exception: " + ex.Message);
                    running = false;
                    service.OnConnectionLost();
                }
            }
            debug.WriteLine("Active Client Main Thread finalized");
        }
    }
}
