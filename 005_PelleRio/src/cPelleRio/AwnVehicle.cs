using CyneRa.PelleRio.Interfaces;
using CyneRa.PelleRio.Misc;

namespace CyneRa.PelleRio;

/// <summary>
/// A vehicle within
/// the Awn Universe.
/// </summary>
public sealed partial class AwnVehicle : AwnData, IAwnVehicle
{
}
