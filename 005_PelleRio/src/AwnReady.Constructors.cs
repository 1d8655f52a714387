using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio
{
	public sealed partial class AwnReady
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AwnReady()
		{
			_StateState = new byte[2];
			_WorkerState = new byte[28];
			Getter.InstantiateClient(_StateState);
			Getter.InstantiateClient(_WorkerState);
			Header.Id = AwnHeaderId.ReadyId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AwnReady(IAwnReady copySource) : this()
		{
			using (var stream = new MemoryStream())
			{
				copySource.SaveToStream(stream, true);
				stream.Position = 0;
				LoadFromStream(stream, true);
			}
		}
	}
}
