/*
 * Builds time-aligned summary tables from the data tabs of several devices. SummaryDevice lists
 * which data names each device contributes, and each PairedDataItem can name a second item whose
 * value is subtracted to give an error column. SummaryDataTab.Create adds one value column per
 * data name and one error column per paired name. It then adds a row for each time stamp of a
 * chosen device that falls between the start and end times, with rows at least one interval apart.
 * Each device's value comes from the row whose time stamp lies within one second of the row time.
 * A backup file named through the settings for each summary index is reloaded when the tab is
 * constructed and written again after a completed build.
 */
#region Using directives

using System;
using System.Collections.Generic;

using System.ComponentModel;

using System.IO;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using C1.Win.C1SuperTooltip;

using GeneratorInterfaceLibrary;



#endregion Using directives

namespace ControLog
{
    /// <summary>
    /// Represents a pair of measurements from the same device.
    /// </summary>
    /// <remarks>
    /// If Paired Device is not null, DataName should represent
    /// errors, e.g., Temperature Error, where the pairedDataName is
    /// the name of the item being measured, e.g., Temperature.
    /// </remarks>
    public class PairedDataItem
    {
        #region Construction

        public PairedDataItem()
        {
            m_dataName = "";
            m_pariedDataName = "";
        }

        public PairedDataItem(string DataName)
        {
            m_dataName = DataName;
            m_pariedDataName = "";
        }

        #endregion  Construction

        #region Properties

        public bool IsPaired
        {
            // Both names must be non-empty for an item to count as paired.
            get { return m_dataName != "" && m_pariedDataName != ""; }
        }

        public string DataName
        {
            get { return m_dataName; }
            set { m_dataName = value; }
        }

        public string PairedDataName
        {
            get { return m_pariedDataName; }
            set { m_pariedDataName = value; }
        }

        #endregion Properties

        #region Private members
        private string m_dataName;

        /// <summary>
        /// This data should be from the same device
        /// </summary>
        private string m_pariedDataName;

        #endregion Private members
    }

    /// <summary>
    /// Describes the data to be communicated as comprised in the DataSummary
    /// </summary>
    public class SummaryDevice
    {
        #region Construction

        public SummaryDevice(string name)
        {
            m_name = name;
            m_data = new List<PairedDataItem>();
        }
        #endregion Construction

        #region Properties

        public string Name
        {
            get { return m_name; }
        }

        public List<PairedDataItem> PairedData
        {
            get { return m_data; }
        }

        public int StartIndex
        {
            get { return m_startIndex; }
            set { m_startIndex = value; }
        }

        public int EndIndex
        {
            get { return m_endIndex; }
            set { m_endIndex = value; }
        }
        #endregion Properties

        #region Public methods

        public void AddDeviceData(string data)
        {
            // Data names are unique per device, so adding a name that is already present does
            // nothing.
            if (!Contains(data))
                m_data.Add(new PairedDataItem(data));

        }

        /// <summary>
        /// Only the first item with a matching data name is removed, and an unknown name is
        /// ignored.
        /// </summary>
        public void RemoveDeviceData(string data)
        {
            PairedDataItem item = FindByDataItem(data);
            if (item != null)
                m_data.Remove(item);
        }

        /// <summary>
        /// Pairing an unknown data name does nothing, and pairing the same name again replaces the
        /// earlier pair.
        /// </summary>
        public void PairDeviceData(string data, string pairedData)
        {
            PairedDataItem item = FindByDataItem(data);
            if (item != null)
                item.PairedDataName = pairedData;
        }

        #endregion

        #region Private members
        private string m_name;
        private List<PairedDataItem> m_data;

        //
        // The start and end index of the graph to be included in the summary
        // -1 if no summary is provided. If end index is set equal to start index (can't
        // be less than), the graph starting point is used as the summary
        //
        private int m_startIndex = -1;
        private int m_endIndex = -1;

        private bool Contains(string item)
        {
            bool contains = false;

            foreach (PairedDataItem dataItem in m_data)
            {
                if (dataItem.DataName == item)
                {
                    contains = true;
                    break;
                }
            }

            return contains;
        }

        private PairedDataItem FindByDataItem(string item)
        {
            PairedDataItem dataItem = null;

            foreach (PairedDataItem items in m_data)
            {
                if (items.DataName == item)
                {
                    dataItem = items;
                    break;
                }
            }

            return dataItem;
        }

        private PairedDataItem FindByPairedDataItem(string item)
        {
            PairedDataItem dataItem = null;

            foreach (PairedDataItem items in m_data)
            {
                if (items.PairedDataName == item)
                {
                    dataItem = items;
                    break;
                }
            }

            return dataItem;
        }
        #endregion Private members
    }

    public class SummaryDataTab : DataTab
    {
        #region Construction

        public SummaryDataTab(C1DockingTab tabGroup, C1DockingTabPage page, C1FlexGrid grid)
            : base(tabGroup, page, grid)
        {
            m_tabularUnits = new Units();      // default unit for tabular data

            m_tabIsFileOnly = true;
            m_needsToBeSaved = false;

            // The static counter gives each summary tab a distinct index (1, 2, 3 and so on), and
            // that index selects the backup file name stored in the settings.
            m_summaryIndex = m_summaryNumber++;
            TabName = "Data Summary " + m_summaryIndex;
            CloseTab();

            // Load from backup file if it exists
            try
            {
                m_backupFileName = Path.Combine(ControLogForm.BackupPath, ControLogForm.Settings.GetSummaryBackupFileName(m_summaryIndex) + ".backup");
                // A saved backup restores the previous grid, takes its tab name from the file
                // name, and marks the data as unsaved.
                if (File.Exists(m_backupFileName))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    PreFormatGrid();
                    m_grid.LoadGrid(m_backupFileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);
                    FormatLoadedFile();
                    TabName = Path.GetFileNameWithoutExtension(m_backupFileName);
                    m_needsToBeSaved = true;
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // An empty backup name means no backup was found or it failed to load.
                    m_backupFileName = "";
                }
            }
            catch (Exception error)
            {
                ControLogForm.StatusLog.ApplicationError(error);
                m_backupFileName = "";
            }

        }

        #endregion  Construction

        #region Properties

        public bool IsValid
        {
            get { return m_valid; }
        }
        #endregion Properties

        #region Public methods
        public void Create(BackgroundWorker task, string summaryName, List<SummaryDevice> devices, int timeRangeDeviceIndex, DateTime startTime, DateTime endTime, Time interval)
        {
            try
            {
                base.Clear();

                TabName = summaryName;
                ControLogForm.Settings.SetSummaryBackupFileName(m_summaryIndex, summaryName);
                // Switching to a different backup file restarts the count of rows written to it.
                // Rebuilding under the same name keeps the count.
                string fileName = Path.Combine(ControLogForm.BackupPath, summaryName + ".backup");
                if (fileName != m_backupFileName)
                {
                // start a new backupfilename
                    m_rowsWrittenToBackupFile = 0;
                }
                m_backupFileName = fileName;

                // display in system units
                m_tabularUnits.DensityUnit = m_systemUnits.DensityUnit;
                // Tabular columns show values in the current system units for density, enthalpy,
                // flow rate, pressure and temperature.
                m_tabularUnits.EnthalpyUnit = m_systemUnits.EnthalpyUnit;
                m_tabularUnits.FlowRateUnit = m_systemUnits.FlowRateUnit;
                m_tabularUnits.PressureUnit = m_systemUnits.PressureUnit;
                m_tabularUnits.TemperatureUnit = m_systemUnits.TemperatureUnit;


                // Set up data and column names for each pair
                Column col;
                // Column 0 holds each row's time stamp, and its name is used later to find the
                // column when rows are filled.
                col = m_grid.Cols[0];
                col.DataType = typeof(DateTime);
                col.Name = DATE_TIME_HEADER;
                col.Caption = col.Name;
                col.Format = "G";
                col.UserData = null;

                bool isFirst = true;
                foreach (SummaryDevice device in devices)
                {
                    DataTab dataTab = ControLogForm.DataTab(device.Name);
                    if (isFirst)
                        isFirst = false;

                    foreach (PairedDataItem pair in device.PairedData)
                    {
                        if (task.CancellationPending)
                            return;

                        // Value
                        DataItem.Type type = dataTab.DataType(pair.DataName);

                        // Column names take the form "device: data" and are looked up by that name
                        // when rows are filled. The unit goes only into the caption, and the data
                        // type is stored in UserData.
                        col = m_grid.Cols.Add();
                        col.DataType = typeof(double);
                        col.Name = device.Name + ": " + pair.DataName;
                        col.Caption = col.Name;
                        col.Format = NUMBER_FORMAT;

                        string unit = m_tabularUnits.GetUnit(type);
                        if (unit != "")
                            col.Caption += " [" + unit + "]";
                        col.TextAlignFixed = TextAlignEnum.RightCenter;
                        col.UserData = type;

                        // The error column takes its unit from the paired item's type and is named
                        // after the value with " Error" appended.
                        if (pair.PairedDataName != "")
                        {
                                
                            // Error
                            type = dataTab.DataType(pair.PairedDataName);
                            col = m_grid.Cols.Add();
                            col.DataType = typeof(double);
                            col.Name = device.Name + ": " + pair.DataName + " Error";
                            col.Caption = col.Name;
                            col.Format = NUMBER_FORMAT;

                            unit = m_tabularUnits.GetUnit(type);
                            if (unit != "")
                                col.Caption += " [" + unit + "]";
                            col.TextAlignFixed = TextAlignEnum.RightCenter;
                            col.UserData = type;
                            }
                        }
                }


                // Fill in rows, one row per point in timeRange
                // Each row, place values...
                // if no error due to presence of timestamps and NAN values, pair devices base on "time" instead of index

                DataTab device1 = ControLogForm.DataTab(devices[0].Name);
                // devices[0] supplies the reference values for every error column, and
                // devices[timeRangeDeviceIndex] supplies the time stamps that become rows. An
                // empty device list throws here, and the catch turns that into IsValid being
                // false.
                DataTab device2 = ControLogForm.DataTab(devices[timeRangeDeviceIndex].Name);
                DateTime[] device2Time = device2.TimeStamps();
                DateTime deviceTime = startTime;    // first EVENT TIME to accept

                // query for time stamps for each device, put in a list in device order
                List<System.DateTime[]> timestamps = new List<DateTime[]>();
                // Time stamps are fetched once per device and later matched to devices by position
                // in this list.
                foreach (SummaryDevice device in devices)
                {
                    DataTab dataTab = ControLogForm.DataTab(device.Name);
                    timestamps.Add(dataTab.TimeStamps());
                }

                foreach (DateTime time in device2Time)
                {
                    // The stamps are taken to be ascending, so the first stamp past endTime ends
                    // the table, and stamps before deviceTime are skipped.
                    if (time > endTime)
                        break;
                    else if (time < deviceTime)
                        continue;

                    // add row, get reference to times
                    Row row = m_grid.Rows.Add();
                    row[m_grid.Cols[DATE_TIME_HEADER].Index] = time;

                    // fill in device data...
                    // for each device, retrieve the row that is closest to the timestamp
                    int index = 0;
                    // The first device's matched row is used for every reference value in this
                    // table row.
                    int timeRangeRowIndex = -1;
                    isFirst = true;
                    foreach (SummaryDevice device in devices)
                    {
                        // A device with no stamp within one second of the row time gets -1, which
                        // makes each of its cells blank.
                        int rowIndex = GetRowIndexGivenTime(time, timestamps[index++]);
                        if (isFirst)
                        {
                            timeRangeRowIndex = rowIndex;
                            isFirst = false;
                        }

                        DataTab dataTab = ControLogForm.DataTab(device.Name);
                        foreach (PairedDataItem pair in device.PairedData)
                        {
                            if (task.CancellationPending)
                                return;

                            double pairValue = GetValue(rowIndex, pair.DataName, dataTab);

                            string name = device.Name + ": " + pair.DataName;
                            // Missing values are written as empty text so the cell shows blank
                            // instead of NaN.
                            if (!double.IsNaN(pairValue))
                            {
                                row[m_grid.Cols[name].Index] = pairValue;
                            }
                            else
                            {
                                row[m_grid.Cols[name].Index] = "";
                            }

                            double pairedPairValue = double.NaN;
                            if (pair.PairedDataName != "")
                            {
                                pairedPairValue = GetValue(timeRangeRowIndex, pair.PairedDataName, device1);

                                name = device.Name + ": " + pair.DataName + " Error";
                                // The error is the device value minus the first device's value of
                                // the paired item: 20.3 against a reference of 20.0 gives 0.3. If
                                // either value is missing, the cell is blank.
                                if (!double.IsNaN(pairValue) && !double.IsNaN(pairedPairValue))
                                {
                                    double error = pairValue - pairedPairValue;
                                    row[m_grid.Cols[name].Index] = error;
                                }
                                else
                                {
                                    row[m_grid.Cols[name].Index] = "";
                                }
                            }
                        }
                    }

                    // The next accepted stamp must be at least one interval after this row. With
                    // stamps every 10 s from 0 and a 30 s interval, rows appear at 0, 30, 60 and
                    // so on.
                    deviceTime = time + interval.Value();
                }

                // IsValid is set only after a complete build; an exception clears it and a
                // cancellation leaves it as it was.
                SaveBackupFile();
                // Reached only when no cancellation returned early, so the backup is written only
                // for complete tables.
                m_valid = true;
                m_needsToBeSaved = true;
            }
            catch (Exception)
            {
                m_valid = false;
            }
        }
        #endregion Public methods

        #region Private members

        //
        // Interpolation is not used since the time stamps should
        //  coincide for all the devices being measured
        //
        private double GetValue(int rowIndex, string name, DataTab device)
        {
            double data = double.NaN;
            // Row 0 of the data tab is its header, so table index i is read from tab row i + 1. A
            // negative index yields NaN.
            if (rowIndex >= 0)
                data = device.Value(rowIndex + 1, name); // add one for the header row

            return data;
        }

        /// <summary>
        /// Searches the half-open range [startIndex, endIndex) for a stamp within one second of the
        /// target and returns its index, or -1. An empty table returns -1 without searching.
        /// </summary>
        private int GetRowIndexGivenTime(DateTime targetTime, DateTime[] timeTable)
        {
            // assumes the time table is in increasing order
            TimeSpan tolerance = new TimeSpan(0, 0, 1);
            int startIndex = 0;
            int endIndex = timeTable.GetLength(0);
            int retVal = -1;

            // binary search
            while (endIndex != startIndex)
            {
                int index = startIndex + (endIndex - startIndex) / 2;
                DateTime time = timeTable[index];

                if (time < targetTime - tolerance)
                {
                    // When the probe is already the lower bound, no stamp in the range can match,
                    // so the search stops. For stamps 0, 10, 20, 30 s and a target of 25 s, the
                    // probes go to index 2, then 3, then 2 again, giving -1. A target of 20.5 s
                    // matches index 2 on the first probe.
                    if (index == startIndex)
                        break;
                    else
                        startIndex = index;
                }
                else if (time > targetTime + tolerance)
                {
                    endIndex = index;
                }
                else
                {
                    retVal = index;
                    break;
                }

            }

            return retVal;
        }
        #endregion Private members

        #region Member variables
        private int m_summaryIndex;
        /// <summary>
        /// Set after a complete build and cleared by any exception during Create.
        /// </summary>
        private bool m_valid;
        /// <summary>
        /// Shared by all summary tabs and increased once per construction.
        /// </summary>
        static private int m_summaryNumber = 1;
        #endregion Member variables
    }
}
