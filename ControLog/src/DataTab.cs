using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;

using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;

using DeviceInterfaceLibrary;
using GeneratorInterfaceLibrary;
using C1.Win.C1Command;

namespace ControLog
{
    public class DataTab : ControLog.Tab
    {
        /// <summary>
        /// "G8" shows at most eight significant digits, so 12.3456789 displays as 12.345679.
        /// </summary>
        protected const string NUMBER_FORMAT = "G8";
        protected const string DATE_TIME_HEADER = "Date/Time Stamp";

        /// <summary>
        /// This text is only measured, never parsed; its rendered width sets the width of the
        /// Date/Time column.
        /// </summary>
        private const string SAMPLE_TIME_STAMP = "12/12/2009 12:12:12 PM";
        private const double MINIMUM_STATISTIC_VALUE = 1.0e-07;     // if statistic result is smaller than this, just make it zero

        /// <summary>
        /// Load reads .backup files as tab-delimited, which matches the tab separators
        /// SaveBackupFile writes.
        /// </summary>
        public const FileFormatEnum BACKUP_FILE_FORMAT = FileFormatEnum.TextTab;

        /// <summary>
        /// Monitor locks are re-entrant. Members that call each other while holding this lock
        /// (TimeStamp calling NumberOfPoints, ContainsName calling DataItemNames) take it again on
        /// the same thread without blocking.
        /// </summary>
        protected object m_lock = new object();     // The lock to use for thread safety in this Form

        protected C1.Win.C1FlexGrid.C1FlexGrid m_grid;

        protected bool m_headerCreated;
        protected string m_backupFileName;
        protected int m_rowsWrittenToBackupFile;

        private string m_loadedFileName;                // Name of the last data file that was loaded into this tab

        protected  Units m_tabularUnits;                // The units to use when working with the data in this tab (from file or calibration record)
        protected  Units m_systemUnits;                 // The units to use when working with the current system settings

        protected bool m_tabIsFileOnly;                 // True if this tab is for one specific data file
        protected bool m_tabIsRecordedDataPoints;       // True if this tab is for collecting data points

        protected bool m_needsToBeSaved;                // True if this tab has data that has not been saved to file

        /// <summary>
        /// Data Tab Constructor
        /// </summary>
        /// <param name="tabGroup">Docking tab group that this tab is added to</param>
        /// <param name="page">The Page associated with this tab</param>
        /// <param name="grid">C1FlexGrid that will be the parent of this tab</param>
        /// <exception cref="System.Exception">Page is null</exception>
        public DataTab(C1.Win.C1Command.C1DockingTab tabGroup, C1.Win.C1Command.C1DockingTabPage page, C1.Win.C1FlexGrid.C1FlexGrid grid)
            : base(tabGroup, page)
        {
            m_grid = grid;

            m_systemUnits = ControLogForm.SystemUnits;
            m_tabularUnits = ControLogForm.TabularUnits;

            // Subscribe to the parent's Closing events
            tabGroup.TabPageClosing += new C1.Win.C1Command.TabPageCancelEventHandler(TabPageClosing);

            // Subscribe to this page's resize event
            page.Resize += new EventHandler(TabPageResized);

            // A new tab is a file-only tab until a derived tab changes these flags.
            m_tabIsFileOnly = true;
            m_tabIsRecordedDataPoints = false;
            m_needsToBeSaved = false;

            this.TabName = "";
            m_backupFileName = "";
            m_loadedFileName = "";

            // Good default state for this object
            this.Hide();
        }

        /// <summary>
        /// The name (tab name) of the device that this tab represents, like "Generator" or ...
        /// </summary>
        public virtual string DeviceName
        {
            get { return TabName; }
        }

        public virtual DeviceTypes DeviceType
        {
            get { return DeviceTypes.Unknown; }
        }

        /// <summary>
        /// The full path and filename of the current backup file that is being written with this tab's grid data
        /// </summary>
        public string BackupFileName
        {
            get { return m_backupFileName; }
        }

        /// <summary>
        /// True if this tab is for one specific data file
        /// </summary>
        public bool IsFileOnlyTab
        {
            get { return m_tabIsFileOnly; }
        }

        /// <summary>
        /// True if this tab is a data points tab (for collecting data)
        /// </summary>
        public bool IsRecordedDataPointsTab
        {
            get { return m_tabIsRecordedDataPoints; }
        }

        public bool IsEmpty
        {
            get
            {
                bool ret = false;
                
                Monitor.Enter(m_lock);
                try
                {
                    // A header plus one data row still counts as empty; at least two data rows are
                    // needed to be non-empty.
                    ret = m_grid.Rows.Count <= 2;
                }
                finally
                {
                    Monitor.Exit(m_lock);
                }

                return ret;
            }
        }

        public bool DataNeedsToBeSaved
        {
            // A closed tab never reports unsaved data.
            get { return IsOpen && m_needsToBeSaved; }
        }

        /// <summary>
        /// Print the contents of this grid to the default printer, and report the event to the Status Log
        /// </summary>
        public void Print()
        {
            Monitor.Enter(m_lock);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                m_grid.PrintGrid(TabName, PrintGridFlags.ShowPageSetupDialog | PrintGridFlags.ShowPreviewDialog);
                ControLogForm.StatusLog.Add("'" + TabName + "' printed");
            }
            catch (Exception ex)
            {
                ControLogForm.StatusLog.Add("Unable to Print Data File: " + ex.Message);
                MessageBox.Show(ex.Message, "Unable to Print Data File",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;

                Monitor.Exit(m_lock);
            }
        }

        /// <summary>
        /// Save the contents of this grid out to file, prompting the user if necessary for the file to save to
        /// </summary>
        /// <returns>
        /// DialogResult.OK - Content was saved to file
        /// DialogResult.Cancel - User canceled the save
        /// DialogResult.Abort - System Error trying to save content out to file.
        /// </returns>
        public DialogResult Save()
        {
            DialogResult result = DialogResult.Abort;
            Monitor.Enter(m_lock);
            try
            {
                SaveFileDialog savedialogue = new SaveFileDialog();
                savedialogue.Title = "Save " + this.TabName;
                savedialogue.Filter = "Comma-Separated Values (*.csv)|*.csv|Text File (Comma Delimited) (*.txt)|*.txt|Text File (Tab Delimited) (*.txt)|*.txt|Excel Workbook (*.xlsx)|*.xlsx|Excel 97-2003 Workbook (*.xls)|*.xls";

                // This preselects the filter that matches the last format used. FilterIndex is
                // 1-based and follows the order of the Filter string: 1 .csv, 2 comma .txt, 3 tab
                // .txt, 4 .xlsx, 5 .xls. ".dat" files are offered as tab-delimited text.
                switch (ControLogForm.DataFileExtension)
                {
                    case ".xls":
                        savedialogue.FilterIndex = 5;
                        break;
                    case ".xlsx":
                        savedialogue.FilterIndex = 4;
                        break;
                    case ".dat":
                        savedialogue.FilterIndex = 3;
                        break;
                    case ".txt":
                        // A ".txt" extension does not say which delimiter was used, so the stored
                        // format decides. Any other stored format leaves the dialog's default
                        // filter.
                        if (ControLogForm.DataFileFormat == FileFormatEnum.TextTab)
                        {
                            savedialogue.FilterIndex = 3;
                        }
                        else if (ControLogForm.DataFileFormat == FileFormatEnum.TextComma)
                        {
                            savedialogue.FilterIndex = 2;
                        }
                        break;
                    case ".csv":
                        savedialogue.FilterIndex = 1;
                        break;
                    default:
                        break;
                }

                savedialogue.OverwritePrompt = true;
                if (m_loadedFileName != "")
                {
                    savedialogue.FileName = Path.GetFileNameWithoutExtension(m_loadedFileName);
                    savedialogue.InitialDirectory = Path.GetDirectoryName(m_loadedFileName);
                }
                else
                {
                    savedialogue.InitialDirectory = ControLogForm.DataPath;
                }
                savedialogue.RestoreDirectory = true;
                result = savedialogue.ShowDialog();

                if (result == DialogResult.OK)
                {
                    //Save the file out as a .csv 
                    FileFormatEnum format = FileFormatEnum.TextComma;
                    // Filter indexes 1 and 2 both write comma-delimited text and differ only in
                    // the extension chosen in the dialog.
                    if (savedialogue.FilterIndex == 3)
                    {
                        format = FileFormatEnum.TextTab;
                    }
                    else if (savedialogue.FilterIndex == 4 || savedialogue.FilterIndex == 5)
                    {
                        format = FileFormatEnum.Excel;
                    }

                    string fileName = savedialogue.FileName;
                    // fileName and format are passed by ref because the overload may turn an
                    // oversized .xls save into a .csv file in TextComma format. The settings below
                    // must record what was actually written.
                    result = Save(ref fileName, ref format);
                    // The overload returns either OK or Cancel, or it throws into the catch below.
                    // The settings therefore change only after a completed save.
                    if (result != DialogResult.Cancel)
                    {
                        // These values preselect the folder and filter in the next save or load
                        // dialog. m_loadedFileName makes the next Save default to this file.
                        ControLogForm.DataPath = Path.GetDirectoryName(fileName);
                        m_loadedFileName = fileName;
                        ControLogForm.DataFileFormat = format;
                        ControLogForm.DataFileExtension = Path.GetExtension(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                ControLogForm.StatusLog.Add("Unable to Save Data File: " + ex.Message);
                MessageBox.Show(ex.Message, "Unable to Save Data File",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
	        finally
            {
                Cursor.Current = Cursors.Default;

                Monitor.Exit(m_lock);
            }

            return result;
        }

        /// <summary>
        /// Save the contents of this grid out to file, optionally using the specified filename and format
        /// </summary>
        /// <param name="fileName">Full path and filename to save this tab data to</param>
        /// <param name="fileFormat">Format of the file to save out</param>
        /// <returns>
        /// DialogResult.OK - Content was saved to file
        /// DialogResult.Cancel - User canceled the save
        /// </returns>
        public DialogResult Save(ref string fileName, ref FileFormatEnum fileFormat)
        {
            DialogResult result = DialogResult.Abort;

            Monitor.Enter(m_lock);
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // It is not possible to indentify how many rows the grid will have before saving it,
                // so check to see if we are going to exceed the maximum number of rows Excel 97-2003 allows (65536 rows),
                // and ask the user if they would like to save it as a .csv file instead
                if (fileFormat == FileFormatEnum.Excel && Path.GetExtension(fileName) == ".xls" && m_grid.Rows.Count > 65536)
                {
                    // The row limit is checked only for .xls; .xlsx and text saves go ahead as
                    // they are. Rows.Count includes the header row, so the test uses the grid's
                    // total row count.
                    result = MessageBox.Show("The data contains more rows than Excel 97-2003 allows.  Would you like to save the data as a Comma-Separated Values file instead?", "Not able to save in Excel format", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        fileFormat = FileFormatEnum.TextComma;
                        // Only the extension changes, so "run.xls" becomes "run.csv" in the same
                        // folder.
                        fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + ".csv");
                        // A new dialog appears only when the .csv name is already taken. The user
                        // then confirms the overwrite or picks another name.
                        if (File.Exists(fileName))
                        {
                            SaveFileDialog savedialogue = new SaveFileDialog();
                            savedialogue.Title = "Save " + this.TabName;
                            savedialogue.Filter = "Comma-Separated Values (*.csv)|*.csv";

                            savedialogue.FileName = Path.GetFileNameWithoutExtension(fileName);
                            savedialogue.InitialDirectory = Path.GetDirectoryName(fileName);
                            savedialogue.OverwritePrompt = true;
                            savedialogue.RestoreDirectory = true;
                            result = savedialogue.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                fileName = savedialogue.FileName;
                            }
                            else
                            {
                                // This Cancel, and the one below, returns before anything is
                                // written and leaves m_needsToBeSaved unchanged. The finally block
                                // still releases the lock.
                                return DialogResult.Cancel;
                            }
                        }
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }

                // Save the file
                if (fileFormat == FileFormatEnum.Excel)
                {
                    // if file extension is '.xlsx', save in Workbook2007, else save as Excel (xls) 
                    FileFlags ff = Path.GetExtension(fileName) == ".xlsx" ? FileFlags.Workbook2007 : FileFlags.None;
                    try
                    {
                        // The first attempt names the worksheet after the tab.
                        m_grid.SaveExcel(fileName, TabName, ff | FileFlags.SaveAppearance | FileFlags.IncludeFixedCells);
                    }
                    catch
                    {
                        // Naming the sheet is not supported by every grid edition
                        m_grid.SaveExcel(fileName, ff | FileFlags.SaveAppearance | FileFlags.IncludeFixedCells);
                    }
                }
                else
                {
                    // Fixed cells are included, so the header row is written and a later Load can
                    // find the Date/Time column.
                    m_grid.SaveGrid(fileName, fileFormat, FileFlags.IncludeFixedCells);
                }
                // The flag is cleared only after the write returns. Any exception leaves it set
                // and propagates to the caller.
                m_needsToBeSaved = false;
                ControLogForm.StatusLog.Add("'" + this.TabName + "' saved to file \"" + Path.GetFileName(fileName) + "\"");
                // The cursor is restored here only on success; Save() restores it in its own
                // finally block.
                Cursor.Current = Cursors.Default;
                result = DialogResult.OK;
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return result;
        }

        /// <summary>
        /// Prompt the user for a file to load into this tab
        /// </summary>
        public void Load()
        {
            Monitor.Enter(m_lock);
            try
            {
                // Only file-only tabs accept a loaded file; for any other tab this method does
                // nothing.
                if (m_tabIsFileOnly)
                {
                    // Prompt the user for the filename to load
                    OpenFileDialog opendialogue = new OpenFileDialog();
                    opendialogue.Title = "Load Data File";
                    opendialogue.Filter = "Text File (Comma Delimited) (*.csv;*.txt)|*.csv;*.txt|Text File (Tab Delimited) (*.dat;*.txt)|*.dat;*.txt|Excel Workbook (*.xlsx;*.xls)|*.xlsx;*.xls|Backup ControLog File (*.backup)|*.backup";
                    switch (ControLogForm.DataFileFormat)
                    {
                        case FileFormatEnum.TextComma:
                            opendialogue.FilterIndex = 1;
                            break;
                        case FileFormatEnum.TextTab:
                            opendialogue.FilterIndex = 2;
                            break;
                        case FileFormatEnum.Excel:
                            opendialogue.FilterIndex = 3;
                            break;
                    }
                    opendialogue.CheckFileExists = true;
                    opendialogue.CheckPathExists = true;
                    opendialogue.InitialDirectory = ControLogForm.DataPath;
                    opendialogue.RestoreDirectory = true;
                    if (opendialogue.ShowDialog() == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // Load the data
                        FileFormatEnum format;
                        switch (opendialogue.FilterIndex)
                        {
                            // The backup filter (4) loads as tab-delimited text, which matches
                            // BACKUP_FILE_FORMAT.
                            case 4:
                                format = FileFormatEnum.TextTab;
                                break;
                            case 3:
                                format = FileFormatEnum.Excel;
                                break;
                            case 2:
                                format = FileFormatEnum.TextTab;
                                break;
                            case 1:
                            default:
                                format = FileFormatEnum.TextComma;
                                break;
                        }
                        Load(opendialogue.FileName, format);
                        if (opendialogue.FilterIndex != 4)  // don't save settings for loaded backup files
                        {
                            ControLogForm.DataPath = Path.GetDirectoryName(opendialogue.FileName);
                            ControLogForm.DataFileFormat = format;
                            ControLogForm.DataFileExtension = Path.GetExtension(opendialogue.FileName);
                        }

                        ControLogForm.StatusLog.Add("Data loaded from file \"" + Path.GetFileName(opendialogue.FileName) + "\"");
                    }
                }
            }
            catch (Exception ex)
            {
                ControLogForm.StatusLog.Add("Unable to Load Data File: " + ex.Message);
                MessageBox.Show(ex.Message, "Unable to Load Data File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed load closes the tab, and closing first asks to save if the tab holds
                // unsaved data.
                this.CloseTab();
            }
            finally
            {
                Cursor.Current = Cursors.Default;

                Monitor.Exit(m_lock);
            }
        }

        /// <summary>
        /// Load the contents of the specified file into this tab
        /// </summary>
        /// <param name="filename">Full path and filename of data file to load into this tab</param>
        /// <param name="fileFormat">Format of the specified file</param>
        /// <exception cref="Exception">The specified file is invalid or corrupted</exception>
        /// <exception cref="Exception">The specified file is a Tab Delimited file instead of a Comma Delimited file</exception>
        /// <exception cref="Exception">The specified file is a Comma Delimited file instead of a Tab Delimited file</exception>
        public void Load(string filename, FileFormatEnum fileFormat)
        {
            Monitor.Enter(m_lock);

            try
            {
                if (m_tabIsFileOnly)
                {
                    string fileSaveName = filename;
                    string tempExcelFile = "";
                    FileFormatEnum fileSaveFormat = fileFormat;

                    // DO NOT change the filename - we want datatab loaded files to be saved under the same name
                    // unless the user specifically requests a different name/path

                    // Clear our current content
                    m_grid.Clear();

                    // Update our displayed name
                    this.TabName = Path.GetFileName(filename);
                    // If we're loading an existing data file

                    if (filename.Contains("Recorded Data Points"))
                    {
                        // Recorded Data Points files are loaded as written, with no fixed rows or
                        // columns, no column formatting and no date check. Their header line stays
                        // as ordinary row 0.
                        m_grid.ShowThemedHeaders = ShowThemedHeadersEnum.Columns;
                        m_grid.Rows.Fixed = 0;
                        m_grid.Cols.Fixed = 0;
                        m_grid.Rows.Count = 0;
                        m_grid.LoadGrid(filename, fileFormat, FileFlags.IncludeFixedCells);
                        m_grid.Cols.Count = m_grid.Cols.Count + 1; // Allow space for our returns button
                        m_grid.AutoSizeCols();
                        this.Select();
                    }
                    else
                    {
                        // Sixty typed columns are prepared so that LoadGrid parses column 0 as
                        // DateTime and the other columns as double.
                        PreFormatGrid();

                        if (fileFormat == FileFormatEnum.Excel)
                        {
                            // Load formatted Excel file .xlsx (excel) and .xls
                            C1FlexGrid loadGrid = new C1FlexGrid();
                            // IncludeFixedCells flag ensures exact # of columns of data is loaded.  Otherwise,
                            // columns defaults to Excel page width
                            FileFlags ff = (Path.GetExtension(filename) == ".xlsx") ? FileFlags.Workbook2007 : FileFlags.None;
                            loadGrid.LoadExcel(filename, ff | FileFlags.IncludeFixedCells );
                            // The scratch grid is formatted first and then written to a temporary
                            // comma-delimited file. The tab's grid loads that file, not the
                            // workbook, so Excel files and text files reach the grid through the
                            // same text load.
                            FormatGrid(loadGrid);
                            // GetTempFileName creates the empty file. It is deleted once the main
                            // grid has loaded it.
                            fileSaveName = tempExcelFile = System.IO.Path.GetTempFileName();
                            fileSaveFormat = FileFormatEnum.TextComma;
                            loadGrid.SaveGrid(tempExcelFile, fileSaveFormat, FileFlags.IncludeFixedCells);
                        }
                        else if (Path.GetExtension(filename) == ".dat")
                        {
                            #region Load .dat file
                            /* Detection for .dat (tab delimited) file format (Streamline format) where the first row has a single cell 
                         * containing '#begin_data'.  To grid, this is loaded as a single, wide column.  The code below loads the file into a 'load-only' grid, 
                         * removes the first column, formats the rest of the grid, and saves it out to a temp file, which is then loaded into the normal grid.
                         */
                            C1.Win.C1FlexGrid.C1FlexGrid loadGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
                            loadGrid.Rows.Count = 1;
                            loadGrid.LoadGrid(filename, fileFormat, FileFlags.IncludeFixedCells);
                            loadGrid.Cols.Remove(0);
                            FormatGrid(loadGrid);
                            fileSaveName = tempExcelFile = System.IO.Path.GetTempFileName();
                            // The temporary file keeps the caller's format, so the main grid reads
                            // it back with the same delimiter.
                            loadGrid.SaveGrid(tempExcelFile, fileSaveFormat, FileFlags.IncludeFixedCells);
                            #endregion  Added Detection for .dat file format
                        }
                        // Load the C1 Formatted file
                        // note that the number of columns that are preset under PreFormatGrid() is 60.  If the
                        // tab name has more than 60 characters and column exceeds container width
                        // a horizontal scroll bar will appear
                        m_grid.LoadGrid(fileSaveName, fileSaveFormat, FileFlags.IncludeFixedCells);
                        // The temporary file is deleted before validation, so it is gone even when
                        // the checks below throw.
                        if (System.IO.File.Exists(tempExcelFile))   // check for file exist before attempting to delete
                        {
                            System.IO.File.Delete(tempExcelFile);
                        }
                        // Format the file to match our current grid
                        FormatLoadedFile();

                        // Check to see if this will load properly
                        bool valid = (GetColumn(DATE_TIME_HEADER)[1] != null);
                        // Only row 1 is checked: its Date/Time cell must be present and must
                        // convert to DateTime. The error message below names the delimiter mix-up
                        // that can make this check fail.
                        if (valid)
                        {
                            // Do a test to make sure the formatting is correct
                            try
                            {
                                Convert.ToDateTime(GetColumn(DATE_TIME_HEADER)[1]);
                            }
                            catch (Exception)
                            {
                                valid = false;
                            }
                        }

                        // Let the user know if they are trying to load an incompatible file
                        if (!valid)
                        {
                            string errorStr = "The specified file is not a valid data file or may be corrupted.";

                            if (fileFormat == FileFormatEnum.TextComma)
                            {
                                errorStr += " This file may be Tab Delimited instead of Comma Delimited.";
                            }
                            else if (fileFormat == FileFormatEnum.TextTab)
                            {
                                errorStr += " This file may be Comma Delimited instead of Tab Delimited.";
                            }

                            throw new Exception(errorStr);
                        }
                    }

                    // A .backup file is not remembered as the loaded file, so a later Save opens
                    // in the data folder instead of pointing at the backup. The tab is also marked
                    // as needing a save.
                    if (Path.GetExtension(filename) != ".backup")
                    {
                        // Keep track of the filename we loaded from
                        m_loadedFileName = filename;
                        // We just loaded (well... we are about to) so we don't need to save
                        m_needsToBeSaved = false;
                    }
                    else
                    {
                        // This was a backup file, so we need to know to save our contents
                        m_needsToBeSaved = true;
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        /// <summary>
        /// Close this tab, after asking to save it if necessary
        /// </summary>
        public override void CloseTab()
        {
            Monitor.Enter(m_lock);
            try
            {
                // Only a Cancel or Abort result keeps the tab open. Saving, answering No, or having
                // nothing to save all lead to Hide, which clears the grid.
                DialogResult saveResult = AskToSave();
                if (saveResult != DialogResult.Cancel && saveResult != DialogResult.Abort)
                {
                    this.Hide();
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        /// <summary>
        /// Hide this tab's Page, and clear this tab's contents.
        /// </summary>
        public override void Hide()
        {
            Monitor.Enter(m_lock);
            try
            {
                // Clear is virtual and the constructor ends by calling Hide. An override of Clear
                // in a derived class therefore runs here before that class's own constructor body
                // has run, so it must not rely on fields that constructor sets.
                Clear();
                base.Hide();
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        public void Copy()
        {
            Monitor.Enter(m_lock);
            try
            {
                // AutoClipboard is off (see Clear), so Ctrl+C copies only through this method.
                // Clip joins cells with ClipSeparators: tabs between cells and carriage returns
                // between rows.
                Clipboard.SetDataObject(m_grid.Clip);
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        public void SelectAll()
        {
            Monitor.Enter(m_lock);
            try
            {
                // More than one row means at least one row beyond the header.
                if (m_grid.Rows.Count > 1)
                {
                    // The selection runs from the first non-fixed cell to the last row and column.
                    this.m_grid.Select(m_grid.Rows.Fixed, m_grid.Cols.Fixed,
                        m_grid.Rows.Count - 1, m_grid.Cols.Count - 1);
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        /// <summary>
        /// Get the column with the specified column name
        /// </summary>
        /// <param name="name">Name of the column to get</param>
        /// <returns>Column if the specified column name exists, null otherwise</returns>
        private Column GetColumn(string name)
        {
            Column col = null;
            // An empty name is not looked up and yields null.
            if (name.Length > 0)
            {
                col = this.m_grid.Cols[name];
            }
            return col;
        }

        /// <summary>
        /// Get the column index of the specified column name
        /// </summary>
        /// <param name="name">Name of the column to get</param>
        /// <returns>Index if the specified column name exists, -1 otherwise</returns>
        public int GetColumnIndex(string name)
        {
            int index = -1;

            Monitor.Enter(m_lock);
            try
            {
                index = -1;
                Column col = GetColumn(name);
                if (col != null)
                {
                    index = col.Index;
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return index;
        }

        /// <summary>
        /// Computes a specified statistic on a specified Data Item for all available points (or a recent subset)
        /// </summary>
        /// <param name="statisticType">Type of statistic to report</param>
        /// <param name="name">The column name of the data item to compute statistic of</param>
        /// <param name="col">The column index of the data item to compute statistic of</param>
        /// <param name="sampleSize">The number of seconds of history that the Sample should be based on, if 0 - use all available Points</param>
        /// <param name="useSystemUnits">True if stats should be computed in system units</param>
        /// <returns>The specified statistic on a specified Data Item for all available points (or a recent subset), in the units of the system setting</returns>
        public DataItem Statistics(AggregateEnum statisticType, string name, int col, TimeSpan sampleSize, bool useSystemUnits)
        {
            Monitor.Enter(m_lock);
            try
            {
                Units unitChoice = useSystemUnits ? m_systemUnits : m_tabularUnits;
                // UserData holds the DataItem.Type that FormatGrid derived from the unit in the
                // column caption.
                DataItem.Type dataType = (DataItem.Type)m_grid.Cols[col].UserData;
                // The value starts as NaN, so any path that does not reach the computation below
                // returns an item with no value.
                DataItem stat = new DataItem(name, dataType, double.NaN, unitChoice.GetUnit(dataType));    // populated if we can return a valid value

                // For computing top and bottom row of stat, start at the bottom and work up
                int topRow = (m_grid.Rows.Count - 1 < 1) ? 1 : m_grid.Rows.Count - 1;       // If no rows, set to one so that NO points will be included
                // topRow is the larger row index (the newest point) and bottomRow the smaller one
                // (the oldest point). Both start on the same row, which means a single point.
                int bottomRow = topRow;
                if (m_grid.Rows.Count > 1)                      // don't bother if there's nothing there
                {
                    while (!((m_grid[topRow,0] is DateTime)))   // (This skips any empty rows.)
                    {
                        topRow--;
                    }
                    DateTime firstPointTime = Convert.ToDateTime(m_grid[topRow,0]);
                    bottomRow = topRow;
                    TimeSpan sum = new TimeSpan();

                    // The scan walks upward from the newest stamped row. The first earlier row
                    // whose time difference reaches sampleSize becomes the oldest row included.
                    // Example: with rows stamped every 10 s ending at 12:00:50 and a sampleSize of
                    // 30 s, the scan stops at the 12:00:20 row, so the four rows from 12:00:20 to
                    // 12:00:50 are used.
                    for (int row = topRow - 1; row > 0; row--)
                    {
                        if (m_grid[row, 0] is DateTime)
                        {
                            sum = firstPointTime - Convert.ToDateTime(m_grid[row, 0]);
                            if (sum >= sampleSize)
                            {
                                bottomRow = row;        // stat will reported for the prospective sample set of entries 
                                if (sampleSize != TimeSpan.Zero) break;                  //   found above, for points between bottomRow and topRow
                            }
                        }
                        else if (m_grid[row, 0] is string && (String)m_grid[row, 0] == DATE_TIME_HEADER)
                        {
                            bottomRow = row + 1;        // ignore multiple date/time headers (for ramps in recorded data)
                            break;                      //   i.e. - use all points from the most recent header upward
                        }
                    }
                }

                // Compute the new statistic
                if (statisticType != AggregateEnum.Std || topRow != bottomRow)
                {
                    // This runs for every statistic except a standard deviation over a one-row
                    // window. The oldest included row is passed first and the newest second.
                    double statResult = Statistics(statisticType, name, col, bottomRow, topRow);
                    // TD results are built as a TemperatureSpan in the chosen temperature unit
                    // rather than as a plain value with a unit string.
                    if (dataType == DataItem.Type.Temperature)
                    {
                        stat = new DataItem(name, new HumidityEngineLibrary.TemperatureSpan(statResult, HumidityEngineLibrary.Temperature.StringToUnit(unitChoice.GetUnit(dataType))));
                        // toggles temperature unit, but not temperature span, unit  (change comparible to System Settings radio button [Use Same Units As System Settings])
                    }
                    else
                    {
                        stat = new DataItem(name, dataType, statResult, unitChoice.GetUnit(dataType));
                    }
                }
                else
                {
                    stat.SetInvalid();          //using standard deviation over a set with one value is no good!
                }

                return stat;
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        /// <summary>
        /// Returns the unit of the specified Data Item in the current units of the system
        /// </summary>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        public string SystemUnit(string name)
        {
            string unit;

            Monitor.Enter(m_lock);
            try
            {
                unit = "";
                Column col = this.GetColumn(name);
                if (col != null)
                {
                    unit = m_systemUnits.GetUnit((DataItem.Type)col.UserData);
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return unit;
        }

        /// <summary>
        /// Returns the unit of the specified Data Item in the units of this Tab (from file or cal record)
        /// </summary>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        public string TabularUnit(string name)
        {
            string unit;

            Monitor.Enter(m_lock);
            try
            {
                unit = "";
                Column col = this.GetColumn(name);
                if (col != null)
                {
                    unit = m_tabularUnits.GetUnit((DataItem.Type)col.UserData);
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return unit;
        }

        /// <summary>
        /// Returns a list of the Data Item names available in this tab
        /// </summary>
        /// <returns>Returns a list of the Data Item names available in this tab</returns>
        public List<string> DataItemNames
        {
            get
            {
                List<string> list;

                Monitor.Enter(m_lock);
                try
                {
                    list = new List<string>();
                    // The loop starts at 1, so the Date/Time column is never listed and
                    // ContainsName never matches DATE_TIME_HEADER.
                    for (int i = 1; i < m_grid.Cols.Count; i++)
                    {
                        list.Add(m_grid.Cols[i].Name);
                    }
                }
                finally
                {
                    Monitor.Exit(m_lock);
                }

                return list;
            }
        }

        /// <summary>
        /// Returns true if the specified Data Item is in this tab
        /// </summary>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        public bool ContainsName(string name)
        {
            bool result = false;

            Monitor.Enter(m_lock);
            try
            {
                List<string> list = DataItemNames;
                result = DataItemNames.Contains(name);
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return result;
        }

        /// <summary>
        /// Gets the number of data points stored in this tab
        /// </summary>
        public int NumberOfPoints
        {
            get
            {
                int ret;

                Monitor.Enter(m_lock);
                try
                {
                    // Row 0 is the header, so a grid holding only the header reports zero points,
                    // and data point k sits in grid row k.
                    ret = m_grid.Rows.Count - 1;
                }
                finally
                {
                    Monitor.Exit(m_lock);
                }

                return ret;
            }
        }

        /// <summary>
        /// Returns the TimeStamp associated with the specified data point
        /// </summary>
        /// <param name="rowIndex">The DataPoint to extract the TimeStamp from</param>
        /// <returns>Returns the TimeStamp associated with the specified data point</returns>
        public DateTime TimeStamp(int rowIndex)
        {
            DateTime ret = new DateTime();

            Monitor.Enter(m_lock);
            try
            {
                Column timeStampColumn = GetColumn(DATE_TIME_HEADER);

                // rowIndex is a grid row index, valid from 0 to NumberOfPoints. A missing column,
                // an out-of-range row or an empty cell returns default(DateTime).
                if (timeStampColumn != null &&
                    rowIndex >= 0 && rowIndex <= this.NumberOfPoints &&
                    timeStampColumn[rowIndex] != null)
                {
                    ret = Convert.ToDateTime(timeStampColumn[rowIndex]);
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return ret;
        }

        /// <summary>
        /// Returns an array of the TimeStamps, one for each row in the grid
        /// </summary>
        /// <returns>Returns an array of the TimeStamps, one for each row in the grid</returns>
        public DateTime[] TimeStamps()
        {
            DateTime[] ret;

            Monitor.Enter(m_lock);
            try
            {
                Column timeStampColumn = GetColumn(DATE_TIME_HEADER);

                //The number of data points
                int points = NumberOfPoints;

                //Create an array to hold the values
                ret = new DateTime[points];

                if (timeStampColumn != null)
                {
                    for (int j = 0; j < points; j++)
                    {
                        // Array index j maps to grid row j + 1. Empty cells give
                        // default(DateTime), and a missing Date/Time column leaves the whole array
                        // at that default.
                        int row = j + 1; //offset for the header row

                        if (timeStampColumn[row] != null)
                        {
                            ret[j] = Convert.ToDateTime(timeStampColumn[row]);
                        }
                        else
                        {
                            ret[j] = new DateTime();
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return ret;
        }

        /// <summary>
        /// Return the requested value in the requested unit
        /// </summary>
        /// <param name="rowIndex">The data point to extract the value from</param>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        /// <returns>The value of the specified Data Item in the system units at the specified row</returns>
        public double Value(int rowIndex, string name)
        {
            double ret = double.NaN;

            Monitor.Enter(m_lock);
            try
            {
                Column col = GetColumn(name);

                if (col != null &&
                    rowIndex >= 0 && rowIndex <= this.NumberOfPoints &&
                    col[rowIndex] != null &&
                    (!(col[rowIndex] is string) || (col[rowIndex] as string).Length > 0))
                {
                    // Get the data from the display
                    double val = Convert.ToDouble(col[rowIndex]);
                    DataItem.Type t = (DataItem.Type)col.UserData;

                    // Convert the data to the system units
                    DataItem val2 = new DataItem(name, t, val, m_tabularUnits.GetUnit(t));
                    // Cells hold values in the tab's units; the returned value is converted to the
                    // system units.
                    ret = m_systemUnits.GetValue(val2);
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return ret;
        }

        /// <summary>
        /// Return the requested value array in the current units of the system
        /// </summary>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        /// <returns>The values of the specified Data Item in the system units for the entire history of this tab</returns>
        public double[] Values(string name)
        {
            double[] ret;

            Monitor.Enter(m_lock);
            try
            {
                //The number of data points
                int points = NumberOfPoints;

                //Create an array to hold the values
                ret = new double[NumberOfPoints];

                Column col = GetColumn(name);

                // If the column is missing, the array keeps its default zeros rather than NaN.
                if (col != null)
                {
                    DataItem.Type t = (DataItem.Type)col.UserData;
                    for (int j = 0; j < points; j++)
                    {
                        int rowIndex = j + 1; //offset for the header row

                        if (col[rowIndex] != null && (!(col[rowIndex] is string) || (col[rowIndex] as string).Length > 0))
                        {
                            // Get the data from the display
                            double val = Convert.ToDouble(col[rowIndex]);
                            // Convert the data to the system units
                            DataItem val2 = new DataItem(name, t, val, m_tabularUnits.GetUnit(t));
                            ret[j] = m_systemUnits.GetValue(val2);
                        }
                        else
                        {
                            ret[j] = double.NaN;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return ret;
        }

        /// <summary>
        /// Return the low, high and main value arrays of an uncertainty Data Item in the current units of the system
        /// </summary>
        /// <param name="name">Specifies which uncertainty Data Item we are interested in</param>
        /// <returns>The low, high and main values in the system units for the entire history of this tab</returns>
        public double[][] HiLoValues(string name)
        {
            double[][] ret;

            Monitor.Enter(m_lock);
            try
            {
                //The number of data points
                int points = NumberOfPoints;

                //Create an array to hold the values
                ret = new double[3][] {new double[NumberOfPoints], new double[NumberOfPoints], new double[NumberOfPoints]};

                // A name without the "±U (k=2)" marker, or a pair with either column missing,
                // returns three arrays of default zeros.
                if (name.Contains("±U (k=2)"))
                {
                    // The main channel is the uncertainty column name without its suffix, so "Dew
                    // Point ±U (k=2)" pairs with "Dew Point". The suffix is removed together with
                    // its leading space.
                    string mainChannel = name.Replace(" ±U (k=2)", "");
                    Column col = GetColumn(mainChannel);
                    Column col2 = GetColumn(name);

                    if (col2 != null && col != null)
                    {
                        DataItem.Type t = (DataItem.Type)col.UserData;
                        DataItem.Type t2 = (DataItem.Type)col2.UserData;
                        for (int j = 0; j < points; j++)
                        {
                            int rowIndex = j + 1; //offset for the header row

                            if (col2[rowIndex] != null && (!(col2[rowIndex] is string) || (col2[rowIndex] as string).Length > 0) &&
                                col[rowIndex] != null && (!(col[rowIndex] is string) || (col[rowIndex] as string).Length > 0))
                            {
                                // Get the data from the display
                                double val = Convert.ToDouble(col[rowIndex]);
                                // Convert the data to the system units
                                DataItem item = new DataItem(mainChannel, t, val, m_tabularUnits.GetUnit(t));
                                double val2 = Convert.ToDouble(col2[rowIndex]);
                                DataItem item2 = new DataItem(name, t2, val2, m_tabularUnits.GetUnit(t2));
                                double systemVal = m_systemUnits.GetValue(item);
                                double systemVal2 = m_systemUnits.GetValue(item2);
                                // Both values are converted to system units before they are
                                // combined. Example: a main value of 10.0 and U of 0.5 give low
                                // 9.5, high 10.5 and main 10.0 in ret[0], ret[1] and ret[2].
                                ret[0][j] = systemVal - systemVal2;
                                ret[1][j] = systemVal + systemVal2;
                                ret[2][j] = systemVal;
                            }
                            else
                            {
                                ret[0][j] = double.NaN;
                                ret[1][j] = double.NaN;
                                ret[2][j] = double.NaN;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return ret;
        }

        /// <summary>
        /// Return the number of data points specified in a DataPointItem object.
        /// </summary>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        /// <param name="numberOfPoints">Specifies the number of most recent data points we are interested in</param>
        /// <returns>Returns the DataPoint Item object</returns>
        public DataPointItem GetDataPointItem(string name, int numberOfPoints)
        {
            // No points found, create null set
            List<DateTime> dateTimes = new List<DateTime>();
            List<DataItem> dataItems = new List<DataItem>();

            Monitor.Enter(m_lock);
            try
            {
                if (m_grid.Rows.Count > 1)    // Make sure there's something there
                {
                    int last = m_grid.Rows.Count - 1;
                    // Rows are visited from the newest backward, so both lists come out newest
                    // first. Example: with 11 rows (header plus 10 points) and numberOfPoints 3,
                    // rows 10, 9 and 8 are read.
                    int first = Math.Max(1, m_grid.Rows.Count - numberOfPoints);
                    for (int i = last; i >= first; i--)  // grid rows divided into history and current set
                    {
                        Column col = GetColumn(DATE_TIME_HEADER);
                        if (col != null)
                        {
                            dateTimes.Add(Convert.ToDateTime(col[i]));

                            Column col2 = GetColumn(name);
                            DataItem.Type t = (DataItem.Type)col2.UserData;

                            if (col2 != null && col2[i] != null && (!(col2[i] is string) || (col2[i] as string).Length > 0))
                            {
                                // Get the data from the display
                                double val = Convert.ToDouble(col2[i]);
                                // Keep the data in the tab's units
                                dataItems.Add(new DataItem(name, t, val, m_tabularUnits.GetUnit(t)));
                            }
                            else
                            {
                                // A blank cell still adds an item with no value, which keeps
                                // dataItems the same length and order as dateTimes.
                                dataItems.Add(new DataItem(name, t));
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            // With only the header row present, both lists are empty.
            return new DataPointItem(dateTimes, dataItems);
        }

        /// <summary>
        /// Returns the first TimeStamp recorded in this collection
        /// </summary>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        /// <returns>Returns a TimeStamp of the first data point recorded in this collection</returns>
        public DateTime StartTime(string name)
        {
            DateTime ret = new DateTime();

            Monitor.Enter(m_lock);
            try
            {
                Column col = GetColumn(DATE_TIME_HEADER);

                if (col != null)
                {
                    ret = Convert.ToDateTime(col[1]);
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return ret;
        }

        /// <summary>
        /// Gets the data type of the specified Data Item
        /// </summary>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        /// <returns>Data type of the specified Item's values</returns>
        public virtual DataItem.Type DataType(string name)
        {
            DataItem.Type ret = DataItem.Type.Double;   // Return our worst case

            Monitor.Enter(m_lock);
            try
            {
                Column col = GetColumn(name);

                // The Date/Time column has no UserData, because FormatGrid sets it only for data
                // columns. That column and unknown names both report DataItem.Type.Double.
                if (col != null && col.UserData != null)
                {
                    ret = (DataItem.Type)col.UserData;
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }

            return ret;
        }

        /// <summary>
        /// Gets the most recent current value for the specified Data Item
        /// </summary>
        /// <param name="name">Specifies which Data Item we are interested in</param>
        /// <returns>The most recent current value for the specified Data Item</returns>
        public virtual DataItem CurrentValue(string name)
        {
            // The base tab has no live values and returns null.
            return null;
        }

        public virtual void UpdateGrid(DateTime TimeStamp)
        {
        }

        /// <summary>
        /// Clear the contents of the Flex Grid
        /// </summary>
        public virtual void Clear()
        {
            Monitor.Enter(m_lock);
            try
            {
                // Only one row and one column remain; PreFormatGrid or a load rebuilds the
                // columns.
                m_grid.Cols.Count = 1;
                m_grid.Rows.Count = 1;
                m_grid.AllowEditing = false;
                m_grid.AllowDelete = false;
                m_grid.AllowAddNew = false;
                m_grid.AutoResize = true;
                // The grid's own clipboard keys are off. KeyDown below handles Ctrl+C and Ctrl+A
                // through Copy and SelectAll.
                m_grid.AutoClipboard = false;
                m_grid.ExtendLastCol = true;
                m_grid.ShowCellLabels = true;
                m_grid.AllowResizing = AllowResizingEnum.Columns;
                m_grid.AllowSorting = AllowSortingEnum.None;
                m_grid.AllowMerging = AllowMergingEnum.None;
                m_grid.AllowFreezing = AllowFreezingEnum.None;
                m_grid.AllowDragging = AllowDraggingEnum.Columns;
                m_grid.KeyActionEnter = KeyActionEnum.MoveDown;
                m_grid.KeyActionTab = KeyActionEnum.MoveAcross;
                m_grid.SelectionMode = SelectionModeEnum.Default;


                m_grid.ShowThemedHeaders = ShowThemedHeadersEnum.None;

                m_grid.ClipboardCopyMode = ClipboardCopyModeEnum.DataAndRowHeaders;
                m_grid.ClipSeparators = "\t\r";

                m_grid.KeyDown += new KeyEventHandler(this.KeyDown);

                m_headerCreated = false;
                // With the counter at zero, the next SaveBackupFile creates the file anew and
                // writes the header line first.
                m_rowsWrittenToBackupFile = 0;

                m_needsToBeSaved = false;
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        public override void Show()
        {
            base.Show();
            // Columns are resized on Show because TabPageResized skips tabs that are not selected.
            ResizeColumns();
        }

        public virtual void ResizeColumns()
        {
            Monitor.Enter(m_lock);
            try
            {
                // At least one column besides the first is needed, because the width is divided by
                // Cols.Count - 1.
                if (m_grid.Cols.Count > 1)
                {
                    foreach (Column col in m_grid.Cols)
                    {
                        int totalWidth = m_grid.ScrollBarsVisible == ScrollBars.Vertical || m_grid.ScrollBarsVisible == ScrollBars.Both ?
                            this.m_grid.Size.Width - (SystemInformation.VerticalScrollBarWidth + 3) : this.m_grid.Size.Width - 3;
                        int timeStampWidth = TextRenderer.MeasureText(SAMPLE_TIME_STAMP, m_grid.Font).Width;
                        int captionWidth = TextRenderer.MeasureText(col.Caption, m_grid.Font).Width + 25;// Add for indent
                        // The space left after the time stamp is shared equally among the other
                        // columns, with 3 px held back plus the scroll bar width when a vertical
                        // bar shows. Example: an 800 px grid with a 17 px bar gives totalWidth
                        // 780. With a 140 px time stamp and five columns, each data column gets
                        // (780 - 140) / 4 - 1 = 159 px, unless its caption needs more.
                        int newWidth = (totalWidth - timeStampWidth) / (m_grid.Cols.Count - 1) - 1;

                        // User time stamp column
                        if (col.Caption == DATE_TIME_HEADER)
                        {
                            newWidth = timeStampWidth;
                        }
                        // Use the column title if that's more space than we need
                        else if (captionWidth > newWidth)
                        {
                            newWidth = captionWidth;
                        }

                        col.Width = newWidth;
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        protected void AutoScroll()
        {
            Monitor.Enter(m_lock);
            try
            {
                //if this tab is selected then scroll to last 
                if (this.IsSelected)
                {
                    int numberOfDataRows = NumberOfPoints;
                    if (numberOfDataRows > 0) //make sure there is at least one data row
                    {
                        // New rows are followed only when the view already shows the last rows, so
                        // a user who has scrolled up is not pulled back down.
                        if (m_grid.BottomRow >= numberOfDataRows - 1)
                        {
                            int fixedRowHeight = m_grid.Rows.Fixed + m_grid.Rows.Frozen;
                           // The scroll distance runs from the first scrollable row (after the
                           // fixed and frozen rows) to the last data row. ScrollPosition takes it
                           // as a negative Y offset, and the horizontal position is kept.
                           int scroll = m_grid.Rows[numberOfDataRows].Top - m_grid.Rows[fixedRowHeight].Top;
                            int scrollCol = m_grid.ScrollPosition.X;
                            m_grid.ScrollPosition = new Point(scrollCol, -scroll);
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        protected void SaveBackupFile()
        {
            Monitor.Enter(m_lock);
            try
            {
                // If we have a backup file assigned
                if (m_backupFileName != "")
                {
                    // Create our file if this is the first one we are adding to, 
                    // otherwise append the additional rows on.  If we have something
                    // to add, also add it to the file.
                    FileMode fileMode = (m_rowsWrittenToBackupFile == 0 ?
                        FileMode.Create : FileMode.Append);
                    // The first write (counter at 0) creates or truncates the file, and later
                    // writes append. The counter is both the number of lines already in the file
                    // and the grid row index to write next, so file line k always holds grid row
                    // k.
                    StreamWriter backupFile = new StreamWriter(new FileStream(m_backupFileName, fileMode, FileAccess.Write));
                    try
                    {
                        // If this tab is a dynamic Data Points tab, write the last saved row back out to file again during a Metafile comment
                        // because the current last row may have not have been there when this file was last written to
                        int lastRow = m_tabIsRecordedDataPoints ? m_grid.Rows.Count - 1 : m_grid.Rows.Count;

                        // Add in additional rows (or the initial rows if this is the first time writing out, or the last saved row for Data Points tabs)
                        for (int i = m_rowsWrittenToBackupFile; i < lastRow; i++)
                        {
                            string text = "";
                            for (int j = 0; j < m_grid.Cols.Count; j++)    // assume the last column might be the refresh button
                            {
                                if (j > 0)
                                {
                                    text += "\t";
                                }

                                // Only on the very first write of a tab that does not record data
                                // points is row 0 written from the column captions instead of cell
                                // values. After that line the counter is 1, so every later row
                                // takes the value branch.
                                if (m_rowsWrittenToBackupFile == 0 && !m_tabIsRecordedDataPoints)  // don't write out headers for data points tabs
                                {
                                    text += m_grid.Cols[j].Caption;
                                }
                                else
                                {
                                    text += m_grid[i, j];
                                }
                            }
                            backupFile.WriteLine(text);
                            // The counter advances once per line written. If a write throws
                            // partway through, the next call resumes in append mode at the first
                            // unwritten row.
                            m_rowsWrittenToBackupFile++;
                        }
                    }
                    finally
                    {
                        backupFile.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Backup failures are only logged and never propagate to the caller.
                ControLogForm.StatusLog.ApplicationError(ex);
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        protected void FormatLoadedFile()
        {
            Monitor.Enter(m_lock);
            try
            {
                // Reset our m_tabularUnits
                m_tabularUnits = new Units();

                // These files don't have labels, so we need to remove anything that looks like one
                bool removedRow = false;
                int row = -1;
                do
                {
                    row = m_grid.FindRow(null, 1, 0, false);
                    if (row != -1)
                    {
                        m_grid.RemoveItem(row);
                        removedRow = true;
                    }
                } while (row != -1);

                // Check for incomplete data row when the user hit stop during an automatic collect.  Need to remove the incomplete data
                // points.
                if (m_grid.Rows.Count > 2)      // there's at least 3 rows
                {
                    DateTime t1 = (DateTime)m_grid.GetData(m_grid.Rows.Count - 2, 0);   // (2nd from bottom)
                    DateTime t2 = (DateTime)m_grid.GetData(m_grid.Rows.Count - 1, 0);   // (bottom row)
                    if (t2 < t1)
                    {
                        m_grid.RemoveItem(m_grid.Rows.Count - 1);
                        removedRow = true;
                    }
                }

                // Format how the values are displayed
                FormatGrid(m_grid);

                // Update our row count (to make sure we don't add back labels)
                m_rowsWrittenToBackupFile = removedRow ? 0 : m_grid.Rows.Count;

                // The backup counter set just above goes back to zero when any row was removed.
                // The remaining rows have moved up, so the backup file has to be rewritten from
                // its first line. When nothing was removed, later backups append after the rows
                // already loaded. The header row came in with the file, so it is marked as
                // created.
                m_headerCreated = true;

                // Bring focus back to this tab
                Select();
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        protected void PreFormatGrid()
        {
            Monitor.Enter(m_lock);
            try
            {
                // Clear out the grid before loading the grid
                m_grid.Rows.Count = 1;
                m_grid.Cols.Count = 60;

                //sets up the date/time stamp and data columns with their respective formatting
                int col = 0;
                foreach (Column c in m_grid.Cols)
                {
                    if (col == 0)    // first column
                    {
                        c.DataType = typeof(System.DateTime);
                        c.Format = "G";
                    }
                    else
                    {
                        c.DataType = typeof(double);
                        c.Format = NUMBER_FORMAT;
                    }
                    col++;
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        // Set up names, captions, types and formats of the columns of the specified grid, and record the units they are in
        private void FormatGrid(C1FlexGrid grid)
        {
            int col = 0;
            foreach (Column c in grid.Cols)
            {
                // Columns from the first empty caption onward, including the spare prepared
                // columns, are removed after the loop.
                if (c.Caption == "")            // if new imported columns are not labeled, then assume we are at the end
                {
                    break;
                }
                // The two-character forms must be tested before the one-character forms. "?C" is a
                // substring of "??C", so replacing "?C" first would turn "??C" into "?°C" and
                // leave a stray question mark. The F and U replacements below follow the same
                // order.
                if (c.Caption.Contains("??C"))
                {
                    c.Caption = c.Caption.Replace("??C", "°C");  // fix degree C character from Excel
                }
                else if (c.Caption.Contains("?C"))
                {
                    c.Caption = c.Caption.Replace("?C", "°C");  // fix degree C character from text files
                }

                else if (c.Caption.Contains("??F"))
                {
                    c.Caption = c.Caption.Replace("??F", "°F");  // fix degree F character from Excel
                }
                else if (c.Caption.Contains("?F"))
                {
                    c.Caption = c.Caption.Replace("?F", "°F");  // fix degree F character from text files
                }

                if (c.Caption.Contains("??U"))
                {
                    c.Caption = c.Caption.Replace("??U", "±U");  // fix ± character from Excel
                }
                else if (c.Caption.Contains("?U"))
                {
                    c.Caption = c.Caption.Replace("?U", "±U");  // fix ± character from text files
                }

                string unit = "";
                if (c.Caption.Contains("["))            // if caption header label contains name and unit
                {
                    int first = c.Caption.IndexOf('[');
                    int last = c.Caption.IndexOf(']');
                    // Worked example: for the caption "Dew Point [°C]", first is 10 and last is
                    // 13, so unit is "°C". Removing the four bracketed characters and then the
                    // trailing space leaves the name "Dew Point".
                    unit = c.Caption.Substring(first + 1, last - first - 1);   // extract unit "XXXXXX" from caption header

                    c.Name = c.Caption.Remove(first, last - first + 1);     // strip unit info from name "XXXXXX" "[<unit>]"                  
                    c.Name = c.Name.TrimEnd(' ');
                }
                else                                            // Else - it does not contain name and unit
                {
                    c.Name = c.Caption;
                }

                // First col is always the time
                if (col == 0)
                {
                    c.DataType = typeof(System.DateTime);

                    // Column 0 is always renamed to DATE_TIME_HEADER, and its caption is set to
                    // that name whatever the file called it.
                    c.Name = DATE_TIME_HEADER;
                    c.Caption = grid.Cols[col].Name;
                    c.Width = TextRenderer.MeasureText(SAMPLE_TIME_STAMP, grid.Font).Width;
                    c.Format = "G";
                }
                // Second and greater col are well-known (defined on system startup) types, data in the desired unit for the settings used to create
                // the data file or the calibration record
                else
                {
                    c.DataType = typeof(System.Double);
                    // make column mildly wider to ensure we can see entire number
                    c.Width = TextRenderer.MeasureText(c.Caption, grid.Font).Width + 25;// Add for indent
                    c.Format = NUMBER_FORMAT;
                    c.TextAlignFixed = TextAlignEnum.RightCenter;

                    // The bracketed unit decides the data type. Only TD, Pressure, Enthalpy and
                    // Density columns also set m_tabularUnits; other types leave the defaults from
                    // new Units().
                    DataItem.Type type = m_systemUnits.GetDataType(unit);
                    c.UserData = type;

                    // Keep track of the units the file / cal record is in
                    switch (type)
                    {
                        case DataItem.Type.Temperature:
                            m_tabularUnits.TemperatureUnit = HumidityEngineLibrary.Temperature.StringToUnit(unit);
                              break;
                        case DataItem.Type.Pressure:
                            m_tabularUnits.PressureUnit = HumidityEngineLibrary.Pressure.StringToUnit(unit);
                            break;
                        case DataItem.Type.Enthalpy:
                            m_tabularUnits.EnthalpyUnit = HumidityEngineLibrary.Enthalpy.StringToUnit(unit);
                            break;
                        case DataItem.Type.Density:
                            m_tabularUnits.DensityUnit = HumidityEngineLibrary.Density.StringToUnit(unit);
                            break;
                    }
                }
                col++;
            }
            // remove any un-used columns
            grid.Cols.RemoveRange(col, grid.Cols.Count - col);
        }

        private double Statistics(AggregateEnum statisticType, string name, int col, int topRow, int bottomRow)
        {
            double statResult = double.PositiveInfinity;
            try
            {
                // The index col is used only after the name is found. An unknown name leaves the
                // result at PositiveInfinity.
                if (this.GetColumn(name) != null)
                {
                    statResult = m_grid.Aggregate(statisticType, m_grid.GetCellRange(topRow, col, bottomRow, col));
                    // NaN results and results below 1e-7 in magnitude are reported as exactly 0.0.
                    // For example, a mean of 3e-8 becomes 0.
                    if (Double.IsNaN(statResult) || (Math.Abs(statResult) < MINIMUM_STATISTIC_VALUE))
                    {
                        statResult = 0.0;  // make sure we are comparing zero to zero instead of zero to something close to zero
                    }
                }
            }
            catch (System.OverflowException)
            {
                statResult = 0.0;  // Above call can somehow cause overflow - return 0.0
            }

            return statResult;
        }

        private void TabPageResized(object sender, EventArgs e)
        {
            if (this.IsSelected)
            {
                this.ResizeColumns();
            }
        }

        private void KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Comparing for equality with Keys.Control means Ctrl alone, so Ctrl+Shift+C and
                // Ctrl+Alt+A are ignored.
                if (Control.ModifierKeys == Keys.Control)
                {
                    if (e.KeyCode == Keys.C)
                    {
                        this.Copy();
                    }
                    else if (e.KeyCode == Keys.A)
                    {
                        this.SelectAll();
                    }
                }
            }
            catch (Exception ex)
            {
                ControLogForm.StatusLog.ApplicationError(ex);
                // An error in a shortcut hides the tab, and hiding clears its grid without asking
                // to save.
                this.Hide();
            }
        }

        private void TabPageClosing(object sender, C1.Win.C1Command.TabPageCancelEventArgs e)
        {
            // This handler is attached to the whole tab group, so it sees every page closing; only
            // the tab that owns the closing page acts.
            if (this.IsThisPage(e.TabPage))
            {
                DialogResult saveResult = AskToSave();
                if (saveResult == DialogResult.Cancel || saveResult == DialogResult.Abort)
                {
                    e.Cancel = true;
                }
                else
                {
                    // The tab group closes the page itself, so only the grid is cleared here.
                    this.Clear();
                }
            }
        }

        /// <summary>
        /// If necessary, ask the user if they want to save the contents of this tab, and if so, do it
        /// </summary>
        private DialogResult AskToSave()
        {
            // The result starts at Yes, so a tab with nothing to save lets the caller carry on.
            // After a Yes answer, the result becomes whatever Save() returns: OK, Cancel if the
            // dialog was dismissed, or Abort after an error.
            DialogResult result = DialogResult.Yes;
            if (this.DataNeedsToBeSaved)
            {
                result = MessageBox.Show(
                    "The current " + DeviceName + " data has not been saved." +
                    "  Do you want to save the data?", "Save Data?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes - save
                if (result == DialogResult.Yes)
                {
                    result = this.Save();
                }
            }

            return result;
        }
    }
}
