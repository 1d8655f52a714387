/*
 * Holds one record as a set of fixed byte buffers and exposes its fields as typed properties and
 * methods that read and write those buffers through Getter. Enum values and Priority are stored as
 * single characters through Getter.RunClient. Strings go through CreateClient and DestroyClient,
 * and RepeatSince is kept as the bytes of an AwnDateTime. LoadFromStream and SaveToStream move the
 * buffers, optionally after Header, in one fixed order that both directions share. The async
 * overloads without a token wrap the token-taking ones with a 20-second timeout, and ToString
 * joins the Header text with a label chosen from RegisterWorker's action.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio;
using PelleRio.Net.Dispatcher;
using CyneRa.Common;
using CyneRa.Filter;

namespace CyneRa.Consumers;

internal sealed partial class WriterWorkerConsumer : AwnObject, DicRepositoryDispatcher
{
	/// <summary>
	/// Byte buffers backing the record's fields. The readonly ones keep their array and the load
	/// methods fill them in place, so each array's length decides how many bytes that field takes
	/// on the stream.
	/// </summary>
	private readonly byte[] m_UtilsClient;
	private readonly byte[] _ObjectClient;
	private readonly byte[] m_WrapperClient;
	private readonly byte[] identifierClient;
	private readonly byte[] interceptorClient;
	private readonly byte[] accountClient;
	private readonly byte[] ruleClient;
	private readonly byte[] _ProductClient;
	/// <summary>
	/// This buffer is not readonly because the RepeatSince setter swaps in a new array, and later
	/// loads read exactly that array's length.
	/// </summary>
	private byte[] _SingletonClient;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public AwnAction RegisterWorker()
	{
		// Decodes the action from m_UtilsClient with Getter.CalculateClient, passing a second
		// argument from TemplateStateFilter. RevertWorker below writes the same buffer as a char
		// cast of the enum.
		return (AwnAction)Getter.CalculateClient(m_UtilsClient, TemplateStateFilter.InstantiateWorker(4240));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RevertWorker(AwnAction e)
	{
		Getter.RunClient((char)e, m_UtilsClient);
	}

	public AwnDIQuality DIQuality
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Uses the same char-in-buffer scheme as the action: the setter casts the enum to
			// char, and the getter decodes it with CalculateClient.
			return (AwnDIQuality)Getter.CalculateClient(m_WrapperClient, TemplateStateFilter.InstantiateWorker(4254));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			Getter.RunClient((char)value, m_WrapperClient);
		}
	}

	public AwnDOQuality DOQuality
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (AwnDOQuality)Getter.CalculateClient(identifierClient, TemplateStateFilter.InstantiateWorker(4266));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			Getter.RunClient((char)value, identifierClient);
		}
	}

	public string License
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// License text lives in accountClient. The setter writes it with CreateClient and the
			// getter reads it back with DestroyClient, the same pair that RateMapper and
			// PublishMapper use on _ProductClient.
			return Getter.DestroyClient(accountClient);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			Getter.CreateClient(value, accountClient);
		}
	}

	public int Priority
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Mirrors the setter, which stores 48 + value, so Priority 3 is written as char 51,
			// the code for '3'. This line subtracts 48 from whatever SetClient returns.
			return Getter.SetClient(interceptorClient) - 48;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			Getter.RunClient((char)(48 + value), interceptorClient);
		}
	}

	public AwnRepeat Repeat
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (AwnRepeat)Getter.CalculateClient(ruleClient, TemplateStateFilter.InstantiateWorker(4266));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			Getter.RunClient((char)value, ruleClient);
		}
	}

	public DateTime RepeatSince
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Builds a fresh AwnDateTime from the stored bytes on every read, so changes must go
			// through the setter, which replaces the whole buffer.
			return new AwnDateTime(_SingletonClient).Time;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_SingletonClient = new AwnDateTime(value).GetData();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public string RateMapper()
	{
		return Getter.DestroyClient(_ProductClient);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void PublishMapper(string e)
	{
		Getter.CreateClient(e, _ProductClient);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override object Clone()
	{
		return new WriterWorkerConsumer((DicRepositoryDispatcher)this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool LoadFromStream(Stream e, bool o)
	{
		// Header is read first only when o is true, and if that read fails no field buffer is
		// touched.
		if (o)
		{
			if (!Header.LoadFromStream(e))
			{
				return false;
			}
		}
		// Each buffer must be filled completely. With throwOnEndOfStream false, a short stream
		// returns fewer bytes instead of throwing, and that becomes false. Reading stops at the
		// first short buffer, leaving earlier buffers already overwritten. The order here must
		// match SaveToStream.
		if (e.ReadAtLeast(m_UtilsClient, m_UtilsClient.Length, false) != m_UtilsClient.Length || e.ReadAtLeast(interceptorClient, interceptorClient.Length, false) != interceptorClient.Length || e.ReadAtLeast(identifierClient, identifierClient.Length, false) != identifierClient.Length || e.ReadAtLeast(m_WrapperClient, m_WrapperClient.Length, false) != m_WrapperClient.Length || e.ReadAtLeast(accountClient, accountClient.Length, false) != accountClient.Length || e.ReadAtLeast(ruleClient, ruleClient.Length, false) != ruleClient.Length || e.ReadAtLeast(_SingletonClient, _SingletonClient.Length, false) != _SingletonClient.Length || e.ReadAtLeast(_ProductClient, _ProductClient.Length, false) != _ProductClient.Length || e.ReadAtLeast(_ObjectClient, _ObjectClient.Length, false) != _ObjectClient.Length)
		{
			return false;
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override async Task<bool> LoadFromStreamAsync(Stream e, bool o)
	{
		using CancellationTokenSource cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(20.0));
		// The 20-second CancellationTokenSource bounds the whole load. When it fires, the stream's
		// async reads report it as an OperationCanceledException rather than a false result.
		return await LoadFromStreamAsync(e, o, cancellationTokenSource.Token).ConfigureAwait(continueOnCapturedContext: false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override async Task<bool> LoadFromStreamAsync(Stream e, bool o, CancellationToken s)
	{
		if (o)
		{
			if (!await Header.LoadFromStreamAsync(e, s).ConfigureAwait(continueOnCapturedContext: false))
			{
				return false;
			}
		}
		// Keeps the same field order and all-or-false rule as the synchronous LoadFromStream,
		// checking one buffer at a time.
		if (await e.ReadAtLeastAsync(m_UtilsClient, m_UtilsClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != m_UtilsClient.Length)
		{
			return false;
		}
		if (await e.ReadAtLeastAsync(interceptorClient, interceptorClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != interceptorClient.Length)
		{
			return false;
		}
		if (await e.ReadAtLeastAsync(identifierClient, identifierClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != identifierClient.Length)
		{
			return false;
		}
		if (await e.ReadAtLeastAsync(m_WrapperClient, m_WrapperClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != m_WrapperClient.Length)
		{
			return false;
		}
		if (await e.ReadAtLeastAsync(accountClient, accountClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != accountClient.Length)
		{
			return false;
		}
		if (await e.ReadAtLeastAsync(ruleClient, ruleClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != ruleClient.Length)
		{
			return false;
		}
		if (await e.ReadAtLeastAsync(_SingletonClient, _SingletonClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != _SingletonClient.Length)
		{
			return false;
		}
		if (await e.ReadAtLeastAsync(_ProductClient, _ProductClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != _ProductClient.Length)
		{
			return false;
		}
		if (await e.ReadAtLeastAsync(_ObjectClient, _ObjectClient.Length, false, s).ConfigureAwait(continueOnCapturedContext: false) != _ObjectClient.Length)
		{
			return false;
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void SaveToStream(Stream e, bool o)
	{
		if (o)
		{
			Header.SaveToStream(e);
		}
		// Writes each buffer whole, in the order LoadFromStream reads them, so the record's size
		// on the stream is the sum of the buffer lengths plus the optional Header.
		e.Write(m_UtilsClient, 0, m_UtilsClient.Length);
		e.Write(interceptorClient, 0, interceptorClient.Length);
		e.Write(identifierClient, 0, identifierClient.Length);
		e.Write(m_WrapperClient, 0, m_WrapperClient.Length);
		e.Write(accountClient, 0, accountClient.Length);
		e.Write(ruleClient, 0, ruleClient.Length);
		e.Write(_SingletonClient, 0, _SingletonClient.Length);
		e.Write(_ProductClient, 0, _ProductClient.Length);
		e.Write(_ObjectClient, 0, _ObjectClient.Length);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override async Task SaveToStreamAsync(Stream e, bool o)
	{
		using CancellationTokenSource cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(20.0));
		// Applies the same 20-second bound as the token-less load, covering the header and all
		// buffer writes.
		await SaveToStreamAsync(e, o, cancellationTokenSource.Token).ConfigureAwait(continueOnCapturedContext: false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override async Task SaveToStreamAsync(Stream e, bool o, CancellationToken s)
	{
		if (o)
		{
			await Header.SaveToStreamAsync(e, s);
		}
		// Keeps the field order identical to both load methods so a saved record reads back buffer
		// for buffer.
		await e.WriteAsync(m_UtilsClient, 0, m_UtilsClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
		await e.WriteAsync(interceptorClient, 0, interceptorClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
		await e.WriteAsync(identifierClient, 0, identifierClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
		await e.WriteAsync(m_WrapperClient, 0, m_WrapperClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
		await e.WriteAsync(accountClient, 0, accountClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
		await e.WriteAsync(ruleClient, 0, ruleClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
		await e.WriteAsync(_SingletonClient, 0, _SingletonClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
		await e.WriteAsync(_ProductClient, 0, _ProductClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
		await e.WriteAsync(_ObjectClient, 0, _ObjectClient.Length, s).ConfigureAwait(continueOnCapturedContext: false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string ToString()
	{
		// This default label is kept only when the action is Announce.
		string e = TemplateStateFilter.InstantiateWorker(4276);
		AwnAction o = RegisterWorker();
		if (o == AwnAction.Login)
		{
			e = TemplateStateFilter.InstantiateWorker(4296);
		}
		else if (o == AwnAction.Query)
		{
			e = TemplateStateFilter.InstantiateWorker(4326);
		}
		else if (o == AwnAction.Query2)
		{
			e = TemplateStateFilter.InstantiateWorker(4340);
		}
		else if (o == AwnAction.Logoff)
		{
			e = TemplateStateFilter.InstantiateWorker(4310);
		}
		else if (o != AwnAction.Announce)
		{
			// Any action not matched above gets this fallback label.
			e = TemplateStateFilter.InstantiateWorker(4356);
		}
		// Header?.ToString() yields null when Header is null, and string concatenation treats null
		// as empty, so the result then starts with the separator string.
		return Header?.ToString() + TemplateStateFilter.InstantiateWorker(4388) + e;
	}
}
