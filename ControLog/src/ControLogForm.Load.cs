/*
 * Builds the form's whole working state when it loads. It sets up the backup and archive paths and
 * the connection status messages, creates the log and console tabs, reads the configuration and
 * unit files, and initializes the generator. It then creates the data, parameter and graph tabs
 * and groups them into lists that later code walks through. Next it fills the mode and unit menus,
 * puts the generator's name on the generator commands, checks the license, starts the timers,
 * shows any recovered data and connects to the generator. If any step throws, the catch block
 * stops the timers, releases the mutex and ends the process with exit code 1.
 */
#region Using Directives
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

using System.Windows.Automation;
using System.Windows.Forms;
using HumidityEngineLibrary;
using DeviceInterfaceLibrary;
using AnalogDeviceLibrary;
using SerialDeviceLibrary;
using ManualDeviceLibrary;
using GeneratorInterfaceLibrary;

using C1.Win.C1SuperTooltip;
#endregion

namespace ControLog
{
    /// <summary>
    /// Main application form for ControLog
    /// </summary>
    public partial class ControLogForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Runs once when the form loads. The order of steps matters because later objects take
        /// earlier ones as arguments. The data tabs must exist before the parameter tabs that wrap
        /// them. The stopwatches and status messages must exist before the device parameter tabs
        /// receive them. Every menu must be configured before the update timers start.
        /// </summary>
        private void ControLogForm_Load(object sender, EventArgs e)
        {
            // The whole setup is one try block. A failure at any step, including a missing or
            // unreadable configuration file, skips every later step and goes straight to the fatal
            // handler below.
            try
            {
                //Ensure that automation is enabled for this process
                AutomationElement uiElement = AutomationElement.FromHandle(Handle);

                //Create the backup directory for the DataTab saves
                m_backupPath = Path.Combine(ApplicationDataPath, "Backup");
                // The archive path is only stored here. The check that follows creates a directory
                // for the backup path alone.
                m_archivePath = Path.Combine(ApplicationDataPath, "Archive");
                // The folder is created only when it is absent, so later loads reuse the existing
                // backup folder and whatever it already holds.
                if (!Directory.Exists(m_backupPath))
                {
                    // Directory.CreateDirectory also creates any missing parent folders under
                    // ApplicationDataPath.
                    Directory.CreateDirectory(m_backupPath);
                }

                //Establish the update interval for the graph
                m_graphUpdateInterval = new Time(Convert.ToDouble(graphUpdateTimer.Interval), Time.Unit.milliSecond);

                //Set the graphical interface
                StatusMessage.SetStatusBar(statusBarMessage);
                // The generator's status message gets DisconnectFromGenerator as a callback only
                // when the configuration supports serial or GPIB. Otherwise the message is built
                // without a callback. The text joins the generator name with m_generatorTag and no
                // separator, so any spacing must come from the tag itself.
                m_messageEstablishGeneratorCommunication = (m_generatorConfig.SupportsSerial || m_generatorConfig.SupportsGPIB) ?
                    new StatusMessage("Connecting", "Establishing communication with the " + m_generator.Name + m_generatorTag, DisconnectFromGenerator) :
                    new StatusMessage("Connecting", "Establishing communication with the " + m_generator.Name + m_generatorTag);
                // Ten device messages share the same text and differ only in their disconnect
                // callback. Message N is later handed to the parameter tab for device N, so the
                // numbering here must stay in step with the DeviceParameterTab constructors
                // further down.
                m_messageEstablishDevice1Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice1);
                m_messageEstablishDevice2Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice2);
                m_messageEstablishDevice3Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice3);
                m_messageEstablishDevice4Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice4);
                m_messageEstablishDevice5Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice5);
                m_messageEstablishDevice6Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice6);
                m_messageEstablishDevice7Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice7);
                m_messageEstablishDevice8Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice8);
                m_messageEstablishDevice9Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice9);
                m_messageEstablishDevice10Communication = new StatusMessage("Connecting", "Establishing communication with Device", DisconnectFromDevice10);

                // The status log is the only log marked to show in the status bar. Select makes it
                // the chosen tab in the tray at start-up.
                m_statusLog = new LogTab(dockingTabTray, dockingTabPageStatusLog, superLabelStatusLog);
                m_statusLog.DisplayInStatusBar = true;
                m_statusLog.Select();

                // The generator error log turns off KeepHistory and ApplyTimeStamp, while the
                // status log keeps its defaults. Its tab name is built from the generator name,
                // which is read here before the generator is initialized.
                m_generatorErrorLog = new LogTab(dockingTabTray, dockingTabPageGeneratorErrorLog, superLabelGeneratorErrorLog);
                m_generatorErrorLog.TabName = m_generator.Name + " Reported Errors";
                m_generatorErrorLog.KeepHistory = false;
                m_generatorErrorLog.ApplyTimeStamp = false;

                // The console is bound to the generator object, so m_generator must already be
                // assigned when the form loads. Its tab name, like the error log's, comes from the
                // generator name.
                m_console = new ConsoleTab(m_generator, dockingTabTray, dockingTabPageInterfaceConsole, textBoxConsoleCommand, superLabelConsole);
                m_console.TabName = m_generator.Name + " Interface Console";
                m_console.CanClose = true;

                // The device interface console gets its own combo box. Registering its LogData
                // method as a static callback on BasicDevice routes logging from every BasicDevice
                // into this one tab.
                m_debugConsole = new DebugTab(comboBoxDeviceInterfaceConsole, dockingTabTray, dockingTabPageDeviceInterfaceConsole, superLabelDeviceInterfaceConsole);
                m_debugConsole.TabName = "Device Interface Console";
                m_debugConsole.CanClose = true;
                DeviceInterfaceLibrary.BasicDevice.RegisterLogCallback(m_debugConsole.LogData);

                // The timing tab can be closed like the two consoles. The status log and the
                // generator error log are not set closable here.
                m_systemTiming = new TimingTab(dockingTabTray, dockingTabPageSystemTiming, superLabelSystemTiming);
                m_systemTiming.TabName = "System Timing";
                m_systemTiming.CanClose = true;
                
                // All five log-type tabs go into one list so that later code can treat them the
                // same way. The timing tab, the console and the debug console can only be added
                // because they are LogTab instances.
                m_logs = new List<LogTab>();
                m_logs.Add(m_statusLog);
                m_logs.Add(m_generatorErrorLog);
                m_logs.Add(m_systemTiming);
                m_logs.Add(m_console);
                m_logs.Add(m_debugConsole);

                // Load ControLog Configuration File
                m_settings = new ControLogConfiguration(Path.Combine(ApplicationDataPath, CONFIG_FILE));

                // Load Current Set of Units
                m_units = new Units(Path.Combine(ApplicationDataPath, UNIT_FILE));
                // Two separate unit sets are loaded from two files. m_units drives the unit menus
                // built below, and m_tabularUnits is held alongside it.
                m_tabularUnits = new Units(Path.Combine(ApplicationDataPath, TABULAR_UNIT_FILE));

                // Load Analog Device Configuration File
                m_analogConfig = new AnalogConfiguration(Path.Combine(ApplicationDataPath, ANALOG_DEVICE_CONFIG_FILE));
                
                // Initialize Generator
                m_generator.Initialize(m_generatorConfig);
                
                // The generator data tab is created only after the generator is initialized with
                // its configuration, and it holds a reference to the generator. Unlike the tabs
                // that follow, it is not marked closable.
                m_generatorData = new GeneratorDataTab(m_generator, dockingTabDataGraph, dockingTabPageGeneratorData, gridGeneratorData);

                // Each of the ten device data tabs pairs its own docking page and grid, and all of
                // them are closable. Device tab N is passed later to parameter tab N.
                m_device1Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice1Data, gridDevice1Data);
                m_device1Data.CanClose = true;
                m_device2Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice2Data, gridDevice2Data);
                m_device2Data.CanClose = true;
                m_device3Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice3Data, gridDevice3Data);
                m_device3Data.CanClose = true;
                m_device4Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice4Data, gridDevice4Data);
                m_device4Data.CanClose = true;
                m_device5Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice5Data, gridDevice5Data);
                m_device5Data.CanClose = true;
                m_device6Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice6Data, gridDevice6Data);
                m_device6Data.CanClose = true;
                m_device7Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice7Data, gridDevice7Data);
                m_device7Data.CanClose = true;
                m_device8Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice8Data, gridDevice8Data);
                m_device8Data.CanClose = true;
                m_device9Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice9Data, gridDevice9Data);
                m_device9Data.CanClose = true;
                m_device10Data = new DeviceDataTab(dockingTabDataGraph, dockingTabPageDevice10Data, gridDevice10Data);
                m_device10Data.CanClose = true;

                // Five file data tabs use the plain DataTab type, with no device or generator
                // attached.
                m_file1Data = new DataTab(dockingTabDataGraph, dockingTabPageFile1Data, gridFile1Data);
                m_file1Data.CanClose = true;
                m_file2Data = new DataTab(dockingTabDataGraph, dockingTabPageFile2Data, gridFile2Data);
                m_file2Data.CanClose = true;
                m_file3Data = new DataTab(dockingTabDataGraph, dockingTabPageFile3Data, gridFile3Data);
                m_file3Data.CanClose = true;
                m_file4Data = new DataTab(dockingTabDataGraph, dockingTabPageFile4Data, gridFile4Data);
                m_file4Data.CanClose = true;
                m_file5Data = new DataTab(dockingTabDataGraph, dockingTabPageFile5Data, gridFile5Data);
                m_file5Data.CanClose = true;

                // One tab holds recorded data points, and it is also closable.
                m_recordedDataPoints = new DataPointTab(dockingTabDataGraph, dockingTabPageRecordedDataPoints, gridRecordedDataPoints);
                m_recordedDataPoints.CanClose = true;

                // Ten summary tabs follow the same closable pattern as the device and file tabs.
                m_summary1Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary1Data, gridSummary1Data);
                m_summary1Data.CanClose = true;
                m_summary2Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary2Data, gridSummary2Data);
                m_summary2Data.CanClose = true;
                m_summary3Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary3Data, gridSummary3Data);
                m_summary3Data.CanClose = true;
                m_summary4Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary4Data, gridSummary4Data);
                m_summary4Data.CanClose = true;
                m_summary5Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary5Data, gridSummary5Data);
                m_summary5Data.CanClose = true;
                m_summary6Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary6Data, gridSummary6Data);
                m_summary6Data.CanClose = true;
                m_summary7Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary7Data, gridSummary7Data);
                m_summary7Data.CanClose = true;
                m_summary8Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary8Data, gridSummary8Data);
                m_summary8Data.CanClose = true;
                m_summary9Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary9Data, gridSummary9Data);
                m_summary9Data.CanClose = true;
                m_summary10Data = new SummaryDataTab(dockingTabDataGraph, dockingTabPageSummary10Data, gridSummary10Data);
                m_summary10Data.CanClose = true;

                // This list holds the five file tabs so they can be handled as a group and also
                // appended to the combined data tab list below.
                m_fileOnlyTabs = new List<DataTab>();
                m_fileOnlyTabs.Add(m_file1Data);
                m_fileOnlyTabs.Add(m_file2Data);
                m_fileOnlyTabs.Add(m_file3Data);
                m_fileOnlyTabs.Add(m_file4Data);
                m_fileOnlyTabs.Add(m_file5Data);

                // This list holds the ten summary tabs as their own group, in the same way as the
                // file tabs.
                m_summaryTabs = new List<DataTab>();
                m_summaryTabs.Add(m_summary1Data);
                m_summaryTabs.Add(m_summary2Data);
                m_summaryTabs.Add(m_summary3Data);
                m_summaryTabs.Add(m_summary4Data);
                m_summaryTabs.Add(m_summary5Data);
                m_summaryTabs.Add(m_summary6Data);
                m_summaryTabs.Add(m_summary7Data);
                m_summaryTabs.Add(m_summary8Data);
                m_summaryTabs.Add(m_summary9Data);
                m_summaryTabs.Add(m_summary10Data);
                
                // m_dataTabs holds every data-bearing tab in a fixed order: generator, devices 1
                // to 10, files 1 to 5, summaries 1 to 10, then recorded points. That makes 1 + 10
                // + 5 + 10 + 1 = 27 entries. The recovery check near the end walks this list.
                m_dataTabs = new List<DataTab>();
                m_dataTabs.Add(m_generatorData);
                m_dataTabs.Add(m_device1Data);
                m_dataTabs.Add(m_device2Data);
                m_dataTabs.Add(m_device3Data);
                m_dataTabs.Add(m_device4Data);
                m_dataTabs.Add(m_device5Data);
                m_dataTabs.Add(m_device6Data);
                m_dataTabs.Add(m_device7Data);
                m_dataTabs.Add(m_device8Data);
                m_dataTabs.Add(m_device9Data);
                m_dataTabs.Add(m_device10Data);
                // Copying from the sub-lists adds the same tab objects, not copies, so a change
                // made through either list is seen through the other.
                foreach (DataTab fileDataTab in m_fileOnlyTabs) { m_dataTabs.Add(fileDataTab); }
                // Summary tabs are appended after the file tabs, which keeps the order described
                // above.
                foreach (DataTab summaryTab in m_summaryTabs) { m_dataTabs.Add(summaryTab); }
                m_dataTabs.Add(m_recordedDataPoints);

                // Both time limits come from the configuration loaded earlier. Moving this line
                // above the configuration load would read from an unassigned m_settings.
                m_establishCommunicationTimeLimit = m_settings.EstablishCommunicationTimeout;
                m_lostCommunicationTimeLimit = m_settings.LostCommunicationTimeout;

                // The generator has one stopwatch for setting up a connection and one for a lost
                // connection. Only the first is started in this method, just before the menus are
                // updated.
                m_establishingGeneratorCommunicationTimer = new Stopwatch();
                m_lostGeneratorCommunicationTimer = new Stopwatch();

                // Each device has its own lost-connection stopwatch. None is started here, and the
                // matching DeviceParameterTab receives it.
                m_lostDevice1CommunicationTimer        = new Stopwatch();
                m_lostDevice2CommunicationTimer        = new Stopwatch();
                m_lostDevice3CommunicationTimer        = new Stopwatch();
                m_lostDevice4CommunicationTimer        = new Stopwatch();
                m_lostDevice5CommunicationTimer        = new Stopwatch();
                m_lostDevice6CommunicationTimer        = new Stopwatch();
                m_lostDevice7CommunicationTimer        = new Stopwatch();
                m_lostDevice8CommunicationTimer        = new Stopwatch();
                m_lostDevice9CommunicationTimer        = new Stopwatch();
                m_lostDevice10CommunicationTimer       = new Stopwatch();
                // Each device also has an establishing stopwatch. It goes to the same device's
                // parameter tab together with that device's status message.
                m_establishingDevice1CommunicationTimer = new Stopwatch();
                m_establishingDevice2CommunicationTimer = new Stopwatch();
                m_establishingDevice3CommunicationTimer = new Stopwatch();
                m_establishingDevice4CommunicationTimer = new Stopwatch();
                m_establishingDevice5CommunicationTimer = new Stopwatch();
                m_establishingDevice6CommunicationTimer = new Stopwatch();
                m_establishingDevice7CommunicationTimer = new Stopwatch();
                m_establishingDevice8CommunicationTimer = new Stopwatch();
                m_establishingDevice9CommunicationTimer = new Stopwatch();
                m_establishingDevice10CommunicationTimer = new Stopwatch();

                // The generator parameter tab wraps the generator data tab, so it must be created
                // after it. Its name is the generator name followed by " Parameters".
                m_generatorParameters = new GeneratorParameterTab(m_generatorData, dockingTabSideBar, dockingTabPageGeneratorParameters);
                m_generatorParameters.TabName = m_generator.Name + " Parameters";
                // Turning off CausesValidation on the scrolling panel stops focus moves into it
                // from triggering validation on the control being left.
                splitContainerGeneratorParameters.Panel2.AutoScroll = true;
                splitContainerGeneratorParameters.Panel2.CausesValidation = false;
                // Six parameter rows are registered in order, numbered 0 to 5. Each row links a
                // label, a setpoint, an actual value, an uncertainty and a unit control.
                m_generatorParameters.Add(new ParameterItem(labelGeneratorParameter0, setpointGeneratorParameter0, actualGeneratorParameter0, uncertaintyGeneratorParameter0, unitGeneratorParameter0));
                m_generatorParameters.Add(new ParameterItem(labelGeneratorParameter1, setpointGeneratorParameter1, actualGeneratorParameter1, uncertaintyGeneratorParameter1, unitGeneratorParameter1));
                m_generatorParameters.Add(new ParameterItem(labelGeneratorParameter2, setpointGeneratorParameter2, actualGeneratorParameter2, uncertaintyGeneratorParameter2, unitGeneratorParameter2));
                m_generatorParameters.Add(new ParameterItem(labelGeneratorParameter3, setpointGeneratorParameter3, actualGeneratorParameter3, uncertaintyGeneratorParameter3, unitGeneratorParameter3));
                m_generatorParameters.Add(new ParameterItem(labelGeneratorParameter4, setpointGeneratorParameter4, actualGeneratorParameter4, uncertaintyGeneratorParameter4, unitGeneratorParameter4));
                // The sixth row uses the overload without an uncertainty control. This parameter
                // has only a label, setpoint, actual and unit.
                m_generatorParameters.Add(new ParameterItem(labelGeneratorParameter5, setpointGeneratorParameter5, actualGeneratorParameter5, unitGeneratorParameter5));

                // Each device parameter tab receives the device's data tab, its connection
                // message, both stopwatches and its settings command. All of these come from the
                // objects built above for the same device number, so the lines must be kept
                // matched by index.
                m_device1Parameters = new DeviceParameterTab(m_device1Data, m_messageEstablishDevice1Communication, m_establishingDevice1CommunicationTimer, m_lostDevice1CommunicationTimer, 
                                                           connectionsDevice1SettingsCommand, dockingTabSideBar, dockingTabPageDevice1Parameters);
                // The same panel settings as the generator panel apply to every device panel:
                // scrolling on, validation off.
                splitContainerDevice1Parameters.Panel2.AutoScroll = true;
                splitContainerDevice1Parameters.Panel2.CausesValidation = false;
                m_device2Parameters = new DeviceParameterTab(m_device2Data, m_messageEstablishDevice2Communication, m_establishingDevice2CommunicationTimer, m_lostDevice2CommunicationTimer,
                                                           connectionsDevice2SettingsCommand, dockingTabSideBar, dockingTabPageDevice2Parameters);
                // This repeats the device 1 pattern for device 2. Each later block changes only
                // the index.
                splitContainerDevice2Parameters.Panel2.AutoScroll = true;
                splitContainerDevice2Parameters.Panel2.CausesValidation = false;
                m_device3Parameters = new DeviceParameterTab(m_device3Data, m_messageEstablishDevice3Communication, m_establishingDevice3CommunicationTimer, m_lostDevice3CommunicationTimer,
                                                           connectionsDevice3SettingsCommand, dockingTabSideBar, dockingTabPageDevice3Parameters);
                // Same as above, for device 3.
                splitContainerDevice3Parameters.Panel2.AutoScroll = true;
                splitContainerDevice3Parameters.Panel2.CausesValidation = false;
                m_device4Parameters = new DeviceParameterTab(m_device4Data, m_messageEstablishDevice4Communication, m_establishingDevice4CommunicationTimer, m_lostDevice4CommunicationTimer,
                                                           connectionsDevice4SettingsCommand, dockingTabSideBar, dockingTabPageDevice4Parameters);
                // Same as above, for device 4.
                splitContainerDevice4Parameters.Panel2.AutoScroll = true;
                splitContainerDevice4Parameters.Panel2.CausesValidation = false;
                m_device5Parameters = new DeviceParameterTab(m_device5Data, m_messageEstablishDevice5Communication, m_establishingDevice5CommunicationTimer, m_lostDevice5CommunicationTimer,
                                                           connectionsDevice5SettingsCommand, dockingTabSideBar, dockingTabPageDevice5Parameters);
                // Same as above, for device 5.
                splitContainerDevice5Parameters.Panel2.AutoScroll = true;
                splitContainerDevice5Parameters.Panel2.CausesValidation = false;
                m_device6Parameters = new DeviceParameterTab(m_device6Data, m_messageEstablishDevice6Communication, m_establishingDevice6CommunicationTimer, m_lostDevice6CommunicationTimer,
                                                           connectionsDevice6SettingsCommand, dockingTabSideBar, dockingTabPageDevice6Parameters);
                // Same as above, for device 6.
                splitContainerDevice6Parameters.Panel2.AutoScroll = true;
                splitContainerDevice6Parameters.Panel2.CausesValidation = false;
                m_device7Parameters = new DeviceParameterTab(m_device7Data, m_messageEstablishDevice7Communication, m_establishingDevice7CommunicationTimer, m_lostDevice7CommunicationTimer,
                                                           connectionsDevice7SettingsCommand, dockingTabSideBar, dockingTabPageDevice7Parameters);
                // Same as above, for device 7.
                splitContainerDevice7Parameters.Panel2.AutoScroll = true;
                splitContainerDevice7Parameters.Panel2.CausesValidation = false;
                m_device8Parameters = new DeviceParameterTab(m_device8Data, m_messageEstablishDevice8Communication, m_establishingDevice8CommunicationTimer, m_lostDevice8CommunicationTimer,
                                                           connectionsDevice8SettingsCommand, dockingTabSideBar, dockingTabPageDevice8Parameters);
                // Same as above, for device 8.
                splitContainerDevice8Parameters.Panel2.AutoScroll = true;
                splitContainerDevice8Parameters.Panel2.CausesValidation = false;
                m_device9Parameters = new DeviceParameterTab(m_device9Data, m_messageEstablishDevice9Communication, m_establishingDevice9CommunicationTimer, m_lostDevice9CommunicationTimer,
                                                           connectionsDevice9SettingsCommand, dockingTabSideBar, dockingTabPageDevice9Parameters);
                // Same as above, for device 9.
                splitContainerDevice9Parameters.Panel2.AutoScroll = true;
                splitContainerDevice9Parameters.Panel2.CausesValidation = false;
                m_device10Parameters = new DeviceParameterTab(m_device10Data, m_messageEstablishDevice10Communication, m_establishingDevice10CommunicationTimer, m_lostDevice10CommunicationTimer,
                                                           connectionsDevice10SettingsCommand, dockingTabSideBar, dockingTabPageDevice10Parameters);
                // Same as above, for device 10, the last device.
                splitContainerDevice10Parameters.Panel2.AutoScroll = true;
                splitContainerDevice10Parameters.Panel2.CausesValidation = false;

                // This list holds only the ten device parameter tabs, in device order.
                m_deviceParameters = new List<DeviceParameterTab>();
                m_deviceParameters.Add(m_device1Parameters);
                m_deviceParameters.Add(m_device2Parameters);
                m_deviceParameters.Add(m_device3Parameters);
                m_deviceParameters.Add(m_device4Parameters);
                m_deviceParameters.Add(m_device5Parameters);
                m_deviceParameters.Add(m_device6Parameters);
                m_deviceParameters.Add(m_device7Parameters);
                m_deviceParameters.Add(m_device8Parameters);
                m_deviceParameters.Add(m_device9Parameters);
                m_deviceParameters.Add(m_device10Parameters);

                // The combined parameter list puts the generator first and then the ten devices,
                // giving 11 entries. The device tabs join through their ParameterTab base type.
                m_parameters = new List<ParameterTab>();
                m_parameters.Add(m_generatorParameters);
                foreach (ParameterTab deviceParameters in m_deviceParameters) { m_parameters.Add(deviceParameters); }

                // The ten graph tabs share the data docking area with the data tabs, and each one
                // is closable.
                m_graph1 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph1, graph1);
                m_graph1.CanClose = true;
                m_graph2 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph2, graph2);
                m_graph2.CanClose = true;
                m_graph3 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph3, graph3);
                m_graph3.CanClose = true;
                m_graph4 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph4, graph4);
                m_graph4.CanClose = true;
                m_graph5 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph5, graph5);
                m_graph5.CanClose = true;
                m_graph6 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph6, graph6);
                m_graph6.CanClose = true;
                m_graph7 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph7, graph7);
                m_graph7.CanClose = true;
                m_graph8 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph8, graph8);
                m_graph8.CanClose = true;
                m_graph9 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph9, graph9);
                m_graph9.CanClose = true;
                m_graph10 = new GraphTab(dockingTabDataGraph, dockingTabPageGraph10, graph10);
                m_graph10.CanClose = true;
                // The graphs are collected in number order so later code can loop over all ten.
                m_graphs = new List<GraphTab>();
                m_graphs.Add(m_graph1);
                m_graphs.Add(m_graph2);
                m_graphs.Add(m_graph3);
                m_graphs.Add(m_graph4);
                m_graphs.Add(m_graph5);
                m_graphs.Add(m_graph6);
                m_graphs.Add(m_graph7);
                m_graphs.Add(m_graph8);
                m_graphs.Add(m_graph9);
                m_graphs.Add(m_graph10);

                // Hide purge commands if the generator doesn't support them
                runPurgeCommand.Visible = m_generator.SupportsPurgeMode;
                // Each purge command is shown or hidden from its own generator capability flag, so
                // one can be visible while the other is hidden.
                runPurgeBypassCommand.Visible = m_generator.SupportsPurgeBypassMode;

                // Load menu with supported known items and check the current one
                m_modeMenuTable = new System.Collections.Hashtable();
                // One menu command is built for each known item the generator reports, so the
                // menu's length and order follow that collection. An empty collection leaves the
                // mode menu with no entries.
                foreach (String known in m_generator.SupportedKnownItems)
                {
                    // A fresh command object is created on each pass. Every entry is independent
                    // and is linked into the mode menu below.
                    C1.Win.C1Command.C1Command modeCommand = new C1.Win.C1Command.C1Command();
                    // Name and Text both take the item string. That same string is also the
                    // Hashtable key, so later lookups can go from the item name to its command.
                    modeCommand.Name = modeCommand.Text = known;
                    modeCommand.Category = "Mode";
                    // CheckAutoToggle lets a click flip the check mark. ProcessModeMenuCommand
                    // also receives the click.
                    modeCommand.CheckAutoToggle = true;
                    modeCommand.Visible = true;
                    // Every mode command shares the same click handler, which has to tell the
                    // items apart from the clicked command.
                    modeCommand.Click += new C1.Win.C1Command.ClickEventHandler(this.ProcessModeMenuCommand);
                    modeCommandMenu.CommandLinks.Add(new C1.Win.C1Command.C1CommandLink(modeCommand));

                    // Only the item equal to the generator's current value is checked and stored
                    // as m_activeModeCommand. If no item matches, none is checked and that field
                    // is not assigned here.
                    if (known == m_generator.CurrentKnown)
                    {
                        // The active command is remembered so it can be told apart from the rest.
                        // For example, if the current value is the second item, only that entry
                        // starts checked.
                        modeCommand.Checked = true;
                        m_activeModeCommand = modeCommand;
                    }
                    else
                    {
                        // Every other mode entry starts unchecked.
                        modeCommand.Checked = false;
                    }
                    // Hashtable.Add throws ArgumentException on a duplicate key. If the generator
                    // listed the same item twice, that exception would land in the fatal handler
                    // and close the application.
                    m_modeMenuTable.Add(known, modeCommand);
                 }

                // One menu entry is built for each Temperature.Unit enum value. Enum.GetValues
                // returns them sorted by underlying value, which sets the menu order.
                foreach (Temperature.Unit unit in Enum.GetValues(typeof(Temperature.Unit)))
                {
                    // Each command's text comes from Temperature.UnitToString, not from the enum
                    // name.
                    C1.Win.C1Command.C1Command temperatureCommand = new C1.Win.C1Command.C1Command();
                    temperatureCommand.Name = temperatureCommand.Text = Temperature.UnitToString(unit);
                    temperatureCommand.Category = "Units";
                    temperatureCommand.CheckAutoToggle = true;
                    temperatureCommand.Visible = true;
                    // All temperature entries share ProcessTemperatureUnitMenuCommand.
                    temperatureCommand.Click += new C1.Win.C1Command.ClickEventHandler(this.ProcessTemperatureUnitMenuCommand);

                    // The entry matching the unit loaded from the unit file starts checked and is
                    // kept as the active temperature command.
                    if (unit == m_units.TemperatureUnit)
                    {
                        temperatureCommand.Checked = true;
                        m_activeTemperatureMenuCommand = temperatureCommand;
                    }
                    else
                    {
                        // Every other temperature unit starts unchecked.
                        temperatureCommand.Checked = false;
                    }
                    // Each entry is added as it is built, so the submenu follows enum order.
                    unitsTemperatureCommand.CommandLinks.Add(new C1.Win.C1Command.C1CommandLink(temperatureCommand));
                }

                // Pressure units follow the same pattern, taking the current unit from
                // m_units.PressureUnit.
                foreach (Pressure.Unit unit in Enum.GetValues(typeof(Pressure.Unit)))
                {
                    C1.Win.C1Command.C1Command pressureCommand = new C1.Win.C1Command.C1Command();
                    // Display text comes from Pressure.UnitToString.
                    pressureCommand.Name = pressureCommand.Text = Pressure.UnitToString(unit);
                    pressureCommand.Category = "Units";
                    pressureCommand.CheckAutoToggle = true;
                    pressureCommand.Visible = true;
                    // All pressure entries share one handler.
                    pressureCommand.Click += new C1.Win.C1Command.ClickEventHandler(this.ProcessPressureUnitMenuCommand);

                    // Only the loaded pressure unit starts checked.
                    if (unit == m_units.PressureUnit)
                    {
                        pressureCommand.Checked = true;
                        m_activePressureMenuCommand = pressureCommand;
                    }
                    else
                    {
                        // Every other pressure entry starts unchecked.
                        pressureCommand.Checked = false;
                    }
                    // Each entry is linked under the pressure units command.
                    unitsPressureCommand.CommandLinks.Add(new C1.Win.C1Command.C1CommandLink(pressureCommand));
                }

                // Flow rate units follow the same pattern.
                foreach (FlowRate.Unit unit in Enum.GetValues(typeof(FlowRate.Unit)))
                {
                    C1.Win.C1Command.C1Command flowRateCommand = new C1.Win.C1Command.C1Command();
                    // Display text comes from FlowRate.UnitToString.
                    flowRateCommand.Name = flowRateCommand.Text = FlowRate.UnitToString(unit);
                    flowRateCommand.Category = "Units";
                    flowRateCommand.CheckAutoToggle = true;
                    flowRateCommand.Visible = true;
                    // All flow rate entries share one handler.
                    flowRateCommand.Click += new C1.Win.C1Command.ClickEventHandler(this.ProcessFlowRateUnitMenuCommand);

                    // Only the loaded flow rate unit starts checked.
                    if (unit == m_units.FlowRateUnit)
                    {
                        flowRateCommand.Checked = true;
                        m_activeFlowRateMenuCommand = flowRateCommand;
                    }
                    else
                    {
                        // Every other flow rate entry starts unchecked.
                        flowRateCommand.Checked = false;
                    }
                    // Each entry is linked under the flow rate units command.
                    unitsFlowRateCommand.CommandLinks.Add(new C1.Win.C1Command.C1CommandLink(flowRateCommand));
                }

                // Density units follow the same pattern.
                foreach (Density.Unit unit in Enum.GetValues(typeof(Density.Unit)))
                {
                    C1.Win.C1Command.C1Command densityCommand = new C1.Win.C1Command.C1Command();
                    // Display text comes from Density.UnitToString.
                    densityCommand.Name = densityCommand.Text = Density.UnitToString(unit);
                    densityCommand.Category = "Units";
                    densityCommand.CheckAutoToggle = true;
                    densityCommand.Visible = true;
                    // All density entries share one handler.
                    densityCommand.Click += new C1.Win.C1Command.ClickEventHandler(this.ProcessDensityUnitMenuCommand);

                    // Only the loaded density unit starts checked.
                    if (unit == m_units.DensityUnit)
                    {
                        densityCommand.Checked = true;
                        m_activeDensityMenuCommand = densityCommand;
                    }
                    else
                    {
                        // Every other density entry starts unchecked.
                        densityCommand.Checked = false;
                    }
                    // Each entry is linked under the density units command.
                    unitsDensityCommand.CommandLinks.Add(new C1.Win.C1Command.C1CommandLink(densityCommand));
                }

                // Enthalpy units are the last of the five unit menus built the same way.
                foreach (Enthalpy.Unit unit in Enum.GetValues(typeof(Enthalpy.Unit)))
                {
                    C1.Win.C1Command.C1Command enthalpyCommand = new C1.Win.C1Command.C1Command();
                    // Display text comes from Enthalpy.UnitToString.
                    enthalpyCommand.Name = enthalpyCommand.Text = Enthalpy.UnitToString(unit);
                    enthalpyCommand.Category = "Units";
                    enthalpyCommand.CheckAutoToggle = true;
                    enthalpyCommand.Visible = true;
                    // All enthalpy entries share one handler.
                    enthalpyCommand.Click += new C1.Win.C1Command.ClickEventHandler(this.ProcessEnthalpyUnitMenuCommand);

                    // Only the loaded enthalpy unit starts checked.
                    if (unit == m_units.EnthalpyUnit)
                    {
                        enthalpyCommand.Checked = true;
                        m_activeEnthalpyMenuCommand = enthalpyCommand;
                    }
                    else
                    {
                        // Every other enthalpy entry starts unchecked.
                        enthalpyCommand.Checked = false;
                    }
                    // Each entry is linked under the enthalpy units command.
                    unitsEnthalpyCommand.CommandLinks.Add(new C1.Win.C1Command.C1CommandLink(enthalpyCommand));
                }

                // Initialize Dialogs
                m_calibrationDialog = CalibrationForm.Create();

                // Configure supported system specific names
                utilitiesCalibrationCommand.Text = utilitiesCalibrationCommand.Text.Replace("Generator", m_generator.Name);

                // Configure menu item connection names and images
                connectionsOpenConsoleCommand.Text = connectionsOpenConsoleCommand.Text.Replace("Generator", m_generator.Name);
                // This command's text is taken from its command link's text, with "Generator"
                // replaced by the generator name, and then assigned to the command itself.
                connectionsConnectGeneratorCommand.Text = connectionsConnectGeneratorCommandLink.Text.Replace("Generator", m_generator.Name);
                // The connect, settings and close commands all show the same 32-pixel generator
                // image.
                connectionsConnectGeneratorCommand.Image = m_generatorImage32;
                // The word "Generator" is replaced with the generator name, as for the console
                // command.
                connectionsGeneratorSettingsCommand.Text = connectionsGeneratorSettingsCommand.Text.Replace("Generator", m_generator.Name);
                // The settings command uses the same generator image.
                connectionsGeneratorSettingsCommand.Image = m_generatorImage32;
                // The close command is renamed with the generator name.
                connectionsCloseGeneratorCommand.Text = connectionsCloseGeneratorCommand.Text.Replace("Generator", m_generator.Name);
                // The close command uses the same generator image.
                connectionsCloseGeneratorCommand.Image = m_generatorImage32;

                // The generator is marked as not connected, and the establishing stopwatch starts,
                // before the menu availability updates below run.
                m_generator.ConnectionEstablished = false;
                // Starting this stopwatch begins the clock for the communication time limit read
                // from the settings earlier.
                m_establishingGeneratorCommunicationTimer.Start();

                // Configure menu item availability
                UpdateFileMenuAvailability();
                // Each availability update runs once here, after all menus and tabs exist and
                // after the generator is marked as not connected.
                UpdateModeMenuAvailability();
                // Run menu availability is set up once here as well.
                UpdateRunMenuAvailability();
                // Profile menu availability is set up once here as well.
                UpdateProfileMenuAvailability();
                // Graph menu availability is set up once here as well.
                UpdateGraphMenuAvailability();
                // Data menu availability is set up once here as well.
                UpdateDataMenuAvailability();
                // Connection menu availability is set up once here as well.
                UpdateConnectionMenuAvailability();
                // Utilities menu availability is the last one set up here.
                UpdateUtilitiesMenuAvailability();

                // The splash screen is closed before the license check, which may open a modal
                // dialog.
                SplashScreen.CloseSplashScreen();

                // The license form reads from m_licenseFile. Its validity decides whether the
                // application continues.
                LicenseForm licenseForm = new LicenseForm(m_licenseFile);

                // When the license is already valid, no dialog is shown and start-up continues.
                if (!licenseForm.IsValid())
                {
                    // ShowDialog blocks until the user closes the license form.
                    licenseForm.ShowDialog();
                    // Any result other than OK counts as a refusal.
                    if (licenseForm.DialogResult != DialogResult.OK)
                    {
                        // A refused license ends the process with exit code 1, the same code as
                        // the fatal handler. None of the update timers is running yet at this
                        // point.
                        System.Environment.Exit(1);
                    }
                }
                // The license user information is passed to the About dialog.
                m_aboutControLog.AddLicenseInformation = licenseForm.GetUserInformation();

                // Start the update timers after all of the menus are configured
                applicationUpdateTimer.Enabled = true;
                // The timers start only now, after every menu is configured. The application and
                // graph timers start first.
                graphUpdateTimer.Enabled = true;
                // The profile timer starts next.
                profileTimer.Enabled = true;
                // The data storage timer is started through TriggerDataStorageTimer rather than
                // set directly. The fatal handler still switches it off through
                // dataStorageTimer.Enabled.
                TriggerDataStorageTimer();

                // Check to see if data files were recovered
                bool anyDataRecovered = false;
                // All 27 data tabs are checked. Any tab that is not empty when the form loads is
                // shown, and this is treated as data recovered from a crash.
                foreach (DataTab dataStore in m_dataTabs)
                {
                    // For example, if device 3 and summary 1 hold data, both tabs are shown, and
                    // the flag becomes true on the first one found.
                    if (!dataStore.IsEmpty)
                    {
                        dataStore.Show();
                        // The flag only records that at least one tab had data. The message below
                        // is shown once however many tabs are non-empty.
                        anyDataRecovered = true;
                    }
                }
                // The notice is skipped when every data tab is empty.
                if (anyDataRecovered)
                {
                    // The same text is written to the status log and shown in a message box.
                    string recoveredMessage = "The system has recovered from a crash and the recovered data has been loaded.";
                    StatusLog.Add(recoveredMessage);
                    // The message box is modal and blocks until acknowledged, so the connection to
                    // the generator starts only after the user closes it.
                    MessageBox.Show(recoveredMessage, "Data Recovered", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Communicate with generator
                ConnectToGenerator();
            }
            catch (Exception error)
            {
                // The fatal handler first releases the mutex held by the application.
                m_mutex.ReleaseMutex();
                // All four timers are disabled so that no tick handler runs on a half-built form
                // while the error box is open.
                dataStorageTimer.Enabled = false;
                profileTimer.Enabled = false;
                graphUpdateTimer.Enabled = false;
                // The application update timer is the last one disabled.
                applicationUpdateTimer.Enabled = false;

                // The null check covers a failure that happens before the generator parameter tab
                // is assigned.
                if (m_generatorParameters != null)
                {
                    // The generator parameter tab's task is stopped before the process exits.
                    m_generatorParameters.StopTask();
                }

                // The message shows the method where the exception was thrown (TargetSite) and its
                // message text, separated by a space.
                MessageBox.Show("A fatal application error has occurred and the application needs to close.\r\n\r\n" + error.TargetSite + " " + error.Message,
                    "Fatal Application Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The process always ends with exit code 1 after the error box is closed, so load
                // never continues after a failure.
                System.Environment.Exit(1);
            }
        }
    }
}
