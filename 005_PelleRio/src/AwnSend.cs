using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio;

/// <summary>
/// Send object: after its header a reference, the operation, a position, the data type,
/// the data length in characters and the data.
/// </summary>
public sealed class AwnSend : AwnObject, IAwnSend
{
    // bytes between the header and the data: reference 2 + 48, operation 2, pos 8, data type 2, data length 8
    private const int FieldsLength = 70;
    private readonly byte[] operationData = new byte[2];
    private readonly byte[] posData = new byte[8];
    private readonly byte[] dataTypeData = new byte[2];
    private readonly byte[] dataLengthData = new byte[8];
    private AwnReference m_Reference = new AwnReference();
    private IAwnData m_Data;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnSend()
    {
        Getter.InstantiateClient(operationData);
        Getter.InstantiateClient(posData);
        Getter.InstantiateClient(dataLengthData);
        Header.Id = AwnHeaderId.SendId;
        Data = new AwnData();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AwnSend(IAwnSend copySource) : this()
    {
        Header = new AwnHeader(copySource.Header);
        Reference = new AwnReference(copySource.Reference);
        Operation = copySource.Operation;
        Pos = copySource.Pos;
        Data = copySource.Data;
    }

    public IAwnData Data
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => m_Data;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            m_Data = value;
            var type = value is IAwnEncryptedFile || value is IAwnEncryptedMemory ? AwnDataType.EncryptedFile
                : value is IAwnFile || value is IAwnMemory ? AwnDataType.File
                : AwnDataType.Direct;
            ((char)type).RunClient(dataTypeData);
            OnPropertyChanged(nameof(Data));
        }
    }

    public AwnOperation Operation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => (AwnOperation)Getter.SetClient(operationData);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            ((char)value).RunClient(operationData);
            OnPropertyChanged(nameof(Operation));
        }
    }

    public IAwnReference Reference
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => m_Reference;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            m_Reference = value is null ? new AwnReference() : value as AwnReference ?? new AwnReference(value);
            OnPropertyChanged(nameof(Reference));
        }
    }

    public int Pos
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => posData.ExcludeClient();
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            value.CalcClient(posData);
            OnPropertyChanged(nameof(Pos));
        }
    }

    public string Result
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => m_Data?.Data ?? string.Empty;
    }

    /// <summary>
    /// How the data travels: direct in this object, or as a file in sequence blocks after it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal AwnDataType ResetClient()
    {
        return (AwnDataType)Getter.SetClient(dataTypeData);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SaveToStream(Stream outputStream, bool saveHeader)
    {
        if (saveHeader)
        {
            Header.SaveToStream(outputStream);
        }
        (m_Data?.DataLength ?? 0).CalcClient(dataLengthData);
        m_Reference.SaveToStream(outputStream);
        outputStream.Write(operationData, 0, operationData.Length);
        outputStream.Write(posData, 0, posData.Length);
        outputStream.Write(dataTypeData, 0, dataTypeData.Length);
        outputStream.Write(dataLengthData, 0, dataLengthData.Length);
        m_Data?.SaveToStream(outputStream);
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
        using var buffer = new MemoryStream();
        SaveToStream(buffer, saveHeader);
        buffer.Position = 0;
        await buffer.CopyToAsync(outputStream, cancellationToken).ConfigureAwait(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool LoadFromStream(Stream inputStream, bool loadHeader)
    {
        if (loadHeader && !Header.LoadFromStream(inputStream))
        {
            return false;
        }
        if (!LoadFields(inputStream))
        {
            return false;
        }
        var data = new AwnData();
        data.LoadFromStream(inputStream, dataLengthData.ExcludeClient());
        m_Data = data;
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override async Task<bool> LoadFromStreamAsync(Stream inputStream, bool loadHeader)
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        return await LoadFromStreamAsync(inputStream, loadHeader, timeout.Token).ConfigureAwait(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override async Task<bool> LoadFromStreamAsync(Stream inputStream, bool loadHeader, CancellationToken cancellationToken)
    {
        if (loadHeader && !await Header.LoadFromStreamAsync(inputStream, cancellationToken).ConfigureAwait(false))
        {
            return false;
        }
        var fields = new byte[FieldsLength];
        if (await inputStream.ReadAtLeastAsync(fields, fields.Length, false, cancellationToken).ConfigureAwait(false) != fields.Length)
        {
            return false;
        }
        using (var buffer = new MemoryStream(fields))
        {
            LoadFields(buffer);
        }
        var data = new AwnData();
        await data.LoadFromStreamAsync(inputStream, dataLengthData.ExcludeClient(), cancellationToken).ConfigureAwait(false);
        m_Data = data;
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool LoadFields(Stream inputStream)
    {
        return m_Reference.LoadFromStream(inputStream)
            && inputStream.ReadAtLeast(operationData, operationData.Length, false) == operationData.Length
            && inputStream.ReadAtLeast(posData, posData.Length, false) == posData.Length
            && inputStream.ReadAtLeast(dataTypeData, dataTypeData.Length, false) == dataTypeData.Length
            && inputStream.ReadAtLeast(dataLengthData, dataLengthData.Length, false) == dataLengthData.Length;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object Clone()
    {
        return new AwnSend((IAwnSend)this);
    }
}
