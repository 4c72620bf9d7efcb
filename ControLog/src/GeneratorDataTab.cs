/*
 * Logs readings from a generator into a grid, one timestamped row per update, and saves each
 * update to a backup file named after the generator. CreateHeader builds the columns once, in this
 * order: the timestamp column, then the setpoint columns, then the actual columns, then an error
 * code column when the generator supports one. UpdateGrid walks the grid columns and picks the
 * generator getter from each column name. The naming scheme in CreateHeader therefore decides
 * which value goes into each cell. The constructor reloads an existing backup file, and Clear
 * rebuilds the header.
 */
using System;
using System.Data;
using System.IO;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using GeneratorInterfaceLibrary;

// **********************************************************************
// **********************************************************************
//  Generator Data Class
// **********************************************************************
// **********************************************************************
namespace ControLog
{
    public class GeneratorDataTab : DataTab
    {
        /// <summary>
        /// The constructor reads m_generator.Name without a check, so the generator passed in must
        /// not be null, even though later members test for null.
        /// </summary>
        GeneratorInterface m_generator;

        // **********************************************************************
        //  GeneratorDataTab constructor.
        // **********************************************************************
        public GeneratorDataTab(GeneratorInterface generator, C1DockingTab tabGroup, C1DockingTabPage page, C1FlexGrid grid)
            :base (tabGroup, page, grid)
        {
            m_generator = generator;
            m_tabIsFileOnly = false;
            TabName = m_generator.Name + " Data";
            CloseTab();

            // Load in the backup file if it exists.
            try
            {
                // The backup file is named after the generator, for example "Gen1.backup".
                m_backupFileName = Path.Combine(ControLogForm.BackupPath, m_generator.Name + ".backup");

                if (File.Exists(m_backupFileName))
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    PreFormatGrid();

                    m_grid.LoadGrid(m_backupFileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);

                    FormatLoadedFile();
                   
                    m_needsToBeSaved = true;

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (System.Exception ex)
            {
                // An error is logged, and the tab still opens with whatever has been loaded.
                ControLogForm.StatusLog.ApplicationError(ex);
            }      
        }
        // **********************************************************************
        //  Generator property
        // **********************************************************************
        public GeneratorInterface Generator
        {
            get { return m_generator; }
        }

        // **********************************************************************
        //  DeviceName property
        // **********************************************************************
        public override string DeviceName
        {
            // Unlike CurrentValue, this getter does no null check.
            get { return m_generator.Name; }
        }

        // **********************************************************************
        //  CurrentValues method
        // **********************************************************************
        public override DataItem CurrentValue(string name)
        {
            DataItem currentValue = null;

            if (m_generator != null)
            {
                currentValue = m_generator.GetActualValue(name);
            }
            return currentValue;
        }

        // **********************************************************************
        //  UpdateGrid
        // **********************************************************************
        public override void UpdateGrid(DateTime TimeStamp)
        {
            if ((m_generator != null) && m_generator.CommunicationEstablished)
            {
                string newLine = "";

                // create the header if it has not been created yet.
                if (!m_headerCreated)
                {
                    CreateHeader();
                }

                // create a new row in the grid.
                Row row = m_grid.Rows.Add();

                row[0] = TimeStamp.ToString();
                newLine = ((DateTime)row[0]).ToString();

                DataItem value;
                int i;
                // When error codes are supported, the last column holds the error code, so the
                // loop stops one column early. With 6 columns the loop fills columns 1 to 4, and
                // column 5 gets the error code.
                int columnCount = m_generator.SupportsErrorCodes ? m_grid.Cols.Count - 1 : m_grid.Cols.Count;
                for (i = 1; i < columnCount; i++)
                {
                    // Stripping " Setpoint" from a setpoint column name gives the item name to
                    // look up. The plain setpoint column, named with the item name alone, falls
                    // through to GetActualValue.
                    if (m_grid.Cols[i].Name.Contains("Setpoint"))
                    {
                        value = m_generator.GetSetpointValue(m_grid.Cols[i].Name.Replace(" Setpoint", ""));
                    }
                    else if (m_grid.Cols[i].Name.Contains("±U (k=2)"))
                    {
                        value = m_generator.GetUncertaintyValue(m_grid.Cols[i].Name.Replace(" ±U (k=2)", ""));
                    }
                    else
                    {
                        value = m_generator.GetActualValue(m_grid.Cols[i].Name);
                    }

                    // Invalid values leave the cell blank.
                    if (value.Valid)
                        row[i] = (m_tabularUnits.GetValue(value));
                    else
                        row[i] = ("");

                    newLine += "," + row[i];
                }
                if (m_generator.SupportsErrorCodes)
                {
                    // When the loop ends, i equals columnCount, which is the index of the error
                    // code column.
                    row[i] = m_generator.ErrorCode.ToString();
                    newLine += "," + row[i];
                }
                m_needsToBeSaved = true;

                // Dump to the backup file.
                SaveBackupFile();
                AutoScroll(); 
            }
        }

        // **********************************************************************
        //  Clear
        // **********************************************************************
        public override void Clear()
        {
            base.Clear();

            // The header is rebuilt straight after the base class clears the grid.
            CreateHeader();
        }

        // **********************************************************************
        //  Show
        // **********************************************************************
        public override void Show()
        {
            // Nothing is shown when there is no generator.
            if (m_generator != null)
            {
                if (!m_headerCreated)
                {
                    CreateHeader();
                }

                base.Show();
            }
        }

        // **********************************************************************
        //  CreateHeader
        // **********************************************************************
        void CreateHeader()
        {
            // Runs only when there is at least one setpoint or actual. Columns after column 0 are
            // appended with Cols.Add, not resized, so each run adds to the columns already there.
            if ((m_generator != null) && (m_generator.Setpoints.Count + m_generator.Actuals.Count > 0))
            {
                // Holds the first setpoint so that later setpoints with an empty name can borrow
                // it.
                DataItem iqtPressure = null;
                bool firstitem = true;

                Column col;
                // Column 0 is the date/time column, with or without setpoints.
                col = m_grid.Cols[0];
                col.DataType = typeof(System.DateTime);
                col.Name = DATE_TIME_HEADER;
                col.Caption = col.Name;
                col.Format = "G";
                col.UserData = null;

                foreach (DataItem item in m_generator.Setpoints)
                {
                    DataItem setpointItem = item;

                    if (firstitem)
                    {
                        // Check first item for IQT pressure.
                        iqtPressure = setpointItem;
                    }
                    // Use the same setpoint pressure for IQT two pressure generators.
                    if (!firstitem || !m_generator.IsTwoPressureGenerator)
                    {
                        // An empty-named setpoint is replaced by the first setpoint, so its
                        // columns get the first setpoint's name, unit and type.
                        if (setpointItem.Name == "")
                        {
                            setpointItem = iqtPressure;
                        }

                        // Visibility is taken from the original item, not from the substituted
                        // one.
                        if (item.Visible)
                        {
                            // Only a visible setpoint gets this " Setpoint" column, which
                            // UpdateGrid fills through GetSetpointValue.
                            col = m_grid.Cols.Add();
                            col.DataType = typeof(double);
                            col.Name = setpointItem.Name + " Setpoint";
                            col.Caption = col.Name;
                            col.Format = NUMBER_FORMAT;

                            string unit = m_tabularUnits.GetUnit(setpointItem);
                            if (unit != "")
                                col.Caption += " [" + unit + "]";

                            // Set column headers to be right aligned, since this is what generator does
                            col.TextAlignFixed = TextAlignEnum.RightCenter;
                            col.UserData = setpointItem.UnitType;
                        }

                        // Setpoint
                        col = m_grid.Cols.Add();
                        col.DataType = typeof(double);
                        col.Name = setpointItem.Name;
                        col.Caption = col.Name;
                        col.Format = NUMBER_FORMAT;

                        string unitString = m_tabularUnits.GetUnit(setpointItem);
                        if (unitString != "")
                            col.Caption += " [" + unitString + "]";

                        // Set column headers to be right aligned, since this is what generator does
                        col.TextAlignFixed = TextAlignEnum.RightCenter;
                        col.UserData = setpointItem.UnitType;

                        // An uncertainty column follows only for items the generator lists in
                        // SupportedUncertaintyItems. UpdateGrid recognizes it by the " ±U (k=2)"
                        // suffix.
                        if (m_generator.SupportedUncertaintyItems.Contains(setpointItem.Name))
                        {
                            col = m_grid.Cols.Add();
                            col.DataType = typeof(double);
                            col.Name = setpointItem.Name + " ±U (k=2)";
                            col.Caption = col.Name;
                            col.Format = NUMBER_FORMAT;

                            unitString = m_tabularUnits.GetUnit(setpointItem);
                            if (unitString != "")
                                col.Caption += " [" + unitString + "]";

                            // Set column headers to be right aligned, since this is what generator does
                            col.TextAlignFixed = TextAlignEnum.RightCenter;

                            // Convert to absolute types for uncertainties.
                            switch (setpointItem.UnitType)
                            {
                                // A Temperature item's uncertainty column is typed
                                // TemperatureSpan, while other unit types keep their own type.
                                case DataItem.Type.Temperature:
                                    col.UserData = DataItem.Type.TemperatureSpan;
                                    break;

                                default:
                                    col.UserData = setpointItem.UnitType;
                                    break;
                            }
                        }
                    }
                    // Cleared after the first pass, so only the first setpoint is ever stored in
                    // iqtPressure or skipped.
                    firstitem = false;
                }
                // Actuals
                foreach (DataItem actualItem in m_generator.Actuals)
                {
                    // Each actual gets one column named with its plain name, which UpdateGrid
                    // reads through GetActualValue.
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(double);
                    col.Name = actualItem.Name;
                    col.Caption = col.Name;
                    col.Format = NUMBER_FORMAT;

                    string unit = m_tabularUnits.GetUnit(actualItem);
                    if (unit != "")
                        col.Caption += " [" + unit + "]";
                    
                    // Set column headers to be right aligned, since this is what generator does
                    col.TextAlignFixed = TextAlignEnum.RightCenter;
                    col.UserData = actualItem.UnitType;

                    // Actuals get uncertainty columns by the same rule as setpoints, including the
                    // TemperatureSpan typing below.
                    if (m_generator.SupportedUncertaintyItems.Contains(actualItem.Name))
                    {
                        col = m_grid.Cols.Add();
                        col.DataType = typeof(double);
                        col.Name = actualItem.Name + " ±U (k=2)";
                        col.Caption = col.Name;
                        col.Format = NUMBER_FORMAT;

                        unit = m_tabularUnits.GetUnit(actualItem);
                        if (unit != "")
                            col.Caption += " [" + unit + "]";

                        // Set column headers to be right aligned, since this is what generator does
                        col.TextAlignFixed = TextAlignEnum.RightCenter;

                        // Convert to absolute types for uncertainties.
                        switch (actualItem.UnitType)
                        {
                            case DataItem.Type.Temperature:
                                col.UserData = DataItem.Type.TemperatureSpan;
                                break;

                            default:
                                col.UserData = actualItem.UnitType;
                                break;
                        }
                    }
                }
                // The error code column is always last, which matches the loop bound and the final
                // write in UpdateGrid.
                if (m_generator.SupportsErrorCodes)
                {
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(double);
                    // This column has no Format, and its type is Double, unlike the other data
                    // columns.
                    col.Name = "Error Code";
                    col.Caption = col.Name;

                    // Set column headers to be right aligned, since this is what generator does
                    col.TextAlignFixed = TextAlignEnum.RightCenter;
                    col.UserData = DataItem.Type.Double;
                }
                m_headerCreated = true;

                // Column widths are adjusted only after all columns exist.
                ResizeColumns();
            }
        }
    }
}
