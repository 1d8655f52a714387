using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.Consumers;
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;
using PelleRio.Net.Classes;
using PelleRio.Net.Maps;
using static CyneRa.Filter.TemplateStateFilter;

namespace CyneRa.PelleRio;

/// <summary>
/// The operations behind the asynchronous service's tasks, done as <see cref="AwnService"/> does them:
/// the licence check and discovery on connect, login and logoff by the login object, sends by the
/// service's connection, and the objects that its passive client receives.
/// </summary>
public sealed partial class AwnAsyncService : IAwnReceivingService
{
	private IAwnSend m_Received;

	/// <summary>
	/// Creates a service that is not connected, with its header, login, logout and ready objects.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public AwnAsyncService()
	{
		s_InstanceCounter = s_InstanceCounter + 1;
		m_Debug = new AwnDebug(false, s_InstanceCounter, this);
		m_ServiceHeader = new AwnHeader();
		m_ReadyObject = new AwnReady();
		m_LoginObject = new WriterWorkerConsumer();
		m_LogoutObject = new WriterWorkerConsumer();
		m_Broadcast = AwnAsyncBroadcast.GetInstance(m_Debug);
		m_ManagerAddress = IPAddress.None;
		UseBroadcasts = true;
	}

	/// <summary>
	/// Checks the licence, finds the network manager (by broadcast if used), connects and logs in.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool PerformConnect()
	{
		using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
		if (QueryAsync(timeout.Token).GetAwaiter().GetResult())
		{
			PerformLogin();
		}
		return IsConnected && IsLoggedIn;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void PerformDisconnect()
	{
		((IAwnAsyncService)this).Logout(CancellationToken.None).GetAwaiter().GetResult();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void PerformSimpleQuery(AwnReferenceId referenceId, string referenceData, AwnDateTime queryTime, int pos)
	{
		((IAwnAsyncService)this).SendSimpleQuery(referenceId, referenceData, queryTime, pos, CancellationToken.None).GetAwaiter().GetResult();
	}

	/// <summary>
	/// Sends the login object; the logout object keeps the settings it logged in with.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void PerformLogin()
	{
		if (!IsConnected)
			throw new AwnNotConnectedException();

		SendPacket(m_LoginObject, MessageValues.Login);
		using (var copy = new MemoryStream())
		{
			m_LoginObject.SaveToStream(copy, true);
			copy.Position = 0;
			m_LogoutObject.LoadFromStream(copy, true);
		}
		IsLoggedIn = true;
		m_ReadySent = false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void PerformLogout()
	{
		if (!IsLoggedIn)
			return;

		SendPacket(m_LogoutObject, MessageValues.Logoff);
		IsLoggedIn = false;
	}

	/// <summary>
	/// Takes the object received last, if any; says ready for the next one or leaves the ready object unsent.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private IAwnSend PerformReceive(bool sayReady)
	{
		IAwnSend received = Interlocked.Exchange(ref m_Received, null);
		if (received == null)
			return null;

		if (sayReady)
			SendReady(false, AwnRepeat.Last, new AwnDateTime(DateTime.Now), CancellationToken.None).GetAwaiter().GetResult();
		else
			m_ReadySent = false;
		return received;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SendPacket(WriterWorkerConsumer packet, MessageValues action)
	{
		packet.PreparePacket(new MessageHeader
		{
			Debug = Debug,
			DId = packet.Header.DId,
			DLoc = packet.Header.DLoc,
			Ready = m_ReadyObject,
			Type = MessageTypes.Request,
			Message = action
		});
		WriteObject(packet, CancellationToken.None).GetAwaiter().GetResult();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private AwnSend ToSend(IAwnObject anObject)
	{
		return anObject as AwnSend ?? new AwnSend((IAwnSend)anObject);
	}

	void IAwnReceivingService.OnReceived(IAwnSend send)
	{
		m_Received = send;
		m_ReadySent = false;
	}

	void IAwnReceivingService.OnConnectionLost()
	{
		IsConnected = false;
		IsLoggedIn = false;
		m_Socket?.Close();
		m_Socket = null;
		if (UseBroadcasts)
			m_Broadcast.Reset();
	}

	AwnReady IAwnReceivingService.CopyReady() => new AwnReady(m_ReadyObject);

	void IAwnReceivingService.OnMessage(IAwnMessage act)
	{
		m_Debug.WriteLine(act.ToString(), true);
		if (act.Severity == AwnMessageSeverity.Fatal)
			((IAwnReceivingService)this).OnConnectionLost();
	}

	/// <summary>
	/// Awaitable: writes one object, with its header, to the network manager.
	/// </summary>
	private sealed class AwnSendWorker
	{
		private readonly Task m_Work;

		internal AwnSendWorker(AwnAsyncService service, IAwnObject item, CancellationToken cancellationToken)
		{
			m_Work = Task.Run(() =>
			{
				Stream output = service.m_OutputStream ?? throw new AwnNotConnectedException();
				lock (output)
				{
					item.SaveToStream(output, true);
					output.Flush();
				}
				service.m_Debug.WriteLine("Sent: " + item);
			}, cancellationToken);
		}

		public TaskAwaiter GetAwaiter() => m_Work.GetAwaiter();
	}

	/// <summary>
	/// Awaitable: sends the file or memory data of a send object in sequence blocks.
	/// </summary>
	private sealed class AwnDefineWorker
	{
		private readonly Task m_Work;

		internal AwnDefineWorker(AwnAsyncService service, IAwnSend send, CancellationToken cancellationToken)
		{
			m_Work = SendBlocks(service, send, cancellationToken);
		}

		public TaskAwaiter GetAwaiter() => m_Work.GetAwaiter();

		private static async Task SendBlocks(AwnAsyncService service, IAwnSend send, CancellationToken cancellationToken)
		{
			Stream data;
			if (send.Data is IAwnFile file)
			{
				if (!File.Exists(file.FileName))
					return;
				data = new BufferedStream(File.OpenRead(file.FileName));
			}
			else if (send.Data is IAwnMemory memory)
			{
				data = new MemoryStream(memory.MemoryData.ToArray());
			}
			else
			{
				throw new AwnIllegalOperationException(InstantiateWorker(12436));
			}

			using (data)
			{
				while (data.Position < data.Length)
				{
					var mapping = new FilterOrderMapping { Header = { DId = service.DId, DLoc = service.DLoc } };
					if (!await mapping.ExcludeIssuer(data, cancellationToken).ConfigureAwait(false))
					{
						service.m_Debug.WriteLine(InstantiateWorker(12662) + mapping);
						continue;
					}
					service.m_Debug.WriteLine(InstantiateWorker(9878) + mapping);
					await new AwnSendWorker(service, mapping, cancellationToken);
				}
			}
		}
	}

	/// <summary>
	/// Awaitable: completes if the service is connected and logged in, else fails with the reason.
	/// </summary>
	private sealed class AwnVerifyWorker
	{
		private readonly Task m_Work;

		internal AwnVerifyWorker(AwnAsyncService service, CancellationToken cancellationToken)
		{
			m_Work = cancellationToken.IsCancellationRequested ? Task.FromCanceled(cancellationToken)
				: !service.IsConnected ? Task.FromException(new AwnNotConnectedException())
				: !service.IsLoggedIn ? Task.FromException(new AwnNotLoggedInException())
				: Task.CompletedTask;
		}

		public TaskAwaiter GetAwaiter() => m_Work.GetAwaiter();
	}

	/// <summary>
	/// Awaitable: asks the network manager for what waits for the service, by the service's repetition.
	/// </summary>
	private sealed class AwnQueryWorker
	{
		private readonly Task m_Work;

		internal AwnQueryWorker(AwnAsyncService service, CancellationToken cancellationToken)
		{
			m_Work = service.SendReady(true, service.Repeat, new AwnDateTime(service.RepeatSince), cancellationToken);
		}

		public TaskAwaiter GetAwaiter() => m_Work.GetAwaiter();
	}
}
