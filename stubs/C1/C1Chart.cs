// Stand-in replacement for the commercial chart control (C1.Win.C1Chart), written from the
// program's callers (GraphTab.cs, GraphPropertiesForm.cs, ControLogForm.*.cs): a WinForms control
// that draws its model (C1ChartParts.cs) with System.Drawing: header, axes with labelled ticks,
// XY series as lines with symbols, high/low bars and a legend. It is drawn here rather than
// handed to the framework's DataVisualization chart, because Mono ships only an unimplemented
// shell of that assembly.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public class C1Chart : Control, ISupportInitialize
    {
        private const int MARGIN = 6;
        private const int TICK = 4;
        private const float SYMBOL = 3.5f;

        // Where the last layout put things, and the axis ranges it used.
        internal class Frame
        {
            public Rectangle Area;
            public Rectangle Plot;
            public Rectangle Legend;
            public double XMin, XMax, XUnit, YMin, YMax, YUnit, Y2Min, Y2Max, Y2Unit;

            public float ToX(double x)
            {
                return Clamp(Plot.Left + (x - XMin) / (XMax - XMin) * Plot.Width);
            }

            public float ToY(double y)
            {
                return Clamp(Plot.Bottom - (y - YMin) / (YMax - YMin) * Plot.Height);
            }

            public double FromX(int x)
            {
                return XMin + (x - Plot.Left) * (XMax - XMin) / Plot.Width;
            }

            public double FromY(int y)
            {
                return YMin + (Plot.Bottom - y) * (YMax - YMin) / Plot.Height;
            }

            // GDI+ fails on coordinates far outside the picture.
            private static float Clamp(double v)
            {
                return (float)Math.Max(-1e5, Math.Min(1e5, v));
            }
        }

        private ChartState m_state;
        private int m_updateCount;
        private Frame m_frame;
        private Action m_dragAction;
        private Frame m_dragFrame;
        private Point m_dragStart;
        private Point m_dragNow;
        private readonly System.Windows.Forms.ToolTip m_tip = new System.Windows.Forms.ToolTip();
        private string m_tipText;

        public event DrawDataSeriesEventHandler DrawDataSeries;

        public C1Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Reset();
        }

        public ChartArea ChartArea
        {
            get { return m_state.Area; }
        }

        public ChartGroups ChartGroups
        {
            get { return m_state.Groups; }
        }

        public Title Header
        {
            get { return m_state.Header; }
        }

        public Legend Legend
        {
            get { return m_state.Legend; }
        }

        public Interaction Interaction
        {
            get { return m_state.Interaction; }
        }

        public ChartToolTip ToolTip
        {
            get { return m_state.ToolTip; }
        }

        // The designer's saved settings; kept, not read.
        public string PropBag { get; set; }

        internal Frame CurrentFrame
        {
            get
            {
                if (m_frame == null)
                {
                    using (Bitmap bitmap = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        m_frame = Layout(g, ClientRectangle);
                    }
                }
                return m_frame;
            }
        }

        public void BeginUpdate()
        {
            m_updateCount++;
        }

        public void EndUpdate()
        {
            if (m_updateCount > 0)
            {
                m_updateCount--;
            }
            ModelChanged();
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        internal void ModelChanged()
        {
            m_frame = null;
            if (m_updateCount == 0)
            {
                Invalidate();
            }
        }

        // Back to a new chart's settings, with no series.
        public void Reset()
        {
            SetState(new ChartState());
        }

        public string SaveChartToString()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, m_state);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public void LoadChartFromString(string text)
        {
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text)))
            {
                SetState((ChartState)new BinaryFormatter().Deserialize(stream));
            }
        }

        private void SetState(ChartState state)
        {
            if (m_state != null)
            {
                m_state.Owner = null;
            }
            state.Owner = this;
            m_state = state;
            m_dragAction = null;
            ModelChanged();
        }

        // Draws the chart into bounds, for example a printed page.
        public void Draw(Graphics graphics, Rectangle bounds)
        {
            C1.Win.PrintedPage.Draw(graphics, bounds, g => Render(g, bounds));
        }

        // Saves the chart at its size on screen, as a metafile for Emf or Wmf, else as a bitmap.
        public void SaveImage(string fileName, ImageFormat format)
        {
            Rectangle bounds = new Rectangle(0, 0, Math.Max(Width, 1), Math.Max(Height, 1));
            if (format.Equals(ImageFormat.Emf) || format.Equals(ImageFormat.Wmf))
            {
                using (Bitmap reference = new Bitmap(1, 1))
                using (Graphics referenceGraphics = Graphics.FromImage(reference))
                {
                    IntPtr hdc = referenceGraphics.GetHdc();
                    try
                    {
                        using (Metafile metafile = new Metafile(fileName, hdc, bounds, MetafileFrameUnit.Pixel))
                        using (Graphics g = Graphics.FromImage(metafile))
                        {
                            Render(g, bounds);
                        }
                    }
                    finally
                    {
                        referenceGraphics.ReleaseHdc(hdc);
                    }
                }
                // Mono's GDI+ cannot record metafiles and leaves the file empty.
                if (new FileInfo(fileName).Length == 0)
                {
                    File.Delete(fileName);
                    throw new NotSupportedException("This platform cannot write " + format + " files.");
                }
            }
            else
            {
                using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        Render(g, bounds);
                    }
                    bitmap.Save(fileName, format);
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            m_frame = null;
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            m_frame = Render(e.Graphics, ClientRectangle);
            if (m_dragAction != null && m_dragAction.Name == "Zoom")
            {
                using (Pen pen = new Pen(ForeColor))
                {
                    pen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, ZoomBox());
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Frame frame = CurrentFrame;
            if (m_dragAction == null && m_state.Interaction.Enabled && frame.Plot.Contains(e.Location))
            {
                foreach (Action action in m_state.Interaction.Actions)
                {
                    if (action.MouseButton == e.Button && action.Modifier == ModifierKeys)
                    {
                        m_dragAction = action;
                        m_dragFrame = frame;
                        m_dragStart = m_dragNow = e.Location;
                        Capture = true;
                        break;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (m_dragAction != null)
            {
                m_dragNow = e.Location;
                Frame f = m_dragFrame;
                bool onX = (m_dragAction.Axis & AxisFlagEnum.AxisX) != 0;
                bool onY = (m_dragAction.Axis & AxisFlagEnum.AxisY) != 0;
                if (m_dragAction.Name == "Translate")
                {
                    double dx = f.FromX(m_dragStart.X) - f.FromX(e.X);
                    double dy = f.FromY(m_dragStart.Y) - f.FromY(e.Y);
                    SetRange(onX, ChartArea.AxisX, f.XMin + dx, f.XMax + dx);
                    SetRange(onY, ChartArea.AxisY, f.YMin + dy, f.YMax + dy);
                }
                else if (m_dragAction.Name == "Scale")
                {
                    // Dragging right or up magnifies about the pressed point: a plot's width
                    // shrinks the range e (about 2.7) times.
                    double kx = Math.Exp(-(double)(e.X - m_dragStart.X) / f.Plot.Width);
                    double ky = Math.Exp(-(double)(m_dragStart.Y - e.Y) / f.Plot.Height);
                    double cx = f.FromX(m_dragStart.X);
                    double cy = f.FromY(m_dragStart.Y);
                    SetRange(onX, ChartArea.AxisX, cx - (cx - f.XMin) * kx, cx + (f.XMax - cx) * kx);
                    SetRange(onY, ChartArea.AxisY, cy - (cy - f.YMin) * ky, cy + (f.YMax - cy) * ky);
                }
                Invalidate();
            }
            else
            {
                ShowPointTip(e.Location);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_dragAction != null && e.Button == m_dragAction.MouseButton)
            {
                if (m_dragAction.Name == "Zoom")
                {
                    Rectangle box = ZoomBox();
                    Frame f = m_dragFrame;
                    SetRange(box.Width > 2 && (m_dragAction.Axis & AxisFlagEnum.AxisX) != 0, ChartArea.AxisX, f.FromX(box.Left), f.FromX(box.Right));
                    SetRange(box.Height > 2 && (m_dragAction.Axis & AxisFlagEnum.AxisY) != 0, ChartArea.AxisY, f.FromY(box.Bottom), f.FromY(box.Top));
                }
                m_dragAction = null;
                Capture = false;
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            ShowPointTip(null);
            base.OnMouseLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_tip.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void SetRange(bool apply, Axis axis, double min, double max)
        {
            if (apply)
            {
                axis.Min = min;
                axis.Max = max;
            }
        }

        // The dragged box, spread over the whole plot along an axis the zoom leaves alone.
        private Rectangle ZoomBox()
        {
            Rectangle plot = m_dragFrame.Plot;
            Rectangle box = Rectangle.FromLTRB(Math.Min(m_dragStart.X, m_dragNow.X), Math.Min(m_dragStart.Y, m_dragNow.Y),
                                               Math.Max(m_dragStart.X, m_dragNow.X), Math.Max(m_dragStart.Y, m_dragNow.Y));
            if ((m_dragAction.Axis & AxisFlagEnum.AxisX) == 0)
            {
                box = Rectangle.FromLTRB(plot.Left, box.Top, plot.Right, box.Bottom);
            }
            if ((m_dragAction.Axis & AxisFlagEnum.AxisY) == 0)
            {
                box = Rectangle.FromLTRB(box.Left, plot.Top, box.Right, plot.Bottom);
            }
            return Rectangle.Intersect(box, plot);
        }

        // Shows the tooltip of the XY point nearest the mouse, within six pixels.
        private void ShowPointTip(Point? mouse)
        {
            string text = null;
            if (mouse.HasValue && m_state.ToolTip.Enabled)
            {
                Frame f = CurrentFrame;
                double best = 36;
                foreach (ChartGroup group in m_state.Groups.All)
                {
                    foreach (ChartDataSeries series in group.ChartData.SeriesList.All)
                    {
                        if (group.ChartType != Chart2DTypeEnum.XYPlot || series.TooltipText == null)
                        {
                            continue;
                        }
                        for (int i = 0; i < series.X.Values.Length; i++)
                        {
                            double x = series.X[i];
                            double y = series.Y[i];
                            double dx = f.ToX(x) - mouse.Value.X;
                            double dy = f.ToY(y) - mouse.Value.Y;
                            if (IsFinite(x) && IsFinite(y) && dx * dx + dy * dy <= best)
                            {
                                best = dx * dx + dy * dy;
                                text = Expand(series.TooltipText, series, f, x, y);
                            }
                        }
                    }
                }
            }
            if (text != m_tipText)
            {
                m_tipText = text;
                if (text == null)
                {
                    m_tip.Hide(this);
                }
                else
                {
                    m_tip.Show(text, this, mouse.Value.X + 12, mouse.Value.Y + 12, Math.Max(m_state.ToolTip.AutoPopDelay, 1));
                }
            }
        }

        private string Expand(string template, ChartDataSeries series, Frame f, double x, double y)
        {
            return template.Replace("{#TEXT}", series.Label ?? "")
                           .Replace("{#XVAL}", ChartArea.AxisX.Format(x, f.XUnit))
                           .Replace("{#YVAL}", y.ToString("G6"));
        }

        private static bool IsFinite(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v);
        }

        private static IEnumerable<double> Ticks(double min, double max, double unit)
        {
            double first = Math.Ceiling(min / unit - 1e-9) * unit;
            for (int i = 0; i < 1000 && first + i * unit <= max + unit * 1e-9; i++)
            {
                yield return first + i * unit;
            }
        }

        private Font HeaderFont
        {
            get { return m_state.Header.Style.Font ?? Font; }
        }

        private List<ChartDataSeries> LegendEntries()
        {
            List<ChartDataSeries> entries = new List<ChartDataSeries>();
            foreach (ChartGroup group in m_state.Groups.All)
            {
                foreach (ChartDataSeries series in group.ChartData.SeriesList.All)
                {
                    if (series.LegendEntry)
                    {
                        entries.Add(series);
                    }
                }
            }
            return entries;
        }

        private int LabelWidth(Graphics g, Axis axis, double min, double max, double unit)
        {
            float width = 0;
            if (axis.Visible)
            {
                foreach (double v in Ticks(min, max, unit))
                {
                    width = Math.Max(width, g.MeasureString(axis.Format(v, unit), Font).Width);
                }
            }
            return (int)Math.Ceiling(width);
        }

        // Header on top, legend at the right, and inside the chart area the plot, with room left
        // of it and under it for the labels and axis titles.
        private Frame Layout(Graphics g, Rectangle bounds)
        {
            Frame f = new Frame();
            ChartArea area = m_state.Area;
            area.AxisX.GetRange(out f.XMin, out f.XMax, out f.XUnit);
            area.AxisY.GetRange(out f.YMin, out f.YMax, out f.YUnit);
            area.AxisY2.GetRange(out f.Y2Min, out f.Y2Max, out f.Y2Unit);
            int line = (int)Math.Ceiling(Font.GetHeight(g));
            int top = bounds.Top + MARGIN;
            if (m_state.Header.Visible && m_state.Header.Text.Length > 0)
            {
                top += (int)Math.Ceiling(g.MeasureString(m_state.Header.Text, HeaderFont).Height) + MARGIN;
            }
            int right = bounds.Right - MARGIN;
            List<ChartDataSeries> entries = LegendEntries();
            if (m_state.Legend.Visible && entries.Count > 0)
            {
                float width = 0;
                foreach (ChartDataSeries series in entries)
                {
                    width = Math.Max(width, g.MeasureString(series.Label ?? "", Font).Width);
                }
                f.Legend = new Rectangle(right - (int)width - 40, top, (int)width + 40, entries.Count * (line + 2) + 8);
                right = f.Legend.Left - MARGIN;
            }
            f.Area = Rectangle.FromLTRB(bounds.Left + MARGIN, top, Math.Max(right, bounds.Left + MARGIN + 1), Math.Max(bounds.Bottom - MARGIN, top + 1));

            int left = f.Area.Left + (area.AxisY.Visible ? LabelWidth(g, area.AxisY, f.YMin, f.YMax, f.YUnit) + TICK + 4 : 0);
            if (area.AxisY.Visible && area.AxisY.Text.Length > 0)
            {
                left += line + 4;
            }
            int bottom = f.Area.Bottom - (area.AxisX.Visible ? line + TICK + 4 : 0);
            if (area.AxisX.Visible && area.AxisX.Text.Length > 0)
            {
                bottom -= line + 4;
            }
            int plotRight = f.Area.Right - (area.AxisY2.Visible ? LabelWidth(g, area.AxisY2, f.Y2Min, f.Y2Max, f.Y2Unit) + TICK + 4 : line * 3);
            f.Plot = Rectangle.FromLTRB(left, f.Area.Top + line / 2 + 2, Math.Max(plotRight, left + 1), Math.Max(bottom, f.Area.Top + line / 2 + 3));
            return f;
        }

        private Frame Render(Graphics g, Rectangle bounds)
        {
            Frame f = Layout(g, bounds);
            ChartArea area = m_state.Area;
            Rectangle plot = f.Plot;
            using (SolidBrush back = new SolidBrush(BackColor))
            using (SolidBrush text = new SolidBrush(ForeColor))
            using (Pen gridPen = new Pen(Color.Gainsboro))
            using (Pen axisPen = new Pen(ForeColor))
            using (StringFormat centre = new StringFormat())
            using (StringFormat rightAligned = new StringFormat())
            {
                centre.Alignment = StringAlignment.Center;
                rightAligned.Alignment = StringAlignment.Far;
                rightAligned.LineAlignment = StringAlignment.Center;
                int line = (int)Math.Ceiling(Font.GetHeight(g));

                g.FillRectangle(back, bounds);
                if (m_state.Header.Visible && m_state.Header.Text.Length > 0)
                {
                    g.DrawString(m_state.Header.Text, HeaderFont, text, new RectangleF(bounds.Left, bounds.Top + MARGIN, bounds.Width, f.Area.Top - bounds.Top), centre);
                }
                g.FillRectangle(Brushes.White, plot);

                // X grid and labels, leaving out a label that would overlap the one before it.
                float lastRight = float.MinValue;
                foreach (double v in Ticks(f.XMin, f.XMax, f.XUnit))
                {
                    float x = f.ToX(v);
                    g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                    g.DrawLine(axisPen, x, plot.Bottom, x, plot.Bottom + TICK);
                    string label = area.AxisX.Format(v, f.XUnit);
                    float width = g.MeasureString(label, Font).Width;
                    if (area.AxisX.Visible && x - width / 2 > lastRight)
                    {
                        g.DrawString(label, Font, text, x, plot.Bottom + TICK + 2, centre);
                        lastRight = x + width / 2 + 4;
                    }
                }
                foreach (double v in Ticks(f.YMin, f.YMax, f.YUnit))
                {
                    float y = f.ToY(v);
                    g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    g.DrawLine(axisPen, plot.Left - TICK, y, plot.Left, y);
                    if (area.AxisY.Visible)
                    {
                        g.DrawString(area.AxisY.Format(v, f.YUnit), Font, text, plot.Left - TICK - 2, y, rightAligned);
                    }
                }
                if (area.AxisY2.Visible)
                {
                    rightAligned.Alignment = StringAlignment.Near;
                    foreach (double v in Ticks(f.Y2Min, f.Y2Max, f.Y2Unit))
                    {
                        float y = (float)(plot.Bottom - (v - f.Y2Min) / (f.Y2Max - f.Y2Min) * plot.Height);
                        g.DrawLine(axisPen, plot.Right, y, plot.Right + TICK, y);
                        g.DrawString(area.AxisY2.Format(v, f.Y2Unit), Font, text, plot.Right + TICK + 2, y, rightAligned);
                    }
                }
                g.DrawRectangle(axisPen, plot);
                if (area.AxisX.Visible && area.AxisX.Text.Length > 0)
                {
                    g.DrawString(area.AxisX.Text, Font, text, (plot.Left + plot.Right) / 2f, plot.Bottom + TICK + line + 6, centre);
                }
                if (area.AxisY.Visible && area.AxisY.Text.Length > 0)
                {
                    GraphicsState rotated = g.Save();
                    g.TranslateTransform(f.Area.Left, (plot.Top + plot.Bottom) / 2f);
                    g.RotateTransform(-90);
                    g.DrawString(area.AxisY.Text, Font, text, 0, 0, centre);
                    g.Restore(rotated);
                }

                GraphicsState clipped = g.Save();
                g.SetClip(plot);
                foreach (ChartGroup group in m_state.Groups.All)
                {
                    foreach (ChartDataSeries series in group.ChartData.SeriesList.All)
                    {
                        if (DrawDataSeries != null)
                        {
                            DrawDataSeries(this, new DrawDataSeriesEventArgs());
                        }
                        if (group.ChartType == Chart2DTypeEnum.HiLoOpenClose)
                        {
                            DrawHiLo(g, f, series);
                        }
                        else
                        {
                            DrawLine(g, f, series, text, line);
                        }
                    }
                }
                g.Restore(clipped);

                if (!f.Legend.IsEmpty)
                {
                    DrawLegend(g, f.Legend, text, line);
                }
            }
            return f;
        }

        // A line through the points, broken where a value is missing (NaN), with a symbol on each
        // point and the data labels.
        private void DrawLine(Graphics g, Frame f, ChartDataSeries series, Brush text, int line)
        {
            using (Pen pen = new Pen(series.LineStyle.Color))
            using (Pen symbolPen = new Pen(series.SymbolStyle.Color))
            using (SolidBrush symbolBrush = new SolidBrush(series.SymbolStyle.Color))
            {
                int count = series.X.Values.Length;
                List<PointF> run = new List<PointF>();
                for (int i = 0; i <= count; i++)
                {
                    if (i < count && IsFinite(series.X[i]) && IsFinite(series.Y[i]))
                    {
                        run.Add(new PointF(f.ToX(series.X[i]), f.ToY(series.Y[i])));
                    }
                    else if (run.Count > 0)
                    {
                        if (run.Count > 2 && series.FitType == FitTypeEnum.Spline)
                        {
                            g.DrawCurve(pen, run.ToArray());
                        }
                        else if (run.Count > 1)
                        {
                            g.DrawLines(pen, run.ToArray());
                        }
                        run.Clear();
                    }
                }
                DataLabel label = series.DataLabel;
                int filter = Math.Max(1, label.Filter);
                for (int i = 0; i < count; i++)
                {
                    if (IsFinite(series.X[i]) && IsFinite(series.Y[i]))
                    {
                        PointF p = new PointF(f.ToX(series.X[i]), f.ToY(series.Y[i]));
                        DrawSymbol(g, symbolPen, symbolBrush, series.SymbolStyle.Shape, p);
                        if (label.Visible && label.Text != null && i % filter == 0)
                        {
                            g.DrawString(Expand(label.Text, series, f, series.X[i], series.Y[i]), Font, text, p.X + label.Offset, p.Y - line / 2f);
                        }
                    }
                }
            }
        }

        private void DrawHiLo(Graphics g, Frame f, ChartDataSeries series)
        {
            using (Pen pen = new Pen(series.LineStyle.Color))
            {
                for (int i = 0; i < series.X.Values.Length; i++)
                {
                    float x = f.ToX(series.X[i]);
                    if (IsFinite(series.X[i]) && IsFinite(series.Y[i]) && IsFinite(series.Y1[i]))
                    {
                        g.DrawLine(pen, x, f.ToY(series.Y[i]), x, f.ToY(series.Y1[i]));
                        if (IsFinite(series.Y2[i]))
                        {
                            g.DrawLine(pen, x - TICK, f.ToY(series.Y2[i]), x, f.ToY(series.Y2[i]));
                        }
                        if (IsFinite(series.Y3[i]))
                        {
                            g.DrawLine(pen, x, f.ToY(series.Y3[i]), x + TICK, f.ToY(series.Y3[i]));
                        }
                    }
                }
            }
        }

        private static void DrawSymbol(Graphics g, Pen pen, Brush brush, SymbolShapeEnum shape, PointF c)
        {
            const float r = SYMBOL;
            switch (shape)
            {
                case SymbolShapeEnum.Circle:
                    g.FillEllipse(brush, c.X - r, c.Y - r, 2 * r, 2 * r);
                    break;
                case SymbolShapeEnum.Square:
                    g.FillRectangle(brush, c.X - r, c.Y - r, 2 * r, 2 * r);
                    break;
                case SymbolShapeEnum.Triangle:
                    g.FillPolygon(brush, new PointF[] { new PointF(c.X, c.Y - r), new PointF(c.X + r, c.Y + r), new PointF(c.X - r, c.Y + r) });
                    break;
                case SymbolShapeEnum.Diamond:
                    g.FillPolygon(brush, new PointF[] { new PointF(c.X, c.Y - r), new PointF(c.X + r, c.Y), new PointF(c.X, c.Y + r), new PointF(c.X - r, c.Y) });
                    break;
                case SymbolShapeEnum.Cross:
                    g.DrawLine(pen, c.X - r, c.Y - r, c.X + r, c.Y + r);
                    g.DrawLine(pen, c.X - r, c.Y + r, c.X + r, c.Y - r);
                    break;
            }
        }

        private void DrawLegend(Graphics g, Rectangle box, Brush text, int line)
        {
            g.FillRectangle(Brushes.White, box);
            BorderStyleEnum style = m_state.Legend.Style.Border.BorderStyle;
            if (style != BorderStyleEnum.None)
            {
                using (Pen border = new Pen(ForeColor))
                {
                    border.DashStyle = style == BorderStyleEnum.Dashed ? DashStyle.Dash : DashStyle.Solid;
                    g.DrawRectangle(border, box);
                }
            }
            int y = box.Top + 4;
            foreach (ChartDataSeries series in LegendEntries())
            {
                float middle = y + line / 2f;
                using (Pen pen = new Pen(series.LineStyle.Color))
                using (Pen symbolPen = new Pen(series.SymbolStyle.Color))
                using (SolidBrush symbolBrush = new SolidBrush(series.SymbolStyle.Color))
                {
                    g.DrawLine(pen, box.Left + 4, middle, box.Left + 28, middle);
                    DrawSymbol(g, symbolPen, symbolBrush, series.SymbolStyle.Shape, new PointF(box.Left + 16, middle));
                }
                g.DrawString(series.Label ?? "", Font, text, box.Left + 34, y);
                y += line + 2;
            }
        }
    }
}
