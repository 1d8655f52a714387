/*
 * Wraps an IAwnSend for display; most properties read through to the wrapped item on each access.
 */
using System;
using CyneRa.PelleRio.Interfaces;

namespace VelteVik.ViewModels.ViewModel;

public class AwnSendViewModel
{
    public AwnSendViewModel(IAwnSend send)
    {
        Item = send;
        // Starts as the service id read once here; later edits don't change Item.
        ServiceDescription = Service;
    }

    public DateTimeOffset DateTime => Item.Header.Time.Time;

    public IAwnSend Item { get; }

    public string LicensePlate => Item.Reference.LicensePlate;

    public string Result => Item.Result;

    public string Service => Item.Header.DId;

    public string ServiceDescription { get; set; }

    /// <summary>
    /// Throws when Service has fewer than seven characters.
    /// </summary>
    public string Service7 => Service[..7];
}
