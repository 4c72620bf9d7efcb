// Stand-in replacement for the commercial grid control, written from the program's callers
// (not from the vendor's library): the row, column and cell model, styles, ranges, event
// arguments and enumerations that the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util
{
    // The program imports this namespace but uses nothing from it.
    internal static class NamespaceHolder
    {
    }
}

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Each enumeration holds only the members the program uses, while C1FlexGrid's own
    /// enumerations have more; AggregateEnum there also has Sum and Count, for example.
    /// </summary>
    public enum AggregateEnum { Average, Std }
    public enum AllowDraggingEnum { None, Columns }
    public enum AllowFreezingEnum { None }
    public enum AllowMergingEnum { None, FixedOnly, Nodes }
    public enum AllowResizingEnum { None, Columns }
    public enum AllowSortingEnum { None }
    public enum ClipboardCopyModeEnum { DataOnly, DataAndRowHeaders }
    public enum FileFormatEnum { TextComma, TextTab, Excel }
    public enum HighLightEnum { Always, WithFocus }
    public enum ImageAlignEnum { LeftCenter, RightCenter }
    public enum KeyActionEnum { None, MoveDown, MoveAcross, MoveAcrossOut }
    public enum SelectionModeEnum { Default, Cell, Row }
    public enum ShowSortPositionEnum { None }
    public enum ShowThemedHeadersEnum { None, All, Columns, Rows, Vertical }
    public enum SortFlags { Ascending, Descending }
    public enum TextAlignEnum { GeneralCenter, LeftCenter, CenterCenter, RightCenter }
    public enum VisualStyle { Custom, Office2007Black, Office2010Blue }

    [Flags]
    public enum FileFlags
    {
        None = 0,
        IncludeFixedCells = 1,
        NoFreezing = 2,
        OpenXml = 4,
        SaveAppearance = 8,
        Workbook2007 = 16
    }

    [Flags]
    public enum PrintGridFlags
    {
        None = 0,
        FitToPageWidth = 1,
        ShowPageSetupDialog = 2,
        ShowPreviewDialog = 4
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void GetErrorInfoEventHandler(object sender, GetErrorInfoEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }
        public int Col { get; }
    }

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange)
        {
            OldRange = oldRange;
            NewRange = newRange;
        }

        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
    }

    public class GetErrorInfoEventArgs : EventArgs
    {
        public GetErrorInfoEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
            ErrorText = "";
        }

        public int Row { get; }
        public int Col { get; }
        public string ErrorText { get; set; }
    }

    public class HitTestInfo
    {
        internal HitTestInfo(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }
        public int Col { get; }
    }

    /// <summary>
    /// A block of cells, always held with TopRow <= BottomRow and LeftCol <= RightCol.
    /// </summary>
    public class CellRange
    {
        /// <summary>
        /// CellRange is a class in this stub, so copies share one object, a change to a field shows
        /// through every copy, and a variable of this type can be null. In C1FlexGrid, CellRange is
        /// a struct, which is copied on assignment.
        /// </summary>
        public int TopRow;
        public int LeftCol;
        public int BottomRow;
        public int RightCol;

        internal CellRange(int row1, int col1, int row2, int col2)
        {
            TopRow = Math.Min(row1, row2);
            BottomRow = Math.Max(row1, row2);
            LeftCol = Math.Min(col1, col2);
            RightCol = Math.Max(col1, col2);
        }

        internal bool Contains(int row, int col)
        {
            return row >= TopRow && row <= BottomRow && col >= LeftCol && col <= RightCol;
        }

        internal bool SameAs(CellRange other)
        {
            return TopRow == other.TopRow && BottomRow == other.BottomRow && LeftCol == other.LeftCol && RightCol == other.RightCol;
        }
    }

    /// <summary>
    /// A named style: how cells are typed, formatted, aligned and edited.
    /// </summary>
    public class CellStyle
    {
        private TextAlignEnum m_textAlign;

        internal CellStyle(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string ComboList { get; set; }
        public Type DataType { get; set; }
        public Control Editor { get; set; }
        public string Format { get; set; }
        internal bool TextAlignSet { get; private set; }

        public TextAlignEnum TextAlign
        {
            get { return m_textAlign; }
            set
            {
                m_textAlign = value;
                TextAlignSet = true;
            }
        }
    }

    public class CellStyleCollection
    {
        private readonly List<CellStyle> m_list = new List<CellStyle>();

        public CellStyle this[string name]
        {
            get { return m_list.Find(s => s.Name == name); }
        }

        public CellStyle Add(string name)
        {
            CellStyle style = this[name];
            if (style == null)
            {
                style = new CellStyle(name);
                m_list.Add(style);
            }
            return style;
        }

        internal IEnumerable<CellStyle> All
        {
            get { return m_list; }
        }
    }

    /// <summary>
    /// What rows and columns have in common.
    /// </summary>
    public abstract class RowCol
    {
        internal C1FlexGridBase m_grid;
        internal int m_index;
        private bool m_visible = true;
        private CellStyle m_style;
        private Type m_dataType;
        private string m_format;

        public int Index
        {
            get { return m_index; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                m_grid.OnLayoutChanged();
            }
        }

        public object UserData { get; set; }

        public CellStyle Style
        {
            get { return m_style; }
            set
            {
                m_style = value;
                m_grid.Invalidate();
            }
        }

        public Type DataType
        {
            get { return m_dataType; }
            set
            {
                m_dataType = value;
                m_grid.Invalidate();
            }
        }

        public string Format
        {
            get { return m_format; }
            set
            {
                m_format = value;
                m_grid.Invalidate();
            }
        }

        public abstract string Caption { get; set; }
        public abstract object this[int index] { get; set; }
    }

    public class Row : RowCol
    {
        internal object[] m_data;
        internal CellStyle[] m_styles;
        internal Image[] m_images;
        internal object[] m_userData;
        internal bool m_isNew;
        private bool m_selected;

        internal Row(C1FlexGridBase grid)
        {
            m_grid = grid;
        }

        public bool IsNew
        {
            get { return m_isNew; }
        }

        public bool AllowMerging { get; set; }

        public bool Selected
        {
            get { return m_selected; }
            set
            {
                m_selected = value;
                m_grid.Invalidate();
            }
        }

        /// <summary>
        /// Position of the row from the top of the whole grid, in pixels.
        /// </summary>
        public int Top
        {
            // Every row counts as RowHeight tall here, hidden rows included. In C1FlexGrid, each
            // row can have its own height.
            get { return m_index * m_grid.RowHeight; }
        }

        public override object this[int col]
        {
            get { return m_grid.GetData(m_index, col); }
            set { m_grid.SetData(m_index, col, value, true); }
        }

        public object this[string colName]
        {
            get { return m_grid.GetData(m_index, m_grid.ColumnIndex(colName)); }
            set { m_grid.SetData(m_index, m_grid.ColumnIndex(colName), value, true); }
        }

        /// <summary>
        /// The row's caption is its cell in the first column.
        /// </summary>
        public override string Caption
        {
            get { return m_grid.Cols.Count > 0 ? Convert.ToString(m_grid.GetData(m_index, 0)) : ""; }
            set
            {
                if (m_grid.Cols.Count > 0)
                {
                    m_grid.SetData(m_index, 0, value, false);
                }
            }
        }

        internal static T Get<T>(T[] array, int index)
        {
            return array != null && index < array.Length ? array[index] : default(T);
        }

        internal static void Put<T>(ref T[] array, int index, T value)
        {
            if (array == null || index >= array.Length)
            {
                if (value == null)
                {
                    return;
                }
                Array.Resize(ref array, Math.Max(index + 1, array == null ? 4 : array.Length * 2));
            }
            array[index] = value;
        }

        internal void ClearCells()
        {
            m_data = null;
            m_styles = null;
            m_images = null;
            m_userData = null;
        }

        internal void RemoveCells(int index, int count)
        {
            Shift(m_data, index, count);
            Shift(m_styles, index, count);
            Shift(m_images, index, count);
            Shift(m_userData, index, count);
        }

        private static void Shift<T>(T[] array, int index, int count)
        {
            if (array == null || index >= array.Length)
            {
                return;
            }
            int moved = Math.Max(0, array.Length - index - count);
            if (moved > 0)
            {
                Array.Copy(array, index + count, array, index, moved);
            }
            Array.Clear(array, index + moved, array.Length - index - moved);
        }
    }

    public class Column : RowCol
    {
        private string m_caption = "";
        private int m_width = -1;

        internal Column(C1FlexGridBase grid)
        {
            m_grid = grid;
            Name = "";
            AllowEditing = true;
        }

        public string Name { get; set; }
        public bool AllowEditing { get; set; }
        public ImageAlignEnum ImageAlign { get; set; }
        public TextAlignEnum TextAlign { get; set; }
        internal bool TextAlignFixedSet { get; private set; }
        private TextAlignEnum m_textAlignFixed;

        public TextAlignEnum TextAlignFixed
        {
            get { return m_textAlignFixed; }
            set
            {
                m_textAlignFixed = value;
                TextAlignFixedSet = true;
            }
        }

        /// <summary>
        /// Width in pixels; the columns' default size until set.
        /// </summary>
        public int Width
        {
            get { return m_width >= 0 ? m_width : m_grid.Cols.DefaultSize; }
            set
            {
                m_width = Math.Max(0, value);
                m_grid.OnLayoutChanged();
            }
        }

        public override object this[int row]
        {
            get { return m_grid.GetData(row, m_index); }
            set { m_grid.SetData(row, m_index, value, true); }
        }

        /// <summary>
        /// The column's caption is its cell in the first row (kept aside while the grid has no
        /// rows).
        /// </summary>
        public override string Caption
        {
            get { return m_grid.Rows.Count > 0 ? Convert.ToString(m_grid.GetData(0, m_index)) : m_caption; }
            set
            {
                m_caption = value ?? "";
                if (m_grid.Rows.Count > 0)
                {
                    m_grid.SetData(0, m_index, value, false);
                }
            }
        }
    }

    public abstract class RowColCollection : IEnumerable
    {
        internal readonly C1FlexGridBase m_grid;
        private int m_fixed = 1;
        private int m_defaultSize;

        internal RowColCollection(C1FlexGridBase grid, int defaultSize)
        {
            m_grid = grid;
            m_defaultSize = defaultSize;
        }

        public int DefaultSize
        {
            get { return m_defaultSize; }
            set
            {
                m_defaultSize = Math.Max(1, value);
                m_grid.OnLayoutChanged();
            }
        }

        public int Fixed
        {
            get { return m_fixed; }
            set
            {
                m_fixed = Math.Max(0, value);
                m_grid.OnStructureChanged();
            }
        }

        /// <summary>
        /// Frozen is only stored in this stub and changes nothing on screen. In C1FlexGrid, frozen
        /// rows or columns stay in view while the rest of the grid scrolls.
        /// </summary>
        public int Frozen { get; set; }

        public abstract int Count { get; set; }

        public abstract IEnumerator GetEnumerator();
    }

    public class RowCollection : RowColCollection
    {
        private readonly List<Row> m_list = new List<Row>();
        private Row m_newRow;

        internal RowCollection(C1FlexGridBase grid) : base(grid, 17)
        {
        }

        public Row this[int index]
        {
            get { return m_list[index]; }
        }

        /// <summary>
        /// Number of rows, including the fixed rows and the new-row placeholder. Setting it
        /// keeps the placeholder after the requested rows.
        /// </summary>
        public override int Count
        {
            get { return m_list.Count; }
            set
            {
                DropNewRow();
                int count = Math.Max(0, value);
                if (count < m_list.Count)
                {
                    RemoveAt(count, m_list.Count - count);
                }
                while (m_list.Count < count)
                {
                    InsertAt(m_list.Count);
                }
                m_grid.OnStructureChanged();
            }
        }

        /// <summary>
        /// Adds a row before the new-row placeholder, or at the end.
        /// </summary>
        public Row Add()
        {
            Row row = InsertAt(m_newRow != null ? m_newRow.Index : m_list.Count);
            m_grid.OnStructureChanged();
            return row;
        }

        public Row Insert(int index)
        {
            Row row = InsertAt(index);
            m_grid.OnStructureChanged();
            return row;
        }

        public void Remove(int index)
        {
            RemoveRange(index, 1);
        }

        public void RemoveRange(int index, int count)
        {
            RemoveAt(index, count);
            m_grid.OnStructureChanged();
        }

        public override IEnumerator GetEnumerator()
        {
            return new List<Row>(m_list).GetEnumerator();
        }

        internal IEnumerable<Row> All
        {
            get { return m_list; }
        }

        /// <summary>
        /// Keeps one placeholder row at the end while new rows may be added.
        /// </summary>
        internal void UpdateNewRow(bool allowAddNew)
        {
            if (m_newRow != null && (m_newRow.m_index < 0 || m_newRow.m_index != m_list.Count - 1))
            {
                m_newRow.m_isNew = false;
                m_newRow = null;
            }
            if (allowAddNew && m_newRow == null)
            {
                m_newRow = InsertAt(m_list.Count);
                m_newRow.m_isNew = true;
            }
            else if (!allowAddNew)
            {
                DropNewRow();
            }
        }

        /// <summary>
        /// Turns the placeholder into an ordinary row once something is entered in it.
        /// </summary>
        internal void CommitNewRow(int index)
        {
            if (m_newRow != null && m_newRow.m_index == index)
            {
                m_newRow.m_isNew = false;
                m_newRow = null;
            }
        }

        private void DropNewRow()
        {
            if (m_newRow != null)
            {
                if (m_newRow.m_index >= 0)
                {
                    RemoveAt(m_newRow.m_index, 1);
                }
                m_newRow = null;
            }
        }

        private Row InsertAt(int index)
        {
            Row row = new Row(m_grid);
            m_list.Insert(index, row);
            Renumber(index);
            return row;
        }

        private void RemoveAt(int index, int count)
        {
            count = Math.Min(count, m_list.Count - index);
            if (count <= 0)
            {
                return;
            }
            for (int i = index; i < index + count; i++)
            {
                m_list[i].m_index = -1;
            }
            m_list.RemoveRange(index, count);
            Renumber(index);
        }

        internal void Reorder(int index, List<Row> rows)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                m_list[index + i] = rows[i];
            }
            Renumber(index);
        }

        private void Renumber(int from)
        {
            for (int i = from; i < m_list.Count; i++)
            {
                m_list[i].m_index = i;
            }
        }
    }

    public class ColumnCollection : RowColCollection
    {
        private readonly List<Column> m_list = new List<Column>();

        internal ColumnCollection(C1FlexGridBase grid) : base(grid, 75)
        {
        }

        public Column this[int index]
        {
            get { return m_list[index]; }
        }

        /// <summary>
        /// The first column with this name, or null.
        /// </summary>
        public Column this[string name]
        {
            get { return m_list.Find(c => c.Name == name); }
        }

        public override int Count
        {
            get { return m_list.Count; }
            set
            {
                int count = Math.Max(0, value);
                if (count < m_list.Count)
                {
                    RemoveRange(count, m_list.Count - count);
                }
                else
                {
                    Add(count - m_list.Count);
                }
            }
        }

        public Column Add()
        {
            Column col = new Column(m_grid);
            col.m_index = m_list.Count;
            m_list.Add(col);
            m_grid.OnStructureChanged();
            return col;
        }

        public void Add(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Column col = new Column(m_grid);
                col.m_index = m_list.Count;
                m_list.Add(col);
            }
            m_grid.OnStructureChanged();
        }

        public void Remove(int index)
        {
            RemoveRange(index, 1);
        }

        public void RemoveRange(int index, int count)
        {
            count = Math.Min(count, m_list.Count - index);
            if (count <= 0)
            {
                return;
            }
            m_grid.RemoveColumnCells(index, count);
            for (int i = index; i < index + count; i++)
            {
                m_list[i].m_index = -1;
            }
            m_list.RemoveRange(index, count);
            for (int i = index; i < m_list.Count; i++)
            {
                m_list[i].m_index = i;
            }
            m_grid.OnStructureChanged();
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        public override IEnumerator GetEnumerator()
        {
            return new List<Column>(m_list).GetEnumerator();
        }
    }
}
