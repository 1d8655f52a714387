/*
 * Keeps a string as a UTF-16 byte buffer capped at 1847 characters and moves that buffer to and
 * from streams. Setting Data sizes the buffer from the string's byte count, fills it through
 * Getter, then passes it back through LoadFromStream over an in-memory stream. Reading Data first
 * round-trips the buffer through SaveToStream. Because both property paths go through the stream
 * methods, overriding those methods changes Data as well. PropertyChanged subscribers are stored
 * with lock-free updates and are notified after each set.
 */
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
namespace CyneRa.PelleRio
{
public partial class AwnData :  IDisposable, IAwnData, ICloneable, INotifyPropertyChanged
{
      protected const int MaxDataSize1 = 1024 - 201, MaxDataSize2 = 1847;
      /// <summary>
      /// Cap in bytes at two bytes per UTF-16 character, so 1847 characters give 3694 bytes.
      /// </summary>
      private const int MaxByteCount = MaxDataSize2 * 2;
      /// <summary>
      /// Null until Data is set or a load method runs, so DataLength and the save methods need one
      /// of those first.
      /// </summary>
      private byte[] m_Val;
      private bool m_Disposed = false;
      private PropertyChangedEventHandler m_PropertyChanged;
      public string Data
      {
            get
            {
              // After this, m_Val is a fresh copy of whatever the save path writes.
              RefreshBuffer();
              return Getter.PushClient(m_Val); 
            }
            set
            {
          // A string over the cap is cut to 3694 bytes, e.g. 2000 characters count 4000 bytes and
          // keep 3694.
          int byteCount = Encoding.Unicode.GetByteCount(value);
          if (byteCount > MaxByteCount)
              byteCount = MaxByteCount;
          m_Val = new byte[byteCount];
          Getter.CreateClient(value, m_Val);
          // Reloading happens before the event, so handlers see the buffer as the load path sized
          // it.
          ReloadBuffer();
          OnPropertyChanged("Data");
}
      }
      public virtual int DataLength
      {
            get
            {
              // Counts characters, not bytes, e.g. 10 bytes give 5.
              return m_Val.Length / 2;
            }
      }
      public virtual object Clone()
      {
                                                return new AwnData((IAwnData)this);
                                                                                }
      public virtual void LoadFromStream(Stream stream, int numberOfCharacters)
      {
            int num;
            // For example, 5 characters need 10 bytes, while anything above 1847 reads only 3694
            // bytes and leaves the rest of the stream unread. A negative count makes the array
            // creation throw OverflowException.
            m_Val = new byte[(numberOfCharacters <= MaxDataSize2) ? (numberOfCharacters * 2) : (MaxByteCount)];
            if (m_Val.Length > 0)
                                                                                                {
                // With throwOnEndOfStream false, a short stream returns a smaller count instead of
                // throwing, and the check below turns it into an IOException; e.g. with 10
                // expected and 6 available, read was is 6.
                num = stream.ReadAtLeast(m_Val, m_Val.Length, false);
                                                                                                if (num != m_Val.Length)
                                                                                                throw new IOException("Invalid stream format. Expected count of bytes was: " + m_Val.Length + " but read was: " + num);
                                                                    }
}
      public virtual async Task LoadFromStreamAsync(Stream inputStream, int numberOfCharacters)
      {
            using CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
            // The 20-second token reaches ReadAtLeastAsync, so a stalled read ends in
            // OperationCanceledException. The using disposes the source only after the await
            // finishes.
            await LoadFromStreamAsync(inputStream, numberOfCharacters, timeout.Token).ConfigureAwait(false);
            }
      public virtual async Task LoadFromStreamAsync(Stream inputStream, int numberOfCharacters, CancellationToken cancellationToken)
      {
            // Uses the same sizing and short-read rule as LoadFromStream.
            m_Val = new byte[(numberOfCharacters <= MaxDataSize2) ? (numberOfCharacters * 2) : (MaxByteCount)];
            if (m_Val.Length > 0)
                                                                                                {
                int num = await inputStream.ReadAtLeastAsync(m_Val, m_Val.Length, false, cancellationToken).ConfigureAwait(false);
                                                                                                if (num != m_Val.Length)
                                                                                                throw new IOException("Invalid stream format. Expected count of bytes was: " + m_Val.Length + " but read was: " + num);
                                                                    }
}
      public virtual void SaveToStream(Stream outputStream)
      {
            // Writes the bytes with no length prefix, so the reader must already know the
            // character count.
            outputStream.Write(m_Val, 0, m_Val.Length);
      }
      public virtual async Task SaveToStreamAsync(Stream outputStream)
      {
            using CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
            await SaveToStreamAsync(outputStream, timeout.Token).ConfigureAwait(false);
                                                                    }
      public virtual async Task SaveToStreamAsync(Stream outputStream, CancellationToken cancellationToken)
      {
            await outputStream.WriteAsync(m_Val, 0, m_Val.Length, cancellationToken).ConfigureAwait(false);
                                                }
      public event PropertyChangedEventHandler PropertyChanged
      {
        add
        {
          // If another thread swapped the delegate between the read and the exchange,
          // CompareExchange returns the newer value and the combine is retried on it, so no
          // subscription is lost.
          PropertyChangedEventHandler expected;
          PropertyChangedEventHandler current = m_PropertyChanged;
          do
          {
            expected = current;
            PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(expected, value);
            current = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref m_PropertyChanged, combined, expected);
          }
          while (current != expected);
        }
        remove
        {
          // Same retry loop as add; removing a handler that is absent leaves the list unchanged.
          PropertyChangedEventHandler expected;
          PropertyChangedEventHandler current = m_PropertyChanged;
          do
          {
            expected = current;
            PropertyChangedEventHandler reduced = (PropertyChangedEventHandler)Delegate.Remove(expected, value);
            current = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref m_PropertyChanged, reduced, expected);
          }
          while (current != expected);
        }
      }
      public void Dispose()
      {
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) later.
            GC.SuppressFinalize(this);
      }
      protected virtual void Dispose(bool disposing)
      {
            // Only the flag is set; the buffer is left in place.
            lock(this)
        {
           if(!m_Disposed)
              m_Disposed = true;
        }
      }
      protected virtual void OnPropertyChanged(string propertyName)
      {
            // Reads the field once, so a handler removed on another thread cannot turn this call
            // into a null call.
            m_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
      private void ReloadBuffer()
      {
            try
            {
              int num = m_Val.Length / 2, length = m_Val.Length;
              // The stream holds the current array, so LoadFromStream can replace m_Val and still
              // copy the same bytes into the new array.
              using (MemoryStream stream = new MemoryStream(m_Val, 0, length, writable: false, publiclyVisible: false))
              {
                    LoadFromStream(stream, num);
              }
            }
            catch (IOException)
            {
                                                                                                                                                                                                                    }
      }
      private void RefreshBuffer()
      {
            try
            {
              using (MemoryStream memoryStream = new MemoryStream())
              {
                    SaveToStream(memoryStream);
                    // ToArray copies the bytes, so m_Val shares no array with the stream. If
                    // saving throws IOException, m_Val stays unchanged.
                    m_Val = memoryStream.ToArray();
              }
            }
            catch (IOException)
            {
                                                                                                                                                                                                                    }
      }
      ~AwnData()
        {
          // Runs only when Dispose was never called.
          Dispose(disposing: false);
        }
}
}
