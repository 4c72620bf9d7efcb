// Stand-in replacement for the commercial grid control, written from the program's callers
// (not from the vendor's library): the designer's column description, text, workbook and XML
// files, and printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        #region Designer column description

        private void ApplyColumnInfo(string info)
        {
            if (string.IsNullOrEmpty(info))
            {
                return;
            }
            int start = info.IndexOf("Columns:", StringComparison.Ordinal);
            string[] numbers = (start < 0 ? info : info.Substring(0, start)).Split(',');
            int number;
            if (int.TryParse(numbers[0].Trim(), out number))
            {
                m_cols.Count = number;
            }
            if (numbers.Length > 1 && int.TryParse(numbers[1].Trim(), out number))
            {
                m_cols.Fixed = number;
            }
            if (start < 0)
            {
                return;
            }
            string body = info.Substring(start + "Columns:".Length);
            int i = 0;
            while (i < body.Length)
            {
                int brace = body.IndexOf('{', i);
                if (brace < 0)
                {
                    break;
                }
                int index;
                bool valid = int.TryParse(body.Substring(i, brace - i).Trim(), out index) && index >= 0 && index < m_cols.Count;
                i = brace + 1;
                while (i < body.Length && body[i] != '}')
                {
                    int colon = body.IndexOf(':', i);
                    if (colon < 0)
                    {
                        i = body.Length;
                        break;
                    }
                    string key = body.Substring(i, colon - i).Trim();
                    i = colon + 1;
                    string value = ReadInfoValue(body, ref i);
                    if (valid)
                    {
                        ApplyColumnSetting(m_cols[index], key, value);
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Reads one value up to ';' (consumed) or '}' (left); double quotes enclose text that
        /// may hold those characters, and "" stands for a quote inside them.
        /// </summary>
        private static string ReadInfoValue(string body, ref int i)
        {
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            while (i < body.Length)
            {
                char ch = body[i];
                if (quoted)
                {
                    if (ch == '"' && i + 1 < body.Length && body[i + 1] == '"')
                    {
                        value.Append('"');
                        i++;
                    }
                    else if (ch == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        value.Append(ch);
                    }
                }
                else if (ch == '"')
                {
                    quoted = true;
                }
                else if (ch == ';')
                {
                    i++;
                    break;
                }
                else if (ch == '}')
                {
                    break;
                }
                else
                {
                    value.Append(ch);
                }
                i++;
            }
            return value.ToString();
        }

        private static void ApplyColumnSetting(Column col, string key, string value)
        {
            int width;
            bool flag;
            TextAlignEnum align;
            switch (key)
            {
                case "Name":
                    col.Name = value;
                    break;
                case "Caption":
                    col.Caption = value;
                    break;
                case "DataType":
                    col.DataType = FindType(value);
                    break;
                case "Format":
                    col.Format = value;
                    break;
                case "Width":
                    if (int.TryParse(value, NumberStyles.Integer, Invariant, out width))
                    {
                        col.Width = width;
                    }
                    break;
                case "AllowEditing":
                    if (bool.TryParse(value, out flag))
                    {
                        col.AllowEditing = flag;
                    }
                    break;
                case "Visible":
                    if (bool.TryParse(value, out flag))
                    {
                        col.Visible = flag;
                    }
                    break;
                case "TextAlign":
                    if (Enum.TryParse(value, out align))
                    {
                        col.TextAlign = align;
                    }
                    break;
            }
        }

        private static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Type type = Type.GetType(name, false);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = type ?? assembly.GetType(name, false);
            }
            return type;
        }

        #endregion

        #region Text and workbook files

        /// <summary>
        /// Fills the grid from file records. With IncludeFixedCells the records start at the
        /// first row and column, otherwise below and right of the fixed cells. Each value is
        /// converted to its cell's data type where it can be; the row count follows the file
        /// and the columns grow to fit it.
        /// </summary>
        private void Fill(List<object[]> records, FileFlags flags)
        {
            FinishEditing(true);
            bool all = (flags & FileFlags.IncludeFixedCells) != 0;
            int row0 = all ? 0 : FixedRowCount;
            int col0 = all ? 0 : FixedColCount;
            int width = 0;
            foreach (object[] record in records)
            {
                width = Math.Max(width, record.Length);
            }
            m_suspendPaint++;
            try
            {
                m_rows.Count = Math.Min(row0, m_rows.Count);
                m_cols.Count = Math.Max(m_cols.Count, col0 + width);
                m_rows.Count = row0 + records.Count;
                for (int i = 0; i < records.Count; i++)
                {
                    for (int j = 0; j < records[i].Length; j++)
                    {
                        object value = records[i][j];
                        SetData(row0 + i, col0 + j, "".Equals(value) ? null : value, true);
                    }
                }
            }
            finally
            {
                m_suspendPaint--;
            }
            m_topRow = 0;
            m_leftCol = 0;
            OnStructureChanged();
        }

        /// <summary>
        /// The rows and columns a file holds: all, or only those past the fixed cells. The
        /// new-row placeholder is never written.
        /// </summary>
        private void FileRange(FileFlags flags, out int row0, out int rowEnd, out int col0)
        {
            bool all = (flags & FileFlags.IncludeFixedCells) != 0;
            row0 = all ? 0 : FixedRowCount;
            col0 = all ? 0 : FixedColCount;
            rowEnd = m_rows.Count;
            if (rowEnd > row0 && m_rows[rowEnd - 1].IsNew)
            {
                rowEnd--;
            }
        }

        /// <summary>
        /// A cell as written to a text file: as shown, except that dates keep their full
        /// date and time so that the file loads back.
        /// </summary>
        private string FileText(int row, int col)
        {
            object value = GetData(row, col);
            return value is DateTime ? ((DateTime)value).ToString(CultureInfo.CurrentCulture) : DisplayText(row, col);
        }

        public void SaveGrid(string fileName, FileFormatEnum format, FileFlags flags)
        {
            if (format == FileFormatEnum.Excel)
            {
                SaveExcel(fileName, flags);
                return;
            }
            FinishEditing();
            char separator = format == FileFormatEnum.TextTab ? '\t' : ',';
            int row0;
            int rowEnd;
            int col0;
            FileRange(flags, out row0, out rowEnd, out col0);
            StringBuilder text = new StringBuilder();
            for (int r = row0; r < rowEnd; r++)
            {
                for (int c = col0; c < m_cols.Count; c++)
                {
                    if (c > col0)
                    {
                        text.Append(separator);
                    }
                    string cell = FileText(r, c);
                    if (cell.IndexOf(separator) >= 0 || cell.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
                    {
                        cell = "\"" + cell.Replace("\"", "\"\"") + "\"";
                    }
                    text.Append(cell);
                }
                text.Append("\r\n");
            }
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(true));
        }

        public void LoadGrid(string fileName, FileFormatEnum format, FileFlags flags)
        {
            if (format == FileFormatEnum.Excel)
            {
                LoadExcel(fileName, flags);
                return;
            }
            char separator = format == FileFormatEnum.TextTab ? '\t' : ',';
            Fill(ParseText(ReadText(fileName), separator), flags);
        }

        /// <summary>
        /// Reads a text file as Unicode when it has a byte order mark or is valid UTF-8, and as
        /// the Western code page otherwise.
        /// </summary>
        private static string ReadText(string fileName)
        {
            byte[] bytes;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                bytes = copy.ToArray();
            }
            if (bytes.Length >= 2 && ((bytes[0] == 0xEF && bytes[1] == 0xBB) || (bytes[0] == 0xFF && bytes[1] == 0xFE) || (bytes[0] == 0xFE && bytes[1] == 0xFF)))
            {
                using (StreamReader reader = new StreamReader(new MemoryStream(bytes), true))
                {
                    return reader.ReadToEnd();
                }
            }
            try
            {
                return new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(1252).GetString(bytes);
            }
        }

        /// <summary>
        /// Splits text into records and fields; a field may be enclosed in double quotes.
        /// </summary>
        private static List<object[]> ParseText(string text, char separator)
        {
            List<object[]> records = new List<object[]>();
            List<object> fields = new List<object>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (quoted)
                {
                    if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (ch == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(ch);
                    }
                }
                else if (ch == '"' && field.Length == 0)
                {
                    quoted = true;
                }
                else if (ch == separator)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (ch == '\r' || ch == '\n')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    records.Add(fields.ToArray());
                    fields.Clear();
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                }
                else
                {
                    field.Append(ch);
                }
            }
            if (field.Length > 0 || fields.Count > 0)
            {
                fields.Add(field.ToString());
                records.Add(fields.ToArray());
            }
            return records;
        }

        public void SaveExcel(string fileName, FileFlags flags)
        {
            SaveExcel(fileName, null, flags);
        }

        /// <summary>
        /// Writes the grid as a worksheet (.xlsx when asked for by the flags or the extension,
        /// else .xls). A named sheet replaces the sheet of that name in an existing workbook
        /// and keeps its other sheets.
        /// </summary>
        public void SaveExcel(string fileName, string sheetName, FileFlags flags)
        {
            FinishEditing();
            bool openXml = (flags & (FileFlags.Workbook2007 | FileFlags.OpenXml)) != 0 ||
                string.Equals(Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase);
            IWorkbook book = null;
            if (sheetName != null && File.Exists(fileName))
            {
                try
                {
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        book = WorkbookFactory.Create(stream);
                    }
                }
                catch (Exception)
                {
                    // Not a workbook that can be read: it is replaced by a new one.
                    book = null;
                }
                if (book != null && (book is XSSFWorkbook) != openXml)
                {
                    book = null;
                }
            }
            if (book == null)
            {
                book = openXml ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            }
            string name = WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName);
            ISheet old = book.GetSheet(name);
            if (old != null)
            {
                book.RemoveSheetAt(book.GetSheetIndex(old));
            }
            ISheet sheet = book.CreateSheet(name);
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("m/d/yyyy h:mm:ss");
            int row0;
            int rowEnd;
            int col0;
            FileRange(flags, out row0, out rowEnd, out col0);
            for (int r = row0; r < rowEnd; r++)
            {
                IRow sheetRow = sheet.CreateRow(r - row0);
                for (int c = col0; c < m_cols.Count; c++)
                {
                    object value = GetData(r, c);
                    if (value == null)
                    {
                        continue;
                    }
                    ICell cell = sheetRow.CreateCell(c - col0);
                    double number = IsNumber(value) ? Convert.ToDouble(value, Invariant) : double.NaN;
                    if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                    }
                    else if (value is bool)
                    {
                        cell.SetCellValue((bool)value);
                    }
                    else if (!double.IsNaN(number) && !double.IsInfinity(number))
                    {
                        cell.SetCellValue(number);
                    }
                    else
                    {
                        cell.SetCellValue(DisplayText(r, c));
                    }
                }
            }
            if ((flags & FileFlags.SaveAppearance) != 0)
            {
                for (int c = col0; c < m_cols.Count; c++)
                {
                    sheet.SetColumnWidth(c - col0, Math.Min(255 * 256, ColWidth(c) * 256 / 7));
                }
            }
            bool all = (flags & FileFlags.IncludeFixedCells) != 0;
            if ((flags & FileFlags.NoFreezing) == 0 && all && FixedRowCount + FixedColCount > 0)
            {
                sheet.CreateFreezePane(FixedColCount, FixedRowCount);
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
        }

        /// <summary>
        /// Loads the first worksheet of an .xlsx or .xls workbook.
        /// </summary>
        public void LoadExcel(string fileName, FileFlags flags)
        {
            IWorkbook book;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(stream);
            }
            ISheet sheet = book.GetSheetAt(0);
            List<object[]> records = new List<object[]>();
            for (int r = 0; sheet.PhysicalNumberOfRows > 0 && r <= sheet.LastRowNum; r++)
            {
                IRow sheetRow = sheet.GetRow(r);
                object[] record = new object[sheetRow == null ? 0 : Math.Max(0, (int)sheetRow.LastCellNum)];
                for (int c = 0; c < record.Length; c++)
                {
                    ICell cell = sheetRow.GetCell(c);
                    record[c] = cell == null ? null : CellValue(cell, cell.CellType);
                }
                records.Add(record);
            }
            Fill(records, flags);
        }

        private static object CellValue(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue;
                    }
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Formula:
                    return CellValue(cell, cell.CachedFormulaResultType);
                default:
                    return null;
            }
        }

        #endregion

        #region XML

        /// <summary>
        /// Writes the whole grid (fixed counts, styles, columns and every cell with its type)
        /// so that ReadXml restores it as it was.
        /// </summary>
        public void WriteXml(Stream stream)
        {
            FinishEditing();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Grid");
            doc.AppendChild(root);
            root.SetAttribute("FixedRows", m_rows.Fixed.ToString(Invariant));
            root.SetAttribute("FixedCols", m_cols.Fixed.ToString(Invariant));
            XmlElement styles = AddElement(root, "Styles");
            foreach (CellStyle style in m_styles.All)
            {
                XmlElement element = AddElement(styles, "Style");
                element.SetAttribute("Name", style.Name);
                SetAttribute(element, "DataType", style.DataType == null ? null : TypeName(style.DataType));
                SetAttribute(element, "Format", style.Format);
                SetAttribute(element, "ComboList", style.ComboList);
                SetAttribute(element, "TextAlign", style.TextAlignSet ? style.TextAlign.ToString() : null);
            }
            XmlElement columns = AddElement(root, "Columns");
            foreach (Column col in m_cols)
            {
                XmlElement element = AddElement(columns, "Column");
                SetAttribute(element, "Name", col.Name);
                SetAttribute(element, "DataType", col.DataType == null ? null : TypeName(col.DataType));
                SetAttribute(element, "Format", col.Format);
                SetAttribute(element, "Style", col.Style == null ? null : col.Style.Name);
                element.SetAttribute("Width", col.Width.ToString(Invariant));
                element.SetAttribute("Visible", col.Visible.ToString());
                element.SetAttribute("AllowEditing", col.AllowEditing.ToString());
                element.SetAttribute("TextAlign", col.TextAlign.ToString());
                SetAttribute(element, "TextAlignFixed", col.TextAlignFixedSet ? col.TextAlignFixed.ToString() : null);
                element.SetAttribute("ImageAlign", col.ImageAlign.ToString());
                if (col.UserData != null)
                {
                    WriteValue(AddElement(element, "UserData"), col.UserData);
                }
            }
            XmlElement rows = AddElement(root, "Rows");
            foreach (Row row in m_rows.All)
            {
                if (row.IsNew)
                {
                    continue;
                }
                XmlElement rowElement = AddElement(rows, "Row");
                for (int c = 0; c < m_cols.Count; c++)
                {
                    object value = Row.Get(row.m_data, c);
                    CellStyle style = Row.Get(row.m_styles, c);
                    if (value != null || style != null)
                    {
                        XmlElement cell = AddElement(rowElement, "Cell");
                        cell.SetAttribute("Col", c.ToString(Invariant));
                        SetAttribute(cell, "Style", style == null ? null : style.Name);
                        if (value != null)
                        {
                            WriteValue(cell, value);
                        }
                    }
                }
            }
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                doc.Save(writer);
            }
        }

        /// <summary>
        /// Replaces the grid with one written by WriteXml. Styles the grid already has keep
        /// their settings and editors; missing ones are created from the file.
        /// </summary>
        public void ReadXml(Stream stream)
        {
            FinishEditing(true);
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            foreach (XmlElement element in root.SelectNodes("Styles/Style"))
            {
                string name = element.GetAttribute("Name");
                if (m_styles[name] == null)
                {
                    CellStyle style = m_styles.Add(name);
                    style.DataType = FindType(element.GetAttribute("DataType"));
                    style.Format = Attribute(element, "Format");
                    style.ComboList = Attribute(element, "ComboList");
                    TextAlignEnum align;
                    if (Enum.TryParse(element.GetAttribute("TextAlign"), out align))
                    {
                        style.TextAlign = align;
                    }
                }
            }
            XmlNodeList columns = root.SelectNodes("Columns/Column");
            XmlNodeList rows = root.SelectNodes("Rows/Row");
            m_suspendPaint++;
            try
            {
                m_rows.Count = 0;
                m_cols.Count = 0;
                m_cols.Count = columns.Count;
                for (int c = 0; c < columns.Count; c++)
                {
                    XmlElement element = (XmlElement)columns[c];
                    Column col = m_cols[c];
                    col.Name = element.GetAttribute("Name");
                    col.DataType = FindType(element.GetAttribute("DataType"));
                    col.Format = Attribute(element, "Format");
                    string style = Attribute(element, "Style");
                    col.Style = style == null ? null : m_styles[style];
                    col.Width = int.Parse(element.GetAttribute("Width"), Invariant);
                    col.Visible = bool.Parse(element.GetAttribute("Visible"));
                    col.AllowEditing = bool.Parse(element.GetAttribute("AllowEditing"));
                    col.TextAlign = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), element.GetAttribute("TextAlign"));
                    if (element.HasAttribute("TextAlignFixed"))
                    {
                        col.TextAlignFixed = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), element.GetAttribute("TextAlignFixed"));
                    }
                    col.ImageAlign = (ImageAlignEnum)Enum.Parse(typeof(ImageAlignEnum), element.GetAttribute("ImageAlign"));
                    XmlElement userData = element["UserData"];
                    col.UserData = userData == null ? null : ReadValue(userData);
                }
                m_rows.Count = rows.Count;
                for (int r = 0; r < rows.Count; r++)
                {
                    foreach (XmlElement cell in ((XmlElement)rows[r]).SelectNodes("Cell"))
                    {
                        int c = int.Parse(cell.GetAttribute("Col"), Invariant);
                        string style = Attribute(cell, "Style");
                        if (style != null)
                        {
                            SetCellStyle(r, c, m_styles[style]);
                        }
                        if (cell.HasAttribute("Type"))
                        {
                            SetData(r, c, ReadValue(cell), false);
                        }
                    }
                }
                m_rows.Fixed = int.Parse(root.GetAttribute("FixedRows"), Invariant);
                m_cols.Fixed = int.Parse(root.GetAttribute("FixedCols"), Invariant);
            }
            finally
            {
                m_suspendPaint--;
            }
            m_topRow = 0;
            m_leftCol = 0;
            OnStructureChanged();
        }

        private static XmlElement AddElement(XmlElement parent, string name)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        private static void SetAttribute(XmlElement element, string name, string value)
        {
            if (value != null)
            {
                element.SetAttribute(name, value);
            }
        }

        private static string Attribute(XmlElement element, string name)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : null;
        }

        private static string TypeName(Type type)
        {
            return type.Assembly == typeof(object).Assembly ? type.FullName : type.AssemblyQualifiedName;
        }

        private static void WriteValue(XmlElement element, object value)
        {
            element.SetAttribute("Type", TypeName(value.GetType()));
            string text;
            if (value is DateTime)
            {
                text = ((DateTime)value).ToString("o", Invariant);
            }
            else if (value is double)
            {
                text = ((double)value).ToString("R", Invariant);
            }
            else if (value is float)
            {
                text = ((float)value).ToString("R", Invariant);
            }
            else
            {
                text = Convert.ToString(value, Invariant);
            }
            element.InnerText = text;
        }

        private static object ReadValue(XmlElement element)
        {
            string text = element.InnerText;
            Type type = FindType(element.GetAttribute("Type"));
            if (type == null || type == typeof(string))
            {
                return text;
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(text, Invariant, DateTimeStyles.RoundtripKind);
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            return Convert.ChangeType(text, type, Invariant);
        }

        #endregion

        #region Printing

        /// <summary>
        /// Prints the grid with its fixed rows on every page, after the page setup dialog and
        /// through the preview dialog when the flags ask for them.
        /// </summary>
        public void PrintGrid(string docName, PrintGridFlags flags)
        {
            FinishEditing();
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = docName;
                // Only the ShowPageSetupDialog, FitToPageWidth and ShowPreviewDialog flags change
                // anything in this stub. Any other flag set on the call is ignored, unlike
                // C1FlexGrid, which also acts on FitToPage and ShowPrintDialog.
                if ((flags & PrintGridFlags.ShowPageSetupDialog) != 0)
                {
                    using (PageSetupDialog setup = new PageSetupDialog())
                    {
                        setup.Document = document;
                        if (setup.ShowDialog(FindForm()) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                GridPrinter printer = new GridPrinter(this, docName, (flags & PrintGridFlags.FitToPageWidth) != 0);
                document.BeginPrint += printer.BeginPrint;
                document.PrintPage += printer.PrintPage;
                if ((flags & PrintGridFlags.ShowPreviewDialog) != 0)
                {
                    using (PrintPreviewDialog preview = new PrintPreviewDialog())
                    {
                        preview.Document = document;
                        // Mono's preview has a ToolBar whose Print button (Tag 0) does not print, and its preview
                        // controller stays on the document; .NET's preview (a ToolStrip) prints by itself.
                        foreach (Control control in preview.Controls)
                        {
                            if (control is ToolBar)
                            {
                                ((ToolBar)control).ButtonClick += (sender, e) =>
                                {
                                    if (Equals(e.Button.Tag, 0))
                                    {
                                        PrintController shown = document.PrintController;
                                        document.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                                        try { document.Print(); }
                                        finally { document.PrintController = shown; }
                                    }
                                };
                            }
                        }
                        preview.ShowDialog(FindForm());
                    }
                }
                else
                {
                    document.Print();
                }
            }
        }

        /// <summary>
        /// Lays the visible columns out in page-wide bands (or shrinks them to one band when
        /// fitting to the page width) and prints each band's rows page by page.
        /// </summary>
        private sealed class GridPrinter
        {
            private readonly C1FlexGridBase m_grid;
            private readonly string m_title;
            private readonly bool m_fit;
            private List<List<int>> m_bands;
            private float m_scale;
            private int m_band;
            private int m_nextRow;

            public GridPrinter(C1FlexGridBase grid, string title, bool fit)
            {
                m_grid = grid;
                m_title = title;
                m_fit = fit;
            }

            public void BeginPrint(object sender, PrintEventArgs e)
            {
                m_bands = null;
                m_band = 0;
                m_nextRow = m_grid.FixedRowCount;
            }

            public void PrintPage(object sender, PrintPageEventArgs e)
            {
                PrintedPage.Draw(e.Graphics, e.MarginBounds, g => e.HasMorePages = DrawPage(g, e.MarginBounds));
            }

            // Draws the page's rows; true while pages are left.
            private bool DrawPage(Graphics g, Rectangle page)
            {
                List<int> fixedCols = new List<int>();
                for (int c = 0; c < m_grid.FixedColCount; c++)
                {
                    if (m_grid.ColWidth(c) > 0)
                    {
                        fixedCols.Add(c);
                    }
                }
                if (m_bands == null)
                {
                    MakeBands(page.Width, fixedCols);
                }
                int rowEnd = m_grid.Rows.Count;
                if (rowEnd > m_grid.FixedRowCount && m_grid.Rows[rowEnd - 1].IsNew)
                {
                    rowEnd--;
                }
                List<int> cols = new List<int>(fixedCols);
                cols.AddRange(m_bands[m_band]);
                using (Font font = new Font(m_grid.Font.FontFamily, m_grid.Font.Size * m_scale, m_grid.Font.Style))
                {
                    float y = page.Top;
                    g.DrawString(m_title, font, Brushes.Black, page.Left, y);
                    y += font.GetHeight(g) * 1.5f;
                    float rowHeight = Math.Max(m_grid.RowHeight * m_scale, font.GetHeight(g) + 2);
                    for (int r = 0; r < m_grid.FixedRowCount; r++)
                    {
                        DrawRow(g, font, r, cols, page.Left, y, rowHeight);
                        y += rowHeight;
                    }
                    bool first = true;
                    while (m_nextRow < rowEnd && (first || y + rowHeight <= page.Bottom))
                    {
                        DrawRow(g, font, m_nextRow++, cols, page.Left, y, rowHeight);
                        y += rowHeight;
                        first = false;
                    }
                }
                if (m_nextRow < rowEnd)
                {
                    return true;
                }
                else if (m_band + 1 < m_bands.Count)
                {
                    m_band++;
                    m_nextRow = m_grid.FixedRowCount;
                    return true;
                }
                return false;
            }

            private void MakeBands(int pageWidth, List<int> fixedCols)
            {
                int fixedWidth = 0;
                foreach (int c in fixedCols)
                {
                    fixedWidth += m_grid.ColWidth(c);
                }
                List<int> rest = new List<int>();
                int total = fixedWidth;
                for (int c = m_grid.FixedColCount; c < m_grid.Cols.Count; c++)
                {
                    if (m_grid.ColWidth(c) > 0)
                    {
                        rest.Add(c);
                        total += m_grid.ColWidth(c);
                    }
                }
                m_bands = new List<List<int>>();
                m_scale = 1;
                if (m_fit)
                {
                    m_scale = total > pageWidth ? pageWidth / (float)total : 1;
                    m_bands.Add(rest);
                    return;
                }
                List<int> band = new List<int>();
                int width = fixedWidth;
                foreach (int c in rest)
                {
                    if (band.Count > 0 && width + m_grid.ColWidth(c) > pageWidth)
                    {
                        m_bands.Add(band);
                        band = new List<int>();
                        width = fixedWidth;
                    }
                    band.Add(c);
                    width += m_grid.ColWidth(c);
                }
                m_bands.Add(band);
            }

            private void DrawRow(Graphics g, Font font, int row, List<int> cols, float x, float y, float height)
            {
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
                {
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    foreach (int c in cols)
                    {
                        float width = m_grid.ColWidth(c) * m_scale;
                        RectangleF cell = new RectangleF(x, y, width, height);
                        if (row < m_grid.FixedRowCount || c < m_grid.FixedColCount)
                        {
                            g.FillRectangle(Brushes.Gainsboro, cell);
                        }
                        g.DrawRectangle(Pens.Gray, x, y, width, height);
                        format.Alignment = IsNumber(m_grid.GetData(row, c)) ? StringAlignment.Far : StringAlignment.Near;
                        g.DrawString(m_grid.DisplayText(row, c), font, Brushes.Black, RectangleF.Inflate(cell, -2, 0), format);
                        x += width;
                    }
                }
            }
        }

        #endregion
    }
}
