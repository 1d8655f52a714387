using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using PelleRio.Net.Maps;
using CyneRa.PelleRio;
using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;

namespace PelleRio.Net.Classes
{
    /// <summary>
    /// Passive client: receives the objects and messages that the network manager sends a service, in
    /// their own thread, and hands them to the service; the counterpart of the active client that sends.
    /// </summary>
    internal sealed class PassiveClient
    {
        readonly IAwnDebug debug;
        readonly Stream input;
        readonly Stream output;
        readonly IAwnReceivingService service;

        volatile bool running = false;
        AwnMessage message;
        AwnReady ready;
        Thread thread;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PassiveClient(IAwnReceivingService service, NetworkStream data, IAwnDebug debug)
        {
            this.service = service;
            this.debug = debug;
            input = data;
            output = data;
            running = true;
            Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsRunning()
        {
            return running;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRunning(bool value)
        {
            if (running == value)
            {
                return;
            }
            running = value;
            if (value)
            {
                return;
            }
            try
            {
                input.Close();
            }
            catch (Exception ex)
            {
                debug.WriteLine("Passive Client Close Exception " + thread?.Name + ": " + ex.Message);
            }
            thread?.Join(500);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CompleteData(IAwnSend send, Stream stream)
        {
            try
            {
                if (service.UseMemory)
                {
                    send.Data = new AwnMemory((MemoryStream)stream);
                }
                stream.Close();
                stream.Dispose();
            }
            catch (IOException ex)
            {
                debug.WriteLine("Passive Client: IOException: " + ex.Message);
            }
            service.OnReceived(send);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string CreateTempFileName()
        {
            return "" + Guid.NewGuid().ToString() + "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HandleEndOfStream(EndOfStreamException e)
        {
            debug.WriteLine("EndOfStreamException: " + e.Message);
            SetRunning(false);
            service.OnConnectionLost();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HandleIOException(IOException e)
        {
            debug.WriteLine("Passive Client Exception: " + e.Message + " >> " + (e.InnerException != null ? e.InnerException.Message : string.Empty));
            bool wasRunning = IsRunning();
            SetRunning(false);
            if (wasRunning)
            {
                service.OnConnectionLost();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HandleNotSupported(NotSupportedException e)
        {
            debug.WriteLine("Passive Client NotSupportedException: " + e.Message);
            SetRunning(false);
            service.OnConnectionLost();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HandleSocketException(SocketException e)
        {
            debug.WriteLine("SocketException: " + e.Message);
            SetRunning(false);
            service.OnConnectionLost();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessHeader(IAwnHeader header)
        {
            switch (header.Id)
            {
                case AwnHeaderId.MessageId:
                    ReceiveMessage(header);
                    break;
                case AwnHeaderId.SendId:
                    ReceiveSend(header);
                    break;
                default:
                    debug.WriteLine("Received message with header: " + header);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessSend(AwnSend send)
        {
            if (send.Reference == null)
            {
                return;
            }
            switch (send.Reference.Id)
            {
                case AwnReferenceId.TimeSync:
                    LogCommand();
                    Dispatch(send);
                    break;
                case AwnReferenceId.VehicleType:
                case AwnReferenceId.Customer:
                case AwnReferenceId.LicensePlate:
                case AwnReferenceId.VehicleIdentificationNumber:
                case AwnReferenceId.Order:
                case AwnReferenceId.Install:
                case AwnReferenceId.Remote:
                case AwnReferenceId.Config:
                case AwnReferenceId.Config1:
                case AwnReferenceId.Config2:
                case AwnReferenceId.Config3:
                case AwnReferenceId.Config4:
                    if (send.ResetClient() == AwnDataType.File || send.ResetClient() == AwnDataType.EncryptedFile)
                    {
                        ReceiveData(send);
                    }
                    else
                    {
                        Dispatch(send);
                    }
                    break;
                case AwnReferenceId.Echo:
                    if (send.Operation == AwnOperation.Delete)
                    {
                        Dispatch(send);
                    }
                    else
                    {
                        try
                        {
                            send.Operation = AwnOperation.Delete;
                            Send(send);
                        }
                        catch (AwnIllegalOperationException ex)
                        {
                            debug.WriteLine("Passive Client AxoIllegalOperationException: " + ex.Message);
                        }
                        catch (AwnIllegalNumberException ex)
                        {
                            debug.WriteLine("Passive Client AxoIllegalOperationException: " + ex.Message);
                        }
                    }
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReceiveData(AwnSend send)
        {
            Stream stream = OpenDataStream(send.ResetClient() == AwnDataType.EncryptedFile, send);
            IAwnHeader header = ReadHeader();
            if (header != null && header.Id == AwnHeaderId.SeqId && stream != null)
            {
                while (header != null && ReceiveBlock(header, send, stream))
                {
                    header = ReadHeader();
                }
                // a complete transfer is dispatched by CompleteData, an incomplete one not at all
                stream.Dispose();
                return;
            }
            stream?.Dispose();
            Dispatch(send);
            if (header != null)
            {
                ProcessHeader(header);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ReceiveBlock(IAwnHeader header, IAwnSend send, Stream stream)
        {
            FilterOrderMapping filterMapping = new FilterOrderMapping { Header = header };
            try
            {
                if (filterMapping.LoadFromStream(input, false))
                {
                    debug.WriteLine("Passive Client Loaded Request Header: " + filterMapping);
                }
                else
                {
                    debug.WriteLine("Passive Client Unexpected Request: " + filterMapping, true);
                }
                filterMapping.ForgotIssuer(stream);
                stream.Flush();
                if (filterMapping.ComputeIssuer() == FilterOrderMapping.ConstraintBehavior.Match)
                {
                    CompleteData(send, stream);
                    return false;
                }
                SendReady();
                return true;
            }
            catch (SocketException ex)
            {
                HandleSocketException(ex);
            }
            catch (EndOfStreamException ex)
            {
                HandleEndOfStream(ex);
            }
            catch (IOException ex)
            {
                HandleIOException(ex);
            }
            catch (AwnIllegalNumberException ex)
            {
                debug.WriteLine("AwnIllegalNumberException: " + ex.Message);
            }
            catch (NotSupportedException ex)
            {
                HandleNotSupported(ex);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReceiveMessage(IAwnHeader header)
        {
            message = new AwnMessage { Header = header };
            try
            {
                message.LoadFromStream(input, false);
                DispatchMessage();
            }
            catch (SocketException ex)
            {
                HandleSocketException(ex);
            }
            catch (EndOfStreamException ex)
            {
                HandleEndOfStream(ex);
            }
            catch (IOException ex)
            {
                HandleIOException(ex);
            }
            catch (NotSupportedException ex)
            {
                HandleNotSupported(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IAwnHeader ReadHeader()
        {
            AwnHeader serviceHeader = new AwnHeader();
            try
            {
                debug.WriteLine("Passive Client Loading Request Header...");
                if (!serviceHeader.LoadFromStream(input))
                {
                    running = false;
                    debug.WriteLine("Passive Client LoadFromStream: Connection ended.");
                    service.OnConnectionLost();
                }
                else
                {
                    debug.WriteLine("Passive Client Loaded Request Header: " + serviceHeader + "\n");
                    return serviceHeader;
                }
            }
            catch (SocketException ex)
            {
                HandleSocketException(ex);
            }
            catch (EndOfStreamException ex)
            {
                HandleEndOfStream(ex);
            }
            catch (IOException ex)
            {
                HandleIOException(ex);
            }
            catch (NotSupportedException ex)
            {
                HandleNotSupported(ex);
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReceiveSend(IAwnHeader header)
        {
            AwnSend awnSend = new AwnSend { Header = header };
            try
            {
                awnSend.LoadFromStream(input, false);
                ProcessSend(awnSend);
            }
            catch (SocketException ex)
            {
                HandleSocketException(ex);
            }
            catch (EndOfStreamException ex)
            {
                HandleEndOfStream(ex);
            }
            catch (IOException ex)
            {
                HandleIOException(ex);
            }
            catch (AwnIllegalNumberException ex)
            {
                debug.WriteLine("AwnIllegalNumberException: " + ex.Message);
            }
            catch (NotSupportedException ex)
            {
                HandleNotSupported(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Run()
        {
            debug.WriteLine("Passive Client Main Thread Started on " + thread?.Name);
            try
            {
                while (IsRunning())
                {
                    IAwnHeader header = ReadHeader();
                    if (header != null)
                    {
                        ProcessHeader(header);
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                debug.WriteLine(ex.Message + Environment.NewLine + (string)ex.ExceptionState);
                running = false;
            }
            catch (ObjectDisposedException ex)
            {
                debug.WriteLine(ex.Message);
            }
            finally
            {
                try
                {
                    input.Close();
                    debug.WriteLine("Passive Client Stream closed");
                }
                catch (IOException ex)
                {
                    debug.WriteLine("Passive Client Exception: " + ex.Message);
                }
                catch (ObjectDisposedException ex)
                {
                    debug.WriteLine("ObjectDisposedException: " + ex.Message);
                }
                debug.WriteLine("Passive Client Main Thread finalized");
                SetRunning(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SendReady()
        {
            if (ready == null)
            {
                ready = new AwnReady(service.CopyReady())
                {
                    Repeat = AwnRepeat.Last,
                    RepeatSince = (DateTime)new AwnDateTime(AwnDateTimeType.NotUsed)
                };
            }
            ready.Header.Time = new AwnDateTime(DateTime.Now);
            Send(ready);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Send(IAwnObject item)
        {
            MemoryStream memoryStream = new MemoryStream(500);
            try
            {
                item.SaveToStream(memoryStream, true);
                memoryStream.WriteTo(output);
                output.Flush();
            }
            finally
            {
                memoryStream.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LogCommand()
        {
            debug.WriteLine("Passive Client Precessing command...");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Stream OpenDataStream(bool encrypted, IAwnSend send)
        {
            Stream result;
            SendReady();
            try
            {
                if (!service.UseMemory)
                {
                    if (string.IsNullOrEmpty(service.TempDir) || !Directory.Exists(service.TempDir))
                    {
                        service.TempDir = Path.GetTempPath();
                    }
                    string text = service.TempDir + Path.DirectorySeparatorChar + CreateTempFileName();
                    result = new BufferedStream(new FileStream(text, FileMode.Create));
                    IAwnFile awnFile;
                    if (encrypted)
                    {
                        awnFile = new AwnEncryptedFile(send.Data);
                    }
                    else
                    {
                        awnFile = new AwnFile(send.Data);
                    }
                    awnFile.FileName = text;
                    send.Data = awnFile;
                    debug.WriteLine("Passive Client Transferring file: " + text);
                }
                else
                {
                    IAwnMemory awnData;
                    if (encrypted)
                    {
                        awnData = new AwnEncryptedMemory(send.Data);
                    }
                    else
                    {
                        awnData = new AwnMemory(send.Data);
                    }
                    send.Data = awnData;
                    result = awnData.MemoryData;
                }
            }
            catch (IOException ex)
            {
                debug.WriteLine(ex.Message);
                result = null;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Start()
        {
            thread = new Thread(Run) { Name = "Thread-Passive: " + service.DId + " at " + service.DLoc, IsBackground = true };
            thread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Dispatch(IAwnSend send)
        {
            service.OnReceived(send);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DispatchMessage()
        {
            service.OnMessage(message);
        }
    }
}
