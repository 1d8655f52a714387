/*
 * AwnReady keeps its whole body in two readonly byte buffers, _StateState then _WorkerState, and
 * Repeat and RepeatSince read and write their values directly in those buffers. The load methods
 * optionally read Header first, then fill each buffer completely in that order, returning false on
 * a short read. The save methods write the same sequence, so a saved record loads back with the
 * same saveHeader/loadHeader choice. The async overloads without a token wrap the token-taking
 * versions in a 20-second timeout.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using CyneRa.Filter;

namespace CyneRa.PelleRio
{
	public sealed partial class AwnReady : AwnObject, IAwnReady
	{
		public AwnRepeat Repeat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (AwnRepeat)Getter.CalculateClient(_StateState, TemplateStateFilter.InstantiateWorker(4266)); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { Getter.RunClient((char)value, _StateState); }
		}

		public DateTime RepeatSince
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return new AwnDateTime(_WorkerState).Time; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { new AwnDateTime(value).GetData().CopyTo(_WorkerState, 0); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AwnReady()
		{
			// The value derived from the assembly's public key token must equal the fixed string;
			// otherwise RefuseWorker is called in an endless loop, so the type never finishes
			// initializing.
			if (TemplateStateFilter.SearchWorker(Convert.ToBase64String(typeof(AwnReady).Assembly.GetName().GetPublicKeyToken()), "x1") != "F3TmtE+BHf9VOA8lHLZH0nCyuv1qmVMlH0NCyK/C180=") { while (true) TemplateStateFilter.RefuseWorker(); }
		}

		readonly byte[] _StateState;
		readonly byte[] _WorkerState;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new AwnReady(this);
		}

		internal static bool AddError()
		{
			return true;
		}

		internal static bool PrintError()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool LoadFromStream(Stream inputStream, bool loadHeader)
		{
			while (true)
			{
				if (loadHeader)
				{
					// AddError returns true, so the header is read whenever loadHeader is set; a
					// failed header read returns false before any buffer is touched.
					if (AddError())
					{
						while (true)
						{
							if (Header.LoadFromStream(inputStream)) break;
							return false;
						}
					}
				}

				// Because end of stream does not throw here, a truncated stream gives a count
				// below the buffer length, which becomes a false result.
				if (inputStream.ReadAtLeast(_StateState, _StateState.Length, false) != _StateState.Length) return false;
				if (inputStream.ReadAtLeast(_WorkerState, _WorkerState.Length, false) != _WorkerState.Length) return false;
				return true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override async Task<bool> LoadFromStreamAsync(Stream inputStream, bool loadHeader)
		{
			// On timeout, cancellation surfaces as an exception from the awaited reads, not as a
			// false result.
			using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
			if (!await LoadFromStreamAsync(inputStream, loadHeader, timeout.Token).ConfigureAwait(false)) return false;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override async Task<bool> LoadFromStreamAsync(Stream inputStream, bool loadHeader, CancellationToken cancellationToken)
		{
			if (loadHeader) if (!await Header.LoadFromStreamAsync(inputStream, cancellationToken).ConfigureAwait(false)) return false;
			if (await inputStream.ReadAtLeastAsync(_StateState, _StateState.Length, false, cancellationToken).ConfigureAwait(false) != _StateState.Length) return false;
			if (await inputStream.ReadAtLeastAsync(_WorkerState, _WorkerState.Length, false, cancellationToken).ConfigureAwait(false) != _WorkerState.Length) return false;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveToStream(Stream outputStream, bool saveHeader)
		{
			while (true)
			{
				if (saveHeader)
					if (AddError())
					{
						Header.SaveToStream(outputStream);
						// PrintError returns false, so the loop does not break here and
						// _StateState is still written after the header.
						if (PrintError()) break;
					}

				outputStream.Write(_StateState, 0, _StateState.Length);
				break;
			}

			outputStream.Write(_WorkerState, 0, _WorkerState.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override async Task SaveToStreamAsync(Stream outputStream, bool saveHeader)
		{
			using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
			await SaveToStreamAsync(outputStream, saveHeader, timeout.Token).ConfigureAwait(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override async Task SaveToStreamAsync(Stream outputStream, bool saveHeader, CancellationToken cancellationToken)
		{
			if (saveHeader) if (AddError()) await Header.SaveToStreamAsync(outputStream, cancellationToken).ConfigureAwait(false);
			if (!PrintError()) {
				await outputStream.WriteAsync(_StateState, 0, _StateState.Length, cancellationToken).ConfigureAwait(false);
			}

			await outputStream.WriteAsync(_WorkerState, 0, _WorkerState.Length, cancellationToken).ConfigureAwait(false);
		}
	}
}
