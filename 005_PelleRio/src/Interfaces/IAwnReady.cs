using System;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnReady : IAwnObject
    {
        AwnRepeat Repeat { get; set; }

        DateTime RepeatSince { get; set; }
    }
}
