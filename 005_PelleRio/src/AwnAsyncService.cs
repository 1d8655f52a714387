/*
 * Wraps a client for a remote manager in task-returning calls and exposes its settings as
 * properties. Most settings are kept on the login consumer or the service header, and the identity
 * setters write to both so they stay equal. The Address setter resolves the manager and only takes
 * effect while disconnected, so it must run before ConnectAsync. Each async method runs a blocking
 * Perform routine inside Task.Run, so the caller awaits work on a pool thread. The cancellation
 * overloads check the token once, before that routine starts.
 */
using PelleRio.Net.Classes;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Consumers;
using CyneRa.Objects;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using static CyneRa.Filter.TemplateStateFilter;

namespace CyneRa.PelleRio;

public sealed partial class AwnAsyncService : IAwnAsyncService, IAwnServiceProperties
{
	private static int s_InstanceCounter;

	private readonly IAwnAsyncBroadcast m_Broadcast;

	private readonly IAwnDebug m_Debug;

	private readonly AwnHeader m_ServiceHeader;

	/// <summary>
	/// Holds most login settings (qualities, licence, priority, repeat, info) and also carries the
	/// packet that AnnounceAsync builds and writes.
	/// </summary>
	private readonly WriterWorkerConsumer m_LoginObject;

	private readonly WriterWorkerConsumer m_LogoutObject;

	private readonly AwnReady m_ReadyObject;

	/// <summary>
	/// Set only by the Address setter. IPAddress.None marks that no usable manager address was
	/// given or resolved.
	/// </summary>
	private IPAddress m_ManagerAddress;

	private ClientMapperObject m_Collection;

	private bool m_ReadySent;

	private Stream m_OutputStream;

	private PassiveClient m_PassiveClient;

	private Socket m_Socket;

	private bool m_Connected;

	private bool m_LoggedIn;

	private string m_TempDir;

	/// <summary>
	/// Also switched on by the Address setter when resolving the address fails.
	/// </summary>
	private bool m_UseBroadcasts;

	private bool m_UseMemory;

	/// <summary>
	/// Returns the assembly name and version followed by a suffix chosen from the collection state.
	/// A null Version adds nothing to the string and does not throw.
	/// </summary>
	public string About
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			string text;
			// The order of checks matters: RevertIssuer wins over a positive SelectIssuer count,
			// and a null collection gets its own suffix.
			if (m_Collection != null)
			{
				if (m_Collection.RevertIssuer())
				{
					text = InstantiateWorker(380) + m_Collection.Customer;
				}
				else if (m_Collection.SelectIssuer() > 0)
				{
					text = InstantiateWorker(286) + m_Collection.SelectIssuer().ToString(CultureInfo.InvariantCulture) + InstantiateWorker(324);
				}
				else
				{
					text = InstantiateWorker(348);
				}
			}
			else
			{
				text = InstantiateWorker(414);
			}
			System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			return executingAssembly.GetName().Name + InstantiateWorker(496) + executingAssembly.GetName().Version?.ToString() + text;
		}
	}

	public string Address
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_ManagerAddress.ToString();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Changes made while connected are silently ignored, so the address used by the live
			// connection cannot change under it.
			if (!IsConnected)
			{
				if (!string.IsNullOrEmpty(value))
				{
					try
					{
						m_Debug.WriteLine(InstantiateWorker(520) + value);
						try
						{
							m_ManagerAddress = IPAddress.Parse(value);
						}
						catch (Exception)
						{
							IPHostEntry hostEntry = Dns.GetHostEntry(value);
							// A host name falls through to DNS. Only the first address returned is
							// used, even if the host resolves to several.
							m_ManagerAddress = hostEntry.AddressList[0];
						}
					}
					catch (Exception ex)
					{
						m_Debug.WriteLine(ex.Message);
						// Any failure, including a lookup that returns no addresses, leaves the
						// address as None and turns on broadcasts.
						m_ManagerAddress = IPAddress.None;
						UseBroadcasts = true;
					}
				}
				else
				{
					// A null or empty value clears the address but leaves UseBroadcasts unchanged,
					// unlike the failure path.
					m_ManagerAddress = IPAddress.None;
				}
			}
		}
	}

	public bool Debug
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_Debug.Enabled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_Debug.Enabled = value;
		}
	}

	public string DId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_ServiceHeader.DId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Both headers are updated so that later login packets carry the same DId as the
			// service header. DLoc follows the same rule.
			m_ServiceHeader.DId = value;
			m_LoginObject.Header.DId = value;
		}
	}

	public AwnDIQuality DIQuality
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_LoginObject.DIQuality;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_LoginObject.DIQuality = value;
		}
	}

	[Description("service location")]
	[Category("Workshop-Net")]
	public string DLoc
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_ServiceHeader.DLoc;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_ServiceHeader.DLoc = value;
			m_LoginObject.Header.DLoc = value;
		}
	}

	public AwnDOQuality DOQuality
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_LoginObject.DOQuality;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_LoginObject.DOQuality = value;
		}
	}

	public IAwnHeader Header
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Builds a new AwnHeader from the service header on every read instead of returning
			// the field.
			return new AwnHeader(m_ServiceHeader);
		}
	}

	public string Info
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_LoginObject.RateMapper();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_LoginObject.PublishMapper(value);
		}
	}

	public bool IsConnected
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_Connected;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private set
		{
			m_Connected = value;
		}
	}

	public bool IsLoggedIn
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_LoggedIn;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private set
		{
			m_LoggedIn = value;
		}
	}

	public string License
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_LoginObject.License;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_LoginObject.License = value;
		}
	}

	public string NetmanVersion => m_Broadcast.NetmanVersion;

	public int Priority
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_LoginObject.Priority;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Values outside 0 to 9 fall back to 9 rather than being clamped to the nearest end.
			// For example, 5 stays 5, while -1 and 12 both become 9.
			if (value >= 0 && value <= 9)
			{
				m_LoginObject.Priority = value;
			}
			else
			{
				m_LoginObject.Priority = 9;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal AwnReady GetReadyObject()
	{
		return m_ReadyObject;
	}

	public AwnRepeat Repeat
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_LoginObject.Repeat;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_LoginObject.Repeat = value;
		}
	}

	public DateTime RepeatSince
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_LoginObject.RepeatSince;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_LoginObject.RepeatSince = value;
		}
	}

	public string TempDir
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_TempDir;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_TempDir = value;
		}
	}

	public bool UseBroadcasts
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_UseBroadcasts;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_UseBroadcasts = value;
		}
	}

	public bool UseMemory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_UseMemory;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_UseMemory = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task AnnounceAsync()
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			// The transaction id is the SelectIssuer count in upper-case hex, so a count of 26
			// gives "1A". The header also carries the current Debug, DLoc and DId values and the
			// shared ready object.
			MessageHeader entity = new()
			{
				Debug = awnAsyncService.Debug,
				DLoc = awnAsyncService.DLoc,
				DId = awnAsyncService.DId,
				ID = awnAsyncService.m_Broadcast.Bin,
				TID = new AwnTransactionId(((int)awnAsyncService.m_Collection.SelectIssuer()).ToString("X")),
				Ready = awnAsyncService.m_ReadyObject,
				Type = MessageTypes.Request,
				Message = MessageValues.Announcement
			};
			// Loads the header into the login object, so it must come before WriteObject sends
			// that object.
			awnAsyncService.m_LoginObject.PreparePacket(entity);
			// Blocks the pool thread until the write finishes. Exceptions from the write surface
			// through the returned task. This overload passes no cancellation token.
			awnAsyncService.WriteObject(awnAsyncService.m_LoginObject, default).GetAwaiter().GetResult();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task AnnounceAsync(CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			// The token is checked only here and is then handed to WriteObject. It has no other
			// effect on building the packet.
			cancellationToken.ThrowIfCancellationRequested();
			MessageHeader entity = new()
			{
				Debug = awnAsyncService.Debug,
				DLoc = awnAsyncService.DLoc,
				DId = awnAsyncService.DId,
				ID = awnAsyncService.m_Broadcast.Bin,
				TID = new AwnTransactionId(((int)awnAsyncService.m_Collection.SelectIssuer()).ToString("X")),
				Ready = awnAsyncService.m_ReadyObject,
				Type = MessageTypes.Request,
				Message = MessageValues.Announcement
			};
			awnAsyncService.m_LoginObject.PreparePacket(entity);
			awnAsyncService.WriteObject(awnAsyncService.m_LoginObject, cancellationToken).GetAwaiter().GetResult();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task<bool> ConnectAsync()
	{
		AwnAsyncService awnAsyncService = this;
		// The returned bool comes straight from PerformConnect.
		return Task.Run(() => awnAsyncService.PerformConnect());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task<bool> ConnectAsync(CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			cancellationToken.ThrowIfCancellationRequested();
			awnAsyncService.PerformConnect();
			// Unlike the overload without a token, this one ignores PerformConnect's return value.
			// It reports success only when both the connected and logged-in flags are set
			// afterwards.
			return awnAsyncService.IsConnected && awnAsyncService.IsLoggedIn;
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task DisconnectAsync()
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			awnAsyncService.PerformDisconnect();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task DisconnectAsync(CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			// Cancellation is honoured only before disconnecting starts. Once PerformDisconnect
			// runs, it completes regardless of the token.
			cancellationToken.ThrowIfCancellationRequested();
			awnAsyncService.PerformDisconnect();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task DoSimpleQueryAsync(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			awnAsyncService.PerformSimpleQuery(referenceId, referenceData, queryTime, pos);
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task DoSimpleQueryAsync(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos, CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			// The query arguments are captured by the delegate unchanged. Cancelling after this
			// check does not stop a query already running.
			cancellationToken.ThrowIfCancellationRequested();
			awnAsyncService.PerformSimpleQuery(referenceId, referenceData, queryTime, pos);
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task LoginAsync()
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			awnAsyncService.PerformLogin();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task LoginAsync(CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			// Once PerformLogin starts, the token is no longer consulted.
			cancellationToken.ThrowIfCancellationRequested();
			awnAsyncService.PerformLogin();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task LogoutAsync()
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			awnAsyncService.PerformLogout();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task LogoutAsync(CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			cancellationToken.ThrowIfCancellationRequested();
			awnAsyncService.PerformLogout();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task<IAwnSend> ReceiveAsync(bool sayReady)
	{
		AwnAsyncService awnAsyncService = this;
		// sayReady is passed through unchanged. The received item, or any exception from
		// PerformReceive, comes back through the task.
		return Task.Run(() => awnAsyncService.PerformReceive(sayReady));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task<IAwnSend> ReceiveAsync(bool sayReady, CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			// Cancellation applies only before the receive starts. A receive that is already
			// waiting is not interrupted by the token.
			cancellationToken.ThrowIfCancellationRequested();
			return awnAsyncService.PerformReceive(sayReady);
		});
	}
}
