/*
 * Logs readings from an attached device into a grid, one timestamped row per update, and mirrors
 * the grid to a per-device backup file. The constructor takes a sequential index from a static
 * counter and uses it to find the backup file name stored in settings. If that file exists, the
 * constructor reloads it. CreateHeader sizes the columns to match the device's Actuals and stores
 * the device name in settings under that index, so a later run can find the backup. UpdateGrid
 * rebuilds the header when the count of actuals no longer matches the grid, then appends a row and
 * saves the backup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using GeneratorInterfaceLibrary;
using AnalogDeviceLibrary;
using DeviceInterfaceLibrary;
using ManualDeviceLibrary;

namespace ControLog
{
    public class DeviceDataTab : DataTab
    
    {
        /// <summary>
        /// Stays null until the Device property is set, so every member checks it before use.
        /// </summary>
        DeviceInterface m_device;
        /// <summary>
        /// This counter is static and shared by all instances, so each new tab gets the next
        /// number.
        /// </summary>
        static int m_deviceNumber = 1;
        int m_deviceIndex;

        // **********************************************************************
        //  DeviceDataTab constructor
        // **********************************************************************
        public DeviceDataTab(C1DockingTab tabGroup, C1DockingTabPage page, C1FlexGrid grid)
            :base (tabGroup, page, grid)
        {
            // use to generate tab numbers.
            // Also, dumps recorded data to disk in case of a program crash.
            m_tabIsFileOnly = false;
            // Post-increment gives this tab the current value and then advances the counter, so
            // the first tab gets 1 and the second gets 2.
            m_deviceIndex = m_deviceNumber++;
            TabName = "Device " + m_deviceIndex + " Data";
            CloseTab();
            
            // Load in the backup file if it exists.

            try
            {
                // The file name comes from settings keyed by this tab's index, which CreateHeader
                // fills with the device name, so the same index on a later run finds the file
                // saved for that device.
                m_backupFileName = Path.Combine(ControLogForm.BackupPath, ControLogForm.Settings.GetDeviceBackupFileName(m_deviceIndex) + ".backup");

                if (File.Exists(m_backupFileName))
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // PreFormatGrid runs before the load and FormatLoadedFile after it, and the
                    // load brings in the fixed header cells from tab-delimited text.
                    PreFormatGrid();

                    m_grid.LoadGrid(m_backupFileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);

                    FormatLoadedFile();
                    
                    // The tab is renamed after the file, so a backup named "Pump.backup" gives
                    // "Pump Data", which DeviceName turns back into "Pump" until a device is
                    // attached.
                    TabName = Path.GetFileNameWithoutExtension(m_backupFileName) + " Data";

                    // Rows restored from the backup count as unsaved data.
                    m_needsToBeSaved = true;

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    // With an empty name, CreateHeader always sees a changed file name and resets
                    // the count of rows written to the backup.
                    m_backupFileName = "";
                }
            }
            catch (System.Exception ex)
            {
                // After an error the tab carries on with no backup file name.
                ControLogForm.StatusLog.ApplicationError(ex);
                m_backupFileName = "";
            }

        }

        // **********************************************************************
        //  Device property
        // **********************************************************************
        public DeviceInterface Device
        {
            get { return m_device; }
            set { m_device = value; }
        }

        // **********************************************************************
        //  DeviceName property
        // **********************************************************************
        public override string DeviceName
        {
            get 
            {
                // Without a device the name comes from the tab name, so "Device 3 Data" gives
                // "Device 3".
                string name = TabName.Replace(" Data", "");
                if (m_device != null)
                    name = m_device.Name;
                return name;
            }
        }

        // **********************************************************************
        //  DeviceType
        // **********************************************************************
        public override DeviceTypes DeviceType
        {
            get
            {
                DeviceTypes deviceType = DeviceTypes.Unknown;
                if (m_device != null)
                    deviceType = m_device.DeviceType;
                return deviceType;
            }
        }
       
        // **********************************************************************
        //  CurrentValues method
        // **********************************************************************
         public override DataItem CurrentValue(string name)
        {
            // Linear search that returns the first actual with a matching name, or null when there
            // is no device or no match.
            DataItem currentValue = null;

            if (m_device != null)
            {
                foreach (DataItem datum in m_device.Actuals)
                {
                    if (datum.Name == name)
                    {
                        currentValue = datum;
                        break;
                    }
                }
            }

            return currentValue;
        }

         // **********************************************************************
         //  UpdateGrid
         // **********************************************************************
         public override void UpdateGrid(DateTime TimeStamp)
         {
            // No row is added while there is no device or no communication with it.
            if ((m_device != null) && m_device.CommunicationEstablished)
            {
                // Manual devices add a row only when they have new entries; the cast relies on
                // DeviceType Manual meaning the object is a ManualDevice.
                if (m_device.DeviceType != DeviceTypes.Manual || ((ManualDevice)m_device).HasNewEntries)
                {
                    string newLine = "";

                    // create a list of data items.  If the list is different from what we have now, also create the header.  
                    if (!m_headerCreated || m_device.Actuals.Count != m_grid.Cols.Count - 1)
                    {
                        CreateHeader();
                    }

                    // create a new row in the grid.
                    Row row = m_grid.Rows.Add();

                    row[0] = TimeStamp.ToString();
                    // The cell is read back with a DateTime cast, which depends on CreateHeader
                    // having given column 0 the DateTime type.
                    newLine = ((DateTime)row[0]).ToString();

                    int i = 1;
                    List<DataItem> actuals = m_device.Actuals;
                    foreach (DataItem datum in actuals)
                    {
                        // Invalid readings are stored as an empty string, so the cell shows blank.
                        if (datum.Valid)
                        {
                            row[i] = (m_tabularUnits.GetValue(datum));
                        }
                        else
                        {
                            row[i] = ("");
                        }
                        newLine += "," + row[i];
                        i++;
                    }
                    // The entries are reset only after the row is filled, so the values just
                    // logged are read before they are cleared.
                    if (m_device.DeviceType == DeviceTypes.Manual)
                    {
                        ((ManualDevice)m_device).ResetEntryValues();
                    }
                    m_needsToBeSaved = true;

                    // Dump to the backup file.
                    SaveBackupFile();

                    AutoScroll(); 
                } 
            }
         }

         // **********************************************************************
         //  Clear
         // **********************************************************************
         public override void Clear()
         {
             base.Clear();
         }

         // **********************************************************************
         //  Show
         // **********************************************************************
         public override void Show()
         {
             // Unlike UpdateGrid, Show always rebuilds the header before the base class shows the
             // tab.
             CreateHeader();
             base.Show();
         }

         // **********************************************************************
         //  CreateHeader
         // **********************************************************************
         void CreateHeader()
         {
            // Does nothing when there is no device or it has no actuals, so m_headerCreated keeps
            // its previous value.
            if ((m_device != null) && (m_device.Actuals.Count > 0))
            {
                TabName = m_device.Name + " Data";
                // Storing the device name under this index is what lets the constructor find this
                // backup on the next run.
                ControLogForm.Settings.SetDeviceBackupFileName(m_deviceIndex, m_device.Name);
                string fileName = Path.Combine(ControLogForm.BackupPath, m_device.Name + ".backup");

                // If the name changes, need to replace old grid.
                if (fileName != m_backupFileName)
                {
                    // A new backup file starts with no rows counted as written.
                    m_rowsWrittenToBackupFile = 0;
                }
                m_backupFileName = fileName;

                // create the extra columns that I need.
                if (m_grid.Cols.Count - 1 > m_device.Actuals.Count)
                {
                    m_grid.Cols.Count = m_device.Actuals.Count + 1;
                }
                else
                {
                    m_grid.Cols.Add(m_device.Actuals.Count - (m_grid.Cols.Count - 1));
                }
                int index = 0;
                m_grid.Cols[index].DataType = typeof(System.DateTime);
                m_grid.Cols[index].Name = DATE_TIME_HEADER;
                m_grid.Cols[index].Caption = m_grid.Cols[index].Name;
                m_grid.Cols[index].Format = "M/d/yyyy H:mm:ssss";

                index = 1;

                foreach (DataItem actualItem in m_device.Actuals)
                {
                    m_grid.Cols[index].DataType = typeof(double);
                    m_grid.Cols[index].Name = actualItem.Name;
                    m_grid.Cols[index].Caption = m_grid.Cols[index].Name;
                    m_grid.Cols[index].Format = NUMBER_FORMAT;

                    // A unit, when there is one, is appended to the caption, so "Flow" with unit
                    // "L/min" becomes "Flow [L/min]".
                    string unit = m_tabularUnits.GetUnit(actualItem);
                    if (unit != "")
                        m_grid.Cols[index].Caption += " [" + unit + "]";

                    m_grid.Cols[index].TextAlignFixed = TextAlignEnum.RightCenter;
                    // Each column's unit type is kept in UserData.
                    m_grid.Cols[index].UserData = actualItem.UnitType;
                    index++;
                }

                // The guard at the top already ensures at least one actual, so this is always true
                // here.
                m_headerCreated = m_device.Actuals.Count > 0;

                ResizeColumns();

            }
         }
    }
}
