using System;
using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio;
using PelleRio.Net.Dispatcher;
using CyneRa.Common;

namespace CyneRa.Consumers;

/// <summary>
/// The login object: announce, login and logoff of a service, with its qualities, licence,
/// priority, repetition and description.
/// </summary>
internal sealed partial class WriterWorkerConsumer
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public WriterWorkerConsumer()
	{
		m_UtilsClient = new byte[2];
		interceptorClient = new byte[2];
		identifierClient = new byte[2];
		m_WrapperClient = new byte[2];
		accountClient = new byte[AwnLen.LengthServiceLicense];
		ruleClient = new byte[2];
		_ProductClient = new byte[160];
		_ObjectClient = new byte[2];
		Getter.InstantiateClient(m_UtilsClient);
		Getter.InstantiateClient(identifierClient);
		Getter.InstantiateClient(m_WrapperClient);
		Getter.InstantiateClient(accountClient);
		Getter.InstantiateClient(_ProductClient);
		Getter.InstantiateClient(_ObjectClient);
		Priority = 9;
		Repeat = AwnRepeat.Last;
		_SingletonClient = AwnDateTime.NotUsed.GetData();
		Header.Id = AwnHeaderId.LinkId;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public WriterWorkerConsumer(DicRepositoryDispatcher copySource) : this()
	{
		using var stream = new MemoryStream();
		copySource.SaveToStream(stream, true);
		stream.Position = 0;
		LoadFromStream(stream, true);
	}

	/// <summary>
	/// Readies this object to be sent for the packet's action, stamped now, and addresses the
	/// packet's ready object from it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void PreparePacket(MessageHeader entity)
	{
		Header.DId = entity.DId;
		Header.DLoc = entity.DLoc;
		Header.Time = new AwnDateTime(DateTime.Now);
		RevertWorker((AwnAction)entity.Message);
		entity.Ready.Header.DId = Header.DId;
		entity.Ready.Header.DLoc = Header.DLoc;
		entity.Ready.Header.Id = AwnHeaderId.ReadyId;
		entity.Ready.Header.Version = Header.Version;
	}
}
