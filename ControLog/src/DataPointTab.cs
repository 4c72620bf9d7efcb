using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using GeneratorInterfaceLibrary;
using C1.Win.C1Ribbon;

namespace ControLog
{
    public class DataPointTab : DataTab
    {
        #region Constants
        /// <summary>
        /// Stored under ControLogForm.BackupPath and reloaded by the constructor, so recorded
        /// points survive a restart.
        /// </summary>
        private const string BACKUP_FILE_NAME = "Recorded Data Points.backup";
        #endregion
        
        #region Members

        private int m_pointIndex;
        private int m_manualPointIndex;
        private bool m_readyToTakePoint;
        private DataPointProperties m_dataPointSettings = new DataPointProperties();
        private string m_pointName = "Point 0";

        #endregion
        
        #region Construction
        /// <summary>
        /// Constructor connects the data control to the appropriate control.
        /// If the backup file is present, it is treated as being the most
        /// appropriate file to use to populate this tab.
        /// </summary>
        public DataPointTab(C1.Win.C1Command.C1DockingTab tabGroup, C1.Win.C1Command.C1DockingTabPage page, C1FlexGrid grid)
            : base(tabGroup, page, grid)
        {
            // The same m_lock object is taken again by nested calls such as IsReadyToTakePoint
            // inside UpdateGrid; C# locks are reentrant, so this does not deadlock.
            lock (m_lock)
            {
                m_tabIsFileOnly = false;
                m_tabIsRecordedDataPoints = true;
                this.TabName = "Recorded Data Points";
                CloseTab();
                try
                {
                    m_backupFileName = System.IO.Path.Combine(ControLogForm.BackupPath, BACKUP_FILE_NAME);
                    if (File.Exists(m_backupFileName))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        m_grid.LoadGrid(m_backupFileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);
                        foreach (Column column in m_grid.Cols)
                        {
                            // Column 0 holds row labels and time stamps, so it stays untyped here.
                            if (column.Index > 0)
                            {
                                column.DataType = typeof(double);
                                column.Format = NUMBER_FORMAT;
                                column.TextAlignFixed = TextAlignEnum.RightCenter;
                            }
                        }
                        // The file is loaded a second time so values are read again under the
                        // double type just set on each column; the first load only creates the
                        // columns.
                        m_grid.LoadGrid(m_backupFileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);
                        // To remove dependenncy of the Encoding.GetEncoding("windows-1252") in LoadGrid().
                        for (int c = 1; c < m_grid.Cols.Count; c++)
                        {
                            for (int r = 1; r < m_grid.Rows.Count; r++)
                            {
                                if (m_grid[r, c] is string)
                                {
                                    string s = (string)m_grid[r, c];
                                    if (s.Contains("??C"))
                                    {
                                        m_grid.SetData(r, c, s.Replace("??C", "°C"), false);
                                    }
                                    else if (s.Contains("?C"))
                                    {
                                        m_grid.SetData(r, c, s.Replace("?C", "°C"), false);
                                    }
                                    else if (s.Contains("??F"))
                                    {
                                        m_grid.SetData(r, c, s.Replace("??F", "°F"), false);
                                    }
                                    else if (s.Contains("?F"))
                                    {
                                        m_grid.SetData(r, c, s.Replace("?F", "°F"), false);
                                    }
                                }
                            }
                        }
                        // Adds the spare trailing column that UpdateGrid always keeps, so a
                        // reloaded grid has the same layout as a recorded one.
                        m_grid.Cols.Count++;
                        ResizeColumns();
                        // Loaded from the backup rather than from a saved file, so the data still
                        // counts as unsaved.
                        m_needsToBeSaved = true;
                        Cursor.Current = Cursors.Default;
                    }
                }
                catch (System.Exception e)
                {
                    // Any load failure is logged, and the tab is left with whatever was loaded up
                    // to that point.
                    ControLogForm.StatusLog.ApplicationError(e);
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Property manages the data point settings. The only restriction
        /// on the settings is that the device instance be equal to the
        /// initial perturber device (when defined).
        /// </summary>
        public DataPointProperties Properties
        {
            get 
            {
                lock (m_lock)
                {
                    // Callers never get settings that contain points whose device no longer has
                    // that measurement name.
                    this.RemoveAnyInvalidDataPoints();
                    return m_dataPointSettings; 
                }
            }
            set 
            {
                lock (m_lock)
                {
                    m_dataPointSettings = value;
                    // New settings restart both point-name counters, so numbering begins again at
                    // 1.
                    m_pointIndex = 0;
                    m_manualPointIndex = 0;
                }
            }
        }
        #endregion
        
        #region Update

        /// <summary>
        /// Method updates the grid based on the readings of the devices that
        /// have been setup in the data point settings. Each device setup will
        /// be displayed in its own column with row labels starting with where
        /// the last point left off in its row. This method also ensures that
        /// as more data points are added that the grid expands accordingly.
        /// </summary>
        /// <param name="TimeStamp">Time stamp associated with this data.</param>
        public override void UpdateGrid(DateTime TimeStamp)
        {
            lock (m_lock)
            {
                try
                {
                    if (this.IsReadyToTakePoint)
                    {
                        // At least DataPoints.Count + 2 columns are kept: the time column, one
                        // column per data point and one spare. For example, 3 points need 5
                        // columns. A wider earlier block keeps its columns.
                        if (m_grid.Cols.Count - 1 <= m_dataPointSettings.DataPoints.Count)
                        {
                            m_grid.Cols.Add(m_dataPointSettings.DataPoints.Count - (m_grid.Cols.Count - 1) + 1);
                        }
                        
                        int dataPointNumber = 0;
                        // The new block starts below all existing rows, so earlier points are
                        // kept.
                        int pointsCount = m_grid.Rows.Count;
                        int dataItemCount = 0;
                        TimeSpan delayTimeSpan = new TimeSpan();
                        foreach (DataPoint dataPoint in m_dataPointSettings.DataPoints)
                        {
                            int pointRow = pointsCount;
                            int dataItemsToAverage = m_dataPointSettings.NumberOfPoints;
                            // Item may lower the count through ref. Only the first point's count
                            // sets the number of value rows, and every other column uses that same
                            // count.
                            DataPointItem item = dataPoint.Item(ref dataItemsToAverage);
                            if (dataPointNumber == 0)
                            {
                                dataItemCount = dataItemsToAverage;
                                delayTimeSpan = item.TimeSpan;
                                // Reserves count + 6 rows. At most count + 4 are written: name,
                                // header, one per stamp, average and standard deviation. For
                                // example, 10 samples add 16 rows.
                                m_grid.Rows.Count += dataItemCount + 6;
                                m_grid.Cols[dataPointNumber].DataType = typeof(DateTime);
                                m_grid.Cols[dataPointNumber].Format = "G";
                                m_grid.SetData(pointRow++, dataPointNumber, this.m_pointName, false);
                                m_grid.SetData(pointRow++, dataPointNumber, DATE_TIME_HEADER, false);
                                // Stamps are written upward from the last stamp row, so the first
                                // stamp in the list ends up lowest in the grid. With n stamps,
                                // pointRow goes from start + n + 1 down to start + 2, and then
                                // moves to start + n + 2, the row after the stamps.
                                pointRow += item.TimeStamps.Count - 1;
                                foreach (DateTime stamp in item.TimeStamps)
                                {
                                    m_grid[pointRow--, dataPointNumber] = stamp;
                                }
                                pointRow += item.TimeStamps.Count + 1;
                                if (m_dataPointSettings.IncludeAverage)
                                {
                                    m_grid.SetData(pointRow++, dataPointNumber, "Average", false);
                                }
                                if (m_dataPointSettings.IncludeStandardDeviation)
                                {
                                    m_grid.SetData(pointRow++, dataPointNumber, "Std Dev", false);
                                }
                                // Column 0 is finished; the row goes back to the block start and
                                // the column moves to 1, so the first data point falls through
                                // into the shared code below.
                                pointRow = pointsCount;
                                ++dataPointNumber;
                            }
                            m_grid.Cols[dataPointNumber].DataType = typeof(double);
                            m_grid.Cols[dataPointNumber].Name = dataPoint.Name;
                            m_grid.Cols[dataPointNumber].Format = NUMBER_FORMAT;

                            // Units come from the first value, or are empty when the item has no
                            // values.
                            string units = item.Values.Count > 0 ? m_systemUnits.GetUnit(item.Values[0]) : "";
                            m_grid.Cols[dataPointNumber].TextAlignFixed = TextAlignEnum.RightCenter;
                            m_grid.Cols[dataPointNumber].UserData = m_systemUnits.GetDataType(units);
                            m_grid.SetData(pointRow++, dataPointNumber, dataPoint.Device.DeviceName, false);
                            string label = units != "" ? dataPoint.Name + " [" + units + "]" : dataPoint.Name;
                            m_grid.SetData(pointRow++, dataPointNumber, label, false);
                            // Each value is matched to its row by comparing against the time stamp
                            // in column 0, not by its position in the list. A missing or invalid
                            // value leaves the cell blank.
                            for (int i = 0; i < dataItemCount; i++)
                            {
                                DataItem dataItem = null;
                                foreach (DateTime time in item.TimeStamps)
                                {
                                    if (time == ((DateTime)m_grid[pointRow, 0]))
                                    {
                                        dataItem = item.Values[item.TimeStamps.IndexOf(time)];
                                        break;
                                    }
                                }
                                if ((dataItem != null) && dataItem.Valid)
                                {
                                    m_grid[pointRow++, dataPointNumber] = m_systemUnits.GetValue(dataItem);
                                }
                                else
                                {
                                    m_grid[pointRow++, dataPointNumber] = "";
                                }
                            }
                            if (m_dataPointSettings.IncludeAverage)
                            {
                                // The average and standard deviation rows line up with the
                                // "Average" and "Std Dev" labels written in column 0, and follow
                                // the same include flags.
                                DataItem average = this.Statistics(AggregateEnum.Average, dataPoint.Name, dataPointNumber, delayTimeSpan, true);
                                if (average.Valid)
                                {
                                    m_grid[pointRow++, dataPointNumber] = m_systemUnits.GetValue(average);
                                }
                                else
                                {
                                    m_grid[pointRow++, dataPointNumber] = "";
                                }
                            }
                            if (m_dataPointSettings.IncludeStandardDeviation)
                            {
                                DataItem std = this.Statistics(AggregateEnum.Std, dataPoint.Name, dataPointNumber, delayTimeSpan, true);
                                if (std.Valid)
                                {
                                    m_grid[pointRow++, dataPointNumber] = m_systemUnits.GetValue(std);
                                }
                                else
                                {
                                    m_grid[pointRow++, dataPointNumber] = "";
                                }
                            }
                            dataPointNumber++;
                        }
                        m_grid.Select(this.NumberOfPoints, 0);
                        // The header counts as created only when at least one data point was
                        // written.
                        m_headerCreated = m_dataPointSettings.DataPoints.Count > 0;
                        ResizeColumns();
                        m_needsToBeSaved = true;
                        // The backup is rewritten after every point, so a restart restores
                        // everything recorded so far.
                        SaveBackupFile();
                        this.Select();
                        AutoScroll();
                    }
                    // Runs whether or not a point was taken, so each ReadyToTakePoint call allows
                    // one UpdateGrid pass; an exception skips it and leaves the flag set.
                    m_readyToTakePoint = false;
                }
                catch ( System.Exception e )
                {
                    ControLogForm.StatusLog.ApplicationError(e);
                }
            }
        }

        /// <summary>
        /// Method clears the contents of the grid associated with this tab.
        /// This is also done anytime the grid is closed.
        /// </summary>
        public override void Clear()
        {
            lock (m_lock)
            {
                base.Clear();
                m_grid.ShowThemedHeaders = ShowThemedHeadersEnum.Rows;
                // With no fixed rows or columns, the header rows that UpdateGrid writes are
                // ordinary cells inside each block.
                m_grid.Rows.Fixed = 0;
                m_grid.Cols.Fixed = 0;
                m_grid.Rows.Count = 0;
            }
        }

        /// <summary>
        /// Method makes the grid visible to the user.
        /// </summary>
        public override void Show()
        {
            lock (m_lock)
            {
                base.Show();
            }
        }
        #endregion

        #region Resize Columns

        /// <summary>
        /// Method resizes the columns in the grid so the data all fits
        /// proportionately within the defined space of the tab.
        /// </summary>
        public override void ResizeColumns()
        {
            lock (m_lock)
            {
                m_grid.AutoSizeCols();
            }
        }
        #endregion

        #region Take Data Point
        /// <summary>
        /// Method gets the point ready to be taken by syncing the point name
        /// with whatever the point index might overflowed to as well as allowing
        /// the call to UpdateGrid to actually process. If this method is not
        /// called before UpdateGrid is called, then the call to UpdateData in
        /// the DeviceProcessController will not send the corresponding data back
        /// to the main form (causing an application error).
        /// </summary>
        public void ReadyToTakePoint(string pointName)
        {
            lock (m_lock)
            {
                // "Device" is tested before "Profile", so a name containing both counts as a
                // manual point. Profile names are used as given and advance neither counter.
                if (pointName.Contains("Device"))
                {
                    m_manualPointIndex++;
                    m_pointName = "Manual Device Entry Point " + m_manualPointIndex.ToString();
                }
                else if (pointName.Contains("Profile"))
                {
                    m_pointName = pointName;
                }
                else
                {
                    m_pointIndex++;
                    m_pointName = "Point " + m_pointIndex.ToString();
                }
                m_readyToTakePoint = true;
            }
        }

        /// <summary>
        /// Method returns true when the grid is ready to take the latest
        /// data points by checking that the data points have been defined and
        /// the device instance for the first point exists.
        /// </summary>
        private bool IsReadyToTakePoint
        {
            get
            {
                lock (m_lock)
                {
                    bool ready = false;
                    if (m_readyToTakePoint)
                    {
                        RemoveAnyInvalidDataPoints();
                        // Short-circuit evaluation means DataPoints[0] is read only when
                        // DataPointsDefined is true.
                        ready = m_dataPointSettings.DataPointsDefined && !m_dataPointSettings.DataPoints[0].Device.IsEmpty;
                    }
                    return ready;
                }
            }
        }

        /// <summary>
        /// Method takes any data points with invalid devices or names
        /// and removes them from the list of data points. This removal
        /// will resolve removal of a container of devices. This method
        /// will also eliminate any data points where the data point
        /// name cannot be found with in the device's measurement list.
        /// This can occur when the layout file is changed and the new
        /// measurement names have changed.
        /// </summary>
        private void RemoveAnyInvalidDataPoints()
        {
            lock (m_lock)
            {
                // Points are removed in a second pass so the collection is not changed while it is
                // being enumerated.
                List<DataPoint> removeList = new List<DataPoint>();
                foreach (DataPoint dataPoint in m_dataPointSettings.DataPoints)
                {
                    if (!dataPoint.Device.ContainsName(dataPoint.Name))
                    {
                        removeList.Add(dataPoint);
                    }
                }
                foreach (DataPoint dataPoint in removeList)
                {
                    m_dataPointSettings.DataPoints.Remove(dataPoint);
                }
            }
        }
        #endregion
    }
}
