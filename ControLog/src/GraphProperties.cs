/*
 * Holds one graph's settings: its plotted lines, X range as dates, Y range, auto-scaling flags for
 * the axis limits, legend visibility, tab name and header.
 */
using System;
using System.Collections.Generic;

namespace ControLog
{
    public class GraphProperties
    {
        public List<GraphLine> Lines = new List<GraphLine>();

        public DateTime MaxX;
        public DateTime MinX;

        public double MaxY;
        public double MinY;

        public bool AutoY = true;
        public bool AutoMinX = true;
        public bool AutoMaxX = true;

        public bool ShowLegend;
       
        public String TabName = "";
        public String Header = "";
    }
}
