using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio;

/// <summary>
/// What a send object refers to: a reference id and a reference of 24 characters.
/// </summary>
public sealed class AwnReference : IAwnReference
{
    private readonly byte[] idData = new byte[2];
    private readonly byte[] referenceData = new byte[48];

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnReference()
    {
        Getter.InstantiateClient(idData);
        Getter.InstantiateClient(referenceData);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnReference(IAwnReference copySource) : this()
    {
        if (copySource is AwnReference reference)
        {
            reference.idData.CopyTo(idData, 0);
            reference.referenceData.CopyTo(referenceData, 0);
        }
        else
        {
            SetIdAndReference(copySource.Id, copySource.LicensePlate);
        }
    }

    public AwnReferenceId Id
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => (AwnReferenceId)Getter.SetClient(idData);
    }

    public string LicensePlate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Id == AwnReferenceId.LicensePlate ? referenceData.DestroyClient() : string.Empty;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetIdAndReference(AwnReferenceId id, string reference)
    {
        ((char)id).RunClient(idData);
        reference.CreateClient(referenceData);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool LoadFromStream(Stream inputStream)
    {
        return inputStream.ReadAtLeast(idData, idData.Length, false) == idData.Length
            && inputStream.ReadAtLeast(referenceData, referenceData.Length, false) == referenceData.Length;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SaveToStream(Stream outputStream)
    {
        outputStream.Write(idData, 0, idData.Length);
        outputStream.Write(referenceData, 0, referenceData.Length);
    }
}
