/*
 * Keeps a message's number, severity and text as fixed-size byte buffers, and the properties read
 * and write through those buffers instead of separate fields. Setters encode into a buffer and
 * then raise a change notification, while getters decode the buffer on every read. Saving writes
 * an optional header and then the raw buffers in the order number, severity, text. Loading reads
 * them back in that same order, so both sides must stay in step. The async overloads that take no
 * token apply a 20-second timeout.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio;

public sealed partial class AwnMessage : AwnObject, IAwnMessage
{
    /// <summary>
    /// The buffers are readonly and never resized here, so their lengths fix the record's size on
    /// the stream. Save and load always copy each buffer whole.
    /// </summary>
    private readonly byte[] _numberBytes;
    private readonly byte[] _textBytes;
    private readonly byte[] _severityBytes;

    public int Number
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
            // An AwnIllegalNumberException from decoding is written to Trace and turned into 0. A
            // result of 0 can therefore mean either a stored zero or bytes that failed to decode.
            try
            {
                return Getter.ExcludeClient(_numberBytes);
            }
            catch (AwnIllegalNumberException ex)
            {
                Trace.WriteLine(nameof(AwnMessage) + "." + nameof(Number) + ": " + ex.Message);
                return 0;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CalcClient(value, _numberBytes);
            OnPropertyChanged(nameof(Number));
        }
    }
    public string Text
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
            return Getter.DestroyClient(_textBytes);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, _textBytes);
            OnPropertyChanged(nameof(Text));
        }
    }

    public AwnMessageSeverity Severity
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
            // Decoding takes the SeverityCodes table along with the bytes, and the integer it
            // returns is cast straight to the enum.
            return (AwnMessageSeverity)Getter.CalculateClient(_severityBytes, SeverityCodes);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        set
        {
            // The enum value is cast to char before encoding, so the buffer receives its
            // underlying numeric value as a character.
            Getter.RunClient((char)value, _severityBytes);
            OnPropertyChanged(nameof(Severity));
        }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
        // Number is formatted with the invariant culture, so 42 always appears as "42" whatever
        // the current culture is. Severity contributes the enum's ToString text.
        return nameof(AwnMessage) + "-" + Severity + "-" + Number.ToString(System.Globalization.CultureInfo.InvariantCulture) + "-" + Text;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public override void SaveToStream(Stream outputStream, bool saveHeader)
    {
        if (saveHeader)
        {
            Header.SaveToStream(outputStream);
        }
        // Severity is written before text, which differs from the order the fields are declared
        // in. LoadFromStream reads in this same order.
        outputStream.Write(_numberBytes, 0, _numberBytes.Length);
        outputStream.Write(_severityBytes, 0, _severityBytes.Length);
        outputStream.Write(_textBytes, 0, _textBytes.Length);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public override async Task SaveToStreamAsync(Stream outputStream, bool saveHeader)
    {
        // The token source is disposed only after the awaited save finishes, so the 20-second
        // limit covers the header and all three buffers.
        using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        await SaveToStreamAsync(outputStream, saveHeader, cts.Token).ConfigureAwait(false);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public override async Task SaveToStreamAsync(Stream outputStream, bool saveHeader, CancellationToken cancellationToken)
    {
        if (saveHeader)
        {
            await Header.SaveToStreamAsync(outputStream, cancellationToken).ConfigureAwait(false);
        }
        await outputStream.WriteAsync(_numberBytes, 0, _numberBytes.Length, cancellationToken).ConfigureAwait(false);
        await outputStream.WriteAsync(_severityBytes, 0, _severityBytes.Length, cancellationToken).ConfigureAwait(false);
        await outputStream.WriteAsync(_textBytes, 0, _textBytes.Length, cancellationToken).ConfigureAwait(false);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public override bool LoadFromStream(Stream inputStream, bool loadHeader)
    {
        if (loadHeader && !Header.LoadFromStream(inputStream))
        {
            return false;
        }
        // With throwOnEndOfStream set to false, ReadAtLeast returns a shorter count at the end of
        // the stream instead of throwing, and any short read yields false. Buffers read earlier
        // keep their new bytes, and the current buffer may be partly overwritten.
        if (inputStream.ReadAtLeast(_numberBytes, _numberBytes.Length, false) != _numberBytes.Length)
        {
            return false;
        }
        if (inputStream.ReadAtLeast(_severityBytes, _severityBytes.Length, false) != _severityBytes.Length)
        {
            return false;
        }
        if (inputStream.ReadAtLeast(_textBytes, _textBytes.Length, false) != _textBytes.Length)
        {
            return false;
        }
        return true;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public override async Task<bool> LoadFromStreamAsync(Stream inputStream, bool loadHeader)
    {
        // The timeout token covers the optional header read and all three buffer reads.
        using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        return await LoadFromStreamAsync(inputStream, loadHeader, cts.Token).ConfigureAwait(false);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public override async Task<bool> LoadFromStreamAsync(Stream inputStream, bool loadHeader, CancellationToken cancellationToken)
    {
        if (loadHeader && !await Header.LoadFromStreamAsync(inputStream, cancellationToken).ConfigureAwait(false))
        {
            return false;
        }
        // This follows the synchronous reader, with the same order and the same short-read rule. A
        // cancelled token surfaces as an exception rather than a false result.
        if (await inputStream.ReadAtLeastAsync(_numberBytes, _numberBytes.Length, false, cancellationToken).ConfigureAwait(false) != _numberBytes.Length)
        {
            return false;
        }
        if (await inputStream.ReadAtLeastAsync(_severityBytes, _severityBytes.Length, false, cancellationToken).ConfigureAwait(false) != _severityBytes.Length)
        {
            return false;
        }
        if (await inputStream.ReadAtLeastAsync(_textBytes, _textBytes.Length, false, cancellationToken).ConfigureAwait(false) != _textBytes.Length)
        {
            return false;
        }
        return true;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public override object Clone()
    {
        // Builds a new instance through the constructor that takes an IAwnMessage, passing this
        // object as the source.
        return new AwnMessage((IAwnMessage)this);
    }
}
