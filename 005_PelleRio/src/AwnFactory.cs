using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;

namespace CyneRa.PelleRio;

/// <summary>
/// Factory for creating AWN instances.
/// </summary>
public static class AwnFactory
{
    /// <summary>
    /// Creates a new <see cref="IAwnData"/> instance.
    /// </summary>
    /// <param name="copySource"> The source to copy from. </param>
    /// <returns> A new <see cref="IAwnData"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnData CreateAwnData(IAwnData? copySource = null)
    {
        return copySource is not null ? new AwnData(copySource) : new AwnData();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnData"/> instance.
    /// </summary>
    /// <param name="copyData"> The data to copy from. </param>
    /// <returns> A new <see cref="IAwnData"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnData CreateAwnData(string? copyData = null)
    {
        return string.IsNullOrEmpty(copyData) ? new AwnData() : new AwnData(copyData);
    }

    /// <summary>
    /// Creates a new <see cref="IAwnDecrypt"/> instance.
    /// </summary>
    /// <param name="cryptoMode"> The crypto mode of the data, as <see cref="IAwnEncrypt.CryptoMode"/> reports it; null is returned for another. </param>
    /// <param name="privateKey"> The private key to use. </param>
    /// <returns> A new <see cref="IAwnDecrypt"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnDecrypt? CreateAwnDecrypt(string cryptoMode, string[]? privateKey)
    {
        if (cryptoMode != AwnCryptoMode.Supported)
        {
            return null;
        }

        return privateKey != null ? new AwnDecrypt(privateKey) : new AwnDecrypt();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnEncrypt"/> instance.
    /// </summary>
    /// <param name="publicKey"> The public key to use. </param>
    /// <returns> A new <see cref="IAwnEncrypt"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnEncrypt CreateAwnEncrypt(string[]? publicKey)
    {
        return publicKey != null ? new AwnEncrypt(publicKey) : new AwnEncrypt();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnEncryptedFile"/> instance.
    /// </summary>
    /// <param name="fileName"> The file name to use. </param>
    /// <returns> A new <see cref="IAwnEncryptedFile"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnEncryptedFile CreateAwnEncryptedFile(string? fileName)
    {
        return !string.IsNullOrEmpty(fileName) ? new AwnEncryptedFile(fileName) : new AwnEncryptedFile();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnEncryptedFile"/> instance.
    /// </summary>
    /// <param name="copySource"> The source to copy from. </param>
    /// <returns> A new <see cref="IAwnEncryptedFile"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnEncryptedFile CreateAwnEncryptedFile(IAwnData? copySource = null)
    {
        return copySource != null ? new AwnEncryptedFile(copySource) : new AwnEncryptedFile();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnEncryptedMemory"/> instance.
    /// </summary>
    /// <param name="copySource"> The source to copy from. </param>
    /// <returns> A new <see cref="IAwnEncryptedMemory"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnEncryptedMemory CreateAwnEncryptedMemory(IAwnData? copySource = null)
    {
        return copySource != null ? new AwnEncryptedMemory(copySource) : new AwnEncryptedMemory();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnEncryptedMemory"/> instance.
    /// </summary>
    /// <param name="stream"> The memory stream to initialize from. </param>
    /// <returns> A new <see cref="IAwnEncryptedMemory"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnEncryptedMemory CreateAwnEncryptedMemory(MemoryStream? stream)
    {
        return stream != null ? new AwnEncryptedMemory(stream) : new AwnEncryptedMemory();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnFile"/> instance.
    /// </summary>
    /// <param name="fileName"> The file name to use. </param>
    /// <returns> A new <see cref="IAwnFile"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnFile CreateAwnFile(string? fileName)
    {
        return !string.IsNullOrEmpty(fileName) ? new AwnFile(fileName) : new AwnFile();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnFile"/> instance.
    /// </summary>
    /// <param name="copySource"> The source to copy from. </param>
    /// <returns> A new <see cref="IAwnFile"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnFile CreateAwnFile(IAwnData? copySource = null)
    {
        return copySource != null ? new AwnFile(copySource) : new AwnFile();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnHeader"/> instance.
    /// </summary>
    /// <param name="copySource"> The source to copy from. </param>
    /// <returns> A new <see cref="IAwnHeader"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnHeader CreateAwnHeader(IAwnHeader? copySource = null)
    {
        return copySource is not null ? new AwnHeader(copySource) : new AwnHeader();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnMemory"/> instance.
    /// </summary>
    /// <param name="copySource"> The source to copy from. </param>
    /// <returns> A new <see cref="IAwnMemory"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnMemory CreateAwnMemory(IAwnMemory? copySource = null)
    {
        return copySource != null ? new AwnMemory((IAwnData)copySource) : new AwnMemory();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnMemory"/> instance.
    /// </summary>
    /// <param name="stream"> The memory stream to initialize from. </param>
    /// <returns> A new <see cref="IAwnMemory"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnMemory CreateAwnMemory(MemoryStream? stream)
    {
        return stream != null ? new AwnMemory(stream) : new AwnMemory();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnOrder"/> instance.
    /// </summary>
    /// <param name="copyOrder"> The source order to copy from. </param>
    /// <returns> A new <see cref="IAwnOrder"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnOrder CreateAwnOrder(IAwnOrder? copyOrder = null)
    {
        return copyOrder is not null ? new AwnOrder(copyOrder) : new AwnOrder();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnReference"/> instance.
    /// </summary>
    /// <param name="copySource"> The source to copy from. </param>
    /// <returns> A new <see cref="IAwnReference"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnReference CreateAwnReference(IAwnReference? copySource = null)
    {
        return copySource is not null ? new AwnReference(copySource) : new AwnReference();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnSend"/> instance.
    /// </summary>
    /// <param name="copySource"> The source to copy from. </param>
    /// <returns> A new <see cref="IAwnSend"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnSend CreateAwnSend(IAwnSend? copySource = null)
    {
        return copySource is not null ? new AwnSend(copySource) : new AwnSend();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnService"/> instance.
    /// </summary>
    /// <returns> A new <see cref="IAwnService"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnService CreateAwnService()
    {
        return new AwnService();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnAsyncService"/> instance.
    /// </summary>
    /// <returns> A new <see cref="IAwnAsyncService"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnAsyncService CreateAwnAsyncService()
    {
        return new AwnAsyncService();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnAsyncBroadcast"/> instance.
    /// </summary>
    /// <param name="debug"> The debug interface. </param>
    /// <returns> A new <see cref="IAwnAsyncBroadcast"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnAsyncBroadcast CreateAwnAsyncBroadcast(IAwnDebug? debug = null)
    {
        return AwnAsyncBroadcast.GetInstance(debug);
    }

    /// <summary>
    /// Creates a new <see cref="IAwnVehicle"/> instance.
    /// </summary>
    /// <param name="copyVehicle"> The source vehicle to copy from. </param>
    /// <returns> A new <see cref="IAwnVehicle"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnVehicle CreateAwnVehicle(IAwnVehicle? copyVehicle = null)
    {
        return copyVehicle is not null ? new AwnVehicle(copyVehicle) : new AwnVehicle();
    }

    /// <summary>
    /// Creates a new <see cref="IAwnPublicKeyHandler"/> instance.
    /// </summary>
    /// <returns> A new <see cref="IAwnPublicKeyHandler"/> instance. </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IAwnPublicKeyHandler CreatePublicKeyHandler()
    {
        return new AwnPublicKeyHandler();
    }
}
