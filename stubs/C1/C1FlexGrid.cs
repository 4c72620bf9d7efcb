// Stand-in replacement for the commercial grid control, written from the program's callers
// (not from the vendor's library). It keeps its own cell model and paints and edits it with
// standard WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : C1FlexGridBase
    {
    }

    public partial class C1FlexGridBase : Control, ISupportInitialize
    {
        private readonly RowCollection m_rows;
        private readonly ColumnCollection m_cols;
        private readonly CellStyleCollection m_styles = new CellStyleCollection();
        private readonly VScrollBar m_vScroll = new VScrollBar();
        private readonly HScrollBar m_hScroll = new HScrollBar();
        private readonly ToolTip m_toolTip = new ToolTip();
        private readonly Dictionary<long, string> m_errors = new Dictionary<long, string>();
        private readonly HashSet<Control> m_hookedEditors = new HashSet<Control>();

        // The cursor cell and the opposite corner of the selection.
        private int m_row = -1;
        private int m_col = -1;
        private int m_rowSel = -1;
        private int m_colSel = -1;
        private bool m_rowParked = true;
        private bool m_colParked = true;

        // First scrollable row and column shown.
        private int m_topRow;
        private int m_leftCol;
        private bool m_vVisible;
        private bool m_hVisible;
        private bool m_updatingScroll;

        private bool m_allowAddNew;
        private bool m_initializing;
        private bool m_mouseSelecting;
        private string m_columnInfo;
        private string m_tipText;

        private Control m_editor;
        private int m_editRow = -1;
        private int m_editCol = -1;
        private CellTextBox m_textEditor;
        private CellComboBox m_comboEditor;

        public C1FlexGridBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            m_rows = new RowCollection(this);
            m_cols = new ColumnCollection(this);
            BackColor = SystemColors.Window;
            m_vScroll.Visible = false;
            m_hScroll.Visible = false;
            m_vScroll.ValueChanged += ScrollBarChanged;
            m_hScroll.ValueChanged += ScrollBarChanged;
            Controls.Add(m_vScroll);
            Controls.Add(m_hScroll);
            m_cols.Count = 10;
            m_rows.Count = 50;
            AllowEditing = true;
            ClipSeparators = "\t\n";
            KeyActionEnter = KeyActionEnum.MoveDown;
            KeyActionTab = KeyActionEnum.MoveAcross;
        }

        public event RowColEventHandler AfterEdit;
        public event RangeEventHandler AfterRowColChange;
        public event RangeEventHandler AfterSelChange;
        public event GetErrorInfoEventHandler GetCellErrorInfo;

        #region Appearance and interaction settings

        /// <summary>
        /// These five settings are only stored in this stub, and the mouse never drags, freezes,
        /// merges, resizes or sorts here. In C1FlexGrid they let the user drag columns, move the
        /// frozen edge, merge cells that hold equal values, resize rows and columns by their
        /// borders and sort by clicking a column header.
        /// </summary>
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowFreezingEnum AllowFreezing { get; set; }
        public AllowMergingEnum AllowMerging { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public bool AllowDelete { get; set; }
        public bool AllowEditing { get; set; }
        public bool AutoClipboard { get; set; }
        public bool AutoResize { get; set; }
        public ClipboardCopyModeEnum ClipboardCopyMode { get; set; }
        public string ClipSeparators { get; set; }
        /// <summary>
        /// This setting is only stored in this stub, and the last column keeps its own width. In
        /// C1FlexGrid it stretches the last column to fill the grid's width.
        /// </summary>
        public bool ExtendLastCol { get; set; }
        public HighLightEnum HighLight { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; }
        public KeyActionEnum KeyActionTab { get; set; }
        public bool ShowCellLabels { get; set; }
        public ShowSortPositionEnum ShowSortPosition { get; set; }
        public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }
        public string StyleInfo { get; set; }
        /// <summary>
        /// This setting is only stored in this stub, and cells are always painted with system
        /// colors. In C1FlexGrid it changes the grid's look.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        public SelectionModeEnum SelectionMode { get; set; }

        public bool ShowErrors
        {
            get { return m_showErrors; }
            set
            {
                m_showErrors = value;
                Invalidate();
            }
        }
        private bool m_showErrors;

        /// <summary>
        /// While set, a placeholder row at the bottom takes new entries.
        /// </summary>
        public bool AllowAddNew
        {
            get { return m_allowAddNew; }
            set
            {
                m_allowAddNew = value;
                OnStructureChanged();
            }
        }

        #endregion

        public RowCollection Rows
        {
            get { return m_rows; }
        }

        public ColumnCollection Cols
        {
            get { return m_cols; }
        }

        public CellStyleCollection Styles
        {
            get { return m_styles; }
        }

        /// <summary>
        /// Designer description of the columns: "count,fixed,...,Columns:" followed by TAB
        /// separated entries "index{Key:Value;...}" (Name, Caption, DataType, Width, AllowEditing,
        /// Visible, Format; values may be in double quotes).
        /// </summary>
        public string ColumnInfo
        {
            get { return m_columnInfo; }
            set
            {
                m_columnInfo = value;
                ApplyColumnInfo(value);
            }
        }

        public object this[int row, int col]
        {
            get { return GetData(row, col); }
            set { SetData(row, col, value, true); }
        }

        #region Cell access

        public object GetData(int row, int col)
        {
            CheckCell(row, col);
            return Row.Get(m_rows[row].m_data, col);
        }

        public bool SetData(int row, int col, object value, bool coerce)
        {
            CheckCell(row, col);
            bool converted = true;
            if (coerce)
            {
                object result;
                converted = TryCoerce(value, DataTypeAt(row, col), out result);
                if (converted)
                {
                    value = result;
                }
            }
            Row.Put(ref m_rows[row].m_data, col, value);
            if (m_suspendPaint == 0)
            {
                Invalidate();
            }
            return converted;
        }

        public bool SetData(CellRange range, object value)
        {
            bool ok = true;
            for (int r = range.TopRow; r <= range.BottomRow; r++)
            {
                for (int c = range.LeftCol; c <= range.RightCol; c++)
                {
                    if (IsCellValid(r, c))
                    {
                        ok &= SetData(r, c, value, true);
                    }
                }
            }
            return ok;
        }

        public object GetUserData(int row, int col)
        {
            CheckCell(row, col);
            return Row.Get(m_rows[row].m_userData, col);
        }

        public void SetUserData(int row, int col, object value)
        {
            CheckCell(row, col);
            Row.Put(ref m_rows[row].m_userData, col, value);
        }

        public void SetCellStyle(int row, int col, CellStyle style)
        {
            CheckCell(row, col);
            Row.Put(ref m_rows[row].m_styles, col, style);
            Invalidate();
        }

        public void SetCellImage(int row, int col, Image image)
        {
            CheckCell(row, col);
            Row.Put(ref m_rows[row].m_images, col, image);
            Invalidate();
        }

        public bool IsCellValid(int row, int col)
        {
            return row >= 0 && row < m_rows.Count && col >= 0 && col < m_cols.Count;
        }

        public CellRange GetCellRange(int row1, int col1, int row2, int col2)
        {
            return new CellRange(row1, col1, row2, col2);
        }

        /// <summary>
        /// Empties every cell, keeping the rows and columns.
        /// </summary>
        public void Clear()
        {
            FinishEditing(true);
            foreach (Row row in m_rows.All)
            {
                row.ClearCells();
            }
            Invalidate();
        }

        public void RemoveItem(int row)
        {
            m_rows.Remove(row);
        }

        /// <summary>
        /// Index of the first row from rowStart whose cell in col reads as text (null finds
        /// empty cells), or -1.
        /// </summary>
        public int FindRow(string text, int rowStart, int col, bool caseSensitive)
        {
            StringComparison comparison = caseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            for (int r = Math.Max(0, rowStart); r < m_rows.Count; r++)
            {
                string cell = Convert.ToString(GetData(r, col), CultureInfo.CurrentCulture);
                if (string.IsNullOrEmpty(text) ? cell.Length == 0 : string.Equals(cell, text, comparison))
                {
                    return r;
                }
            }
            return -1;
        }

        /// <summary>
        /// Average or sample standard deviation of the numeric cells in the range; NaN when
        /// there are too few values.
        /// </summary>
        public double Aggregate(AggregateEnum function, CellRange range)
        {
            List<double> values = new List<double>();
            for (int r = Math.Max(0, range.TopRow); r <= range.BottomRow && r < m_rows.Count; r++)
            {
                for (int c = Math.Max(0, range.LeftCol); c <= range.RightCol && c < m_cols.Count; c++)
                {
                    object value = GetData(r, c);
                    if (IsNumber(value))
                    {
                        values.Add(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    }
                }
            }
            double sum = 0;
            foreach (double v in values)
            {
                sum += v;
            }
            double mean = values.Count > 0 ? sum / values.Count : double.NaN;
            // Only Average gets its own result in this stub; every other function gives the sample
            // standard deviation. In C1FlexGrid, Sum, Count, Max, Min and the other functions each
            // return their own aggregate.
            if (function == AggregateEnum.Average)
            {
                return mean;
            }
            if (values.Count < 2)
            {
                return double.NaN;
            }
            double squares = 0;
            foreach (double v in values)
            {
                squares += (v - mean) * (v - mean);
            }
            return Math.Sqrt(squares / (values.Count - 1));
        }

        /// <summary>
        /// Sorts the rows below the fixed rows (the placeholder stays last) by the columns from
        /// col1 to col2, in that order.
        /// </summary>
        public void Sort(SortFlags flags, int col1, int col2)
        {
            FinishEditing();
            int first = Math.Min(m_rows.Fixed, m_rows.Count);
            int last = m_rows.Count - 1;
            if (last >= first && m_rows[last].IsNew)
            {
                last--;
            }
            List<Row> rows = new List<Row>();
            for (int r = first; r <= last; r++)
            {
                rows.Add(m_rows[r]);
            }
            int from = Math.Max(0, Math.Min(col1, col2));
            int to = Math.Min(m_cols.Count - 1, Math.Max(col1, col2));
            int sign = flags == SortFlags.Descending ? -1 : 1;
            Comparison<Row> compare = (a, b) =>
            {
                for (int c = from; c <= to; c++)
                {
                    int result = CompareValues(Row.Get(a.m_data, c), Row.Get(b.m_data, c));
                    if (result != 0)
                    {
                        return sign * result;
                    }
                }
                return a.Index.CompareTo(b.Index);
            };
            rows.Sort(compare);
            m_rows.Reorder(first, rows);
            Invalidate();
        }

        public string Clip
        {
            get
            {
                CellRange sel = Selection;
                if (sel.TopRow < 0 || sel.LeftCol < 0)
                {
                    return "";
                }
                string separators = ClipSeparators ?? "";
                char cellSeparator = separators.Length > 0 ? separators[0] : '\t';
                char rowSeparator = separators.Length > 1 ? separators[1] : '\n';
                StringBuilder text = new StringBuilder();
                for (int r = sel.TopRow; r <= sel.BottomRow && r < m_rows.Count; r++)
                {
                    if (r > sel.TopRow)
                    {
                        text.Append(rowSeparator);
                    }
                    bool first = true;
                    for (int c = sel.LeftCol; c <= sel.RightCol && c < m_cols.Count; c++)
                    {
                        if (m_cols[c].Visible)
                        {
                            if (!first)
                            {
                                text.Append(cellSeparator);
                            }
                            text.Append(DisplayText(r, c));
                            first = false;
                        }
                    }
                }
                return text.ToString();
            }
        }

        internal int ColumnIndex(string name)
        {
            Column col = m_cols[name];
            if (col == null)
            {
                throw new ArgumentException("No column named '" + name + "'.");
            }
            return col.Index;
        }

        private void CheckCell(int row, int col)
        {
            if (!IsCellValid(row, col))
            {
                throw new IndexOutOfRangeException("Cell (" + row + ", " + col + ") is outside the grid.");
            }
        }

        private CellStyle CellStyleAt(int row, int col)
        {
            return Row.Get(m_rows[row].m_styles, col);
        }

        private Type DataTypeAt(int row, int col)
        {
            CellStyle style = CellStyleAt(row, col);
            if (style != null && style.DataType != null)
            {
                return style.DataType;
            }
            Column column = m_cols[col];
            if (column.DataType != null)
            {
                return column.DataType;
            }
            return column.Style != null ? column.Style.DataType : null;
        }

        private string FormatAt(int row, int col)
        {
            CellStyle style = CellStyleAt(row, col);
            if (style != null && !string.IsNullOrEmpty(style.Format))
            {
                return style.Format;
            }
            Column column = m_cols[col];
            if (!string.IsNullOrEmpty(column.Format))
            {
                return column.Format;
            }
            return column.Style != null ? column.Style.Format : null;
        }

        private CellStyle EditStyleAt(int row, int col)
        {
            return CellStyleAt(row, col) ?? m_cols[col].Style;
        }

        /// <summary>
        /// The cell's value as shown: formatted by the cell's or column's format.
        /// </summary>
        internal string DisplayText(int row, int col)
        {
            object value = GetData(row, col);
            if (value == null)
            {
                return "";
            }
            string format = FormatAt(row, col);
            IFormattable formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(format))
            {
                try
                {
                    return formattable.ToString(format, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal static bool IsNumber(object value)
        {
            return value is double || value is int || value is decimal || value is float || value is long ||
                value is short || value is byte || value is uint || value is ulong || value is ushort || value is sbyte;
        }

        /// <summary>
        /// Converts a value to the cell's data type. Empty text stays as it is; a value that does
        /// not convert is reported as failed.
        /// </summary>
        internal static bool TryCoerce(object value, Type type, out object result)
        {
            result = value;
            if (value == null || type == null || type == typeof(object) || type.IsInstanceOfType(value))
            {
                return true;
            }
            string text = value as string;
            if (text != null && text.Length == 0)
            {
                return true;
            }
            if (type == typeof(string))
            {
                result = Convert.ToString(value, CultureInfo.CurrentCulture);
                return true;
            }
            foreach (CultureInfo culture in new[] { CultureInfo.CurrentCulture, CultureInfo.InvariantCulture })
            {
                try
                {
                    if (text != null && type == typeof(DateTime))
                    {
                        result = DateTime.Parse(text, culture);
                    }
                    else if (type.IsEnum)
                    {
                        result = text != null ? Enum.Parse(type, text) : Enum.ToObject(type, value);
                    }
                    else
                    {
                        result = Convert.ChangeType(text != null ? text.Trim() : value, type, culture);
                    }
                    return true;
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                {
                }
            }
            result = value;
            return false;
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
            }
            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return ((IComparable)a).CompareTo(b);
            }
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        #endregion

        #region Structure changes

        private int m_suspendPaint;

        internal void RemoveColumnCells(int index, int count)
        {
            FinishEditing(true);
            foreach (Row row in m_rows.All)
            {
                row.RemoveCells(index, count);
            }
        }

        /// <summary>
        /// Rows or columns were added or removed: keep the placeholder row, the cursor and the
        /// scroll position valid.
        /// </summary>
        internal void OnStructureChanged()
        {
            if (m_editor != null && (m_editRow >= m_rows.Count || m_editCol >= m_cols.Count))
            {
                FinishEditing(true);
            }
            m_rows.UpdateNewRow(m_allowAddNew);
            int row = ClampIndex(m_row, m_rows.Count, m_rows.Fixed, ref m_rowParked);
            int col = ClampIndex(m_col, m_cols.Count, m_cols.Fixed, ref m_colParked);
            m_rowSel = row != m_row ? row : Math.Min(m_rowSel, m_rows.Count - 1);
            m_colSel = col != m_col ? col : Math.Min(m_colSel, m_cols.Count - 1);
            m_row = row;
            m_col = col;
            OnLayoutChanged();
        }

        internal void OnLayoutChanged()
        {
            if (m_suspendPaint == 0)
            {
                UpdateScrollBars();
                Invalidate();
            }
        }

        /// <summary>
        /// Keeps a cursor index inside the grid. A cursor that had to be parked on a fixed row
        /// or column, for want of others, moves to the first scrollable one once there is one.
        /// </summary>
        private static int ClampIndex(int index, int count, int fixedCount, ref bool parked)
        {
            if (count == 0)
            {
                parked = true;
                return -1;
            }
            if (index < 0 || index >= count || (parked && index < fixedCount))
            {
                index = Math.Min(index < 0 || parked ? fixedCount : index, count - 1);
                parked = index < fixedCount;
            }
            return index;
        }

        public void BeginInit()
        {
            m_initializing = true;
        }

        public void EndInit()
        {
            m_initializing = false;
            OnLayoutChanged();
        }

        #endregion

        #region Layout and scrolling

        internal int RowHeight
        {
            get { return m_rows.DefaultSize; }
        }

        private int FixedRowCount
        {
            get { return Math.Min(m_rows.Fixed, m_rows.Count); }
        }

        private int FixedColCount
        {
            get { return Math.Min(m_cols.Fixed, m_cols.Count); }
        }

        private int ColWidth(int col)
        {
            return m_cols[col].Visible ? m_cols[col].Width : 0;
        }

        private int FixedWidth
        {
            get
            {
                int width = 0;
                for (int c = 0; c < FixedColCount; c++)
                {
                    width += ColWidth(c);
                }
                return width;
            }
        }

        /// <summary>
        /// The client area without the scroll bars.
        /// </summary>
        private Rectangle DataArea
        {
            get
            {
                Rectangle area = ClientRectangle;
                if (m_vVisible)
                {
                    area.Width -= m_vScroll.Width;
                }
                if (m_hVisible)
                {
                    area.Height -= m_hScroll.Height;
                }
                return area;
            }
        }

        private int FullRowsShown
        {
            get { return Math.Max(1, (DataArea.Height - FixedRowCount * RowHeight) / RowHeight); }
        }

        private int MaxTopRow
        {
            get { return Math.Max(FixedRowCount, m_rows.Count - FullRowsShown); }
        }

        private int MaxLeftCol
        {
            get
            {
                int room = DataArea.Width - FixedWidth;
                int width = 0;
                int left = m_cols.Count;
                while (left > FixedColCount && width + ColWidth(left - 1) <= room)
                {
                    left--;
                    width += ColWidth(left);
                }
                return Math.Max(FixedColCount, Math.Min(left, m_cols.Count - 1));
            }
        }

        private void UpdateScrollBars()
        {
            if (m_updatingScroll)
            {
                return;
            }
            m_updatingScroll = true;
            try
            {
                int scrollWidth = 0;
                for (int c = FixedColCount; c < m_cols.Count; c++)
                {
                    scrollWidth += ColWidth(c);
                }
                int scrollHeight = (m_rows.Count - FixedRowCount) * RowHeight;
                m_vVisible = false;
                m_hVisible = false;
                for (int pass = 0; pass < 2; pass++)
                {
                    Rectangle area = DataArea;
                    m_hVisible = scrollWidth > area.Width - FixedWidth;
                    area = DataArea;
                    m_vVisible = scrollHeight > area.Height - FixedRowCount * RowHeight;
                }
                m_topRow = Math.Max(FixedRowCount, Math.Min(m_topRow, MaxTopRow));
                m_leftCol = Math.Max(FixedColCount, Math.Min(m_leftCol, MaxLeftCol));

                Rectangle client = ClientRectangle;
                m_vScroll.SetBounds(client.Right - m_vScroll.Width, 0, m_vScroll.Width, client.Height - (m_hVisible ? m_hScroll.Height : 0));
                m_hScroll.SetBounds(0, client.Bottom - m_hScroll.Height, client.Width - (m_vVisible ? m_vScroll.Width : 0), m_hScroll.Height);
                m_vScroll.Minimum = 0;
                m_vScroll.LargeChange = FullRowsShown;
                m_vScroll.Maximum = Math.Max(0, MaxTopRow - FixedRowCount + FullRowsShown - 1);
                m_vScroll.Value = m_topRow - FixedRowCount;
                m_hScroll.Minimum = 0;
                m_hScroll.LargeChange = 1;
                m_hScroll.Maximum = Math.Max(0, MaxLeftCol - FixedColCount);
                m_hScroll.Value = m_leftCol - FixedColCount;
                m_vScroll.Visible = m_vVisible;
                m_hScroll.Visible = m_hVisible;
            }
            finally
            {
                m_updatingScroll = false;
            }
        }

        private void ScrollBarChanged(object sender, EventArgs e)
        {
            if (m_updatingScroll)
            {
                return;
            }
            FinishEditing();
            m_topRow = FixedRowCount + m_vScroll.Value;
            m_leftCol = FixedColCount + m_hScroll.Value;
            Invalidate();
            PlaceEditor();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
            PlaceEditor();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnLayoutChanged();
        }

        public ScrollBars ScrollBarsVisible
        {
            get
            {
                UpdateScrollBars();
                return m_vVisible ? (m_hVisible ? ScrollBars.Both : ScrollBars.Vertical) : (m_hVisible ? ScrollBars.Horizontal : ScrollBars.None);
            }
        }

        /// <summary>
        /// Scroll offset in pixels, as negative numbers.
        /// </summary>
        public Point ScrollPosition
        {
            get
            {
                int x = 0;
                for (int c = FixedColCount; c < m_leftCol && c < m_cols.Count; c++)
                {
                    x += ColWidth(c);
                }
                return new Point(-x, -(m_topRow - FixedRowCount) * RowHeight);
            }
            set
            {
                FinishEditing();
                m_topRow = FixedRowCount + (int)Math.Round(-value.Y / (double)RowHeight);
                int x = -value.X;
                int col = FixedColCount;
                while (col < m_cols.Count - 1 && x >= ColWidth(col) && x > 0)
                {
                    x -= ColWidth(col);
                    col++;
                }
                m_leftCol = col;
                UpdateScrollBars();
                Invalidate();
            }
        }

        /// <summary>
        /// The last row in view, even if only partly.
        /// </summary>
        public int BottomRow
        {
            get
            {
                UpdateScrollBars();
                int rows = (DataArea.Height - FixedRowCount * RowHeight + RowHeight - 1) / RowHeight;
                return Math.Min(m_rows.Count - 1, m_topRow + Math.Max(0, rows) - 1);
            }
        }

        private void ShowCell(int row, int col)
        {
            if (row >= FixedRowCount && row < m_rows.Count)
            {
                if (row < m_topRow)
                {
                    m_topRow = row;
                }
                else if (row >= m_topRow + FullRowsShown)
                {
                    m_topRow = row - FullRowsShown + 1;
                }
            }
            if (col >= FixedColCount && col < m_cols.Count)
            {
                if (col < m_leftCol)
                {
                    m_leftCol = col;
                }
                else
                {
                    int room = DataArea.Width - FixedWidth;
                    int width = 0;
                    for (int c = m_leftCol; c <= col; c++)
                    {
                        width += ColWidth(c);
                    }
                    while (width > room && m_leftCol < col)
                    {
                        width -= ColWidth(m_leftCol);
                        m_leftCol++;
                    }
                }
            }
            UpdateScrollBars();
            Invalidate();
        }

        private int ColLeft(int col)
        {
            int x = 0;
            if (col < FixedColCount)
            {
                for (int c = 0; c < col; c++)
                {
                    x += ColWidth(c);
                }
                return x;
            }
            x = FixedWidth;
            if (col >= m_leftCol)
            {
                for (int c = m_leftCol; c < col; c++)
                {
                    x += ColWidth(c);
                }
            }
            else
            {
                for (int c = col; c < m_leftCol; c++)
                {
                    x -= ColWidth(c);
                }
            }
            return x;
        }

        private int RowTopInView(int row)
        {
            return row < FixedRowCount ? row * RowHeight : (FixedRowCount + row - m_topRow) * RowHeight;
        }

        /// <summary>
        /// The cell's rectangle in client coordinates, scrolled into view first if asked.
        /// </summary>
        public Rectangle GetCellRect(int row, int col, bool show)
        {
            if (show)
            {
                ShowCell(row, col);
            }
            return new Rectangle(ColLeft(col), RowTopInView(row), ColWidth(col), RowHeight);
        }

        /// <summary>
        /// The cell under the mouse.
        /// </summary>
        public HitTestInfo HitTest()
        {
            int row;
            int col;
            CellAt(PointToClient(Control.MousePosition), out row, out col);
            return new HitTestInfo(row, col);
        }

        private void CellAt(Point p, out int row, out int col)
        {
            row = -1;
            col = -1;
            if (!DataArea.Contains(p))
            {
                return;
            }
            int fixedHeight = FixedRowCount * RowHeight;
            int r = p.Y < fixedHeight ? p.Y / RowHeight : m_topRow + (p.Y - fixedHeight) / RowHeight;
            if (r < m_rows.Count)
            {
                row = r;
            }
            int x = 0;
            for (int c = 0; c < FixedColCount; c++)
            {
                x += ColWidth(c);
                if (p.X < x)
                {
                    col = c;
                    return;
                }
            }
            for (int c = m_leftCol; c < m_cols.Count; c++)
            {
                x += ColWidth(c);
                if (p.X < x)
                {
                    col = c;
                    return;
                }
            }
        }

        #endregion

        #region Selection

        /// <summary>
        /// The selected block (whole rows in row selection mode).
        /// </summary>
        public CellRange Selection
        {
            get
            {
                if (SelectionMode == SelectionModeEnum.Row && m_row >= 0)
                {
                    return new CellRange(m_row, Math.Min(m_cols.Fixed, m_cols.Count - 1), m_rowSel, m_cols.Count - 1);
                }
                return new CellRange(m_row, m_col, m_rowSel, m_colSel);
            }
        }

        public void Select(int row, int col)
        {
            SetSelection(row, col, row, col);
        }

        public void Select(int row, int col, int rowSel, int colSel)
        {
            SetSelection(row, col, rowSel, colSel);
        }

        private void SetSelection(int row, int col, int rowSel, int colSel)
        {
            FinishEditing();
            if (!IsCellValid(row, col) || !IsCellValid(rowSel, colSel))
            {
                return;
            }
            if (SelectionMode == SelectionModeEnum.Cell)
            {
                rowSel = row;
                colSel = col;
            }
            CellRange oldCursor = new CellRange(m_row, m_col, m_row, m_col);
            CellRange oldSelection = Selection;
            m_row = row;
            m_col = col;
            m_rowSel = rowSel;
            m_colSel = colSel;
            m_rowParked = false;
            m_colParked = false;
            ShowCell(rowSel, colSel);
            CellRange newCursor = new CellRange(m_row, m_col, m_row, m_col);
            if (!oldCursor.SameAs(newCursor) && AfterRowColChange != null)
            {
                AfterRowColChange(this, new RangeEventArgs(oldCursor, newCursor));
            }
            CellRange newSelection = Selection;
            if (!oldSelection.SameAs(newSelection) && AfterSelChange != null)
            {
                AfterSelChange(this, new RangeEventArgs(oldSelection, newSelection));
            }
        }

        private int NextVisibleCol(int col, int step)
        {
            for (int c = col + step; c >= FixedColCount && c < m_cols.Count; c += step)
            {
                if (m_cols[c].Visible)
                {
                    return c;
                }
            }
            return -1;
        }

        private int EdgeCol(bool last)
        {
            return last ? NextVisibleCol(m_cols.Count, -1) : NextVisibleCol(FixedColCount - 1, 1);
        }

        /// <summary>
        /// Moves the cursor (or, when extending, the selection's far corner) by rows and visible
        /// columns, staying inside the scrollable cells.
        /// </summary>
        private void Navigate(int rows, int cols, bool extend)
        {
            // In this stub only the Default mode lets Shift extend the selection. In C1FlexGrid,
            // CellRange mode lets the user extend a block of cells as well.
            extend &= SelectionMode == SelectionModeEnum.Default;
            int row = extend ? m_rowSel : m_row;
            int col = extend ? m_colSel : m_col;
            if (m_rows.Count <= FixedRowCount || EdgeCol(false) < 0)
            {
                return;
            }
            row = Math.Max(FixedRowCount, Math.Min(m_rows.Count - 1, row + rows));
            if (col < FixedColCount || !m_cols[col].Visible)
            {
                col = EdgeCol(false);
            }
            for (int i = 0; i < Math.Abs(cols); i++)
            {
                int next = NextVisibleCol(col, Math.Sign(cols));
                if (next < 0)
                {
                    break;
                }
                col = next;
            }
            if (extend)
            {
                SetSelection(m_row, m_col, row, col);
            }
            else
            {
                SetSelection(row, col, row, col);
            }
        }

        /// <summary>
        /// What Enter and Tab do: move down, or across wrapping to the next row (and out of the
        /// grid after the last cell).
        /// </summary>
        private void MoveByAction(KeyActionEnum action, bool back)
        {
            if (action == KeyActionEnum.MoveDown)
            {
                Navigate(back ? -1 : 1, 0, false);
            }
            else if (action == KeyActionEnum.MoveAcross || action == KeyActionEnum.MoveAcrossOut)
            {
                int step = back ? -1 : 1;
                int col = m_col < FixedColCount ? -1 : NextVisibleCol(m_col, step);
                int row = Math.Max(m_row, FixedRowCount);
                if (col < 0)
                {
                    row = m_col < FixedColCount ? row : row + step;
                    col = EdgeCol(back);
                }
                if (row >= FixedRowCount && row < m_rows.Count && col >= 0)
                {
                    SetSelection(row, col, row, col);
                }
                else if (action == KeyActionEnum.MoveAcrossOut && Parent != null)
                {
                    Parent.SelectNextControl(this, !back, true, true, true);
                }
            }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = DataArea;
            g.SetClip(area);
            int rowHeight = RowHeight;
            List<int> cols = new List<int>();
            for (int c = 0; c < FixedColCount; c++)
            {
                cols.Add(c);
            }
            int x = FixedWidth;
            for (int c = m_leftCol; c < m_cols.Count && x < area.Right; c++)
            {
                cols.Add(c);
                x += ColWidth(c);
            }
            List<int> rows = new List<int>();
            for (int r = 0; r < FixedRowCount; r++)
            {
                rows.Add(r);
            }
            for (int r = m_topRow, y = FixedRowCount * rowHeight; r < m_rows.Count && y < area.Bottom; r++, y += rowHeight)
            {
                rows.Add(r);
            }
            CellRange selection = Selection;
            // In this stub only WithFocus hides the selection; with Never it is still drawn. In
            // C1FlexGrid, Never shows no highlight at all.
            bool showSelection = HighLight != HighLightEnum.WithFocus || ContainsFocus;
            using (Pen gridPen = new Pen(SystemColors.ControlLight))
            using (Pen fixedPen = new Pen(SystemColors.ControlDark))
            {
                foreach (int r in rows)
                {
                    foreach (int c in cols)
                    {
                        if (r >= m_rows.Count || c >= m_cols.Count)
                        {
                            break;
                        }
                        Rectangle cell = new Rectangle(ColLeft(c), RowTopInView(r), ColWidth(c), rowHeight);
                        if (cell.Width > 0)
                        {
                            bool selected = showSelection && (selection.Contains(r, c) || m_rows[r].Selected);
                            DrawCell(g, r, c, cell, selected, gridPen, fixedPen);
                        }
                    }
                }
            }
        }

        private void DrawCell(Graphics g, int row, int col, Rectangle cell, bool selected, Pen gridPen, Pen fixedPen)
        {
            bool isFixed = row < FixedRowCount || col < FixedColCount;
            selected &= !isFixed;
            Color back = isFixed ? SystemColors.Control : (selected ? SystemColors.Highlight : BackColor);
            Color fore = selected ? SystemColors.HighlightText : ForeColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, cell);
            }
            Pen pen = isFixed ? fixedPen : gridPen;
            g.DrawLine(pen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
            g.DrawLine(pen, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);

            Rectangle content = Rectangle.Inflate(cell, -2, 0);
            Column column = m_cols[col];
            Image image = Row.Get(m_rows[row].m_images, col);
            if (image != null)
            {
                int ix = column.ImageAlign == ImageAlignEnum.RightCenter ? content.Right - image.Width : content.Left;
                g.DrawImage(image, ix, cell.Top + (cell.Height - image.Height) / 2, image.Width, image.Height);
                content.Width -= image.Width;
                if (column.ImageAlign != ImageAlignEnum.RightCenter)
                {
                    content.X += image.Width;
                }
            }

            object value = GetData(row, col);
            if (value is bool)
            {
                int size = Math.Min(13, cell.Height - 2);
                ControlPaint.DrawCheckBox(g, cell.Left + (cell.Width - size) / 2, cell.Top + (cell.Height - size) / 2, size, size,
                    (bool)value ? ButtonState.Checked : ButtonState.Normal);
            }
            else if (value != null)
            {
                TextAlignEnum align = column.TextAlign;
                CellStyle style = EditStyleAt(row, col);
                if (isFixed && column.TextAlignFixedSet)
                {
                    align = column.TextAlignFixed;
                }
                else if (!isFixed && style != null && style.TextAlignSet)
                {
                    align = style.TextAlign;
                }
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
                if (align == TextAlignEnum.CenterCenter)
                {
                    flags |= TextFormatFlags.HorizontalCenter;
                }
                else if (align == TextAlignEnum.RightCenter || (align == TextAlignEnum.GeneralCenter && IsNumber(value)))
                {
                    flags |= TextFormatFlags.Right;
                }
                TextRenderer.DrawText(g, DisplayText(row, col), Font, content, fore, flags);
            }

            if (!isFixed && row == m_row && col == m_col && Focused)
            {
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(cell, -1, -1));
            }
            m_errors.Remove(CellKey(row, col));
            if (!isFixed && ShowErrors && GetCellErrorInfo != null)
            {
                GetErrorInfoEventArgs args = new GetErrorInfoEventArgs(row, col);
                GetCellErrorInfo(this, args);
                if (!string.IsNullOrEmpty(args.ErrorText) && IsCellValid(row, col))
                {
                    m_errors[CellKey(row, col)] = args.ErrorText;
                    Point[] corner = { new Point(cell.Left, cell.Top), new Point(cell.Left + 7, cell.Top), new Point(cell.Left, cell.Top + 7) };
                    g.FillPolygon(Brushes.Red, corner);
                }
            }
        }

        private static long CellKey(int row, int col)
        {
            return ((long)row << 32) | (uint)col;
        }

        /// <summary>
        /// Fits each column to its widest text (looking at up to the first thousand rows).
        /// </summary>
        public void AutoSizeCols()
        {
            for (int c = 0; c < m_cols.Count; c++)
            {
                if (!m_cols[c].Visible)
                {
                    continue;
                }
                int width = 20;
                for (int r = 0; r < m_rows.Count && r < 1000; r++)
                {
                    width = Math.Max(width, TextRenderer.MeasureText(DisplayText(r, c), Font).Width + 8);
                }
                m_cols[c].Width = width;
            }
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!ContainsFocus)
            {
                Focus();
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int row;
            int col;
            CellAt(e.Location, out row, out col);
            if (row < 0 || col < 0)
            {
                return;
            }
            int firstRow = FixedRowCount < m_rows.Count ? FixedRowCount : row;
            int firstCol = EdgeCol(false) >= 0 ? EdgeCol(false) : col;
            if (row < FixedRowCount && col >= FixedColCount)
            {
                SetSelection(firstRow, col, m_rows.Count - 1, col);
            }
            else if (col < FixedColCount && row >= FixedRowCount)
            {
                SetSelection(row, firstCol, row, m_cols.Count - 1);
            }
            else if (row == m_row && col == m_col && row >= FixedRowCount && col >= FixedColCount && (ModifierKeys & Keys.Shift) == 0)
            {
                StartEditing(row, col, null);
            }
            else if ((ModifierKeys & Keys.Shift) != 0 && SelectionMode == SelectionModeEnum.Default && m_row >= 0)
            {
                SetSelection(m_row, m_col, row, col);
            }
            else
            {
                SetSelection(row, col, row, col);
                m_mouseSelecting = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int row;
            int col;
            CellAt(e.Location, out row, out col);
            if (m_mouseSelecting && e.Button == MouseButtons.Left && SelectionMode == SelectionModeEnum.Default &&
                row >= FixedRowCount && col >= FixedColCount && (row != m_rowSel || col != m_colSel))
            {
                SetSelection(m_row, m_col, row, col);
            }
            string tip;
            if (row < 0 || col < 0 || !m_errors.TryGetValue(CellKey(row, col), out tip))
            {
                tip = null;
            }
            if (tip != m_tipText)
            {
                m_tipText = tip;
                m_toolTip.SetToolTip(this, tip);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_mouseSelecting = false;
            base.OnMouseUp(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (m_editor == null && IsCellValid(m_row, m_col))
            {
                StartEditing(m_row, m_col, null);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            FinishEditing();
            m_topRow -= Math.Sign(e.Delta) * 3;
            UpdateScrollBars();
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Enter:
                    return true;
                case Keys.Tab:
                    return KeyActionTab != KeyActionEnum.None;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            bool handled = true;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    Navigate(-1, 0, e.Shift);
                    break;
                case Keys.Down:
                    Navigate(1, 0, e.Shift);
                    break;
                case Keys.Left:
                    Navigate(0, -1, e.Shift);
                    break;
                case Keys.Right:
                    Navigate(0, 1, e.Shift);
                    break;
                case Keys.PageUp:
                    Navigate(-FullRowsShown, 0, e.Shift);
                    break;
                case Keys.PageDown:
                    Navigate(FullRowsShown, 0, e.Shift);
                    break;
                case Keys.Home:
                    Navigate(e.Control ? -m_rows.Count : 0, -m_cols.Count, e.Shift);
                    break;
                case Keys.End:
                    Navigate(e.Control ? m_rows.Count : 0, m_cols.Count, e.Shift);
                    break;
                case Keys.Enter:
                    MoveByAction(KeyActionEnter, e.Shift);
                    break;
                case Keys.Tab:
                    MoveByAction(KeyActionTab, e.Shift);
                    break;
                case Keys.F2:
                    StartEditing(m_row, m_col, null);
                    break;
                case Keys.Space:
                    handled = IsCellValid(m_row, m_col) && GetData(m_row, m_col) is bool && StartEditing(m_row, m_col, null);
                    break;
                case Keys.C:
                case Keys.Insert:
                    handled = e.Control && AutoClipboard;
                    if (handled && Clip.Length > 0)
                    {
                        Clipboard.SetText(Clip);
                    }
                    break;
                case Keys.V:
                    handled = e.Control && AutoClipboard && AllowEditing;
                    if (handled)
                    {
                        Paste(Clipboard.GetText());
                    }
                    break;
                default:
                    handled = false;
                    break;
            }
            if (handled)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && m_editor == null && IsCellValid(m_row, m_col))
            {
                e.Handled = StartEditing(m_row, m_col, e.KeyChar.ToString());
            }
        }

        /// <summary>
        /// Puts tab and line separated text into the cells from the cursor on.
        /// </summary>
        private void Paste(string text)
        {
            if (string.IsNullOrEmpty(text) || !IsCellValid(m_row, m_col))
            {
                return;
            }
            string[] lines = text.TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            for (int i = 0; i < lines.Length && m_row + i < m_rows.Count; i++)
            {
                string[] cells = lines[i].Split('\t');
                int col = m_col;
                foreach (string cell in cells)
                {
                    while (col < m_cols.Count && !m_cols[col].Visible)
                    {
                        col++;
                    }
                    if (col >= m_cols.Count)
                    {
                        break;
                    }
                    if (CanEdit(m_row + i, col))
                    {
                        SetData(m_row + i, col, cell.Length == 0 ? null : cell, true);
                        m_rows.CommitNewRow(m_row + i);
                    }
                    col++;
                }
            }
            OnStructureChanged();
        }

        #endregion

        #region Editing

        private bool CanEdit(int row, int col)
        {
            return AllowEditing && IsCellValid(row, col) && row >= FixedRowCount && col >= FixedColCount && m_cols[col].AllowEditing && m_cols[col].Visible;
        }

        /// <summary>
        /// Opens the cell's editor: the style's own control, a list for a combo list, or a text
        /// box. A check box cell is toggled at once.
        /// </summary>
        private bool StartEditing(int row, int col, string typed)
        {
            FinishEditing();
            if (!CanEdit(row, col))
            {
                return false;
            }
            ShowCell(row, col);
            object value = GetData(row, col);
            CellStyle style = EditStyleAt(row, col);
            if (value is bool || (value == null && DataTypeAt(row, col) == typeof(bool)))
            {
                if (typed == null)
                {
                    SetData(row, col, !(value is bool && (bool)value), false);
                    CommitEdit(row, col);
                }
                return typed == null;
            }
            Control editor;
            if (style != null && style.Editor != null)
            {
                editor = style.Editor;
                SetEditorValue(editor, value);
                if (typed != null)
                {
                    editor.Text = typed;
                }
            }
            else if (style != null && !string.IsNullOrEmpty(style.ComboList))
            {
                if (m_comboEditor == null)
                {
                    m_comboEditor = new CellComboBox();
                    m_comboEditor.SelectionChangeCommitted += (s, e) => FinishEditing();
                }
                m_comboEditor.Items.Clear();
                foreach (string item in style.ComboList.Split('|'))
                {
                    if (item.Length > 0)
                    {
                        m_comboEditor.Items.Add(item);
                    }
                }
                m_comboEditor.Text = typed ?? DisplayText(row, col);
                editor = m_comboEditor;
            }
            else
            {
                if (m_textEditor == null)
                {
                    m_textEditor = new CellTextBox();
                    m_textEditor.BorderStyle = BorderStyle.None;
                }
                m_textEditor.Text = typed ?? (value is DateTime || IsNumber(value) ? Convert.ToString(value, CultureInfo.CurrentCulture) : DisplayText(row, col));
                editor = m_textEditor;
            }
            HookEditor(editor);
            m_editor = editor;
            m_editRow = row;
            m_editCol = col;
            if (editor.Parent != this)
            {
                Controls.Add(editor);
            }
            editor.Font = Font;
            PlaceEditor();
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
            TextBoxBase box = editor as TextBoxBase;
            if (box != null)
            {
                if (typed != null)
                {
                    box.SelectionStart = box.TextLength;
                }
                else
                {
                    box.SelectAll();
                }
            }
            if (editor == m_comboEditor && typed != null)
            {
                // The typed key stays: the combo selected its text on taking the focus, and the
                // next key would replace it.
                m_comboEditor.Select(m_comboEditor.Text.Length, 0);
            }
            else if (editor == m_comboEditor)
            {
                m_comboEditor.DroppedDown = true;
            }
            return true;
        }

        private void PlaceEditor()
        {
            if (m_editor != null)
            {
                Rectangle cell = GetCellRect(m_editRow, m_editCol, false);
                m_editor.Bounds = Rectangle.Intersect(cell, DataArea);
            }
        }

        /// <summary>
        /// Ends an edit in progress, storing the editor's value and raising AfterEdit.
        /// </summary>
        public void FinishEditing()
        {
            FinishEditing(false);
        }

        private void FinishEditing(bool cancel)
        {
            if (m_editor == null)
            {
                return;
            }
            Control editor = m_editor;
            int row = m_editRow;
            int col = m_editCol;
            m_editor = null;
            m_editRow = -1;
            m_editCol = -1;
            object value = null;
            bool store = !cancel && IsCellValid(row, col);
            if (store)
            {
                value = ReadEditor(editor);
            }
            if (editor.ContainsFocus)
            {
                Focus();
            }
            editor.Visible = false;
            if (store)
            {
                string text = value as string;
                object result;
                if (text != null && text.Trim().Length == 0)
                {
                    result = null;
                }
                else if (!TryCoerce(value, DataTypeAt(row, col), out result))
                {
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }
                SetData(row, col, result, false);
                CommitEdit(row, col);
            }
        }

        private void CommitEdit(int row, int col)
        {
            if (GetData(row, col) != null)
            {
                m_rows.CommitNewRow(row);
                OnStructureChanged();
            }
            if (AfterEdit != null)
            {
                AfterEdit(this, new RowColEventArgs(row, col));
            }
        }

        private void HookEditor(Control editor)
        {
            if (m_hookedEditors.Add(editor))
            {
                editor.PreviewKeyDown += EditorPreviewKeyDown;
                editor.KeyDown += EditorKeyDown;
                editor.Leave += EditorLeave;
            }
        }

        private void EditorPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (sender == m_editor && (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Escape))
            {
                e.IsInputKey = true;
            }
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (sender != m_editor || e.Handled)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    FinishEditing(true);
                    break;
                case Keys.Enter:
                    FinishEditing();
                    MoveByAction(KeyActionEnter, e.Shift);
                    break;
                case Keys.Tab:
                    FinishEditing();
                    MoveByAction(KeyActionTab == KeyActionEnum.None ? KeyActionEnum.MoveAcross : KeyActionTab, e.Shift);
                    break;
                case Keys.Up:
                case Keys.Down:
                    if (sender != m_textEditor)
                    {
                        return;
                    }
                    FinishEditing();
                    Navigate(e.KeyCode == Keys.Up ? -1 : 1, 0, false);
                    break;
                default:
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            if (sender == m_editor)
            {
                FinishEditing();
            }
        }

        /// <summary>
        /// Hands the cell value to an editor control that has a Value property, else its text.
        /// </summary>
        private void SetEditorValue(Control editor, object value)
        {
            PropertyInfo property = editor.GetType().GetProperty("Value", BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite)
            {
                try
                {
                    property.SetValue(editor, value);
                    return;
                }
                catch (TargetInvocationException)
                {
                }
                catch (ArgumentException)
                {
                }
            }
            editor.Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private object ReadEditor(Control editor)
        {
            if (editor == m_textEditor || editor == m_comboEditor)
            {
                return editor.Text;
            }
            Type type = editor.GetType();
            MethodInfo validate = type.GetMethod("ValidateText", BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            PropertyInfo property = type.GetProperty("Value", BindingFlags.Public | BindingFlags.Instance);
            try
            {
                if (validate != null)
                {
                    validate.Invoke(editor, null);
                }
                if (property != null && property.CanRead)
                {
                    object value = property.GetValue(editor);
                    return value is DBNull ? null : value;
                }
            }
            catch (TargetInvocationException)
            {
            }
            return editor.Text;
        }

        private sealed class CellTextBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.Tab:
                    case Keys.Escape:
                    case Keys.Up:
                    case Keys.Down:
                        return true;
                }
                return base.IsInputKey(keyData);
            }
        }

        private sealed class CellComboBox : ComboBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.Tab:
                    case Keys.Escape:
                        return true;
                }
                return base.IsInputKey(keyData);
            }
        }

        #endregion
    }
}
