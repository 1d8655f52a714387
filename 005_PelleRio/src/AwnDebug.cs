/*
 * Writes timestamped trace lines when enabled, or when a caller forces one. Each line is prefixed
 * with this instance's index, the managed thread id and a thread name. One static lock, shared by
 * all instances, guards the enabled flag and the trace writes, so lines from different instances
 * do not interleave. Changing Enabled writes a marker line only when the value actually changes.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;

using CyneRa.PelleRio.Interfaces;
using CyneRa.Filter;

namespace CyneRa.PelleRio;

public sealed class AwnDebug : IAwnDebug
{
	/// <summary>
	/// Static, so every instance locks on the same object and trace output is serialized across
	/// instances.
	/// </summary>
	private static object _syncRoot;
	/// <summary>
	/// Printed in each line so output from different instances can be told apart.
	/// </summary>
	private readonly int _index;
	private readonly IAwnServiceProperties _serviceProperties;

	private bool _enabled;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public AwnDebug(bool enabled, int index, IAwnServiceProperties serviceProperties)
	{
		_enabled = enabled;
		_index = index;
		_serviceProperties = serviceProperties;
	}
	public bool Enabled
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			object @object = _syncRoot;
			bool lockTaken = false;
			try{
				Monitor.Enter(@object, ref lockTaken);
				return this._enabled;
			} finally{
				if(lockTaken){
					Monitor.Exit(@object);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			object obj = _syncRoot;
			bool lockTaken = false;
			try{
				Monitor.Enter(obj, ref lockTaken);
				// Setting the current value again writes nothing.
				if(this._enabled != value){
					this._enabled = value;
					DateTime now = DateTime.Now;
					if(value){
						Trace.WriteLine(TemplateStateFilter.InstantiateWorker(3124) + now.ToString(TemplateStateFilter.InstantiateWorker(3146), (IFormatProvider)CultureInfo.InvariantCulture) + TemplateStateFilter.InstantiateWorker(3170));
					} else{
						Trace.WriteLine(TemplateStateFilter.InstantiateWorker(3124) + now.ToString(TemplateStateFilter.InstantiateWorker(3146), (IFormatProvider)CultureInfo.InvariantCulture) + TemplateStateFilter.InstantiateWorker(3220));
					}
				}
			} finally{
				if(lockTaken){
					Monitor.Exit(obj);
				}
			}
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void WriteLine(string message)
	{
		this.WriteLine(message, false);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void WriteLine(string message, bool alwaysOn)
	{
		// alwaysOn bypasses the flag, so such lines are written even when this instance is
		// disabled.
		if(this._enabled || alwaysOn){
			object @object = _syncRoot;
			bool lockTaken = false;
			try{
				Monitor.Enter(@object, ref lockTaken);
				DateTime now = DateTime.Now;
				string name = Thread.CurrentThread.Name;
				// An unnamed thread is labelled with the service properties' DId and DLoc, or with
				// a fixed text when no properties were supplied.
				if(string.IsNullOrEmpty(name)){
					name = ((_serviceProperties != null) ? (TemplateStateFilter.InstantiateWorker(3288) + this._serviceProperties.DId + TemplateStateFilter.InstantiateWorker(3302) + _serviceProperties.DLoc) : TemplateStateFilter.InstantiateWorker(3272));
				}
				// ObjectDisposedException from tracing is swallowed, so a disposed listener never
				// surfaces to the caller.
				try{
					// The prefix is built as local time, index, managed thread id and then name,
					// and the message follows.
					string message2 = now.ToString(TemplateStateFilter.InstantiateWorker(3308), (IFormatProvider)CultureInfo.InvariantCulture);
					message2 = message2 + TemplateStateFilter.InstantiateWorker(3338) + this._index.ToString((IFormatProvider)CultureInfo.InvariantCulture) + TemplateStateFilter.InstantiateWorker(3344);
					message2 = message2 + Thread.CurrentThread.ManagedThreadId.ToString((IFormatProvider)CultureInfo.InvariantCulture) + TemplateStateFilter.InstantiateWorker(236) + name + TemplateStateFilter.InstantiateWorker(1366);
					Trace.WriteLine(message2 + message);
					// Flushing per line keeps the output from waiting in listener buffers.
					Trace.Flush();
				} catch(ObjectDisposedException)
				{
				}
			} finally{
				if(lockTaken){
					Monitor.Exit(@object);
				}
			}
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	static AwnDebug()
	{
		// Runs before any instance exists, so the lock object is never null when a property or
		// WriteLine uses it.
		AwnDebug._syncRoot = new object();
	}
}
