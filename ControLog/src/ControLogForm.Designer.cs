#pragma warning disable 1591

namespace ControLog
{
    partial class ControLogForm
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Application Windows Form Designer Generated Initialization Code
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dockingTabDataGraph = new C1.Win.C1Command.C1DockingTab();
			this.dockingTabPageGraph1 = new C1.Win.C1Command.C1DockingTabPage();
			this.graphContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.graphNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphCloseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.graphZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphZoomXAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphZoomYAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.graphAutoScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphScaleXAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphScaleYAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.graphProperitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graph1 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph2 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph2 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph3 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph3 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph4 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph4 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph5 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph5 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph6 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph6 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph7 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph7 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph8 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph8 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph9 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph9 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGraph10 = new C1.Win.C1Command.C1DockingTabPage();
			this.graph10 = new C1.Win.C1Chart.C1Chart();
			this.dockingTabPageGeneratorData = new C1.Win.C1Command.C1DockingTabPage();
			this.dataContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.dataOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataCreateSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataRecordDataPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataDataPointSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataTakeDataPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.dataCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataSelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.dataStorageIntervalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridGeneratorData = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice1Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice1Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice2Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice2Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice3Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice3Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice4Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice4Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice5Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice5Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice6Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice6Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice7Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice7Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice8Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice8Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice9Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice9Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageDevice10Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridDevice10Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageFile1Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridFile1Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageFile2Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridFile2Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageFile3Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridFile3Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageFile4Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridFile4Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageFile5Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridFile5Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageRecordedDataPoints = new C1.Win.C1Command.C1DockingTabPage();
			this.gridRecordedDataPoints = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary1Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary1Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary2Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary2Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary3Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary3Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary4Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary4Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary5Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary5Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary6Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary6Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary7Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary7Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary8Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary8Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary9Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary9Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageSummary10Data = new C1.Win.C1Command.C1DockingTabPage();
			this.gridSummary10Data = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dockingTabPageProfile = new C1.Win.C1Command.C1DockingTabPage();
			this.profileContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.profileNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profileOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profileCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profileSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profilePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profileSeperatorToolStrip1 = new System.Windows.Forms.ToolStripSeparator();
			this.profileInsertPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profileDeletePointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profileSeperatorToolStrip2 = new System.Windows.Forms.ToolStripSeparator();
			this.profileRunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainerProfile = new System.Windows.Forms.SplitContainer();
			this.labelInfoProfile = new System.Windows.Forms.Label();
			this.labelTestTemperatureUnitProfile = new System.Windows.Forms.Label();
			this.labelTestPressureUnitProfile = new System.Windows.Forms.Label();
			this.TestTemperatureProfile = new C1.Win.C1Input.C1NumericEdit();
			this.TestPressureProfile = new C1.Win.C1Input.C1NumericEdit();
			this.comboBoxModeProfile = new System.Windows.Forms.ComboBox();
			this.labelTestTemperatureProfile = new System.Windows.Forms.Label();
			this.labelTestPressureProfile = new System.Windows.Forms.Label();
			this.labelModeProfile = new System.Windows.Forms.Label();
			this.gridProfileData = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.deviceContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.communicationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusBar = new C1.Win.C1Ribbon.C1StatusBar();
			this.statusBarMessage = new C1.Win.C1Ribbon.RibbonLabel();
			this.autoProfileStatus = new C1.Win.C1Ribbon.RibbonLabel();
			this.holdPointButton = new C1.Win.C1Ribbon.RibbonButton();
			this.nextPointButton = new C1.Win.C1Ribbon.RibbonButton();
			this.nextPhaseButton = new C1.Win.C1Ribbon.RibbonButton();
			this.profileRibbonSeparator = new C1.Win.C1Ribbon.RibbonSeparator();
			this.statusBarPointTime = new C1.Win.C1Ribbon.RibbonButton();
			this.dockSideBar = new C1.Win.C1Command.C1CommandDock();
			this.dockingTabSideBar = new C1.Win.C1Command.C1DockingTab();
			this.dockingTabPageGeneratorParameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerGeneratorParameters = new System.Windows.Forms.SplitContainer();
			this.sizerGeneratorPanel1 = new C1.Win.C1Sizer.C1Sizer();
			this.actualGeneratorParameter0 = new C1.Win.C1Input.C1NumericEdit();
			this.unitGeneratorParameter5 = new System.Windows.Forms.Label();
			this.unitGeneratorParameter4 = new System.Windows.Forms.Label();
			this.unitGeneratorParameter3 = new System.Windows.Forms.Label();
			this.unitGeneratorParameter2 = new System.Windows.Forms.Label();
			this.unitGeneratorParameter1 = new System.Windows.Forms.Label();
			this.unitGeneratorParameter0 = new System.Windows.Forms.Label();
			this.uncertaintyGeneratorParameter4 = new C1.Win.C1Input.C1NumericEdit();
			this.uncertaintyGeneratorParameter0 = new C1.Win.C1Input.C1NumericEdit();
			this.uncertaintyGeneratorParameter1 = new C1.Win.C1Input.C1NumericEdit();
			this.uncertaintyGeneratorParameter2 = new C1.Win.C1Input.C1NumericEdit();
			this.uncertaintyGeneratorParameter3 = new C1.Win.C1Input.C1NumericEdit();
			this.actualGeneratorParameter2 = new C1.Win.C1Input.C1NumericEdit();
			this.labelGeneratorParameterUncertaintyTitle = new System.Windows.Forms.Label();
			this.labelGeneratorParameterActualTitle = new System.Windows.Forms.Label();
			this.labelGeneratorParameterSetpointTitle = new System.Windows.Forms.Label();
			this.setpointGeneratorParameter3 = new C1.Win.C1Input.C1NumericEdit();
			this.setpointGeneratorParameter5 = new C1.Win.C1Input.C1NumericEdit();
			this.actualGeneratorParameter4 = new C1.Win.C1Input.C1NumericEdit();
			this.setpointGeneratorParameter4 = new C1.Win.C1Input.C1NumericEdit();
			this.setpointGeneratorParameter2 = new C1.Win.C1Input.C1NumericEdit();
			this.actualGeneratorParameter1 = new C1.Win.C1Input.C1NumericEdit();
			this.actualGeneratorParameter3 = new C1.Win.C1Input.C1NumericEdit();
			this.setpointGeneratorParameter1 = new C1.Win.C1Input.C1NumericEdit();
			this.actualGeneratorParameter5 = new C1.Win.C1Input.C1NumericEdit();
			this.setpointGeneratorParameter0 = new C1.Win.C1Input.C1NumericEdit();
			this.labelGeneratorParameter0 = new System.Windows.Forms.Label();
			this.labelGeneratorParameter5 = new System.Windows.Forms.Label();
			this.labelGeneratorParameter4 = new System.Windows.Forms.Label();
			this.labelGeneratorParameter3 = new System.Windows.Forms.Label();
			this.labelGeneratorParameter2 = new System.Windows.Forms.Label();
			this.labelGeneratorParameter1 = new System.Windows.Forms.Label();
			this.dockingTabPageDevice1Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice1Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice1Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.labelDevice1ParameterActualTitle = new System.Windows.Forms.Label();
			this.dockingTabPageDevice2Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice2Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice2Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.labelDevice2ParameterActualTitle = new System.Windows.Forms.Label();
			this.dockingTabPageDevice3Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice3Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice3Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.labelDevice3ParameterActualTitle = new System.Windows.Forms.Label();
			this.dockingTabPageDevice4Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice4Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice4Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.labelDevice4ParameterActualTitle = new System.Windows.Forms.Label();
			this.dockingTabPageDevice5Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice5Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice5Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.labelDevice5ParameterActualTitle = new System.Windows.Forms.Label();
			this.dockingTabPageDevice6Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice6Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice6Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.labelDevice6ParameterActualTitle = new System.Windows.Forms.Label();
			this.dockingTabPageDevice7Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice7Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice7Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.label1 = new System.Windows.Forms.Label();
			this.dockingTabPageDevice8Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice8Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice8Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.label2 = new System.Windows.Forms.Label();
			this.dockingTabPageDevice9Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice9Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice9Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.label3 = new System.Windows.Forms.Label();
			this.dockingTabPageDevice10Parameters = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainerDevice10Parameters = new System.Windows.Forms.SplitContainer();
			this.sizerDevice10Panel1 = new C1.Win.C1Sizer.C1Sizer();
			this.label4 = new System.Windows.Forms.Label();
			this.dockTray = new C1.Win.C1Command.C1CommandDock();
			this.dockingTabTray = new C1.Win.C1Command.C1DockingTab();
			this.dockingTabPageStatusLog = new C1.Win.C1Command.C1DockingTabPage();
			this.logContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.logCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelStatusLog = new System.Windows.Forms.Panel();
			this.superLabelStatusLog = new C1.Win.C1SuperTooltip.C1SuperLabel();
			this.dockingTabPageGeneratorErrorLog = new C1.Win.C1Command.C1DockingTabPage();
			this.panelGeneratorErrorLog = new System.Windows.Forms.Panel();
			this.superLabelGeneratorErrorLog = new C1.Win.C1SuperTooltip.C1SuperLabel();
			this.dockingTabPageInterfaceConsole = new C1.Win.C1Command.C1DockingTabPage();
			this.panelConsole = new System.Windows.Forms.Panel();
			this.superLabelConsole = new C1.Win.C1SuperTooltip.C1SuperLabel();
			this.textBoxConsoleCommand = new C1.Win.C1Input.C1TextBox();
			this.dockingTabPageDeviceInterfaceConsole = new C1.Win.C1Command.C1DockingTabPage();
			this.sizerDeviceInterfaceConsole = new C1.Win.C1Sizer.C1Sizer();
			this.comboBoxDeviceInterfaceConsole = new System.Windows.Forms.ComboBox();
			this.panelDeviceInterfaceConsole = new System.Windows.Forms.Panel();
			this.superLabelDeviceInterfaceConsole = new C1.Win.C1SuperTooltip.C1SuperLabel();
			this.dockingTabPageSystemTiming = new C1.Win.C1Command.C1DockingTabPage();
			this.panelSystemTiming = new System.Windows.Forms.Panel();
			this.superLabelSystemTiming = new C1.Win.C1SuperTooltip.C1SuperLabel();
			this.applicationUpdateTimer = new System.Windows.Forms.Timer(this.components);
			this.dataStorageTimer = new System.Windows.Forms.Timer(this.components);
			this.menuBar = new C1.Win.C1Command.C1MainMenu();
			this.menuCommand = new C1.Win.C1Command.C1CommandHolder();
			this.runPurgeCommand = new C1.Win.C1Command.C1Command();
			this.runPurgeBypassCommand = new C1.Win.C1Command.C1Command();
			this.runGenerateCommand = new C1.Win.C1Command.C1Command();
			this.runShutdownCommand = new C1.Win.C1Command.C1Command();
			this.profileAutoProfileCommand = new C1.Win.C1Command.C1Command();
			this.profileHoldPointCommand = new C1.Win.C1Command.C1Command();
			this.profileNextPointCommand = new C1.Win.C1Command.C1Command();
			this.profileNextPhaseCommand = new C1.Win.C1Command.C1Command();
			this.runCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.runPurgeCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.runPurgeBypassCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.runGenerateCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.runShutdownCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataOpenCommand = new C1.Win.C1Command.C1Command();
			this.dataSaveCommand = new C1.Win.C1Command.C1Command();
			this.dataCloseCommand = new C1.Win.C1Command.C1Command();
			this.dataPrintCommand = new C1.Win.C1Command.C1Command();
			this.dataCopyAllCommand = new C1.Win.C1Command.C1Command();
			this.dataStorageIntervalCommand = new C1.Win.C1Command.C1Command();
			this.dataClearCommand = new C1.Win.C1Command.C1Command();
			this.dataCreateSummaryCommand = new C1.Win.C1Command.C1Command();
			this.dataTakePointCommand = new C1.Win.C1Command.C1Command();
			this.dataCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.dataOpenCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataCreateSummaryCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataRecordDataPointCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataRecordDataPointCommand = new C1.Win.C1Command.C1CommandMenu();
			this.dataRecordDataPointsCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataRecordDataPointsSettingsCommand = new C1.Win.C1Command.C1Command();
			this.dataTakePointCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataCloseCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataClearCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataSaveCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataPrintCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataCopyAllCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataStorageIntervalCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.modeCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.profileNewCommand = new C1.Win.C1Command.C1Command();
			this.profileOpenCommand = new C1.Win.C1Command.C1Command();
			this.profileCloseCommand = new C1.Win.C1Command.C1Command();
			this.profileSaveCommand = new C1.Win.C1Command.C1Command();
			this.profilePrintCommand = new C1.Win.C1Command.C1Command();
			this.profileCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.profileNewCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileOpenCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileCloseCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileSaveCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profilePrintCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileHoldPointCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileNextPointCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileNextPhaseCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileAutoProfileCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.newGraphCommand = new C1.Win.C1Command.C1Command();
			this.closeGraphCommand = new C1.Win.C1Command.C1Command();
			this.saveGraphCommand = new C1.Win.C1Command.C1Command();
			this.printGraphCommand = new C1.Win.C1Command.C1Command();
			this.propertiesGraphCommand = new C1.Win.C1Command.C1Command();
			this.closeAllGraphCommand = new C1.Win.C1Command.C1Command();
			this.graphCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.newGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.closeGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.closeAllGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.saveGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.printGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.zoomGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.zoomGraphCommand = new C1.Win.C1Command.C1Command();
			this.zoomXGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.zoomXGraphCommand = new C1.Win.C1Command.C1Command();
			this.zoomTGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.zoomYGraphCommand = new C1.Win.C1Command.C1Command();
			this.autoGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.autoGraphCommand = new C1.Win.C1Command.C1Command();
			this.scaleGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.scaleGraphCommand = new C1.Win.C1Command.C1Command();
			this.scaleXGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.scaleXGraphCommand = new C1.Win.C1Command.C1Command();
			this.scaleYGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.scaleYGraphCommand = new C1.Win.C1Command.C1Command();
			this.propertiesGraphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.unitsCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.unitsTemperatureCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.unitsTemperatureCommand = new C1.Win.C1Command.C1ContextMenu();
			this.unitsPressureCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.unitsPressureCommand = new C1.Win.C1Command.C1ContextMenu();
			this.unitsFlowRateCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.unitsFlowRateCommand = new C1.Win.C1Command.C1ContextMenu();
			this.unitsDensityCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.unitsDensityCommand = new C1.Win.C1Command.C1ContextMenu();
			this.unitsEnthalpyCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.unitsEnthalpyCommand = new C1.Win.C1Command.C1ContextMenu();
			this.helpOnTheWebCommand = new C1.Win.C1Command.C1Command();
			this.helpTopicsCommand = new C1.Win.C1Command.C1Command();
			this.helpAboutCommand = new C1.Win.C1Command.C1Command();
			this.helpCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.helpTopicsCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.helpOnTheWebCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.helpAboutCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsOpenConsoleCommand = new C1.Win.C1Command.C1Command();
			this.connectionsNewConnectionCommand = new C1.Win.C1Command.C1Command();
			this.connectionsGeneratorSettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsOpenCommand = new C1.Win.C1Command.C1Command();
			this.connectionsCloseCommand = new C1.Win.C1Command.C1Command();
			this.connectionsCloseCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.connectionsCloseDevice1Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice1Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice2Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice2Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice3Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice3Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice4Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice4Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice5Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice5Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice6Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice6Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice7Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice7Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice8Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice8Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice9Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice9Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseDevice10Link = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseDevice10Command = new C1.Win.C1Command.C1Command();
			this.connectionsCloseGeneratorCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseGeneratorCommand = new C1.Win.C1Command.C1Command();
			this.connectionsSettingsCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.connectionsDevice1SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice1SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice2SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice2SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice3SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice3SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice4SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice4SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice5SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice5SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice6SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice6SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice7SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice7SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice8SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice8SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice9SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice9SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDevice10SettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDevice10SettingsCommand = new C1.Win.C1Command.C1Command();
			this.connectionsDebugConsoleLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsDebugConsoleCommand = new C1.Win.C1Command.C1Command();
			this.connectionsGeneratorSettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsOpenConsoleLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsConnectGeneratorCommand = new C1.Win.C1Command.C1Command();
			this.connectionsCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.connectionsConnectGeneratorCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsNewConnectionCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsOpenLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCloseLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsSettingsLink = new C1.Win.C1Command.C1CommandLink();
			this.fileSaveAllCommand = new C1.Win.C1Command.C1Command();
			this.fileExitCommand = new C1.Win.C1Command.C1Command();
			this.fileCloseAllCommand = new C1.Win.C1Command.C1Command();
			this.filePrintStatusLogCommand = new C1.Win.C1Command.C1Command();
			this.fileSaveStatusLogCommand = new C1.Win.C1Command.C1Command();
			this.fileClearStatusLogCommand = new C1.Win.C1Command.C1Command();
			this.fileImportUncertaintyCommand = new C1.Win.C1Command.C1Command();
			this.fileCommandMenu = new C1.Win.C1Command.C1CommandMenu();
			this.fileDataOpenCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.fileSaveAllCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.fileClearAllCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.fileClearStatusLogCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.fileSaveStatusLogCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.filePrintStatusLofCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.fileImportUncertaintyCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.fileExitCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.utilitiesCommand = new C1.Win.C1Command.C1CommandMenu();
			this.utilitiesDiagnosticsCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.utilitiesDiagnosticsCommand = new C1.Win.C1Command.C1Command();
			this.utilitiesFluidLevelCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.utilitiesFluidLevelCommand = new C1.Win.C1Command.C1Command();
			this.utilitiesPressureAlignmentCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.utilitiesPressureAlignmentCommand = new C1.Win.C1Command.C1Command();
			this.utilitiesCalibrationCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.utilitiesCalibrationCommand = new C1.Win.C1Command.C1Command();
			this.fileCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.modeCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.runCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.graphCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.dataCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.unitsCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.utilitiesCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.connectionsCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.helpCommandLink = new C1.Win.C1Command.C1CommandLink();
			this.profileTimer = new System.Windows.Forms.Timer(this.components);
			this.graphUpdateTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dockingTabDataGraph)).BeginInit();
			this.dockingTabDataGraph.SuspendLayout();
			this.dockingTabPageGraph1.SuspendLayout();
			this.graphContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph1)).BeginInit();
			this.dockingTabPageGraph2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph2)).BeginInit();
			this.dockingTabPageGraph3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph3)).BeginInit();
			this.dockingTabPageGraph4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph4)).BeginInit();
			this.dockingTabPageGraph5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph5)).BeginInit();
			this.dockingTabPageGraph6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph6)).BeginInit();
			this.dockingTabPageGraph7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph7)).BeginInit();
			this.dockingTabPageGraph8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph8)).BeginInit();
			this.dockingTabPageGraph9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph9)).BeginInit();
			this.dockingTabPageGraph10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.graph10)).BeginInit();
			this.dockingTabPageGeneratorData.SuspendLayout();
			this.dataContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridGeneratorData)).BeginInit();
			this.dockingTabPageDevice1Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice1Data)).BeginInit();
			this.dockingTabPageDevice2Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice2Data)).BeginInit();
			this.dockingTabPageDevice3Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice3Data)).BeginInit();
			this.dockingTabPageDevice4Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice4Data)).BeginInit();
			this.dockingTabPageDevice5Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice5Data)).BeginInit();
			this.dockingTabPageDevice6Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice6Data)).BeginInit();
			this.dockingTabPageDevice7Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice7Data)).BeginInit();
			this.dockingTabPageDevice8Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice8Data)).BeginInit();
			this.dockingTabPageDevice9Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice9Data)).BeginInit();
			this.dockingTabPageDevice10Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDevice10Data)).BeginInit();
			this.dockingTabPageFile1Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridFile1Data)).BeginInit();
			this.dockingTabPageFile2Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridFile2Data)).BeginInit();
			this.dockingTabPageFile3Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridFile3Data)).BeginInit();
			this.dockingTabPageFile4Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridFile4Data)).BeginInit();
			this.dockingTabPageFile5Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridFile5Data)).BeginInit();
			this.dockingTabPageRecordedDataPoints.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRecordedDataPoints)).BeginInit();
			this.dockingTabPageSummary1Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary1Data)).BeginInit();
			this.dockingTabPageSummary2Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary2Data)).BeginInit();
			this.dockingTabPageSummary3Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary3Data)).BeginInit();
			this.dockingTabPageSummary4Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary4Data)).BeginInit();
			this.dockingTabPageSummary5Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary5Data)).BeginInit();
			this.dockingTabPageSummary6Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary6Data)).BeginInit();
			this.dockingTabPageSummary7Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary7Data)).BeginInit();
			this.dockingTabPageSummary8Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary8Data)).BeginInit();
			this.dockingTabPageSummary9Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary9Data)).BeginInit();
			this.dockingTabPageSummary10Data.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary10Data)).BeginInit();
			this.dockingTabPageProfile.SuspendLayout();
			this.profileContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerProfile)).BeginInit();
			this.splitContainerProfile.Panel1.SuspendLayout();
			this.splitContainerProfile.Panel2.SuspendLayout();
			this.splitContainerProfile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TestTemperatureProfile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TestPressureProfile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProfileData)).BeginInit();
			this.deviceContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockSideBar)).BeginInit();
			this.dockSideBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockingTabSideBar)).BeginInit();
			this.dockingTabSideBar.SuspendLayout();
			this.dockingTabPageGeneratorParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerGeneratorParameters)).BeginInit();
			this.splitContainerGeneratorParameters.Panel1.SuspendLayout();
			this.splitContainerGeneratorParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerGeneratorPanel1)).BeginInit();
			this.sizerGeneratorPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actualGeneratorParameter0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uncertaintyGeneratorParameter4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uncertaintyGeneratorParameter0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uncertaintyGeneratorParameter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uncertaintyGeneratorParameter2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uncertaintyGeneratorParameter3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actualGeneratorParameter2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setpointGeneratorParameter3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setpointGeneratorParameter5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actualGeneratorParameter4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setpointGeneratorParameter4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setpointGeneratorParameter2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actualGeneratorParameter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actualGeneratorParameter3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setpointGeneratorParameter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actualGeneratorParameter5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setpointGeneratorParameter0)).BeginInit();
			this.dockingTabPageDevice1Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice1Parameters)).BeginInit();
			this.splitContainerDevice1Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice1Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice1Panel1)).BeginInit();
			this.sizerDevice1Panel1.SuspendLayout();
			this.dockingTabPageDevice2Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice2Parameters)).BeginInit();
			this.splitContainerDevice2Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice2Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice2Panel1)).BeginInit();
			this.sizerDevice2Panel1.SuspendLayout();
			this.dockingTabPageDevice3Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice3Parameters)).BeginInit();
			this.splitContainerDevice3Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice3Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice3Panel1)).BeginInit();
			this.sizerDevice3Panel1.SuspendLayout();
			this.dockingTabPageDevice4Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice4Parameters)).BeginInit();
			this.splitContainerDevice4Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice4Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice4Panel1)).BeginInit();
			this.sizerDevice4Panel1.SuspendLayout();
			this.dockingTabPageDevice5Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice5Parameters)).BeginInit();
			this.splitContainerDevice5Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice5Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice5Panel1)).BeginInit();
			this.sizerDevice5Panel1.SuspendLayout();
			this.dockingTabPageDevice6Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice6Parameters)).BeginInit();
			this.splitContainerDevice6Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice6Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice6Panel1)).BeginInit();
			this.sizerDevice6Panel1.SuspendLayout();
			this.dockingTabPageDevice7Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice7Parameters)).BeginInit();
			this.splitContainerDevice7Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice7Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice7Panel1)).BeginInit();
			this.sizerDevice7Panel1.SuspendLayout();
			this.dockingTabPageDevice8Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice8Parameters)).BeginInit();
			this.splitContainerDevice8Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice8Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice8Panel1)).BeginInit();
			this.sizerDevice8Panel1.SuspendLayout();
			this.dockingTabPageDevice9Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice9Parameters)).BeginInit();
			this.splitContainerDevice9Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice9Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice9Panel1)).BeginInit();
			this.sizerDevice9Panel1.SuspendLayout();
			this.dockingTabPageDevice10Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice10Parameters)).BeginInit();
			this.splitContainerDevice10Parameters.Panel1.SuspendLayout();
			this.splitContainerDevice10Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDevice10Panel1)).BeginInit();
			this.sizerDevice10Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockTray)).BeginInit();
			this.dockTray.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockingTabTray)).BeginInit();
			this.dockingTabTray.SuspendLayout();
			this.dockingTabPageStatusLog.SuspendLayout();
			this.logContextMenuStrip.SuspendLayout();
			this.panelStatusLog.SuspendLayout();
			this.dockingTabPageGeneratorErrorLog.SuspendLayout();
			this.panelGeneratorErrorLog.SuspendLayout();
			this.dockingTabPageInterfaceConsole.SuspendLayout();
			this.panelConsole.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxConsoleCommand)).BeginInit();
			this.dockingTabPageDeviceInterfaceConsole.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizerDeviceInterfaceConsole)).BeginInit();
			this.sizerDeviceInterfaceConsole.SuspendLayout();
			this.panelDeviceInterfaceConsole.SuspendLayout();
			this.dockingTabPageSystemTiming.SuspendLayout();
			this.panelSystemTiming.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.menuCommand)).BeginInit();
			this.SuspendLayout();
			// 
			// dockingTabDataGraph
			// 
			this.dockingTabDataGraph.Animate = false;
			this.dockingTabDataGraph.CanMoveTabs = true;
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph1);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph2);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph3);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph4);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph5);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph6);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph7);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph8);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph9);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGraph10);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageGeneratorData);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice1Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice2Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice3Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice4Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice5Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice6Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice7Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice8Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice9Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageDevice10Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageFile1Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageFile2Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageFile3Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageFile4Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageFile5Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageRecordedDataPoints);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary1Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary2Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary3Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary4Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary5Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary6Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary7Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary8Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary9Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageSummary10Data);
			this.dockingTabDataGraph.Controls.Add(this.dockingTabPageProfile);
			this.dockingTabDataGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockingTabDataGraph.HotTrack = true;
			this.dockingTabDataGraph.Location = new System.Drawing.Point(290, 27);
			this.dockingTabDataGraph.Name = "dockingTabDataGraph";
			this.dockingTabDataGraph.SelectedIndex = 15;
			this.dockingTabDataGraph.SelectedTabBold = true;
			this.dockingTabDataGraph.ShowCaption = true;
			this.dockingTabDataGraph.ShowTabList = true;
			this.dockingTabDataGraph.ShowToolTips = true;
			this.dockingTabDataGraph.Size = new System.Drawing.Size(502, 358);
			this.dockingTabDataGraph.TabIndex = 4;
			this.dockingTabDataGraph.TabsSpacing = 5;
			this.dockingTabDataGraph.TabStyle = C1.Win.C1Command.TabStyleEnum.Button;
			this.dockingTabDataGraph.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Black;
			this.dockingTabDataGraph.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Black;
			this.dockingTabDataGraph.SelectedIndexChanged += new System.EventHandler(this.dockingTabDataGraph_SelectedIndexChanged);
			this.dockingTabDataGraph.TabPageClosed += new C1.Win.C1Command.TabPageEventHandler(this.dockingTabDataGraph_TabPageClosed);
			// 
			// dockingTabPageGraph1
			// 
			this.dockingTabPageGraph1.CaptionVisible = true;
			this.dockingTabPageGraph1.ContextMenuStrip = this.graphContextMenuStrip;
			this.dockingTabPageGraph1.Controls.Add(this.graph1);
			this.dockingTabPageGraph1.Location = new System.Drawing.Point(1, 24);
			this.dockingTabPageGraph1.Name = "dockingTabPageGraph1";
			this.dockingTabPageGraph1.Size = new System.Drawing.Size(500, 333);
			this.dockingTabPageGraph1.TabIndex = 6;
			this.dockingTabPageGraph1.TabVisible = false;
			this.dockingTabPageGraph1.Text = "Graph 1";
			// 
			// graphContextMenuStrip
			// 
			this.graphContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphNewToolStripMenuItem,
            this.graphCloseToolStripMenuItem,
            this.graphCloseAllToolStripMenuItem,
            this.graphSaveToolStripMenuItem,
            this.graphPrintToolStripMenuItem,
            this.graphToolStripSeparator1,
            this.graphZoomToolStripMenuItem,
            this.graphZoomXAxisToolStripMenuItem,
            this.graphZoomYAxisToolStripMenuItem,
            this.graphToolStripSeparator2,
            this.graphAutoScaleToolStripMenuItem,
            this.graphScaleToolStripMenuItem,
            this.graphScaleXAxisToolStripMenuItem,
            this.graphScaleYAxisToolStripMenuItem,
            this.graphToolStripSeparator3,
            this.graphProperitiesToolStripMenuItem});
			this.graphContextMenuStrip.Name = "contextMenuStrip1";
			this.graphContextMenuStrip.Size = new System.Drawing.Size(141, 308);
			this.graphContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.graphContextMenuStrip_ItemClicked);
			// 
			// graphNewToolStripMenuItem
			// 
			this.graphNewToolStripMenuItem.Image = global::ControLog.Properties.Resources.Add16;
			this.graphNewToolStripMenuItem.Name = "graphNewToolStripMenuItem";
			this.graphNewToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphNewToolStripMenuItem.Text = "New";
			// 
			// graphCloseToolStripMenuItem
			// 
			this.graphCloseToolStripMenuItem.Image = global::ControLog.Properties.Resources.Close16;
			this.graphCloseToolStripMenuItem.Name = "graphCloseToolStripMenuItem";
			this.graphCloseToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphCloseToolStripMenuItem.Text = "Close";
			// 
			// graphCloseAllToolStripMenuItem
			// 
			this.graphCloseAllToolStripMenuItem.Image = global::ControLog.Properties.Resources.CloseAll16;
			this.graphCloseAllToolStripMenuItem.Name = "graphCloseAllToolStripMenuItem";
			this.graphCloseAllToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphCloseAllToolStripMenuItem.Text = "Close All";
			// 
			// graphSaveToolStripMenuItem
			// 
			this.graphSaveToolStripMenuItem.Image = global::ControLog.Properties.Resources.Save16;
			this.graphSaveToolStripMenuItem.Name = "graphSaveToolStripMenuItem";
			this.graphSaveToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphSaveToolStripMenuItem.Text = "Save";
			// 
			// graphPrintToolStripMenuItem
			// 
			this.graphPrintToolStripMenuItem.Image = global::ControLog.Properties.Resources.Print16;
			this.graphPrintToolStripMenuItem.Name = "graphPrintToolStripMenuItem";
			this.graphPrintToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphPrintToolStripMenuItem.Text = "Print";
			// 
			// graphToolStripSeparator1
			// 
			this.graphToolStripSeparator1.Name = "graphToolStripSeparator1";
			this.graphToolStripSeparator1.Size = new System.Drawing.Size(137, 6);
			// 
			// graphZoomToolStripMenuItem
			// 
			this.graphZoomToolStripMenuItem.Name = "graphZoomToolStripMenuItem";
			this.graphZoomToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphZoomToolStripMenuItem.Text = "Zoom";
			// 
			// graphZoomXAxisToolStripMenuItem
			// 
			this.graphZoomXAxisToolStripMenuItem.Name = "graphZoomXAxisToolStripMenuItem";
			this.graphZoomXAxisToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphZoomXAxisToolStripMenuItem.Text = "Zoom X Axis";
			// 
			// graphZoomYAxisToolStripMenuItem
			// 
			this.graphZoomYAxisToolStripMenuItem.Name = "graphZoomYAxisToolStripMenuItem";
			this.graphZoomYAxisToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphZoomYAxisToolStripMenuItem.Text = "Zoom Y Axis";
			// 
			// graphToolStripSeparator2
			// 
			this.graphToolStripSeparator2.Name = "graphToolStripSeparator2";
			this.graphToolStripSeparator2.Size = new System.Drawing.Size(137, 6);
			// 
			// graphAutoScaleToolStripMenuItem
			// 
			this.graphAutoScaleToolStripMenuItem.Name = "graphAutoScaleToolStripMenuItem";
			this.graphAutoScaleToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphAutoScaleToolStripMenuItem.Text = "Auto Scale";
			// 
			// graphScaleToolStripMenuItem
			// 
			this.graphScaleToolStripMenuItem.Name = "graphScaleToolStripMenuItem";
			this.graphScaleToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphScaleToolStripMenuItem.Text = "Scale";
			// 
			// graphScaleXAxisToolStripMenuItem
			// 
			this.graphScaleXAxisToolStripMenuItem.Name = "graphScaleXAxisToolStripMenuItem";
			this.graphScaleXAxisToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphScaleXAxisToolStripMenuItem.Text = "Scale X Axis";
			// 
			// graphScaleYAxisToolStripMenuItem
			// 
			this.graphScaleYAxisToolStripMenuItem.Name = "graphScaleYAxisToolStripMenuItem";
			this.graphScaleYAxisToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphScaleYAxisToolStripMenuItem.Text = "Scale Y Axis";
			// 
			// graphToolStripSeparator3
			// 
			this.graphToolStripSeparator3.Name = "graphToolStripSeparator3";
			this.graphToolStripSeparator3.Size = new System.Drawing.Size(137, 6);
			// 
			// graphProperitiesToolStripMenuItem
			// 
			this.graphProperitiesToolStripMenuItem.Image = global::ControLog.Properties.Resources.Gears16;
			this.graphProperitiesToolStripMenuItem.Name = "graphProperitiesToolStripMenuItem";
			this.graphProperitiesToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.graphProperitiesToolStripMenuItem.Text = "Properties";
			// 
			// graph1
			// 
			this.graph1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.graph1.Dock = System.Windows.Forms.DockStyle.Fill;
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
			InitializeComponentPart6();
		}
		#endregion
    }
}

#pragma warning restore 1591
