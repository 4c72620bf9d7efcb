using System;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    /// <summary>
    /// Interface for our X-Y graph
    /// </summary>
    public class GraphPoint
    {
        /// <summary>
        /// The X coordinate value
        /// </summary>
        public DateTime X { get; private set; }
        /// <summary>
        /// The Y coordinate value
        /// </summary>
        public double Y { get; private set; }
        /// <summary>
        /// The optional YSecondary coordinate
        /// </summary>
        public double Y1 { get; private set; }

        public GraphPoint()
        {
            X = new DateTime();
            Y = Double.NaN;
            Y1 = Double.NaN;
        }
        public GraphPoint(DateTime x, double y, double y1)
        {
            X = x;
            Y = y;
            Y1 = y1;
        }

        /// <summary>
        /// Compares the contents of one point to another
        /// </summary>
        /// <param name="point">The GraphPoint to compare to</param>
        /// <returns>true if this object matches the point</returns>
        public bool IsTheSame(GraphPoint point)
        {
            return (point.X == X) && point.Y.Equals(Y) && point.Y1.Equals(Y1);
        }
    }
}
