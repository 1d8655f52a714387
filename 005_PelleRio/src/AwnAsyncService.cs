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
	private static int _Mock;

	private readonly IAwnAsyncBroadcast page;

	private readonly IAwnDebug _Repository;

	private readonly AwnHeader _Watcher;

	private readonly WriterWorkerConsumer _Setter;

	private readonly WriterWorkerConsumer _Order;

	private readonly AwnReady m_Task;

	private IPAddress m_Factory;

	private ClientMapperObject m_Collection;

	private bool m_Algo;

	private Stream _Indexer;

	private PassiveClient m_PassiveClient;

	private Socket _Item;

	private bool m_Rules;

	private bool proxy;

	private string _Printer;

	private bool _Model;

	private bool m_Request;

	public string About
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			string text;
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
			return m_Factory.ToString();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			if (!IsConnected)
			{
				if (!string.IsNullOrEmpty(value))
				{
					try
					{
						_Repository.WriteLine(InstantiateWorker(520) + value);
						try
						{
							m_Factory = IPAddress.Parse(value);
						}
						catch (Exception)
						{
							IPHostEntry hostEntry = Dns.GetHostEntry(value);
							m_Factory = hostEntry.AddressList[0];
						}
					}
					catch (Exception ex)
					{
						_Repository.WriteLine(ex.Message);
						m_Factory = IPAddress.None;
						UseBroadcasts = true;
					}
				}
				else
				{
					m_Factory = IPAddress.None;
				}
			}
		}
	}

	public bool Debug
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Repository.Enabled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Repository.Enabled = value;
		}
	}

	public string DId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Watcher.DId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Watcher.DId = value;
			_Setter.Header.DId = value;
		}
	}

	public AwnDIQuality DIQuality
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Setter.DIQuality;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Setter.DIQuality = value;
		}
	}

	[Description("service location")]
	[Category("Workshop-Net")]
	public string DLoc
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Watcher.DLoc;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Watcher.DLoc = value;
			_Setter.Header.DLoc = value;
		}
	}

	public AwnDOQuality DOQuality
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Setter.DOQuality;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Setter.DOQuality = value;
		}
	}

	public IAwnHeader Header
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new AwnHeader(_Watcher);
		}
	}

	public string Info
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Setter.RateMapper();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Setter.PublishMapper(value);
		}
	}

	public bool IsConnected
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_Rules;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private set
		{
			m_Rules = value;
		}
	}

	public bool IsLoggedIn
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return proxy;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private set
		{
			proxy = value;
		}
	}

	public string License
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Setter.License;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Setter.License = value;
		}
	}

	public string NetmanVersion => page.NetmanVersion;

	public int Priority
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Setter.Priority;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			if (value >= 0 && value <= 9)
			{
				_Setter.Priority = value;
			}
			else
			{
				_Setter.Priority = 9;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal AwnReady GetReadyObject()
	{
		return m_Task;
	}

	public AwnRepeat Repeat
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Setter.Repeat;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Setter.Repeat = value;
		}
	}

	public DateTime RepeatSince
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Setter.RepeatSince;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Setter.RepeatSince = value;
		}
	}

	public string TempDir
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Printer;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Printer = value;
		}
	}

	public bool UseBroadcasts
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _Model;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_Model = value;
		}
	}

	public bool UseMemory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return m_Request;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			m_Request = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task AnnounceAsync()
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			MessageHeader entity = new()
			{
				Debug = awnAsyncService.Debug,
				DLoc = awnAsyncService.DLoc,
				DId = awnAsyncService.DId,
				ID = awnAsyncService.page.Bin,
				TID = new AwnTransactionId(((int)awnAsyncService.m_Collection.SelectIssuer()).ToString("X")),
				Ready = awnAsyncService.m_Task,
				Type = MessageTypes.Request,
				Message = MessageValues.Announcement
			};
			awnAsyncService._Setter.PreparePacket(entity);
			awnAsyncService.WriteObject(awnAsyncService._Setter, default).GetAwaiter().GetResult();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task AnnounceAsync(CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			cancellationToken.ThrowIfCancellationRequested();
			MessageHeader entity = new()
			{
				Debug = awnAsyncService.Debug,
				DLoc = awnAsyncService.DLoc,
				DId = awnAsyncService.DId,
				ID = awnAsyncService.page.Bin,
				TID = new AwnTransactionId(((int)awnAsyncService.m_Collection.SelectIssuer()).ToString("X")),
				Ready = awnAsyncService.m_Task,
				Type = MessageTypes.Request,
				Message = MessageValues.Announcement
			};
			awnAsyncService._Setter.PreparePacket(entity);
			awnAsyncService.WriteObject(awnAsyncService._Setter, cancellationToken).GetAwaiter().GetResult();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task<bool> ConnectAsync()
	{
		AwnAsyncService awnAsyncService = this;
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
		return Task.Run(() => awnAsyncService.PerformReceive(sayReady));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Task<IAwnSend> ReceiveAsync(bool sayReady, CancellationToken cancellationToken)
	{
		AwnAsyncService awnAsyncService = this;
		return Task.Run(delegate
		{
			cancellationToken.ThrowIfCancellationRequested();
			return awnAsyncService.PerformReceive(sayReady);
		});
	}
}
