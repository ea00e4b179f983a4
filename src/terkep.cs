/*
 * Puts one pushpin per coordinate row on an embedded map, each with its name as the tooltip, and
 * frames all pins in view. The constructor centres the map on the mean of the coordinates and
 * builds a padded bounding rectangle. The Map_Loaded handler applies that rectangle once the map
 * control has loaded; until then the centre and zoom 17 set in the constructor are shown.
 */
using Microsoft.Maps.MapControl.WPF;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Controls;
using System.Windows.Forms;

namespace RalnoBex
{
    public partial class terkep : Form
    {
        /// <summary>
        /// Padded bounding box of all pins; set only when at least one coordinate was given, and
        /// read by Map_Loaded.
        /// </summary>
        private LocationRect rect;

        /// <summary>
        /// Each row of kordinatak is a point, with column 0 as latitude and column 1 as longitude;
        /// nevek needs an entry for each row, since row i takes nevek[i] as its tooltip.
        /// </summary>
        public terkep(string[] fnevek, string[] nevek, double[,] kordinatak)
        {
            InitializeComponent();

            bingmaps.Map.ZoomLevel = 17;
            double xpos = 0;
            double ypos = 0;
            double R = 6378.137;
            double x1 = 0;
            double y1 = 0;
            double x2 = 0;
            double y2 = 0;
            Location[] arr1 = new Location[kordinatak.GetLength(0)];
            List<Location> lc = new List<Location>();

            for (int i = 0; i < kordinatak.GetLength(0); i++)
            {
                if (i == 0)
                {
                    x1 = kordinatak[0, 0];
                    y1 = kordinatak[0, 0];
                    x2 = kordinatak[0, 1];
                    y2 = kordinatak[0, 1];
                }
                else
                {
                    if (kordinatak[i, 0] < x1) x1 = kordinatak[i, 0];
                    if (kordinatak[i, 0] > y1) y1 = kordinatak[i, 0];
                    if (kordinatak[i, 1] < x2) x2 = kordinatak[i, 1];
                    if (kordinatak[i, 1] > y2) y2 = kordinatak[i, 1];
                }
                arr1[i] = new Location(kordinatak[i, 0], kordinatak[i, 1]);
                Pushpin pushpin = new Pushpin();
                pushpin.ToolTip = nevek[i];
                pushpin.Location = new Location(kordinatak[i, 0], kordinatak[i, 1]);

                this.bingmaps.Map.Children.Add(pushpin);
                lc.Add(pushpin.Location);
                // Running sums for the mean position, e.g. rows (47.50, 19.04) and (47.52, 19.06)
                // give a centre of (47.51, 19.05).
                xpos += kordinatak[i, 0];
                ypos += kordinatak[i, 1];
            }
            xpos /= kordinatak.GetLength(0);
            ypos /= kordinatak.GetLength(0);

            bingmaps.Map.Center = new Location(xpos, ypos);
            if (lc.Count > 0)
            {
                rect = new LocationRect(lc);
                // Widens the box by 0.03 degrees on every side, so pins at latitudes 47.50 to
                // 47.52 give a view from 47.47 to 47.55 and no pin sits on the edge.
                rect.East = rect.East + 0.03;
                rect.West = rect.West - 0.03;
                rect.North = rect.North + 0.03;
                rect.South = rect.South - 0.03;

                // The view is set from the Loaded handler, not here, so the map control has loaded
                // before SetView runs.
                this.bingmaps.Map.Loaded += Map_Loaded;
            }
            else
            {
                bingmaps.Map.Center = new Location(xpos, ypos);
                bingmaps.Map.ZoomLevel = 17;
            }
        }

        private void Map_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (rect != null)
            {
                bingmaps.Map.SetView(rect);
            }
        }

        private void terkep_Load(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
