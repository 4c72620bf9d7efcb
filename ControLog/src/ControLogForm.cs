/*
 * Declares the fields of the ribbon-based main form ControLogForm and declares no methods. The
 * fields fall into three kinds: file-name constants, the controls and menu commands built for the
 * window, and the state objects for configuration, device connections, tabs, graphs and logs. Most
 * fields come in numbered families: generator parameters 0 to 5, devices 1 to 10, graphs 1 to 10,
 * file data pages 1 to 5 and summaries 1 to 10. Each family uses one type per role, so a change to
 * one member usually has siblings that must change in step. Fields marked static belong to the
 * type rather than to one window, so every ControLogForm instance shares them and they outlive any
 * single form.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;
using C1.Win.C1Ribbon;
using C1.Win.C1Command;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using GeneratorInterfaceLibrary;
using AnalogDeviceLibrary;
using ManualDeviceLibrary;

namespace ControLog
{
	public partial class ControLogForm : C1RibbonForm
	{
		/// <summary>
		/// Fixed name for a System.Threading.Mutex. A named Windows mutex can be opened by any
		/// process in the same session that uses the same name, so all copies of this build see the
		/// same object through this string. Changing the text would stop a new build from seeing a
		/// mutex created by an older one.
		/// </summary>
		private const string m_mutexName = "ControLog.Mutex";

		/// <summary>
		/// The file-name constants below are bare names with no directory. Each must be joined to a
		/// folder, such as the application data path further down, before it can be opened. Because
		/// they are const, their values are compiled into each place that uses them.
		/// </summary>
		private const string UNIT_FILE = "Units.xml";
		private const string TABULAR_UNIT_FILE = "TabularUnits.xml";
		private const string GENERATOR_CONFIG_FILE = "GeneratorConfig.xml";
		/// <summary>
		/// The verbatim @ prefix changes nothing here because the string has no backslashes. It
		/// differs in form from its neighbours but gives the same kind of value.
		/// </summary>
		private const string ANALOG_DEVICE_CONFIG_FILE = @"AnalogDeviceConfig.xml";
		private const string CONFIG_FILE = "ControLogConfig.xml";
		/// <summary>
		/// License file name. It is kept apart from m_licenseFile below, which is an instance field
		/// that can hold a full path built at run time.
		/// </summary>
		private const string LICENSE_FILE = "ControLogLicense.xml";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Ribbon status bar of the form. The RibbonLabel and RibbonButton fields statusBarMessage,
		/// autoProfileStatus and statusBarPointTime further down are ribbon items of the kind such
		/// a bar holds.
		/// </summary>
		private C1.Win.C1Ribbon.C1StatusBar statusBar;
		/// <summary>
		/// A C1CommandDock is the docking area that hosts a C1DockingTab. The side bar, the tray
		/// and the data/graph area each pair one dock or tab set with the pages declared after it.
		/// </summary>
		private C1.Win.C1Command.C1CommandDock dockSideBar;
		private C1.Win.C1Command.C1DockingTab dockingTabSideBar;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageGeneratorData;
		private C1.Win.C1Command.C1CommandDock dockTray;
		private C1.Win.C1Command.C1DockingTab dockingTabTray;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice1Parameters;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageInterfaceConsole;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageGeneratorParameters;
		/// <summary>
		/// Splits the generator parameter page into panes. The label, setpoint, actual, uncertainty
		/// and unit controls that follow are laid out in rows by parameter index.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainerGeneratorParameters;
		/// <summary>
		/// Actual-value numeric edits for generator parameters. Index 0 is declared much further
		/// down, so the full set, 0 to 5, is spread across the field list.
		/// </summary>
		private C1.Win.C1Input.C1NumericEdit actualGeneratorParameter5;
		private C1.Win.C1Input.C1NumericEdit actualGeneratorParameter4;
		private C1.Win.C1Input.C1NumericEdit actualGeneratorParameter3;
		private C1.Win.C1Input.C1NumericEdit actualGeneratorParameter2;
		/// <summary>
		/// Setpoint numeric edits, indexed like the actual edits. Keep each setpoint, actual,
		/// uncertainty, label and unit control with the same index aligned when rows are added or
		/// removed.
		/// </summary>
		private C1.Win.C1Input.C1NumericEdit setpointGeneratorParameter5;
		private C1.Win.C1Input.C1NumericEdit setpointGeneratorParameter4;
		private C1.Win.C1Input.C1NumericEdit setpointGeneratorParameter3;
		private C1.Win.C1Input.C1NumericEdit setpointGeneratorParameter2;
		private System.Windows.Forms.Label labelGeneratorParameter5;
		private System.Windows.Forms.Label labelGeneratorParameter4;
		private System.Windows.Forms.Label labelGeneratorParameter3;
		private System.Windows.Forms.Label labelGeneratorParameter2;
		/// <summary>
		/// Column headings over the uncertainty, setpoint and actual columns of the generator
		/// parameter grid of controls.
		/// </summary>
		private System.Windows.Forms.Label labelGeneratorParameterUncertaintyTitle;
		private System.Windows.Forms.Label labelGeneratorParameterSetpointTitle;
		private System.Windows.Forms.Label labelGeneratorParameterActualTitle;
		private C1.Win.C1Input.C1NumericEdit actualGeneratorParameter1;
		private System.Windows.Forms.Label labelGeneratorParameter1;
		private C1.Win.C1Input.C1NumericEdit setpointGeneratorParameter1;
		/// <summary>
		/// Docking tab set whose pages hold both data grids and graphs. Pages for devices, files,
		/// summaries and graphs 1 to 10 are all C1DockingTabPage fields that belong to sets like
		/// this one.
		/// </summary>
		private C1.Win.C1Command.C1DockingTab dockingTabDataGraph;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph1;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice1Data;
		/// <summary>
		/// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop.
		/// Handlers can therefore update controls directly, but a slow handler blocks the window,
		/// and ticks are delayed while the loop is busy.
		/// </summary>
		private System.Windows.Forms.Timer applicationUpdateTimer;
		private System.Windows.Forms.Label labelGeneratorParameter0;
		private C1.Win.C1Input.C1NumericEdit setpointGeneratorParameter0;
		/// <summary>
		/// Second WinForms timer, separate from the application update timer. Each has its own
		/// Interval and Enabled state, so starting or stopping one does not affect the other.
		/// </summary>
		private System.Windows.Forms.Timer dataStorageTimer;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice2Parameters;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice2Data;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph2;
		/// <summary>
		/// Main menu bar. In C1Command, each menu is a C1CommandMenu, and each entry is a
		/// C1CommandLink that places a C1Command into that menu.
		/// </summary>
		private C1.Win.C1Command.C1MainMenu menuBar;
		/// <summary>
		/// Command holder that owns the C1Command objects. One command can appear in several places
		/// through different links and keeps a single enabled and checked state.
		/// </summary>
		private C1.Win.C1Command.C1CommandHolder menuCommand;
		private C1.Win.C1Command.C1CommandMenu runCommandMenu;
		private C1.Win.C1Command.C1CommandLink runShutdownCommandLink;
		private C1.Win.C1Command.C1Command runShutdownCommand;
		private C1.Win.C1Command.C1CommandLink runGenerateCommandLink;
		private C1.Win.C1Command.C1Command runGenerateCommand;
		/// <summary>
		/// Links like this one place a menu or command on the main menu bar. A link carries
		/// placement and a command carries behaviour, which is why most commands below have a
		/// matching ...Link field.
		/// </summary>
		private C1.Win.C1Command.C1CommandLink runCommandLink;
		private C1.Win.C1Command.C1Command runPurgeCommand;
		private C1.Win.C1Command.C1CommandMenu dataCommandMenu;
		private C1.Win.C1Command.C1CommandLink dataCommandLink;
		/// <summary>
		/// Sizer that arranges the generator parameter controls in a grid layout inside the split
		/// container panel.
		/// </summary>
		private C1.Win.C1Sizer.C1Sizer sizerGeneratorPanel1;
		private C1.Win.C1Command.C1CommandLink runPurgeCommandLink;
		private C1.Win.C1Command.C1CommandLink runPurgeBypassCommandLink;
		private C1.Win.C1Command.C1Command runPurgeBypassCommand;
		/// <summary>
		/// Profile stepping commands: auto profile, hold point, next point and next phase. The
		/// three RibbonButton fields right after them are separate ribbon objects with the same
		/// names, not the same instances.
		/// </summary>
		private C1.Win.C1Command.C1Command profileAutoProfileCommand;
		private C1.Win.C1Command.C1Command profileHoldPointCommand;
		private C1.Win.C1Command.C1Command profileNextPointCommand;
		private C1.Win.C1Command.C1Command profileNextPhaseCommand;
		private C1.Win.C1Ribbon.RibbonButton holdPointButton;
		private C1.Win.C1Ribbon.RibbonButton nextPointButton;
		private C1.Win.C1Ribbon.RibbonButton nextPhaseButton;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageStatusLog;
		/// <summary>
		/// Menu for operating modes. m_modeMenuTable and m_activeModeCommand near the end of the
		/// field list track its entries and the current choice.
		/// </summary>
		private C1.Win.C1Command.C1CommandMenu modeCommandMenu;
		private C1.Win.C1Command.C1CommandMenu profileCommandMenu;
		private C1.Win.C1Command.C1CommandLink profileAutoProfileCommandLink;
		private C1.Win.C1Command.C1CommandMenu graphCommandMenu;
		private C1.Win.C1Command.C1CommandLink newGraphCommandLink;
		private C1.Win.C1Command.C1CommandLink graphCommandLink;
		private C1.Win.C1Command.C1CommandLink profileCommandLink;
		private C1.Win.C1Command.C1CommandMenu unitsCommandMenu;
		private C1.Win.C1Command.C1CommandMenu helpCommandMenu;
		private C1.Win.C1Command.C1CommandLink helpTopicsCommandLink;
		private C1.Win.C1Command.C1CommandLink unitsCommandLink;
		private C1.Win.C1Command.C1CommandLink helpCommandLink;
		/// <summary>
		/// Uncertainty edits exist for generator parameters 0 to 4 only. That is five controls,
		/// against six each for the setpoint, actual, label and unit families, so loops over all
		/// six indices cannot assume a sixth uncertainty edit.
		/// </summary>
		private C1.Win.C1Input.C1NumericEdit uncertaintyGeneratorParameter3;
		private C1.Win.C1Input.C1NumericEdit uncertaintyGeneratorParameter0;
		private C1.Win.C1Input.C1NumericEdit uncertaintyGeneratorParameter1;
		private C1.Win.C1Input.C1NumericEdit uncertaintyGeneratorParameter2;
		private C1.Win.C1Input.C1NumericEdit uncertaintyGeneratorParameter4;
		/// <summary>
		/// Plain labels showing the unit text for each generator parameter, indices 0 to 5.
		/// </summary>
		private System.Windows.Forms.Label unitGeneratorParameter0;
		private System.Windows.Forms.Label unitGeneratorParameter5;
		private System.Windows.Forms.Label unitGeneratorParameter4;
		private System.Windows.Forms.Label unitGeneratorParameter3;
		private System.Windows.Forms.Label unitGeneratorParameter2;
		private System.Windows.Forms.Label unitGeneratorParameter1;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageGeneratorErrorLog;
		/// <summary>
		/// Input box for console commands. It sits with the interface console page fields rather
		/// than with the device interface console ones further down.
		/// </summary>
		private C1.Win.C1Input.C1TextBox textBoxConsoleCommand;
		private C1.Win.C1Command.C1CommandMenu connectionsCommandMenu;
		private C1.Win.C1Command.C1Command connectionsOpenConsoleCommand;
		private C1.Win.C1Command.C1CommandLink connectionsCommandLink;
		private C1.Win.C1Command.C1Command newGraphCommand;
		private C1.Win.C1Command.C1CommandLink connectionsNewConnectionCommandLink;
		private C1.Win.C1Command.C1Command connectionsNewConnectionCommand;
		/// <summary>
		/// Context menu for graphs. Most items here have a similarly named C1Command among the
		/// graph commands below. The two are distinct objects, so enabling, disabling or checking
		/// one leaves the other unchanged unless code updates both.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip graphContextMenuStrip;
		private System.Windows.Forms.ToolStripSeparator graphToolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem graphAutoScaleToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator graphToolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem graphProperitiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphNewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphCloseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphSaveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphPrintToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphZoomXAxisToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphZoomYAxisToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphZoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator graphToolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem graphScaleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphScaleXAxisToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphScaleYAxisToolStripMenuItem;
        /// <summary>
        /// Pages for graphs 3 to 5. Pages and charts for graphs 1 and 2 are declared earlier, and
        /// those for 6 to 10 later, so the field order does not follow the numbering.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph3;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph4;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph5;
        /// <summary>
        /// Graph commands for the main menu, each with its own link. They parallel the items of
        /// graphContextMenuStrip.
        /// </summary>
        private C1.Win.C1Command.C1CommandLink closeGraphCommandLink;
        private C1.Win.C1Command.C1Command closeGraphCommand;
        private C1.Win.C1Command.C1CommandLink saveGraphCommandLink;
        private C1.Win.C1Command.C1Command saveGraphCommand;
        private C1.Win.C1Command.C1CommandLink printGraphCommandLink;
        private C1.Win.C1Command.C1Command printGraphCommand;
        private C1.Win.C1Command.C1CommandLink zoomGraphCommandLink;
        private C1.Win.C1Command.C1Command zoomGraphCommand;
        private C1.Win.C1Command.C1CommandLink zoomXGraphCommandLink;
        private C1.Win.C1Command.C1Command zoomXGraphCommand;
        private C1.Win.C1Command.C1CommandLink zoomTGraphCommandLink;
        private C1.Win.C1Command.C1Command zoomYGraphCommand;
        private C1.Win.C1Command.C1CommandLink autoGraphCommandLink;
        private C1.Win.C1Command.C1Command autoGraphCommand;
        private C1.Win.C1Command.C1CommandLink scaleGraphCommandLink;
        private C1.Win.C1Command.C1Command scaleGraphCommand;
        private C1.Win.C1Command.C1CommandLink scaleXGraphCommandLink;
        private C1.Win.C1Command.C1Command scaleXGraphCommand;
        private C1.Win.C1Command.C1CommandLink scaleYGraphCommandLink;
        private C1.Win.C1Command.C1Command scaleYGraphCommand;
        private C1.Win.C1Command.C1CommandLink propertiesGraphCommandLink;
        private C1.Win.C1Command.C1Command propertiesGraphCommand;
        /// <summary>
        /// Context menu for data grids. Its items are declared here and at several later points in
        /// the list.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip dataContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem dataCopyToolStripMenuItem;
        /// <summary>
        /// The C1FlexGrid fields hold tabular data, one grid per page: generator, devices 1 to 10,
        /// files 1 to 5, summaries 1 to 10, profile and recorded points.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridGeneratorData;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice1Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice2Data;
        /// <summary>
        /// Chart controls for graphs 1 to 5. They are declared here out of numeric order, and
        /// charts 6 to 10 follow later with their pages.
        /// </summary>
        private C1.Win.C1Chart.C1Chart graph3;
        private C1.Win.C1Chart.C1Chart graph1;
        private C1.Win.C1Chart.C1Chart graph2;
        private C1.Win.C1Chart.C1Chart graph4;
        private C1.Win.C1Chart.C1Chart graph5;
        private C1.Win.C1Ribbon.RibbonLabel statusBarMessage;
        private C1.Win.C1Ribbon.RibbonLabel autoProfileStatus;
        private C1.Win.C1Ribbon.RibbonSeparator profileRibbonSeparator;
        /// <summary>
        /// Submenu for connection settings. Generator and device 1 to 10 settings commands each
        /// have their own link into it.
        /// </summary>
        private C1.Win.C1Command.C1CommandLink connectionsSettingsLink;
        private C1.Win.C1Command.C1CommandMenu connectionsSettingsCommandMenu;
        private C1.Win.C1Command.C1Command connectionsGeneratorSettingsCommand;
        /// <summary>
        /// Pages and grids for file data slots 1 to 5. There are five slots, fewer than the ten
        /// device and summary slots.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageFile1Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridFile1Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageFile2Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageFile3Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageFile4Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageFile5Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridFile2Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridFile3Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridFile4Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridFile5Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice3Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice3Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice4Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice4Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice3Parameters;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice4Parameters;
        /// <summary>
        /// These fields use short type names such as ToolStripMenuItem. The names resolve through
        /// the System.Windows.Forms using directive to the same types written in full elsewhere in
        /// the list.
        /// </summary>
        private ToolStripMenuItem dataStorageIntervalToolStripMenuItem;
        private ContextMenuStrip deviceContextMenuStrip;
        private ToolStripMenuItem communicationSettingsToolStripMenuItem;
        private ContextMenuStrip logContextMenuStrip;
        private ToolStripMenuItem logClearToolStripMenuItem;
        private ToolStripMenuItem logSaveToolStripMenuItem;
        private ToolStripMenuItem logPrintToolStripMenuItem;
        /// <summary>
        /// File and data menu commands: save, open, save all, exit, storage interval, close, print,
        /// copy all and the status log actions, each with its own link.
        /// </summary>
        private C1.Win.C1Command.C1CommandLink dataSaveCommandLink;
        private C1.Win.C1Command.C1Command dataSaveCommand;
        private C1.Win.C1Command.C1CommandLink dataOpenCommandLink;
        private C1.Win.C1Command.C1Command dataOpenCommand;
        private C1.Win.C1Command.C1Command profileSaveCommand;
        private C1.Win.C1Command.C1CommandLink fileCommandLink;
        private C1.Win.C1Command.C1CommandMenu fileCommandMenu;
        private C1.Win.C1Command.C1CommandLink fileSaveAllCommandLink;
        private C1.Win.C1Command.C1Command fileSaveAllCommand;
        private C1.Win.C1Command.C1CommandLink fileExitCommandLink;
        private C1.Win.C1Command.C1Command fileExitCommand;
        private C1.Win.C1Command.C1CommandLink dataStorageIntervalCommandLink;
        private C1.Win.C1Command.C1Command dataStorageIntervalCommand;
        private C1.Win.C1Command.C1CommandLink dataCloseCommandLink;
        private C1.Win.C1Command.C1Command dataCloseCommand;
        private C1.Win.C1Command.C1CommandLink dataPrintCommandLink;
        private C1.Win.C1Command.C1Command dataPrintCommand;
        private C1.Win.C1Command.C1CommandLink dataCopyAllCommandLink;
        private C1.Win.C1Command.C1Command dataCopyAllCommand;
        private ToolStripMenuItem dataOpenToolStripMenuItem;
        private ToolStripMenuItem dataDeleteToolStripMenuItem;
        private ToolStripMenuItem dataSaveToolStripMenuItem;
        private ToolStripMenuItem dataPrintToolStripMenuItem;
        private ToolStripSeparator dataToolStripSeparator1;
        private ToolStripSeparator dataToolStripSeparator2;
        private C1.Win.C1Command.C1CommandLink filePrintStatusLofCommandLink;
        private C1.Win.C1Command.C1CommandLink fileClearStatusLogCommandLink;
        private C1.Win.C1Command.C1Command fileClearStatusLogCommand;
        private C1.Win.C1Command.C1Command filePrintStatusLogCommand;
        private C1.Win.C1Command.C1CommandLink fileSaveStatusLogCommandLink;
        private C1.Win.C1Command.C1Command fileSaveStatusLogCommand;
        private C1.Win.C1Command.C1CommandLink fileClearAllCommandLink;
        private C1.Win.C1Command.C1Command fileCloseAllCommand;
        private C1.Win.C1Command.C1CommandLink fileDataOpenCommandLink;
        private ToolStripMenuItem logCloseToolStripMenuItem;
        private C1.Win.C1Command.C1CommandLink modeCommandLink;
        private C1.Win.C1Command.C1CommandLink unitsTemperatureCommandLink;
        /// <summary>
        /// The unit choices are C1ContextMenu objects, not plain commands. Each link opens a
        /// submenu of units for one quantity instead of running an action. The
        /// m_active...MenuCommand fields near the end track the selected entry per quantity.
        /// </summary>
        private C1.Win.C1Command.C1ContextMenu unitsTemperatureCommand;
        private C1.Win.C1Command.C1CommandLink unitsPressureCommandLink;
        private C1.Win.C1Command.C1ContextMenu unitsPressureCommand;
        private C1.Win.C1Command.C1CommandLink unitsDensityCommandLink;
        private C1.Win.C1Command.C1ContextMenu unitsDensityCommand;
        private C1.Win.C1Command.C1CommandLink unitsEnthalpyCommandLink;
        private C1.Win.C1Command.C1ContextMenu unitsEnthalpyCommand;
        private C1.Win.C1Command.C1CommandLink unitsFlowRateCommandLink;
        private C1.Win.C1Command.C1ContextMenu unitsFlowRateCommand;
        /// <summary>
        /// Actual-value edit for generator parameter 0. It completes the set whose other members
        /// are declared at the top of the list.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit actualGeneratorParameter0;
        /// <summary>
        /// Docked pages for system timing, status log, generator error log and console. Each hosts
        /// a plain Panel and, for most, a C1SuperLabel that shows formatted text.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSystemTiming;
        private System.Windows.Forms.Panel panelSystemTiming;
        private System.Windows.Forms.Panel panelStatusLog;
        private System.Windows.Forms.Panel panelGeneratorErrorLog;
        private System.Windows.Forms.Panel panelConsole;
        private C1.Win.C1SuperTooltip.C1SuperLabel superLabelGeneratorErrorLog;
        private C1.Win.C1SuperTooltip.C1SuperLabel superLabelSystemTiming;
        private C1.Win.C1SuperTooltip.C1SuperLabel superLabelStatusLog;
        private C1.Win.C1Command.C1CommandLink profileHoldPointCommandLink;
        private C1.Win.C1Command.C1CommandLink profileOpenCommandLink;
        private C1.Win.C1Command.C1CommandLink profileSaveCommandLink;
        private C1.Win.C1Command.C1CommandLink profileNextPointCommandLink;
        private C1.Win.C1Command.C1Command profileOpenCommand;
        private C1.Win.C1Command.C1CommandLink profileNextPhaseCommandLink;
        private C1.Win.C1Command.C1CommandLink profileNewCommandLink;
        private C1.Win.C1Command.C1CommandLink profileCloseCommandLink;
        private C1.Win.C1Command.C1Command profileNewCommand;
        private C1.Win.C1Command.C1Command profileCloseCommand;
        /// <summary>
        /// Profile page: a grid of profile points, a split container, and editors for test
        /// temperature, test pressure and mode with their unit labels.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageProfile;
        private C1.Win.C1FlexGrid.C1FlexGrid gridProfileData;
        /// <summary>
        /// WinForms timer for the profile. Like the other timers, its Tick runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer profileTimer;
        private SplitContainer splitContainerProfile;
        private Label labelTestTemperatureUnitProfile;
        private Label labelTestPressureUnitProfile;
        private C1.Win.C1Input.C1NumericEdit TestTemperatureProfile;
        private C1.Win.C1Input.C1NumericEdit TestPressureProfile;
        private ComboBox comboBoxModeProfile;
        private Label labelInfoProfile;
        private Label labelTestTemperatureProfile;
        private Label labelTestPressureProfile;
        private Label labelModeProfile;
        private C1.Win.C1Command.C1CommandLink profilePrintCommandLink;
        private C1.Win.C1Command.C1Command profilePrintCommand;
        /// <summary>
        /// Context menu for the profile grid, with open, save, print, close, new, insert point,
        /// delete point and run items split by separators.
        /// </summary>
        private ContextMenuStrip profileContextMenuStrip;
        private ToolStripMenuItem profileCloseToolStripMenuItem;
        private ToolStripMenuItem profileNewToolStripMenuItem;
        private ToolStripMenuItem profileSaveToolStripMenuItem;
        private ToolStripMenuItem profilePrintToolStripMenuItem;
        private ToolStripMenuItem profileOpenToolStripMenuItem;
        private ToolStripSeparator profileSeperatorToolStrip1;
        private ToolStripMenuItem profileDeletePointToolStripMenuItem;
        private ToolStripSeparator profileSeperatorToolStrip2;
        private ToolStripMenuItem profileRunToolStripMenuItem;
        private ToolStripMenuItem profileInsertPointToolStripMenuItem;
        private ToolStripMenuItem dataClearToolStripMenuItem;
        private C1.Win.C1Command.C1CommandLink dataClearCommandLink;
        private C1.Win.C1Command.C1Command dataClearCommand;
        /// <summary>
        /// Point-time item on the status bar. It is a RibbonButton, so unlike the RibbonLabel items
        /// beside it, it can raise click events.
        /// </summary>
        private C1.Win.C1Ribbon.RibbonButton statusBarPointTime;
        /// <summary>
        /// Pages and charts for graphs 6 to 10. Each number has one C1DockingTabPage and one
        /// C1Chart.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph6;
        private C1.Win.C1Chart.C1Chart graph6;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph7;
        private C1.Win.C1Chart.C1Chart graph7;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph8;
        private C1.Win.C1Chart.C1Chart graph8;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph9;
        private C1.Win.C1Chart.C1Chart graph9;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageGraph10;
        private C1.Win.C1Chart.C1Chart graph10;
        private C1.Win.C1Command.C1CommandLink closeAllGraphCommandLink;
        private C1.Win.C1Command.C1Command closeAllGraphCommand;
        private ToolStripMenuItem graphCloseAllToolStripMenuItem;
        /// <summary>
        /// Each device parameter page, 1 to 10, uses the same layout of a split container, a sizer
        /// in its first panel and a title label.
        /// </summary>
        private SplitContainer splitContainerDevice1Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice1Panel1;
        private Label labelDevice1ParameterActualTitle;
        private SplitContainer splitContainerDevice2Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice2Panel1;
        private Label labelDevice2ParameterActualTitle;
        private SplitContainer splitContainerDevice3Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice3Panel1;
        private Label labelDevice3ParameterActualTitle;
        private SplitContainer splitContainerDevice4Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice4Panel1;
        private Label labelDevice4ParameterActualTitle;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice5Parameters;
        private SplitContainer splitContainerDevice5Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice5Panel1;
        private Label labelDevice5ParameterActualTitle;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice5Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice5Data;
        /// <summary>
        /// Connection open and close commands. connectionsCloseCommandMenu gathers per-device close
        /// commands, 1 to 10, each with its own link.
        /// </summary>
        private C1.Win.C1Command.C1CommandLink connectionsOpenLink;
        private C1.Win.C1Command.C1Command connectionsOpenCommand;
        private C1.Win.C1Command.C1CommandLink connectionsCloseLink;
        private C1.Win.C1Command.C1Command connectionsCloseCommand;
        private C1.Win.C1Command.C1CommandMenu connectionsCloseCommandMenu;
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice1Link;
        private C1.Win.C1Command.C1CommandLink connectionsGeneratorSettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice1SettingsCommand;
        private C1.Win.C1Command.C1CommandLink connectionsDevice1SettingsLink;
        private C1.Win.C1Command.C1Command connectionsCloseDevice1Command;
        private C1.Win.C1Command.C1CommandLink connectionsDevice2SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice2SettingsCommand;
        private C1.Win.C1Command.C1CommandLink connectionsDevice3SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice3SettingsCommand;
        private C1.Win.C1Command.C1CommandLink connectionsDevice4SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice4SettingsCommand;
        private C1.Win.C1Command.C1CommandLink connectionsDevice5SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice5SettingsCommand;
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice2Link;
        private C1.Win.C1Command.C1Command connectionsCloseDevice2Command;
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice3Link;
        private C1.Win.C1Command.C1Command connectionsCloseDevice3Command;
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice4Link;
        private C1.Win.C1Command.C1Command connectionsCloseDevice4Command;
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice5Link;
        private C1.Win.C1Command.C1Command connectionsCloseDevice5Command;
        private C1.Win.C1Command.C1CommandLink connectionsOpenConsoleLink;
        private C1.Win.C1SuperTooltip.C1SuperLabel superLabelConsole;
        /// <summary>
        /// Context-menu entry for closing a connection. It is a ToolStripMenuItem and is separate
        /// from the C1 close commands above.
        /// </summary>
        private ToolStripMenuItem closeConnectionToolStripMenuItem;
        private C1.Win.C1Command.C1CommandLink connectionsConnectGeneratorCommandLink;
        private C1.Win.C1Command.C1Command connectionsConnectGeneratorCommand;
        private C1.Win.C1Command.C1CommandLink connectionsCloseGeneratorCommandLink;
        private C1.Win.C1Command.C1Command connectionsCloseGeneratorCommand;
        private ToolStripMenuItem dataSelectAllToolStripMenuItem;
        /// <summary>
        /// Close and settings commands for device 6, declared apart from those for devices 1 to 5.
        /// </summary>
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice6Link;
        private C1.Win.C1Command.C1Command connectionsCloseDevice6Command;
        private C1.Win.C1Command.C1CommandLink connectionsDevice6SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice6SettingsCommand;
        /// <summary>
        /// Command to import uncertainty, and the command with its link for creating summaries.
        /// </summary>
        private C1.Win.C1Command.C1CommandLink fileImportUncertaintyCommandLink;
        private C1.Win.C1Command.C1Command fileImportUncertaintyCommand;
        private C1.Win.C1Command.C1Command dataCreateSummaryCommand;
        /// <summary>
        /// Pages and grids for summary slots 1 to 5. Slots 6 to 10 are declared further down.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary1Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary2Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary3Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary4Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary5Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary1Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary2Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary3Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary4Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary5Data;
        private C1.Win.C1Command.C1CommandLink dataCreateSummaryCommandLink;
        private ToolStripMenuItem dataCreateSummaryToolStripMenuItem;
        /// <summary>
        /// Help menu commands: topics, on the web and about, each with a link.
        /// </summary>
        private C1.Win.C1Command.C1CommandLink helpOnTheWebCommandLink;
        private C1.Win.C1Command.C1CommandLink helpAboutCommandLink;
        private C1.Win.C1Command.C1Command helpTopicsCommand;
        private C1.Win.C1Command.C1Command helpOnTheWebCommand;
        private C1.Win.C1Command.C1Command helpAboutCommand;
        /// <summary>
        /// Parameter pages for devices 7 to 10, using the same split container and sizer layout as
        /// devices 1 to 6.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice7Parameters;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice8Parameters;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice9Parameters;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice10Parameters;
        private SplitContainer splitContainerDevice7Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice7Panel1;
        /// <summary>
        /// Title labels for devices 7 to 10. Their names are label1 to label4, not the
        /// labelDeviceNParameterActualTitle pattern used for devices 1 to 6.
        /// </summary>
        private Label label1;
        private SplitContainer splitContainerDevice8Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice8Panel1;
        private Label label2;
        private SplitContainer splitContainerDevice9Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice9Panel1;
        private Label label3;
        private SplitContainer splitContainerDevice10Parameters;
        private C1.Win.C1Sizer.C1Sizer sizerDevice10Panel1;
        private Label label4;
        /// <summary>
        /// Data pages and grids for devices 7 to 10.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice7Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice7Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice8Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice8Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice9Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice9Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice10Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridDevice10Data;
        /// <summary>
        /// Close and settings commands for devices 7 to 10, completing the 1-to-10 sets.
        /// </summary>
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice7Link;
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice8Link;
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice9Link;
        private C1.Win.C1Command.C1CommandLink connectionsCloseDevice10Link;
        private C1.Win.C1Command.C1Command connectionsCloseDevice7Command;
        private C1.Win.C1Command.C1Command connectionsCloseDevice8Command;
        private C1.Win.C1Command.C1Command connectionsCloseDevice9Command;
        private C1.Win.C1Command.C1Command connectionsCloseDevice10Command;
        private C1.Win.C1Command.C1CommandLink connectionsDevice7SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice7SettingsCommand;
        private C1.Win.C1Command.C1CommandLink connectionsDevice8SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice8SettingsCommand;
        private C1.Win.C1Command.C1CommandLink connectionsDevice9SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice9SettingsCommand;
        private C1.Win.C1Command.C1CommandLink connectionsDevice10SettingsLink;
        private C1.Win.C1Command.C1Command connectionsDevice10SettingsCommand;
        /// <summary>
        /// Pages and grids for summary slots 6 to 10.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary6Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary7Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary8Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary9Data;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageSummary10Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary6Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary7Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary8Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary9Data;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSummary10Data;
        /// <summary>
        /// Although its name ends in Command, this field is a C1CommandMenu that holds the
        /// calibration, diagnostics, fluid level and pressure alignment commands through their
        /// links.
        /// </summary>
        private C1.Win.C1Command.C1CommandMenu utilitiesCommand;
        private C1.Win.C1Command.C1CommandLink utilitiesCalibrationCommandLink;
        private C1.Win.C1Command.C1Command utilitiesCalibrationCommand;
        private C1.Win.C1Command.C1CommandLink utilitiesCommandLink;
        private C1.Win.C1Command.C1CommandLink utilitiesDiagnosticsCommandLink;
        private C1.Win.C1Command.C1CommandLink utilitiesFluidLevelCommandLink;
        private C1.Win.C1Command.C1CommandLink utilitiesPressureAlignmentCommandLink;
        private C1.Win.C1Command.C1Command utilitiesDiagnosticsCommand;
        private C1.Win.C1Command.C1Command utilitiesFluidLevelCommand;
        private C1.Win.C1Command.C1Command utilitiesPressureAlignmentCommand;
        /// <summary>
        /// Device interface console page. A combo box sits above a panel and sizer with a
        /// C1SuperLabel, separate from the generator console page.
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageDeviceInterfaceConsole;
        private ComboBox comboBoxDeviceInterfaceConsole;
        private Panel panelDeviceInterfaceConsole;
        private C1.Win.C1Sizer.C1Sizer sizerDeviceInterfaceConsole;
        private C1.Win.C1SuperTooltip.C1SuperLabel superLabelDeviceInterfaceConsole;
        private C1.Win.C1Command.C1CommandLink connectionsDebugConsoleLink;
        private C1.Win.C1Command.C1Command connectionsDebugConsoleCommand;
        /// <summary>
        /// Recording commands. dataRecordDataPointCommand is a C1CommandMenu that holds the
        /// take-point and settings commands. The matching ToolStripMenuItem fields serve the data
        /// context menu.
        /// </summary>
        private C1.Win.C1Command.C1Command dataTakePointCommand;
        private ToolStripMenuItem dataRecordDataPointToolStripMenuItem;
        private C1.Win.C1Command.C1CommandLink dataRecordDataPointCommandLink;
        private C1.Win.C1Command.C1CommandMenu dataRecordDataPointCommand;
        private C1.Win.C1Command.C1CommandLink dataRecordDataPointsCommandLink;
        private C1.Win.C1Command.C1Command dataRecordDataPointsSettingsCommand;
        private C1.Win.C1Command.C1CommandLink dataTakePointCommandLink;
        private ToolStripMenuItem dataDataPointSettingsToolStripMenuItem;
        private ToolStripMenuItem dataTakeDataPointToolStripMenuItem;
        private C1.Win.C1Command.C1DockingTabPage dockingTabPageRecordedDataPoints;
        private C1.Win.C1FlexGrid.C1FlexGrid gridRecordedDataPoints;
		/// <summary>
		/// WinForms timer for graph updates. m_graphUpdateInterval below is a Time object, not an
		/// int, so it must be converted to milliseconds before it can be used as this timer's
		/// Interval.
		/// </summary>
		private System.Windows.Forms.Timer graphUpdateTimer;
		/// <summary>
		/// Parameter and data controls for device 6, declared at the end instead of between devices
		/// 5 and 7.
		/// </summary>
		private C1.Win.C1Sizer.C1Sizer sizerDevice6Panel1;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice6Parameters;
		private Label labelDevice6ParameterActualTitle;
		private SplitContainer splitContainerDevice6Parameters;
		private C1.Win.C1Command.C1DockingTabPage dockingTabPageDevice6Data;
		private C1.Win.C1FlexGrid.C1FlexGrid gridDevice6Data;

		/// <summary>
		/// Instance field for the mutex. The name comes from m_mutexName, but the mutex object
		/// belongs to this form instance.
		/// </summary>
		private Mutex m_mutex;

		/// <summary>
		/// Folder paths are static, so all form instances share them. The bare file-name constants
		/// above need a folder like these to form a full path.
		/// </summary>
		static private string m_applicationDataPath;
		static private string m_backupPath;
		static private string m_archivePath;
		private string m_licenseFile;

		/// <summary>
		/// Static generator interface, shared by all form instances. Any code reaching it through a
		/// form reaches the same object.
		/// </summary>
		static private GeneratorInterface m_generator;

		/// <summary>
		/// Static string, used by name only, with no value in this code.
		/// </summary>
		static private string m_keyPharse;

		/// <summary>
		/// Image field set explicitly to null, so it stays null until code assigns an image.
		/// </summary>
		Image m_generatorImage32 = null;

		/// <summary>
		/// Static configuration objects for the application, the generator and analog devices, each
		/// starting as null. Since they are static, loading one affects every form.
		/// </summary>
		static ControLogConfiguration m_settings = null;
		static GeneratorConfigurationInterface m_generatorConfig = null;
		static AnalogConfiguration m_analogConfig = null;
		/// <summary>
		/// Two separate Units objects that share a type, one for general units and one for tabular
		/// units. The file constants UNIT_FILE and TABULAR_UNIT_FILE are separate too.
		/// </summary>
		static Units m_units = null;
		static Units m_tabularUnits = null;
		/// <summary>
		/// Static profile tab, shared by all instances. The profile page controls above are
		/// instance fields.
		/// </summary>
		static ProfileTab m_profile = null;

		/// <summary>
		/// Help file name for this instance.
		/// </summary>
		private string m_helpFileName;

		// Timers to monitor generator Connection.
		TimeSpan m_establishCommunicationTimeLimit;	// seconds
		/// <summary>
		/// Both limits are TimeSpan values and therefore zero until assigned. Stopwatch.Elapsed is
		/// also a TimeSpan, so the stopwatches below can be compared with these limits directly.
		/// Each stopwatch starts as null, and once created it counts only between Start and Stop or
		/// Reset.
		/// </summary>
		TimeSpan m_lostCommunicationTimeLimit;		// seconds

		// Tracks the time that lost the generator Connection.
		Stopwatch m_lostGeneratorCommunicationTimer;
		// Tracks the time since attemping to Connect to the generator Connection.
		Stopwatch m_establishingGeneratorCommunicationTimer;

		// Tracks the time that lost the device 1 Connection.
		Stopwatch m_lostDevice1CommunicationTimer;
		// Tracks the time that lost the device 2 Connection.
		Stopwatch m_lostDevice2CommunicationTimer;
		// Tracks the time that lost the device 3 Connection.
		Stopwatch m_lostDevice3CommunicationTimer;
		// Tracks the time that lost the device 4 Connection.
		Stopwatch m_lostDevice4CommunicationTimer;
		// Tracks the time that lost the device 5 Connection.
		Stopwatch m_lostDevice5CommunicationTimer;
		// Tracks the time that lost the device 6 Connection.
		Stopwatch m_lostDevice6CommunicationTimer;
		// Tracks the time that lost the device 7 Connection.
		Stopwatch m_lostDevice7CommunicationTimer;
		// Tracks the time that lost the device 8 Connection.
		Stopwatch m_lostDevice8CommunicationTimer;
		// Tracks the time that lost the device 9 Connection.
		Stopwatch m_lostDevice9CommunicationTimer;
		// Tracks the time that lost the device 10 Connection.
		Stopwatch m_lostDevice10CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 1 Connection.
		Stopwatch m_establishingDevice1CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 2 Connection.
		Stopwatch m_establishingDevice2CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 3 Connection.
		Stopwatch m_establishingDevice3CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 4 Connection.
		Stopwatch m_establishingDevice4CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 5 Connection.
		Stopwatch m_establishingDevice5CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 6 Connection.
		Stopwatch m_establishingDevice6CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 7 Connection.
		Stopwatch m_establishingDevice7CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 8 Connection.
		Stopwatch m_establishingDevice8CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 9 Connection.
		Stopwatch m_establishingDevice9CommunicationTimer;
		// Tracks the time since attemping to Connect to the device 10 Connection.
		Stopwatch m_establishingDevice10CommunicationTimer;

		/// <summary>
		/// Static graph update interval of type Time, starting as null.
		/// </summary>
		static Time m_graphUpdateInterval = null;

		/// <summary>
		/// Instance flags. As Booleans they start as false until set.
		/// </summary>
		Boolean m_askToClearOrAppend;

		Boolean m_shutdownCompleteMessageIsDisplayed;

		// Create object for all parameter display boxes.
		GeneratorParameterTab m_generatorParameters;
		/// <summary>
		/// Parameter tab objects for devices 1 to 10. m_deviceParameters is an instance list, while
		/// m_parameters is a static list of the base element type ParameterTab.
		/// </summary>
		DeviceParameterTab m_device1Parameters;
		DeviceParameterTab m_device2Parameters;
		DeviceParameterTab m_device3Parameters;
		DeviceParameterTab m_device4Parameters;
		DeviceParameterTab m_device5Parameters;
		DeviceParameterTab m_device6Parameters;
		DeviceParameterTab m_device7Parameters;
		DeviceParameterTab m_device8Parameters;
		DeviceParameterTab m_device9Parameters;
		DeviceParameterTab m_device10Parameters;
		List<DeviceParameterTab> m_deviceParameters;
		static List<ParameterTab> m_parameters;

		// Create object for data tabbed pages.
		GeneratorDataTab m_generatorData;
		/// <summary>
		/// Data tab objects per source: devices 1 to 10, file slots 1 to 5, recorded points and
		/// summaries 1 to 10. There are separate lists for summaries and file-only tabs, and a
		/// static list m_dataTabs shared by all forms.
		/// </summary>
		DeviceDataTab m_device1Data;
		DeviceDataTab m_device2Data;
		DeviceDataTab m_device3Data;
		DeviceDataTab m_device4Data;
		DeviceDataTab m_device5Data;
		DeviceDataTab m_device6Data;
		DeviceDataTab m_device7Data;
		DeviceDataTab m_device8Data;
		DeviceDataTab m_device9Data;
		DeviceDataTab m_device10Data;
		DataTab m_file1Data;
		DataTab m_file2Data;
		DataTab m_file3Data;
		DataTab m_file4Data;
		DataTab m_file5Data;
		DataPointTab m_recordedDataPoints;
		SummaryDataTab m_summary1Data;
		SummaryDataTab m_summary2Data;
		SummaryDataTab m_summary3Data;
		SummaryDataTab m_summary4Data;
		SummaryDataTab m_summary5Data;
		SummaryDataTab m_summary6Data;
		SummaryDataTab m_summary7Data;
		SummaryDataTab m_summary8Data;
		SummaryDataTab m_summary9Data;
		SummaryDataTab m_summary10Data;
		List<DataTab> m_summaryTabs;
		List<DataTab> m_fileOnlyTabs;
		static List<DataTab> m_dataTabs;

		// Create object for graphs.
		GraphTab m_graph1;
		/// <summary>
		/// Graph tab objects 1 to 10, each an instance field. m_graphs, which can collect them, is
		/// static.
		/// </summary>
		GraphTab m_graph2;
		GraphTab m_graph3;
		GraphTab m_graph4;
		GraphTab m_graph5;
		GraphTab m_graph6;
		GraphTab m_graph7;
		GraphTab m_graph8;
		GraphTab m_graph9;
		GraphTab m_graph10;
		static List<GraphTab> m_graphs;

		/// <summary>
		/// The status log and system timing tabs are static, so every form writes to the same
		/// objects. The generator error log, console and debug console are per instance.
		/// </summary>
		static LogTab m_statusLog;
		static TimingTab m_systemTiming;
		LogTab m_generatorErrorLog;
        ConsoleTab m_console;
		DebugTab m_debugConsole;

		/// <summary>
		/// Instance list of log tabs. Its element type is LogTab, so a console or debug tab can be
		/// in it only if its type derives from LogTab.
		/// </summary>
		List<LogTab> m_logs;

		/// <summary>
		/// Non-generic Hashtable for the mode menu. Keys and values are object, so reads need
		/// casts, and looking up a key that is not present returns null instead of throwing.
		/// </summary>
		System.Collections.Hashtable m_modeMenuTable;
		/// <summary>
		/// Currently selected command in the mode menu and in each unit submenu. Each starts as
		/// null until a selection is stored.
		/// </summary>
		C1Command m_activeModeCommand;
		C1Command m_activeTemperatureMenuCommand;
		C1Command m_activePressureMenuCommand;
		C1Command m_activeFlowRateMenuCommand;
		C1Command m_activeDensityMenuCommand;
		C1Command m_activeEnthalpyMenuCommand;

		/// <summary>
		/// Status message objects for establishing communication: one for the generator and one for
		/// each of devices 1 to 10, eleven in all.
		/// </summary>
		StatusMessage m_messageEstablishGeneratorCommunication;
		StatusMessage m_messageEstablishDevice1Communication;
		StatusMessage m_messageEstablishDevice2Communication;
		StatusMessage m_messageEstablishDevice3Communication;
		StatusMessage m_messageEstablishDevice4Communication;
		StatusMessage m_messageEstablishDevice5Communication;
		StatusMessage m_messageEstablishDevice6Communication;
		StatusMessage m_messageEstablishDevice7Communication;
		StatusMessage m_messageEstablishDevice8Communication;
		StatusMessage m_messageEstablishDevice9Communication;
		StatusMessage m_messageEstablishDevice10Communication;

		/// <summary>
		/// About box for this form instance, starting as null until created.
		/// </summary>
		AboutBox m_aboutControLog;

    }
}
