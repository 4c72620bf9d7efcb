/*
 * Starts a single-instance ControLog for one generator model, and gives the rest of the program
 * static access to shared state. The constructor takes a named mutex, shows a splash screen,
 * builds the form, then picks the generator, its profile tab, the data and license paths and the
 * generator configuration. Any failure during startup ends the process. Static members return the
 * generator, settings, units and tabs, and look up parameter or data tabs by device name.
 * SelectOrCreateGraph either selects a graph tab that already plots every requested device/item
 * line or loads those lines into the first closed graph tab.
 */
using System;
using System.Collections.Generic;
using GeneratorInterfaceLibrary;
using C1.Win.C1FlexGrid;
using System.Diagnostics;
using C1.Win.C1Chart;
using C1.Win.C1Sizer;
using C1.Win.C1Ribbon;
using System.Windows.Forms;
using System.Threading;

namespace ControLog
{
    public partial class ControLogForm : C1RibbonForm
    {
        /* General */
        Object m_lock = new Object();

        /* Graph Tabs */
        string m_generatorTag = " generator";
        string m_generateModeTag = "Generate Mode";
        string m_generateTag = "generate";
        string m_generatingTag = "generating";
        string m_purgeModeTag = "Purge Mode";
        string m_purgeTag = "purge";
        string m_purgingTag = "purging";

        System.Collections.Generic.List<string> m_activeGeneratorErrors = new System.Collections.Generic.List<string>();

        /* Acquition Tabs */
        Stopwatch m_runTimer = new Stopwatch();
        Stopwatch m_pointTimer = new Stopwatch();

        /* AutoAcquire */
        List<DataTab> m_askToClearOrAppendDataTabs = new List<DataTab>();
        public ControLogForm()
        {
            try
            {
                /* Determine if instance is already running */
                bool isNewIstance;
                // The mutex is created already owned, and isNewIstance comes back false when a
                // mutex with this name already exists, which is how a second copy of the program
                // is detected.
                m_mutex = new Mutex(true, m_mutexName, out isNewIstance);
                if (!isNewIstance)
                {
                    MessageBox.Show("An instance of ControLog is already running.", "ControLog is Already Running", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Environment.Exit ends the process from inside the constructor, so none of
                    // the setup below runs for a second instance.
                    Environment.Exit(0);
                }

                /* Show Splash Screen */
                SplashScreen.ShowSplashScreen(Properties.Resources._3900_ControLog_Splash);
                m_aboutControLog = new AboutBox(Properties.Resources._3900_ControLog_Splash);

                /* Create the form */
                InitializeComponent();

                /* Select the generator */
                m_generator = new Generator3900Library.Generator3900();
                m_keyPharse = "3900Clog";
                m_helpFileName = "3900 ControLog.chm";

                /* Initilize Profile Control */
                m_profile = new Profile3900Tab(m_generator, dockingTabDataGraph, dockingTabPageProfile, gridProfileData, comboBoxModeProfile, TestTemperatureProfile, TestPressureProfile);
                m_profile.CanClose = true;
                m_generatorImage32 = Properties.Resources.Generator3900_32;

                /* Get Paths */
                m_applicationDataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), System.IO.Path.Combine("Contoso Instruments", "3900 ControLog"));
                // The license file lives under the machine-wide common application data folder,
                // unlike the per-user path set just above. The generator configuration on the next
                // step reads that per-user path through ApplicationDataPath, so that assignment
                // must come first.
                m_licenseFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), System.IO.Path.Combine("Contoso Instruments", System.IO.Path.Combine("3900 ControLog", LICENSE_FILE)));

                /* Get the Generator Configuration */
                m_generatorConfig = new Generator3900Library.Generator3900Configuration(System.IO.Path.Combine(ControLogForm.ApplicationDataPath, GENERATOR_CONFIG_FILE));

                /* Initialize */
                this.Text = m_generator.Name + " ControLog";
                // Publishes the selected generator through a static field in the device library,
                // so that code can reach it without a reference to this form.
                DeviceInterfaceLibrary.DeviceToken.GENERATOR = m_generator;

            }
            catch (Exception e)
            {
                // Any exception during setup shows the failing method and message, then exits with
                // code 1, so a half-built form is never shown.
                MessageBox.Show("A fatal application error has occurred and the application needs to close.\r\n\r\n" + e.TargetSite + " " + e.Message, "Fatal Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
            }
        }

        public static GeneratorInterface Generator
        {
            get
            {
                return m_generator;
            }
        }

        public static string KeyPharse
        {
            get
            {
                return m_keyPharse;
            }
        }

        /// <summary>
        /// Linear search with an exact, case-sensitive match on DeviceName. It returns the first
        /// match, or null when no tab has that name.
        /// </summary>
        public static ParameterTab ParameterTab(string name)
        {
            ParameterTab parameterTab = null;
            foreach (ParameterTab p in m_parameters)
            {
                if (p.DeviceName == name)
                {
                    parameterTab = p;
                    break;
                }
            }
            return parameterTab;
        }

        public static List<DataTab> DataTabs
        {
            get
            {
                // A new list is built on every call, so callers can change it without affecting
                // m_dataTabs.
                List<DataTab> openDataTabs = new System.Collections.Generic.List<DataTab>();
                foreach (DataTab d in m_dataTabs)
                {
                    // Keeps only open tabs whose first item name is non-empty. The Count check
                    // comes first, so a tab with no item names is skipped instead of throwing on
                    // index 0.
                    if (d.IsOpen && d.DataItemNames.Count > 0 && d.DataItemNames[0] != "") openDataTabs.Add(d);
                }
                return openDataTabs;
            }
        }

        /// <summary>
        /// Same lookup as ParameterTab: first tab whose DeviceName matches exactly, else null.
        /// </summary>
        public static DataTab DataTab(string name)
        {
            DataTab dataTab = null;
            foreach (DataTab d in m_dataTabs)
            {
                if (d.DeviceName == name)
                {
                    dataTab = d;
                    break;
                }
            }
            return dataTab;
        }

        /// <summary>
        /// Wraps one item into a one-device, one-list request and uses the item name as the graph
        /// title.
        /// </summary>
        public static void SelectOrCreateGraph(string itemName, DataTab deviceData)
        {
            List<DataTab> devicesData = new List<DataTab>();
            devicesData.Add(deviceData);
            List<List<string>> itemNames = new System.Collections.Generic.List<List<string>>();
            List<string> singleItemName = new List<string>();
            singleItemName.Add(itemName);
            itemNames.Add(singleItemName);
            SelectOrCreateGraph(itemName, devicesData, itemNames);
        }

        /// <summary>
        /// itemNames runs parallel to devicesData: itemNames[i] lists the items wanted from
        /// devicesData[i], so it needs at least as many entries as there are devices.
        /// </summary>
        public static void SelectOrCreateGraph(string title, List<DataTab> devicesData, List<List<string>> itemNames)
        {
            GraphTab graph = null;
            int count;
            int lineCount, dataTabIndex;
            foreach (GraphTab g in m_graphs)
            {
                // count is the running total of requested lines, and lineCount is how many of them
                // this graph already plots. For example, devices with 2 and 1 items on a graph
                // that has all three give count 2, lineCount 2, then count 3, lineCount 3, so the
                // graph counts as a match.
                count = 0;
                lineCount = 0;
                dataTabIndex = 0;
                foreach (DataTab deviceData in devicesData)
                {
                    count += itemNames[dataTabIndex].Count;
                    foreach (string itemName in itemNames[dataTabIndex])
                    {
                        if (g.ContainsLine(deviceData, itemName))
                        {
                            lineCount++;
                            // This break only leaves the item loop; the device loop still goes on,
                            // raising count for the next device, so a match still needs every
                            // later line too.
                            if (lineCount == count) break;  //This graph contains the selected device/item
                        }
                    }
                    dataTabIndex++;                
                }
                // Setting graph to null here cancels any closed tab picked earlier, so nothing new
                // is filled in. With no lines requested, both counts are zero and the first graph
                // is selected.
                if (lineCount == count) {g.Select(); graph = null; break;} //Do not create graph because there is already an open graph with the selected device/item
                // Remembers only the first closed graph tab as the one to reuse if no graph
                // already has all the lines.
                if (graph == null && !g.IsOpen) graph = g;
            }

            // When every graph tab is open and none has all the lines, graph stays null and
            // nothing is shown.
            if (graph != null) //No contained graph was found
            {
                GraphProperties properties = new GraphProperties();
                int dataTabIndex1 = 0;
                foreach (DataTab deviceData in devicesData)
                {
                    // The post-increment pairs each device with its own item list, in the same
                    // order as the search above.
                    foreach (string itemName in itemNames[dataTabIndex1++])
                    {
                        properties.Lines.Add(new GraphLine(deviceData, itemName));
                    }
                }

                properties.TabName = title ;

                // Properties are set before Select so the tab is shown with its new lines and
                // title.
                graph.SetProperties(properties);
                graph.Select();
            }
        }

        public static LogTab StatusLog
        {
            get
            {
                return m_statusLog;
            }
        }

        public static Units SystemUnits
        {
            get
            {
                return m_units;
            }
        }

        public static Units TabularUnits
        {
            get
            {
                return m_tabularUnits;
            }
        }

        public static bool CalibrationInProgress
        {
            get
            {
                // Before any calibration dialog has been created, the field is null and this
                // reports false.
                if (m_calibrationDialog == null) return false ;
                return m_calibrationDialog.IsOpen;
            }
        }

        public static bool AutoProfileIsRunning
        {
            get
            {
                // Reports false while no profile tab exists; the running and on-hold checks below
                // follow the same rule.
                if (m_profile == null) return false;
                return m_profile.IsRunning;
            }
        }

        public static bool AutoProfileIsOnHold
        {
            get
            {
                if (m_profile == null) return false;
                return m_profile.IsOnHold;
            }
        }

        public static Time CurrentDataStorageInterval
        {
            get
            {
                Time time;
                // The purge interval applies only to two-pressure generators while purging or
                // purging in bypass. In every other state the generate interval is used.
                if (m_generator.IsTwoPressureGenerator && (m_generator.IsPurging || m_generator.IsPurgingBypass))
                {
                    time = m_settings.DataStorageIntervalDuringPurge;
                }
                else
                {
                    time = m_settings.DataStorageIntervalDuringGenerate;
                }
                return time;
            }
        }
        
        public static ControLogConfiguration Settings
        {
            get
            {
                return m_settings;
            }
        }

        public static AnalogDeviceLibrary.AnalogConfiguration AnalogConfig
        {
            get
            {
                return m_analogConfig;
            }
        }

        public static string ApplicationDataPath
        {
            get
            {
                return m_applicationDataPath;
            }
        }

        /// <summary>
        /// Reads and writes go straight through to m_settings, so m_settings must exist before any
        /// of these path or format properties are used.
        /// </summary>
        public static string DataPath
        {
            get
            {
                return m_settings.DataPath;
            }
            set
            {
                m_settings.DataPath = value;
            }
        }

        public static string ProfilePath
        {
            get
            {
                return m_settings.ProfilePath;
            }
            set
            {
                m_settings.ProfilePath = value;
            }
        }

        public static string DevicePath
        {
            get
            {
                return m_settings.DevicePath;
            }
            set
            {
                m_settings.DevicePath = value;
            }
        }

        /// <summary>
        /// Unlike the neighbouring paths, this value comes from its own field, not from m_settings,
        /// and has no setter.
        /// </summary>
        public static string BackupPath
        {
            get
            {
                return m_backupPath;
            }
        }

        public static string DataFileExtension
        {
            get
            {
                return m_settings.DataFileExtension;
            }
            set
            {
                m_settings.DataFileExtension = value;
            }
        }

        public static C1.Win.C1FlexGrid.FileFormatEnum DataFileFormat
        {
            get
            {
                return m_settings.DataFileFormat;
            }
            set
            {
                m_settings.DataFileFormat = value;
            }
        }

        public static System.Drawing.Imaging.ImageFormat GraphFileFormat
        {
            get
            {
                return m_settings.GraphFileFormat;
            }
            set
            {
                m_settings.GraphFileFormat = value;
            }
        }

        /// <summary>
        /// Read-only here; the interval is held in a field of this form, not in m_settings.
        /// </summary>
        public static Time GraphUpdateTimerInterval
        {
            get
            {
                return m_graphUpdateInterval;
            }
        }
    }
}
