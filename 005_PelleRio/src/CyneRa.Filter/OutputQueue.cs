using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using CyneRa.PelleRio;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.Filter
{
    /// <summary>
    /// Output queue of a service: the objects waiting to be sent, in order.
    /// </summary>
    internal sealed class OutputQueue
    {
        private readonly Queue<IAwnObject> queue = new Queue<IAwnObject>();
        private readonly AwnDebug debug;
        private bool closed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OutputQueue(AwnDebug debug)
        {
            this.debug = debug;
        }

        /// <summary>
        /// Number of objects waiting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Count()
        {
            lock (queue)
            {
                return queue.Count;
            }
        }

        /// <summary>
        /// Adds an object to the end of the queue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Enqueue(IAwnObject item)
        {
            lock (queue)
            {
                if (closed)
                {
                    return;
                }

                queue.Enqueue(item);
                debug.WriteLine("Queued: " + item);
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>
        /// Takes the next object, waiting for one at most the given time; null if none came or the queue is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IAwnObject Take(int millisecondsTimeout)
        {
            lock (queue)
            {
                if (queue.Count == 0 && !closed)
                {
                    Monitor.Wait(queue, millisecondsTimeout);
                }

                return queue.Count > 0 && !closed ? queue.Dequeue() : null;
            }
        }

        /// <summary>
        /// Drops the objects still waiting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Clear()
        {
            lock (queue)
            {
                queue.Clear();
            }
        }

        /// <summary>
        /// Closes the queue: it takes no more objects, and a waiting sender returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Close()
        {
            lock (queue)
            {
                closed = true;
                Monitor.PulseAll(queue);
            }
        }
    }
}
