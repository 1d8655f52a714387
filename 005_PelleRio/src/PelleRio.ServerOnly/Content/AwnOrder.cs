using System;
using System.ComponentModel;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Filter;
using PelleRio.Net.Watchers;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnOrder : AwnData, INotifyPropertyChanged, ICloneable, IAwnOrder
    {
    }
}
