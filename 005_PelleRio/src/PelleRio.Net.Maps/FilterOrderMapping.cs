/*
 * Holds a payload of at most 4006 bytes alongside a 2-byte marker and an 8-byte length field, and
 * moves all three between the object and streams. SortIssuer and ExcludeIssuer fill the payload
 * from whatever a stream has left, then set the marker and length to match. LoadFromStream and
 * SaveToStream (and their async forms) read and write the optional header, then the marker, then
 * the length, then the payload, so each load expects the order that a save produces. ForgotIssuer
 * and CalcIssuer write only the payload bytes.
 */
using CyneRa.PelleRio;
using CyneRa.PelleRio.Exceptions;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.Filter;
using CyneRa.Common;
namespace PelleRio.Net.Maps;

internal sealed partial class FilterOrderMapping : AwnObject
{
	/// <summary>
	/// Upper bound on the payload size. Reads and the Data setter truncate to it, and a loaded
	/// length above it is rejected.
	/// </summary>
	private const Int32 m_Filter = 4006;
    /// <summary>
    /// Encoded payload length. CreateIssuer writes it and CloneIssuer decodes it, both through
    /// Getter; it travels on the stream as exactly these 8 bytes.
    /// </summary>
    private readonly Byte[] invocation = new Byte[8];
    /// <summary>
    /// Encoded marker, written by PrintIssuer and decoded by ComputeIssuer; it travels on the
    /// stream as these 2 bytes.
    /// </summary>
    private readonly Byte[] _Stub = new Byte[2];
    private Byte[] _Queue;

    private Byte[] Data
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => this._Queue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // A 5000-byte array keeps only its first 4006 bytes, while a 100-byte array is copied
            // whole. Only the buffer changes here; the marker and length bytes stay as they were.
            Int32 num = value.Length > m_Filter ? m_Filter : value.Length;
            _Queue = new Byte[num];
            Array.Copy( value, this._Queue, num );
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CreateIssuer(Int32 nSize)
    {
        try
        {
            // If Getter rejects the number, the exception is only traced, and the previous
            // contents of the length buffer stay in place.
            Getter.CalcClient(nSize, this.invocation);
        }
        catch (AwnIllegalNumberException ex)
        {
            Trace.WriteLine(TemplateStateFilter.InstantiateWorker(0x39C) + ex.Message);
            Trace.Write(ex.StackTrace);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Int32 CloneIssuer()
    {
        Int32 result;
        try
        {
            result = Getter.ExcludeClient( this.invocation );
        }
        catch (AwnIllegalNumberException ex)
        {
            Trace.WriteLine(TemplateStateFilter.InstantiateWorker(0x3E2) + ex.Message);
            Trace.Write(ex.StackTrace);
            // A negative result marks a decode failure, which the load methods reject through
            // their length < 0 check.
            result = -1;
        }
        return result;
    }

    /// <summary>
    /// Stores the length marker:
    /// 'N' when the buffer was capped at <see cref="m_Filter"/>, otherwise 'E'.
    /// </summary>
    /// <param name="value">The marker to store.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PrintIssuer(ConstraintBehavior value)
    {
        // The enum value is narrowed to a Char before Getter encodes it into the 2-byte buffer.
        Getter.RunClient((Char)(Int32)value, this._Stub);
    }
    /// <summary>
    /// Get the stored length marker.
    /// </summary>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ConstraintBehavior ComputeIssuer()
    {
        return (ConstraintBehavior)Getter.SetClient( this._Stub );
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override Object Clone()
    {
        // The copy is made by a constructor that takes the source instance.
        return new FilterOrderMapping(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool SortIssuer(Stream inputStream)
    {
        // The size is taken from the stream's remaining Length minus Position, so the stream must
        // support seeking. With 5000 bytes left, i is 4006 and the marker becomes N. With 100
        // bytes left, i is 100 and the marker becomes E.
        Int64 num = inputStream.Length - inputStream.Position;
        Int32 i = num >= m_Filter ? m_Filter : (Int32)num;
        _Queue = new Byte[i];
        // ReadAtLeast is called with throwOnEndOfStream false, so a stream that ends early gives a
        // short count and the method returns false. In that case the marker and length are not
        // updated.
        if (i > 0 && inputStream.ReadAtLeast(_Queue, i, false) != i)
        {
            return false;
        }
        PrintIssuer((i == m_Filter) ? ConstraintBehavior.N : ConstraintBehavior.E);
        // The length is recorded only after the payload has been read in full.
        CreateIssuer(i);
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<Boolean> ExcludeIssuer(Stream inputStream, CancellationToken cancellationToken)
    {
        // This is the async twin of SortIssuer with the same sizing and marker rule. The token
        // only affects the payload read.
        Int64 num = inputStream.Length - inputStream.Position;
        Int32 i = num >= m_Filter ? m_Filter : (Int32)num;
        _Queue = new Byte[i];
        if (i > 0 && await inputStream.ReadAtLeastAsync(_Queue, i, false, cancellationToken).ConfigureAwait(false) != i)
        {
            return false;
        }
        PrintIssuer((i == m_Filter) ? ConstraintBehavior.N : ConstraintBehavior.E);
        CreateIssuer(i);
        return true;
    }

    /// <summary>
    /// <inheritdoc cref="AwnObject.LoadFromStream(Stream, bool)"/>
    /// </summary>
    /// <param name="inputStream"><inheritdoc cref="AwnObject.LoadFromStream(Stream, bool)" path="/param[@name='inputStream']"/></param>
    /// <param name="loadHeader"><inheritdoc cref="AwnObject.LoadFromStream(Stream, bool)" path="/param[@name='loadHeader']"/></param>
    /// <returns><inheritdoc cref="AwnObject.LoadFromStream(Stream, bool)" path="/returns"/></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override Boolean LoadFromStream(Stream inputStream, Boolean loadHeader)
    {
        if (loadHeader && !Header.LoadFromStream( inputStream ))
        {
            return false;
        }
        // The marker bytes come right after the optional header, matching the write order in
        // SaveToStream.
        if (inputStream.ReadAtLeast( this._Stub, this._Stub.Length, false ) != this._Stub.Length)
        {
            return false;
        }
        if (inputStream.ReadAtLeast(invocation, invocation.Length, false) != invocation.Length)
        {
            return false;
        }
        Int32 length = CloneIssuer();
        // The range check runs before any allocation. A decode failure (-1) or a value above 4006
        // ends the load before any payload is read.
        if (length < 0 || length > m_Filter)
        {
            return false;
        }
        // The buffer is reused when its size already matches the decoded length, and reallocated
        // otherwise.
        if (_Queue.Length != CloneIssuer())
        {
            _Queue = new Byte[CloneIssuer()];
        }
        if (_Queue.Length == 0)
        {
            // With a zero length, nothing follows on the stream for the payload.
            return true;
        }
        Int32 num = inputStream.Read(_Queue, 0, _Queue.Length);
        // Read may return fewer bytes than asked for, so the loop keeps reading into the remaining
        // space until the decoded length is reached. A read of 0 means the stream ended first, and
        // the load fails. For example, with a length of 10, a first read of 6 leads to a second
        // read asking for 4.
        while (num != CloneIssuer())
        {
            Int32 num2 = inputStream.Read(_Queue, num, CloneIssuer() - num);
            if (num2 == 0)
            {
                return false;
            }
            num += num2;
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override async Task<Boolean> LoadFromStreamAsync(Stream inputStream, Boolean loadHeader)
    {
        using CancellationTokenSource cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(20d));
        return await LoadFromStreamAsync(inputStream, loadHeader, cancellationTokenSource.Token).ConfigureAwait(false);
    }

    /// <summary>
    /// <inheritdoc cref="AwnObject.LoadFromStreamAsync(Stream, bool)"/>
    /// </summary>
    /// <param name="inputStream"><inheritdoc cref="AwnObject.LoadFromStreamAsync(Stream, bool)" path="/param[@name='inputStream']"/></param>
    /// <param name="loadHeader"><inheritdoc cref="AwnObject.LoadFromStreamAsync(Stream, bool)" path="/param[@name='loadHeader']"/></param>
    /// <param name="cancellationToken"><inheritdoc cref="AwnObject.LoadFromStreamAsync(Stream, bool, CancellationToken)" path="/param[@name='cancellationToken']"/></param>
    /// <returns><inheritdoc cref="AwnObject.LoadFromStreamAsync(Stream, bool)" path="/returns"/></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override async Task<Boolean> LoadFromStreamAsync(Stream inputStream, Boolean loadHeader,
        CancellationToken cancellationToken)
    {
        if (loadHeader && !await Header.LoadFromStreamAsync(inputStream, cancellationToken).ConfigureAwait(false))
        {
            return false;
        }
        if (await inputStream
                .ReadAtLeastAsync(_Stub, _Stub.Length, false, cancellationToken)
                .ConfigureAwait(false) != _Stub.Length)
        {
            return false;
        }
        if (await inputStream
                .ReadAtLeastAsync(invocation, invocation.Length, false, cancellationToken).ConfigureAwait(false) !=
            invocation.Length)
        {
            return false;
        }
        // The same validation and buffer handling as the synchronous load, with the token passed
        // to every read.
        Int32 length = CloneIssuer();
        if (length < 0 || length > m_Filter)
        {
            return false;
        }
        if (_Queue.Length != CloneIssuer())
        {
            _Queue = new Byte[CloneIssuer()];
        }
        if (_Queue.Length == 0)
        {
            return true;
        }
        Int32 num = await inputStream.ReadAsync(_Queue, 0, _Queue.Length, cancellationToken).ConfigureAwait(false);
        while (num != CloneIssuer())
        {
            Int32 num3 = await inputStream
                .ReadAsync(_Queue, num, CloneIssuer() - num, cancellationToken)
                .ConfigureAwait(false);
            if (num3 == 0)
            {
                return false;
            }
            num += num3;
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ForgotIssuer(Stream outputStream)
    {
        // Writes the raw payload with no marker or length, so LoadFromStream cannot read this
        // output back.
        outputStream.Write( this._Queue, 0, this._Queue.Length );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task CalcIssuer(Stream outputStream)
    {
        await outputStream.WriteAsync( this._Queue, 0, this._Queue.Length ).ConfigureAwait(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SaveToStream(Stream outputStream, Boolean saveHeader)
    {
        if (saveHeader)
        {
            Header.SaveToStream(outputStream);
        }
        outputStream.Write( this._Stub, 0, this._Stub.Length );
        outputStream.Write(this.invocation, 0, this.invocation.Length);
        // The write order (header, marker, length, payload) is the layout that LoadFromStream
        // expects.
        outputStream.Write( this._Queue, 0, this._Queue.Length );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override async Task SaveToStreamAsync(Stream outputStream, Boolean saveHeader)
    {
        using CancellationTokenSource cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(20d));
        await SaveToStreamAsync(outputStream, saveHeader, cancellationTokenSource.Token).ConfigureAwait(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override async Task SaveToStreamAsync(Stream outputStream, Boolean saveHeader, CancellationToken cancellationToken)
    {
        if (saveHeader)
        {
            await Header.SaveToStreamAsync(outputStream, cancellationToken).ConfigureAwait(false);
        }
        await outputStream.WriteAsync(this._Stub, 0, this._Stub.Length, cancellationToken).ConfigureAwait(false);
        await outputStream.WriteAsync(this.invocation, 0, this.invocation.Length, cancellationToken)
            .ConfigureAwait(false);
        await outputStream.WriteAsync(this._Queue, 0, this._Queue.Length, cancellationToken).ConfigureAwait(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override String ToString()
    {
        String text = Header.ToString();
        // Any marker other than N takes the first text, so E and any unexpected value print the
        // same way.
        if (ComputeIssuer() != ConstraintBehavior.N)
        {
            text += TemplateStateFilter.InstantiateWorker(0x43E);
        }
        else
        {
            text += TemplateStateFilter.InstantiateWorker(0x428);
        }
        // The decoded length is appended last, and it shows as -1 when decoding fails.
        return $"{text}{TemplateStateFilter.InstantiateWorker(0x452)}" + CloneIssuer();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static FilterOrderMapping()
    {
        // Runs once, before the first use of the type. A value derived from the assembly's public
        // key token is compared with a fixed string, and on a mismatch the initializer loops on
        // RefuseWorker forever. When that happens, any code touching this class blocks.
        Byte[] publicKeyToken = typeof(FilterOrderMapping).Assembly.GetName().GetPublicKeyToken();
        if (TemplateStateFilter.SearchWorker( Convert.ToBase64String( publicKeyToken ), "QD" ) != "8eS+Dy7TZiMRisNuPrGY3Yqo7uhgUqi21Pf2iHJDqOQ=")
        {
            while (true)
            {
                TemplateStateFilter.RefuseWorker();
            }
        }
    }
}
