/*
 * Holds a message header as five byte buffers (id, version, DId, DLoc and time) and moves them to
 * and from streams in that fixed order. The string and enum properties read and write those same
 * buffers. The setters change the buffers and raise PropertyChanged, while the load methods
 * overwrite the buffers directly without raising it. Equals, GetHashCode, CompareTo and the
 * operators look only at DId with a trailing "@Root" removed, so two headers whose id, version,
 * location or time differ can still compare equal.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;

namespace CyneRa.PelleRio;

public sealed partial class AwnHeader : IComparable, ICloneable, IAwnHeader, INotifyPropertyChanged
{
    private const string DefaultVersion = "03.00";
    /// <summary>
    /// These readonly buffers keep their length for the life of the object. That length fixes how
    /// many bytes each field takes in the stream, and the setters write into the arrays in place
    /// rather than replacing them.
    /// </summary>
    private readonly byte[] dIdData;
    private readonly byte[] dLocData;
    private readonly byte[] headerIdData;
    private readonly byte[] versionData;
    /// <summary>
    /// Not readonly because the Time setter swaps in the array from AwnDateTime.GetData; the length
    /// of that array then sets how many time bytes the next load reads.
    /// </summary>
    private byte[] timeData;
    /// <summary>
    /// Backing delegate for the PropertyChanged event, updated only through the compare-exchange
    /// loops in the add and remove accessors.
    /// </summary>
    private PropertyChangedEventHandler propertyChanged;

    public string DId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(dIdData);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Writes into the existing dIdData array, so the field width stays the same whatever
            // string is given; the next save writes the changed bytes.
            Getter.CreateClient(value, dIdData);
            OnPropertyChanged("DId");
        }
    }

    public string DLoc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(dLocData);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, dLocData);
            OnPropertyChanged("DLoc");
        }
    }

    public AwnHeaderId Id
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => (AwnHeaderId)Getter.CalculateClient(headerIdData, HeaderIdCodes);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Only these five ids can be set; any other value throws with the value cast to a
            // char. A load can still put an unlisted id in the buffer, and ToString handles that
            // case in its default branch.
            switch (value)
            {
                case AwnHeaderId.SeqId:
                case AwnHeaderId.MessageId:
                case AwnHeaderId.LinkId:
                case AwnHeaderId.ReadyId:
                case AwnHeaderId.SendId:
                    Getter.RunClient((char)value, headerIdData);
                    break;
                default:
                    throw new AwnIllegalHeaderException((char)value);
            }

            OnPropertyChanged("Id");
        }
    }

    public AwnDateTime Time
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => new(timeData);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Replaces the buffer instead of copying into it, so later saves write whatever length
            // GetData returned.
            timeData = value.GetData();
            OnPropertyChanged("Time");
        }
    }

    public string Version
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Getter.DestroyClient(versionData);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            Getter.CreateClient(value, versionData);
            OnPropertyChanged("Version");
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool Equals(object obj)
    {
        // The type test comes first so that an object of another type returns false instead of
        // reaching CompareTo, which would throw.
        return obj is AwnHeader && CompareTo(obj) == 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int GetHashCode()
    {
        // Hashes the same trimmed DId that CompareTo uses, so equal headers share a hash code,
        // e.g. "node@Root" and "node".
        return WithoutRoot(DId).GetHashCode();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string WithoutRoot(string id)
    {
        // 5 is the length of "@Root", and only one trailing occurrence is removed, so
        // "x@Root@Root" becomes "x@Root".
        return id.EndsWith("@Root") ? id.Substring(0, id.Length - 5) : id;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool LoadFromStream(Stream stream)
    {
        // Each read asks for the full buffer with throwOnEndOfStream set to false, so a short
        // stream returns fewer bytes and the method returns false. Buffers filled before that
        // point keep the new bytes.
        if (stream == null) return false;
        if (stream.ReadAtLeast(headerIdData, headerIdData.Length, false) != headerIdData.Length) return false;

        // If the first two bytes are a UTF-16 byte order mark (FF FE or FE FF), they are dropped
        // by reading the id buffer again. This assumes headerIdData holds at least two bytes; with
        // a two-byte id, a stream starting FF FE A1 B2 ends up with A1 B2 as the id.
        if ((headerIdData[0] == 0xFF && headerIdData[1] == 0xFE) || (headerIdData[0] == 0xFE && headerIdData[1] == 0xFF))
        {
            if (stream.ReadAtLeast(headerIdData, headerIdData.Length, false) != headerIdData.Length) return false;
        }

        if (stream.ReadAtLeast(versionData, versionData.Length, false) != versionData.Length) return false;
        if (stream.ReadAtLeast(dIdData, dIdData.Length, false) != dIdData.Length) return false;
        if (stream.ReadAtLeast(dLocData, dLocData.Length, false) != dLocData.Length) return false;
        // No PropertyChanged event is raised for values brought in by a load.
        if (stream.ReadAtLeast(timeData, timeData.Length, false) != timeData.Length) return false;

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<bool> LoadFromStreamAsync(Stream inputStream)
    {
        // Wraps the token overload with a 20-second limit. When the limit expires the pending read
        // is cancelled, and the await ends through cancellation rather than by returning false.
        var taskTimeout = TimeSpan.FromSeconds(20);
        // The using declaration keeps the source alive until the awaited load has finished,
        // because it is disposed only at the end of the method.
        using var taskCancel = new CancellationTokenSource(taskTimeout);

        var result = await LoadFromStreamAsync(inputStream, taskCancel.Token).ConfigureAwait(false);

        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<bool> LoadFromStreamAsync(Stream inputStream, CancellationToken cancellationToken)
    {
        if (inputStream == null) return false;

        if (await inputStream.ReadAtLeastAsync(headerIdData, headerIdData.Length, false, cancellationToken).ConfigureAwait(false) != headerIdData.Length) return false;

        // Same byte order mark skip as the synchronous version, so both paths accept the same
        // input.
        if ((headerIdData[0] == 0xFF && headerIdData[1] == 0xFE) || (headerIdData[0] == 0xFE && headerIdData[1] == 0xFF))
        {
            if (await inputStream.ReadAtLeastAsync(headerIdData, headerIdData.Length, false, cancellationToken).ConfigureAwait(false) != headerIdData.Length) return false;
        }

        if (await inputStream.ReadAtLeastAsync(versionData, versionData.Length, false, cancellationToken).ConfigureAwait(false) != versionData.Length) return false;
        if (await inputStream.ReadAtLeastAsync(dIdData, dIdData.Length, false, cancellationToken).ConfigureAwait(false) != dIdData.Length) return false;
        if (await inputStream.ReadAtLeastAsync(dLocData, dLocData.Length, false, cancellationToken).ConfigureAwait(false) != dLocData.Length) return false;
        if (await inputStream.ReadAtLeastAsync(timeData, timeData.Length, false, cancellationToken).ConfigureAwait(false) != timeData.Length) return false;

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SaveToStream(Stream stream)
    {
        // Writes the fields in the order the load methods read them but never writes a byte order
        // mark, so a stream loaded with a mark is saved without one.
        stream.Write(headerIdData, 0, headerIdData.Length);
        stream.Write(versionData, 0, versionData.Length);
        stream.Write(dIdData, 0, dIdData.Length);
        stream.Write(dLocData, 0, dLocData.Length);
        stream.Write(timeData, 0, timeData.Length);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task SaveToStreamAsync(Stream outputStream)
    {
        // Same 20-second limit as the async load, with the source disposed only after the write
        // completes.
        var taskTimeout = TimeSpan.FromSeconds(20);
        using var taskCancel = new CancellationTokenSource(taskTimeout);

        await SaveToStreamAsync(outputStream, taskCancel.Token).ConfigureAwait(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken)
    {
        await outputStream.WriteAsync(headerIdData, 0, headerIdData.Length, cancellationToken).ConfigureAwait(false);
        await outputStream.WriteAsync(versionData, 0, versionData.Length, cancellationToken).ConfigureAwait(false);
        await outputStream.WriteAsync(dIdData, 0, dIdData.Length, cancellationToken).ConfigureAwait(false);
        await outputStream.WriteAsync(dLocData, 0, dLocData.Length, cancellationToken).ConfigureAwait(false);
        await outputStream.WriteAsync(timeData, 0, timeData.Length, cancellationToken).ConfigureAwait(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
        string text;
        // Id is decoded through HeaderIdCodes on each access. The default case covers ids loaded
        // from a stream that are not among the five named values.
        switch (Id)
        {
            case AwnHeaderId.SeqId:
                text = "Seq";
                break;
            case AwnHeaderId.MessageId:
                text = "Message";
                break;
            case AwnHeaderId.LinkId:
                text = "Link";
                break;
            case AwnHeaderId.ReadyId:
                text = "Ready";
                break;
            case AwnHeaderId.SendId:
                text = "Send";
                break;
            default:
                text = "Header #" + (char)Id;
                break;
        }

        // For MessageId with DId "a" and DLoc "b", the result is " [ Message: a of b ] ", with the
        // spaces kept at both ends.
        return " [ " + text + ": " + DId + " of " + DLoc + " ] ";
    }

    public event PropertyChangedEventHandler PropertyChanged
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
            PropertyChangedEventHandler pHandler;
            PropertyChangedEventHandler pHandlerBefore;

            do
            {
                pHandler = propertyChanged;
                // pHandlerBefore holds the combined delegate to install. If another thread changed
                // propertyChanged after it was read, CompareExchange returns that other value and
                // the loop retries with fresh state.
                pHandlerBefore = (PropertyChangedEventHandler)Delegate.Combine(pHandler, value);
            } while (System.Threading.Interlocked.CompareExchange(ref propertyChanged, pHandlerBefore, pHandler) != pHandler);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
            PropertyChangedEventHandler pHandler;
            PropertyChangedEventHandler pHandlerAfter;

            do
            {
                pHandler = propertyChanged;
                // Same retry loop for removal; removing a handler that was never added leaves the
                // delegate unchanged.
                pHandlerAfter = (PropertyChangedEventHandler)Delegate.Remove(pHandler, value);
            } while (System.Threading.Interlocked.CompareExchange(ref propertyChanged, pHandlerAfter, pHandler) != pHandler);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Clone()
    {
        // Builds the copy through the AwnHeader(AwnHeader) constructor.
        return new AwnHeader(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int CompareTo(object obj)
    {
        var other = obj as AwnHeader;
        // Both null and objects of another type get this exception, despite what the message says.
        if (other is null) throw new ArgumentException("AwnHeader: Can't compare null references");

        // Ordinal comparison of the trimmed ids, e.g. "b@Root" sorts after "a" because "b" is
        // greater than "a".
        var localId = WithoutRoot(DId);
        var otherId = WithoutRoot(other.DId);

        return string.Compare(localId, otherId, StringComparison.Ordinal);
    }

    #region Operators

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool operator ==(AwnHeader left, AwnHeader right)
    {
        // When either side is null the result is reference equality, so null == null is true and a
        // header never equals null.
        return left is not null && right is not null ? left.Equals(right) : ReferenceEquals(left, right);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool operator >(AwnHeader left, AwnHeader right)
    {
        // A null left operand throws NullReferenceException, and a null right operand reaches
        // CompareTo and throws ArgumentException; the < operator behaves the same way.
        return left.CompareTo(right) > 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool operator !=(AwnHeader left, AwnHeader right)
    {
        return left is not null && right is not null ? !left.Equals(right) : !ReferenceEquals(left, right);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool operator <(AwnHeader left, AwnHeader right)
    {
        return left.CompareTo(right) < 0;
    }

    #endregion

    #region Private methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnPropertyChanged(string propertyName)
    {
        // The ?. operator reads the field once, so a handler removed on another thread between the
        // check and the call cannot lead to invoking null.
        propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
}
