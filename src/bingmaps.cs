using Microsoft.Maps.MapControl.WPF;
using System.Windows.Controls;

namespace RalnoBex
{
    /// <summary>
    /// The WPF map that terkep hosts in its ElementHost: one Map filling the control.
    /// </summary>
    public class bingmaps : UserControl
    {
        public Map Map { get; private set; }

        public bingmaps()
        {
            Map = new Map();
            Content = Map;
        }
    }
}
