// Stand-in replacement for the commercial chart control (C1.Win.C1Chart), written from the
// program's callers (GraphTab.cs, GraphPropertiesForm.cs, ControLogForm.*.cs): the chart's model,
// that is its axes, groups, series and settings, with only the members the program uses.
// C1Chart.cs draws it. The whole model is serializable, so C1Chart can snapshot and restore it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    [Flags]
    public enum AxisFlagEnum { AxisX = 1, AxisY = 2, AxisXY = AxisX | AxisY }

    public enum SymbolShapeEnum { None, Circle, Square, Triangle, Diamond, Cross }

    public enum Chart2DTypeEnum { XYPlot, HiLoOpenClose }

    public enum BorderStyleEnum { None, Solid, Dashed, Shaded }

    public enum SelectActionEnum { None, MouseOver }

    public enum PlotElementEnum { None, Point }

    public enum LabelCompassEnum { East }

    // General shows plain numbers; LongMonthDayHourMin reads the values as OLE automation dates.
    public enum FormatEnum { General, LongMonthDayHourMin }

    public enum FitTypeEnum { Line, Spline }

    public enum PlotFilterMethodEnum { AllNulls, ClosestToPrevious }

    public delegate void DrawDataSeriesEventHandler(object sender, DrawDataSeriesEventArgs e);

    // Raised once for each series as it is drawn.
    public class DrawDataSeriesEventArgs : EventArgs
    {
    }

    // The root of the model: everything a snapshot holds. Owner is the chart it is shown on.
    [Serializable]
    internal class ChartState
    {
        [NonSerialized]
        internal C1Chart Owner;

        internal readonly ChartArea Area;
        internal readonly ChartGroups Groups;
        internal readonly Title Header = new Title();
        internal readonly Legend Legend = new Legend();
        internal readonly Interaction Interaction = new Interaction();
        internal readonly ChartToolTip ToolTip = new ChartToolTip();

        internal ChartState()
        {
            Area = new ChartArea(this);
            Groups = new ChartGroups(this);
        }

        internal void Changed()
        {
            if (Owner != null)
            {
                Owner.ModelChanged();
            }
        }

        // Widens lo..hi to take in the finite values of every series on the X axis or the Y axes.
        internal void DataBounds(bool xAxis, ref double lo, ref double hi)
        {
            foreach (ChartGroup group in Groups.All)
            {
                foreach (ChartDataSeries series in group.ChartData.SeriesList.All)
                {
                    ChartDataArray[] arrays = !xAxis ? series.YArrays(group.ChartType) : new ChartDataArray[] { series.X };
                    foreach (ChartDataArray array in arrays)
                    {
                        foreach (double v in array.Values)
                        {
                            if (!double.IsNaN(v) && !double.IsInfinity(v))
                            {
                                lo = Math.Min(lo, v);
                                hi = Math.Max(hi, v);
                            }
                        }
                    }
                }
            }
        }
    }

    [Serializable]
    public class ChartArea
    {
        private readonly ChartState m_state;

        internal ChartArea(ChartState state)
        {
            m_state = state;
            PlotArea = new PlotArea(state);
            AxisX = new Axis(state, true, true);
            AxisY = new Axis(state, false, true);
            AxisY2 = new Axis(state, false, false);
            Style = new Style();
        }

        // Location and Size are in the chart's client coordinates, from the current layout.
        public Point Location
        {
            get { return m_state.Owner != null ? m_state.Owner.CurrentFrame.Area.Location : Point.Empty; }
        }

        public Size Size
        {
            get { return m_state.Owner != null ? m_state.Owner.CurrentFrame.Area.Size : Size.Empty; }
        }

        public PlotArea PlotArea { get; private set; }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }

        public Axis AxisY2 { get; private set; }

        public Style Style { get; private set; }

        // The area is always laid out to fill the chart, so its default location and size are the
        // current ones; these only redraw.
        public void ResetLocationDefault()
        {
            m_state.Changed();
        }

        public void ResetSizeDefault()
        {
            m_state.Changed();
        }
    }

    [Serializable]
    public class PlotArea
    {
        private readonly ChartState m_state;

        internal PlotArea(ChartState state)
        {
            m_state = state;
        }

        public Point Location
        {
            get { return m_state.Owner != null ? m_state.Owner.CurrentFrame.Plot.Location : Point.Empty; }
        }

        public Size Size
        {
            get { return m_state.Owner != null ? m_state.Owner.CurrentFrame.Plot.Size : Size.Empty; }
        }
    }

    [Serializable]
    public class Axis
    {
        private static readonly double[] DATE_STEPS =
        {
            1 / 86400.0, 2 / 86400.0, 5 / 86400.0, 10 / 86400.0, 15 / 86400.0, 30 / 86400.0,
            1 / 1440.0, 2 / 1440.0, 5 / 1440.0, 10 / 1440.0, 15 / 1440.0, 30 / 1440.0,
            1 / 24.0, 2 / 24.0, 3 / 24.0, 6 / 24.0, 12 / 24.0, 1, 2, 7, 14, 30, 91, 182, 365
        };

        private readonly ChartState m_state;
        private readonly bool m_isX;
        private double m_min;
        private double m_max = 1;
        private bool m_autoMin = true;
        private bool m_autoMax = true;
        private string m_text = "";

        internal Axis(ChartState state, bool isX, bool visible)
        {
            m_state = state;
            m_isX = isX;
            Visible = visible;
        }

        public FormatEnum AnnoFormat { get; set; }

        public bool Visible { get; set; }

        public string Text
        {
            get { return m_text; }
            set { m_text = value ?? ""; }
        }

        public bool AutoMin
        {
            get { return m_autoMin; }
            set { m_autoMin = value; m_state.Changed(); }
        }

        public bool AutoMax
        {
            get { return m_autoMax; }
            set { m_autoMax = value; m_state.Changed(); }
        }

        // Reading gives the limit in force, worked out from the data while automatic. Setting a
        // limit fixes it, so it is no longer automatic.
        public double Min
        {
            get { double min, max, unit; GetRange(out min, out max, out unit); return min; }
            set { m_min = value; m_autoMin = false; m_state.Changed(); }
        }

        public double Max
        {
            get { double min, max, unit; GetRange(out min, out max, out unit); return max; }
            set { m_max = value; m_autoMax = false; m_state.Changed(); }
        }

        // The spacing of the labelled ticks, in axis units (days on a date axis).
        public double UnitMajor
        {
            get { double min, max, unit; GetRange(out min, out max, out unit); return unit; }
        }

        internal bool IsDate
        {
            get { return AnnoFormat != FormatEnum.General; }
        }

        internal string Format(double value, double unit)
        {
            if (IsDate && value > -657435 && value < 2958466)
            {
                return DateTime.FromOADate(value).ToString("MMMM d HH:mm");
            }
            return (Math.Abs(value) < unit * 1e-9 ? 0 : value).ToString("G6");
        }

        internal void GetRange(out double min, out double max, out double unit)
        {
            double lo = double.PositiveInfinity;
            double hi = double.NegativeInfinity;
            if (m_autoMin || m_autoMax)
            {
                m_state.DataBounds(m_isX, ref lo, ref hi);
            }
            if (!m_autoMin)
            {
                lo = m_min;
            }
            if (!m_autoMax)
            {
                hi = m_max;
            }
            // Without data, or with limits that leave no room, widen the range by a pad.
            double pad = IsDate ? 1 / 24.0 : (double.IsInfinity(lo) || lo == 0 ? 1 : Math.Abs(lo) / 10);
            if (double.IsInfinity(lo) && double.IsInfinity(hi))
            {
                lo = IsDate ? DateTime.Today.ToOADate() : 0;
                hi = lo + 1;
            }
            else if (double.IsInfinity(lo))
            {
                lo = hi - pad;
            }
            else if (double.IsInfinity(hi))
            {
                hi = lo + pad;
            }
            else if (!(hi > lo))
            {
                if (m_autoMax || !m_autoMin)
                {
                    hi += pad;
                }
                if (m_autoMin)
                {
                    lo -= pad;
                }
                if (!(hi > lo))
                {
                    hi = lo + pad;
                }
            }

            // Aim for a label every 35 pixels up the chart, or every 70 (140 for dates) across.
            Size size = m_state.Owner != null ? m_state.Owner.Size : new Size(500, 300);
            int ticks = Math.Max(2, m_isX ? size.Width / (IsDate ? 140 : 70) : size.Height / 35);
            unit = Step((hi - lo) / ticks);
            if (m_autoMin)
            {
                lo = Math.Floor(lo / unit) * unit;
            }
            if (m_autoMax)
            {
                hi = Math.Ceiling(hi / unit) * unit;
            }
            min = lo;
            max = hi;
        }

        // The smallest round step at least as large as raw: 1, 2 or 5 times a power of ten, or on a
        // date axis a whole number of seconds, minutes, hours or days.
        private double Step(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw))
            {
                return 1;
            }
            if (IsDate)
            {
                foreach (double step in DATE_STEPS)
                {
                    if (step >= raw)
                    {
                        return step;
                    }
                }
            }
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            foreach (double m in new double[] { 1, 2, 5 })
            {
                if (m * power >= raw)
                {
                    return m * power;
                }
            }
            return 10 * power;
        }
    }

    [Serializable]
    public class Style
    {
        public Style()
        {
            Border = new Border();
        }

        public Border Border { get; private set; }

        public bool Autowrap { get; set; }

        public Font Font { get; set; }
    }

    [Serializable]
    public class Border
    {
        public Border()
        {
            Rounding = new Rounding();
        }

        public BorderStyleEnum BorderStyle { get; set; }

        public Rounding Rounding { get; private set; }
    }

    [Serializable]
    public class Rounding
    {
        public int All { get; set; }
    }

    [Serializable]
    public class Title
    {
        private string m_text = "";

        public Title()
        {
            Style = new Style();
            Visible = true;
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value ?? ""; }
        }

        public Style Style { get; private set; }

        public bool Visible { get; set; }
    }

    [Serializable]
    public class Legend
    {
        public Legend()
        {
            Style = new Style();
        }

        public Style Style { get; private set; }

        public bool Visible { get; set; }
    }

    // A left drag (or whichever button and modifier an action holds) over the plot performs the
    // action that holds them: "Zoom" to a dragged box, "Scale" about the pressed point, or
    // "Translate" to move the axes with the mouse.
    [Serializable]
    public class Interaction
    {
        public Interaction()
        {
            Enabled = true;
            Actions = new ActionCollection();
            Actions.Add(new Action("Zoom", MouseButtons.Left, Keys.Shift));
            Actions.Add(new Action("Scale", MouseButtons.Left, Keys.Control));
            Actions.Add(new Action("Translate", MouseButtons.Left, Keys.None));
        }

        public bool Enabled { get; set; }

        public bool IsDefault { get; set; }

        public ActionCollection Actions { get; private set; }
    }

    [Serializable]
    public class ActionCollection : CollectionBase
    {
        internal void Add(Action action)
        {
            List.Add(action);
        }
    }

    [Serializable]
    public class Action
    {
        internal Action(string name, MouseButtons button, Keys modifier)
        {
            Name = name;
            MouseButton = button;
            Modifier = modifier;
            Axis = AxisFlagEnum.AxisXY;
        }

        public string Name { get; private set; }

        public AxisFlagEnum Axis { get; set; }

        public Keys Modifier { get; set; }

        public MouseButtons MouseButton { get; set; }
    }

    // Shows a series' TooltipText when the mouse rests over one of its points.
    [Serializable]
    public class ChartToolTip
    {
        public ChartToolTip()
        {
            AutoPopDelay = 5000;
        }

        public int AutomaticDelay { get; set; }

        public int AutoPopDelay { get; set; }

        public bool Enabled { get; set; }

        public int InitialDelay { get; set; }

        public PlotElementEnum PlotElement { get; set; }

        public int ReshowDelay { get; set; }

        public SelectActionEnum SelectAction { get; set; }
    }

    [Serializable]
    public class ChartGroups
    {
        private readonly List<ChartGroup> m_groups = new List<ChartGroup>();

        internal ChartGroups(ChartState state)
        {
            m_groups.Add(new ChartGroup(state));
            m_groups.Add(new ChartGroup(state));
        }

        public ChartGroup this[int index]
        {
            get { return m_groups[index]; }
        }

        internal IEnumerable<ChartGroup> All
        {
            get { return m_groups; }
        }
    }

    [Serializable]
    public class ChartGroup
    {
        private readonly ChartState m_state;
        private Chart2DTypeEnum m_chartType;

        internal ChartGroup(ChartState state)
        {
            m_state = state;
            ChartData = new ChartData(state);
            HiLoData = new HiLoData();
        }

        public ChartData ChartData { get; private set; }

        // XYPlot draws each series as a line through its points; HiLoOpenClose draws a bar from Y
        // (high) to Y1 (low) with ticks for Y2 (open, left) and Y3 (close, right).
        public Chart2DTypeEnum ChartType
        {
            get { return m_chartType; }
            set { m_chartType = value; m_state.Changed(); }
        }

        public HiLoData HiLoData { get; private set; }
    }

    [Serializable]
    public class HiLoData
    {
        public bool FullWidth { get; set; }
    }

    [Serializable]
    public class ChartData
    {
        internal ChartData(ChartState state)
        {
            SeriesList = new ChartDataSeriesCollection(state);
        }

        public ChartDataSeries this[int index]
        {
            get { return SeriesList.All[index]; }
        }

        public ChartDataSeriesCollection SeriesList { get; private set; }
    }

    [Serializable]
    public class ChartDataSeriesCollection
    {
        private readonly ChartState m_state;
        private readonly List<ChartDataSeries> m_series = new List<ChartDataSeries>();

        internal ChartDataSeriesCollection(ChartState state)
        {
            m_state = state;
        }

        internal List<ChartDataSeries> All
        {
            get { return m_series; }
        }

        public ChartDataSeries AddNewSeries()
        {
            ChartDataSeries series = new ChartDataSeries(m_state);
            m_series.Add(series);
            m_state.Changed();
            return series;
        }
    }

    [Serializable]
    public class ChartDataSeries
    {
        internal ChartDataSeries(ChartState state)
        {
            DataLabel = new DataLabel();
            LineStyle = new LineStyle();
            SymbolStyle = new ChartSymbolStyle();
            LegendEntry = true;
            X = new ChartDataArray(state);
            Y = new ChartDataArray(state);
            Y1 = new ChartDataArray(state);
            Y2 = new ChartDataArray(state);
            Y3 = new ChartDataArray(state);
        }

        public DataLabel DataLabel { get; private set; }

        public FitTypeEnum FitType { get; set; }

        public string Label { get; set; }

        public bool LegendEntry { get; set; }

        public LineStyle LineStyle { get; private set; }

        public int PlotFilter { get; set; }

        public PlotFilterMethodEnum PlotFilterMethod { get; set; }

        public ChartSymbolStyle SymbolStyle { get; private set; }

        // May hold {#TEXT} (the label), {#XVAL} and {#YVAL} (the point's values).
        public string TooltipText { get; set; }

        public ChartDataArray X { get; private set; }

        public ChartDataArray Y { get; private set; }

        public ChartDataArray Y1 { get; private set; }

        public ChartDataArray Y2 { get; private set; }

        public ChartDataArray Y3 { get; private set; }

        internal ChartDataArray[] YArrays(Chart2DTypeEnum type)
        {
            return type == Chart2DTypeEnum.HiLoOpenClose ? new ChartDataArray[] { Y, Y1, Y2, Y3 } : new ChartDataArray[] { Y };
        }
    }

    [Serializable]
    public class ChartDataArray
    {
        private readonly ChartState m_state;

        internal ChartDataArray(ChartState state)
        {
            m_state = state;
            Values = new double[0];
        }

        internal double[] Values { get; private set; }

        internal double this[int index]
        {
            get { return index < Values.Length ? Values[index] : double.NaN; }
        }

        // Takes a copy of an array of numbers; DateTime values are stored as OLE automation dates.
        public void CopyDataIn(object data)
        {
            Array array = data as Array;
            double[] values = new double[array != null ? array.Length : 0];
            for (int i = 0; i < values.Length; i++)
            {
                object item = array.GetValue(i);
                values[i] = item is DateTime ? ((DateTime)item).ToOADate() : item == null ? double.NaN : Convert.ToDouble(item);
            }
            Values = values;
            m_state.Changed();
        }
    }

    // Drawn to the right of every Filter-th point (every point when Filter is below 2), with the
    // same placeholders as a tooltip.
    [Serializable]
    public class DataLabel
    {
        public LabelCompassEnum Compass { get; set; }

        public int Offset { get; set; }

        public int Filter { get; set; }

        public bool Connected { get; set; }

        public string Text { get; set; }

        public bool Visible { get; set; }
    }

    [Serializable]
    public class LineStyle
    {
        public LineStyle()
        {
            Color = Color.Black;
        }

        public Color Color { get; set; }
    }

    [Serializable]
    public class ChartSymbolStyle
    {
        public ChartSymbolStyle()
        {
            Shape = SymbolShapeEnum.Circle;
            Color = Color.Black;
        }

        public SymbolShapeEnum Shape { get; set; }

        public Color Color { get; set; }
    }
}
