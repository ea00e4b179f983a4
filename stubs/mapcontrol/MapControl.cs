// Stand-in for the Bing Maps WPF control (Microsoft.Maps.MapControl.WPF, served by no registry here), a map
// renderer: only the members terkep.cs calls, so that the map window compiles. It draws no map.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Maps.MapControl.WPF
{
    public class Location
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
    }

    public class LocationRect
    {
        public double North { get; set; }
        public double South { get; set; }
        public double East { get; set; }
        public double West { get; set; }

        public LocationRect(IEnumerable<Location> locations)
        {
            North = locations.Max(l => l.Latitude);
            South = locations.Min(l => l.Latitude);
            East = locations.Max(l => l.Longitude);
            West = locations.Min(l => l.Longitude);
        }
    }

    public class Pushpin : ContentControl
    {
        public Location Location { get; set; }
    }

    public class Map : Control
    {
        public double ZoomLevel { get; set; }
        public Location Center { get; set; }
        public List<UIElement> Children { get; } = new List<UIElement>();

        public void SetView(LocationRect rect)
        {
            Center = new Location((rect.North + rect.South) / 2, (rect.East + rect.West) / 2);
        }
    }
}
