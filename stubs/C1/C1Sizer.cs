// Stand-in replacement for the commercial grid-layout panel (C1.Win.C1Sizer), written from the
// program's callers (ControLogForm.*.cs, MiniHumiCalcForm.Designer.cs, ParameterTab.cs).
//
// GridDefinition is "rows TAB columns"; each band is "percent:flag:fixed;" where percent is the
// band's share of the panel's width or height, the last flag keeps the band at its first size
// when the panel is resized, and the middle flag is not used. Bands start inside Padding (4 by
// default) and are SplitterWidth (4 by default) apart. As the panel resizes, the bands stretch and
// each child's edges keep their place inside the band, gap or padding they lie in.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Sizer
{
    public class Gradient
    {
        public Blend Blend { get; set; }
    }

    public class SizerBand
    {
        internal float Percent;
        internal bool Fixed;
        internal int Start;

        public int Size { get; internal set; }
    }

    public class SizerBandCollection
    {
        internal readonly List<SizerBand> Bands = new List<SizerBand>();

        public SizerBand this[int index]
        {
            get { return Bands[index]; }
        }
    }

    public class SizerGrid
    {
        internal readonly SizerBandCollection Rows = new SizerBandCollection();
        private readonly SizerBandCollection m_columns = new SizerBandCollection();

        public SizerBandCollection Columns
        {
            get { return m_columns; }
        }
    }

    public class C1Sizer : Panel, ISupportInitialize
    {
        private readonly SizerGrid m_grid = new SizerGrid();
        private readonly Gradient m_gradient = new Gradient();
        private string m_gridDefinition = "";
        private int m_splitterWidth = 4;
        private bool m_initializing;
        // The size the percentages were written for, and where each child sits at that size.
        private Size m_referenceSize;
        private readonly Dictionary<Control, Rectangle> m_reference = new Dictionary<Control, Rectangle>();
        private readonly Dictionary<Control, Rectangle> m_placed = new Dictionary<Control, Rectangle>();

        public C1Sizer()
        {
            Padding = new Padding(4);
        }

        public Gradient Gradient
        {
            get { return m_gradient; }
        }

        public SizerGrid Grid
        {
            get
            {
                Arrange(Size);
                return m_grid;
            }
        }

        public string GridDefinition
        {
            get { return m_gridDefinition; }
            set
            {
                m_gridDefinition = value ?? "";
                string[] parts = m_gridDefinition.Split('\t');
                Parse(m_grid.Rows.Bands, parts[0]);
                Parse(m_grid.Columns.Bands, parts.Length > 1 ? parts[1] : "");
                PerformLayout();
            }
        }

        public int SplitterWidth
        {
            get { return m_splitterWidth; }
            set { m_splitterWidth = value; PerformLayout(); }
        }

        public void BeginInit()
        {
            m_initializing = true;
        }

        public void EndInit()
        {
            m_initializing = false;
            m_referenceSize = Size;
            foreach (Control child in Controls)
            {
                m_reference[child] = child.Bounds;
                m_placed[child] = child.Bounds;
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            m_reference.Remove(e.Control);
            m_placed.Remove(e.Control);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (m_initializing || (m_grid.Rows.Bands.Count == 0 && m_grid.Columns.Bands.Count == 0) || Width <= 0 || Height <= 0)
            {
                return;
            }
            if (m_referenceSize.Width <= 0 || m_referenceSize.Height <= 0)
            {
                m_referenceSize = Size;
            }
            Arrange(m_referenceSize);
            int[] referenceX = Edges(m_grid.Columns.Bands, m_referenceSize.Width);
            int[] referenceY = Edges(m_grid.Rows.Bands, m_referenceSize.Height);
            Arrange(Size);
            int[] currentX = Edges(m_grid.Columns.Bands, Width);
            int[] currentY = Edges(m_grid.Rows.Bands, Height);

            foreach (Control child in Controls)
            {
                if (child.Dock != DockStyle.None)
                {
                    continue;
                }
                Rectangle reference;
                Rectangle placed;
                // A child not placed here yet, or moved since, is taken where it now is.
                if (!m_reference.TryGetValue(child, out reference) || !m_placed.TryGetValue(child, out placed) || placed != child.Bounds)
                {
                    reference = Map(child.Bounds, currentX, currentY, referenceX, referenceY);
                    m_reference[child] = reference;
                }
                child.Bounds = Map(reference, referenceX, referenceY, currentX, currentY);
                m_placed[child] = child.Bounds;
            }
        }

        private static void Parse(List<SizerBand> bands, string definition)
        {
            bands.Clear();
            foreach (string band in definition.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = band.Split(':');
                bands.Add(new SizerBand
                {
                    Percent = float.Parse(fields[0], CultureInfo.InvariantCulture),
                    Fixed = fields.Length > 2 && bool.Parse(fields[2])
                });
            }
        }

        /// <summary>
        /// Sizes the bands for the given panel size. Fixed bands keep their size at the reference
        /// size; the others share the rest in proportion to their percentages.
        /// </summary>
        private void Arrange(Size size)
        {
            Size reference = m_referenceSize.Width > 0 && m_referenceSize.Height > 0 ? m_referenceSize : size;
            Arrange(m_grid.Columns.Bands, reference.Width, size.Width, Padding.Left, Padding.Right);
            Arrange(m_grid.Rows.Bands, reference.Height, size.Height, Padding.Top, Padding.Bottom);
        }

        private void Arrange(List<SizerBand> bands, int reference, int length, int before, int after)
        {
            float free = length - before - after - m_splitterWidth * Math.Max(0, bands.Count - 1);
            float fixedSum = 0;
            float stretchSum = 0;
            foreach (SizerBand band in bands)
            {
                float size = band.Percent * reference / 100f;
                if (band.Fixed)
                {
                    fixedSum += size;
                }
                else
                {
                    stretchSum += size;
                }
            }
            float stretch = stretchSum > 0 ? Math.Max(0, free - fixedSum) / stretchSum : 1;
            float position = before;
            foreach (SizerBand band in bands)
            {
                float size = band.Percent * reference / 100f * (band.Fixed ? 1 : stretch);
                band.Start = (int)Math.Round(position);
                band.Size = (int)Math.Round(position + size) - band.Start;
                position += size + m_splitterWidth;
            }
        }

        // The edges of the padding, bands and gaps along one side, from 0 to the panel's length.
        private static int[] Edges(List<SizerBand> bands, int length)
        {
            int[] edges = new int[bands.Count * 2 + 2];
            for (int i = 0; i < bands.Count; i++)
            {
                edges[i * 2 + 1] = bands[i].Start;
                edges[i * 2 + 2] = bands[i].Start + bands[i].Size;
            }
            edges[edges.Length - 1] = Math.Max(length, edges[edges.Length - 2]);
            return edges;
        }

        private static Rectangle Map(Rectangle r, int[] fromX, int[] fromY, int[] toX, int[] toY)
        {
            return Rectangle.FromLTRB(Map(r.Left, fromX, toX), Map(r.Top, fromY, toY), Map(r.Right, fromX, toX), Map(r.Bottom, fromY, toY));
        }

        // Moves a position from one set of edges to the other, keeping its share of the span it is
        // in. Outside the first and last edge it keeps its distance from them.
        private static int Map(int position, int[] from, int[] to)
        {
            int i = 0;
            while (i < from.Length - 2 && position > from[i + 1])
            {
                i++;
            }
            if (position < from[i])
            {
                return to[i] + position - from[i];
            }
            if (position > from[i + 1])
            {
                return to[i + 1] + position - from[i + 1];
            }
            int span = from[i + 1] - from[i];
            return span == 0 ? to[i] : to[i] + (int)Math.Round((double)(position - from[i]) * (to[i + 1] - to[i]) / span);
        }
    }
}
