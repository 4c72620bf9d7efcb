namespace ControLog
{
    public partial class ControLogForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region Windows Form Designer generated code

	private void InitializeComponentPart5()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControLog.ControLogForm));
		
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.autoGraphCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.scaleGraphCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.scaleXGraphCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.scaleYGraphCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.fileSaveAllCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.fileExitCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.fileCloseAllCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.filePrintStatusLogCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.fileSaveStatusLogCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.fileClearStatusLogCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.fileImportUncertaintyCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.fileCommandMenu);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.unitsPressureCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.unitsTemperatureCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.unitsDensityCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.unitsEnthalpyCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.unitsFlowRateCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice1SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice1Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice2SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice3SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice4SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice5SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice2Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice3Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice4Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice5Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseGeneratorCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice6Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice6SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice7Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice8Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice9Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsCloseDevice10Command);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice7SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice8SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice9SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.connectionsDevice10SettingsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.utilitiesCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.utilitiesDiagnosticsCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.utilitiesFluidLevelCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.utilitiesPressureAlignmentCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.utilitiesCalibrationCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.dataRecordDataPointCommand);
		((System.Collections.ArrayList)this.menuCommand.Commands).Add(this.dataRecordDataPointsSettingsCommand);
		this.menuCommand.Owner = this;
		this.menuCommand.CommandClick += new C1.Win.C1Command.CommandClickEventHandler(this.MenuCommand_CommandClick);
		// 
		// runPurgeCommand
		// 
		this.runPurgeCommand.Category = "Run";
		this.runPurgeCommand.Image = global::ControLog.Properties.Resources.Purge32;
		this.runPurgeCommand.Name = "runPurgeCommand";
		this.runPurgeCommand.ShortcutText = "";
		this.runPurgeCommand.Text = "Purge";
		// 
		// runPurgeBypassCommand
		// 
		this.runPurgeBypassCommand.Category = "Run";
		this.runPurgeBypassCommand.Image = global::ControLog.Properties.Resources.PurgeBypass32;
		this.runPurgeBypassCommand.Name = "runPurgeBypassCommand";
		this.runPurgeBypassCommand.ShortcutText = "";
		this.runPurgeBypassCommand.Text = "Purge Bypass";
		// 
		// runGenerateCommand
		// 
		this.runGenerateCommand.Category = "Run";
		this.runGenerateCommand.Image = global::ControLog.Properties.Resources.Generate32;
		this.runGenerateCommand.Name = "runGenerateCommand";
		this.runGenerateCommand.ShortcutText = "";
		this.runGenerateCommand.Text = "Generate";
		// 
		// runShutdownCommand
		// 
		this.runShutdownCommand.Category = "Run";
		this.runShutdownCommand.Image = global::ControLog.Properties.Resources.Shutdown32;
		this.runShutdownCommand.Name = "runShutdownCommand";
		this.runShutdownCommand.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
		this.runShutdownCommand.ShortcutText = "";
		this.runShutdownCommand.Text = "Shutdown";
		// 
		// profileAutoProfileCommand
		// 
		this.profileAutoProfileCommand.Category = "Profile";
		this.profileAutoProfileCommand.Image = global::ControLog.Properties.Resources.StartAutoProfile32;
		this.profileAutoProfileCommand.Name = "profileAutoProfileCommand";
		this.profileAutoProfileCommand.ShortcutText = "";
		this.profileAutoProfileCommand.Text = "Run Auto Profile";
		// 
		// profileHoldPointCommand
		// 
		this.profileHoldPointCommand.Category = "Profile";
		this.profileHoldPointCommand.Image = global::ControLog.Properties.Resources.HoldPoint32;
		this.profileHoldPointCommand.Name = "profileHoldPointCommand";
		this.profileHoldPointCommand.ShortcutText = "";
		this.profileHoldPointCommand.Text = "Hold Point";
		// 
		// profileNextPointCommand
		// 
		this.profileNextPointCommand.Category = "Profile";
		this.profileNextPointCommand.Image = global::ControLog.Properties.Resources.NextPoint32;
		this.profileNextPointCommand.Name = "profileNextPointCommand";
		this.profileNextPointCommand.ShortcutText = "";
		this.profileNextPointCommand.Text = "Next Point";
		// 
		// profileNextPhaseCommand
		// 
		this.profileNextPhaseCommand.Category = "Profile";
		this.profileNextPhaseCommand.Image = global::ControLog.Properties.Resources.NextPhase32;
		this.profileNextPhaseCommand.Name = "profileNextPhaseCommand";
		this.profileNextPhaseCommand.ShortcutText = "";
		this.profileNextPhaseCommand.Text = "Next Phase";
		// 
		// runCommandMenu
		// 
		this.runCommandMenu.Category = "Run";
		this.runCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.runPurgeCommandLink,
            this.runPurgeBypassCommandLink,
            this.runGenerateCommandLink,
            this.runShutdownCommandLink});
		this.runCommandMenu.HideNonRecentLinks = false;
		this.runCommandMenu.Name = "runCommandMenu";
		this.runCommandMenu.ShortcutText = "";
		this.runCommandMenu.Text = "Run";
		this.runCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.runCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// runPurgeCommandLink
		// 
		this.runPurgeCommandLink.Command = this.runPurgeCommand;
		// 
		// runPurgeBypassCommandLink
		// 
		this.runPurgeBypassCommandLink.Command = this.runPurgeBypassCommand;
		this.runPurgeBypassCommandLink.SortOrder = 1;
		// 
		// runGenerateCommandLink
		// 
		this.runGenerateCommandLink.Command = this.runGenerateCommand;
		this.runGenerateCommandLink.SortOrder = 2;
		// 
		// runShutdownCommandLink
		// 
		this.runShutdownCommandLink.Command = this.runShutdownCommand;
		this.runShutdownCommandLink.Delimiter = true;
		this.runShutdownCommandLink.SortOrder = 3;
		// 
		// dataOpenCommand
		// 
		this.dataOpenCommand.Category = "Data";
		this.dataOpenCommand.Image = global::ControLog.Properties.Resources.Open32;
		this.dataOpenCommand.Name = "dataOpenCommand";
		this.dataOpenCommand.ShortcutText = "";
		this.dataOpenCommand.Text = "Open";
		// 
		// dataSaveCommand
		// 
		this.dataSaveCommand.Category = "Data";
		this.dataSaveCommand.Image = global::ControLog.Properties.Resources.Save32;
		this.dataSaveCommand.Name = "dataSaveCommand";
		this.dataSaveCommand.ShortcutText = "";
		this.dataSaveCommand.Text = "Save";
		// 
		// dataCloseCommand
		// 
		this.dataCloseCommand.Category = "Data";
		this.dataCloseCommand.Image = global::ControLog.Properties.Resources.Close32;
		this.dataCloseCommand.Name = "dataCloseCommand";
		this.dataCloseCommand.ShortcutText = "";
		this.dataCloseCommand.Text = "Close";
		// 
		// dataPrintCommand
		// 
		this.dataPrintCommand.Category = "Data";
		this.dataPrintCommand.Image = global::ControLog.Properties.Resources.Print32;
		this.dataPrintCommand.Name = "dataPrintCommand";
		this.dataPrintCommand.ShortcutText = "";
		this.dataPrintCommand.Text = "Print";
		// 
		// dataCopyAllCommand
		// 
		this.dataCopyAllCommand.Category = "Data";
		this.dataCopyAllCommand.Image = global::ControLog.Properties.Resources.Copy32;
		this.dataCopyAllCommand.Name = "dataCopyAllCommand";
		this.dataCopyAllCommand.ShortcutText = "";
		this.dataCopyAllCommand.Text = "Copy All";
		// 
		// dataStorageIntervalCommand
		// 
		this.dataStorageIntervalCommand.Category = "Data";
		this.dataStorageIntervalCommand.Image = global::ControLog.Properties.Resources.Clock32;
		this.dataStorageIntervalCommand.Name = "dataStorageIntervalCommand";
		this.dataStorageIntervalCommand.ShortcutText = "";
		this.dataStorageIntervalCommand.Text = "Data Storage Interval";
		// 
		// dataClearCommand
		// 
		this.dataClearCommand.Category = "Data";
		this.dataClearCommand.Image = global::ControLog.Properties.Resources.Clear32;
		this.dataClearCommand.Name = "dataClearCommand";
		this.dataClearCommand.ShortcutText = "";
		this.dataClearCommand.Text = "Clear";
		// 
		// dataCreateSummaryCommand
		// 
		this.dataCreateSummaryCommand.Category = "Data";
		this.dataCreateSummaryCommand.Image = global::ControLog.Properties.Resources.Add32;
		this.dataCreateSummaryCommand.Name = "dataCreateSummaryCommand";
		this.dataCreateSummaryCommand.ShortcutText = "";
		this.dataCreateSummaryCommand.Text = "Create Data Summary";
		// 
		// dataTakePointCommand
		// 
		this.dataTakePointCommand.Category = "Data";
		this.dataTakePointCommand.Name = "dataTakePointCommand";
		this.dataTakePointCommand.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
		this.dataTakePointCommand.ShortcutText = "";
		this.dataTakePointCommand.Text = "Take Point";
		// 
		// dataCommandMenu
		// 
		this.dataCommandMenu.Category = "Data";
		this.dataCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.dataOpenCommandLink,
            this.dataCreateSummaryCommandLink,
            this.dataRecordDataPointCommandLink,
            this.dataCloseCommandLink,
            this.dataClearCommandLink,
            this.dataSaveCommandLink,
            this.dataPrintCommandLink,
            this.dataCopyAllCommandLink,
            this.dataStorageIntervalCommandLink});
		this.dataCommandMenu.HideNonRecentLinks = false;
		this.dataCommandMenu.Name = "dataCommandMenu";
		this.dataCommandMenu.ShortcutText = "";
		this.dataCommandMenu.Text = "Data";
		this.dataCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.dataCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// dataOpenCommandLink
		// 
		this.dataOpenCommandLink.Command = this.dataOpenCommand;
		// 
		// dataCreateSummaryCommandLink
		// 
		this.dataCreateSummaryCommandLink.Command = this.dataCreateSummaryCommand;
		this.dataCreateSummaryCommandLink.SortOrder = 1;
		// 
		// dataRecordDataPointCommandLink
		// 
		this.dataRecordDataPointCommandLink.Command = this.dataRecordDataPointCommand;
		this.dataRecordDataPointCommandLink.SortOrder = 2;
		// 
		// dataRecordDataPointCommand
		// 
		this.dataRecordDataPointCommand.Category = "Data";
		this.dataRecordDataPointCommand.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.dataRecordDataPointsCommandLink,
            this.dataTakePointCommandLink});
		this.dataRecordDataPointCommand.HideNonRecentLinks = false;
		this.dataRecordDataPointCommand.Image = global::ControLog.Properties.Resources.Record32;
		this.dataRecordDataPointCommand.Name = "dataRecordDataPointCommand";
		this.dataRecordDataPointCommand.ShortcutText = "";
		this.dataRecordDataPointCommand.Text = "Record Data Point";
		this.dataRecordDataPointCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.dataRecordDataPointCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// dataRecordDataPointsCommandLink
		// 
		this.dataRecordDataPointsCommandLink.Command = this.dataRecordDataPointsSettingsCommand;
		// 
		// dataRecordDataPointsSettingsCommand
		// 
		this.dataRecordDataPointsSettingsCommand.Category = "Data";
		this.dataRecordDataPointsSettingsCommand.Name = "dataRecordDataPointsSettingsCommand";
		this.dataRecordDataPointsSettingsCommand.ShortcutText = "";
		this.dataRecordDataPointsSettingsCommand.Text = "Settings";
		// 
		// dataTakePointCommandLink
		// 
		this.dataTakePointCommandLink.Command = this.dataTakePointCommand;
		this.dataTakePointCommandLink.SortOrder = 1;
		// 
		// dataCloseCommandLink
		// 
		this.dataCloseCommandLink.Command = this.dataCloseCommand;
		this.dataCloseCommandLink.SortOrder = 3;
		// 
		// dataClearCommandLink
		// 
		this.dataClearCommandLink.Command = this.dataClearCommand;
		this.dataClearCommandLink.SortOrder = 4;
		// 
		// dataSaveCommandLink
		// 
		this.dataSaveCommandLink.Command = this.dataSaveCommand;
		this.dataSaveCommandLink.SortOrder = 5;
		this.dataSaveCommandLink.Text = "Save";
		// 
		// dataPrintCommandLink
		// 
		this.dataPrintCommandLink.Command = this.dataPrintCommand;
		this.dataPrintCommandLink.SortOrder = 6;
		// 
		// dataCopyAllCommandLink
		// 
		this.dataCopyAllCommandLink.Command = this.dataCopyAllCommand;
		this.dataCopyAllCommandLink.Delimiter = true;
		this.dataCopyAllCommandLink.SortOrder = 7;
		// 
		// dataStorageIntervalCommandLink
		// 
		this.dataStorageIntervalCommandLink.Command = this.dataStorageIntervalCommand;
		this.dataStorageIntervalCommandLink.Delimiter = true;
		this.dataStorageIntervalCommandLink.SortOrder = 8;
		// 
		// modeCommandMenu
		// 
		this.modeCommandMenu.Category = "Mode";
		this.modeCommandMenu.HideNonRecentLinks = false;
		this.modeCommandMenu.Name = "modeCommandMenu";
		this.modeCommandMenu.ShortcutText = "";
		this.modeCommandMenu.Text = "Mode";
		this.modeCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.modeCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// profileNewCommand
		// 
		this.profileNewCommand.Category = "Profile";
		this.profileNewCommand.Image = global::ControLog.Properties.Resources.Add32;
		this.profileNewCommand.Name = "profileNewCommand";
		this.profileNewCommand.ShortcutText = "";
		this.profileNewCommand.Text = "New";
		// 
		// profileOpenCommand
		// 
		this.profileOpenCommand.Category = "Profile";
		this.profileOpenCommand.Image = global::ControLog.Properties.Resources.Open32;
		this.profileOpenCommand.Name = "profileOpenCommand";
		this.profileOpenCommand.ShortcutText = "";
		this.profileOpenCommand.Text = "Open";
		// 
		// profileCloseCommand
		// 
		this.profileCloseCommand.Category = "Profile";
		this.profileCloseCommand.Image = global::ControLog.Properties.Resources.Close32;
		this.profileCloseCommand.Name = "profileCloseCommand";
		this.profileCloseCommand.ShortcutText = "";
		this.profileCloseCommand.Text = "Close";
		// 
		// profileSaveCommand
		// 
		this.profileSaveCommand.Category = "Profile";
		this.profileSaveCommand.Image = global::ControLog.Properties.Resources.Save32;
		this.profileSaveCommand.Name = "profileSaveCommand";
		this.profileSaveCommand.ShortcutText = "";
		this.profileSaveCommand.Text = "Save";
		// 
		// profilePrintCommand
		// 
		this.profilePrintCommand.Category = "Profile";
		this.profilePrintCommand.Image = global::ControLog.Properties.Resources.Print32;
		this.profilePrintCommand.Name = "profilePrintCommand";
		this.profilePrintCommand.ShortcutText = "";
		this.profilePrintCommand.Text = "Print";
		// 
		// profileCommandMenu
		// 
		this.profileCommandMenu.Category = "Profile";
		this.profileCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.profileNewCommandLink,
            this.profileOpenCommandLink,
            this.profileCloseCommandLink,
            this.profileSaveCommandLink,
            this.profilePrintCommandLink,
            this.profileHoldPointCommandLink,
            this.profileNextPointCommandLink,
            this.profileNextPhaseCommandLink,
            this.profileAutoProfileCommandLink});
		this.profileCommandMenu.HideNonRecentLinks = false;
		this.profileCommandMenu.Name = "profileCommandMenu";
		this.profileCommandMenu.ShortcutText = "";
		this.profileCommandMenu.Text = "Profile";
		this.profileCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.profileCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// profileNewCommandLink
		// 
		this.profileNewCommandLink.Command = this.profileNewCommand;
		this.profileNewCommandLink.Text = "New";
		// 
		// profileOpenCommandLink
		// 
		this.profileOpenCommandLink.Command = this.profileOpenCommand;
		this.profileOpenCommandLink.SortOrder = 1;
		this.profileOpenCommandLink.Text = "Open";
		// 
		// profileCloseCommandLink
		// 
		this.profileCloseCommandLink.Command = this.profileCloseCommand;
		this.profileCloseCommandLink.SortOrder = 2;
		this.profileCloseCommandLink.Text = "Close";
		// 
		// profileSaveCommandLink
		// 
		this.profileSaveCommandLink.Command = this.profileSaveCommand;
		this.profileSaveCommandLink.SortOrder = 3;
		this.profileSaveCommandLink.Text = "Save";
		// 
		// profilePrintCommandLink
		// 
		this.profilePrintCommandLink.Command = this.profilePrintCommand;
		this.profilePrintCommandLink.SortOrder = 4;
		// 
		// profileHoldPointCommandLink
		// 
		this.profileHoldPointCommandLink.Command = this.profileHoldPointCommand;
		this.profileHoldPointCommandLink.Delimiter = true;
		this.profileHoldPointCommandLink.SortOrder = 5;
		this.profileHoldPointCommandLink.Text = "Hold Point";
		// 
		// profileNextPointCommandLink
		// 
		this.profileNextPointCommandLink.Command = this.profileNextPointCommand;
		this.profileNextPointCommandLink.SortOrder = 6;
		this.profileNextPointCommandLink.Text = "Next Point";
		// 
		// profileNextPhaseCommandLink
		// 
		this.profileNextPhaseCommandLink.Command = this.profileNextPhaseCommand;
		this.profileNextPhaseCommandLink.SortOrder = 7;
		this.profileNextPhaseCommandLink.Text = "Next Phase";
		// 
		// profileAutoProfileCommandLink
		// 
		this.profileAutoProfileCommandLink.Command = this.profileAutoProfileCommand;
		this.profileAutoProfileCommandLink.Delimiter = true;
		this.profileAutoProfileCommandLink.SortOrder = 8;
		this.profileAutoProfileCommandLink.Text = "Run Auto Profile";
		// 
		// newGraphCommand
		// 
		this.newGraphCommand.Category = "Graph";
		this.newGraphCommand.Image = global::ControLog.Properties.Resources.Add32;
		this.newGraphCommand.Name = "newGraphCommand";
		this.newGraphCommand.ShortcutText = "";
		this.newGraphCommand.Text = "New";
		// 
		// closeGraphCommand
		// 
		this.closeGraphCommand.Category = "Graph";
		this.closeGraphCommand.Image = global::ControLog.Properties.Resources.Close32;
		this.closeGraphCommand.Name = "closeGraphCommand";
		this.closeGraphCommand.ShortcutText = "";
		this.closeGraphCommand.Text = "Close";
		// 
		// saveGraphCommand
		// 
		this.saveGraphCommand.Category = "Graph";
		this.saveGraphCommand.Image = global::ControLog.Properties.Resources.Save32;
		this.saveGraphCommand.Name = "saveGraphCommand";
		this.saveGraphCommand.ShortcutText = "";
		this.saveGraphCommand.Text = "Save";
		// 
		// printGraphCommand
		// 
		this.printGraphCommand.Category = "Graph";
		this.printGraphCommand.Image = global::ControLog.Properties.Resources.Print32;
		this.printGraphCommand.Name = "printGraphCommand";
		this.printGraphCommand.ShortcutText = "";
		this.printGraphCommand.Text = "Print";
		// 
		// propertiesGraphCommand
		// 
		this.propertiesGraphCommand.Category = "Graph";
		this.propertiesGraphCommand.Image = global::ControLog.Properties.Resources.Gears32;
		this.propertiesGraphCommand.Name = "propertiesGraphCommand";
		this.propertiesGraphCommand.ShortcutText = "";
		this.propertiesGraphCommand.Text = "Properties";
		// 
		// closeAllGraphCommand
		// 
		this.closeAllGraphCommand.Category = "Graph";
		this.closeAllGraphCommand.Image = global::ControLog.Properties.Resources.CloseAll32;
		this.closeAllGraphCommand.Name = "closeAllGraphCommand";
		this.closeAllGraphCommand.ShortcutText = "";
		this.closeAllGraphCommand.Text = "Close All";
		// 
		// graphCommandMenu
		// 
		this.graphCommandMenu.Category = "Graph";
		this.graphCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.newGraphCommandLink,
            this.closeGraphCommandLink,
            this.closeAllGraphCommandLink,
            this.saveGraphCommandLink,
            this.printGraphCommandLink,
            this.zoomGraphCommandLink,
            this.zoomXGraphCommandLink,
            this.zoomTGraphCommandLink,
            this.autoGraphCommandLink,
            this.scaleGraphCommandLink,
            this.scaleXGraphCommandLink,
            this.scaleYGraphCommandLink,
            this.propertiesGraphCommandLink});
		this.graphCommandMenu.HideNonRecentLinks = false;
		this.graphCommandMenu.Name = "graphCommandMenu";
		this.graphCommandMenu.ShortcutText = "";
		this.graphCommandMenu.Text = "Graph";
		this.graphCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.graphCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// newGraphCommandLink
		// 
		this.newGraphCommandLink.Command = this.newGraphCommand;
		this.newGraphCommandLink.Text = "New";
		// 
		// closeGraphCommandLink
		// 
		this.closeGraphCommandLink.Command = this.closeGraphCommand;
		this.closeGraphCommandLink.SortOrder = 1;
		this.closeGraphCommandLink.Text = "Close";
		// 
		// closeAllGraphCommandLink
		// 
		this.closeAllGraphCommandLink.Command = this.closeAllGraphCommand;
		this.closeAllGraphCommandLink.SortOrder = 2;
		this.closeAllGraphCommandLink.Text = "Close All";
		// 
		// saveGraphCommandLink
		// 
		this.saveGraphCommandLink.Command = this.saveGraphCommand;
		this.saveGraphCommandLink.SortOrder = 3;
		// 
		// printGraphCommandLink
		// 
		this.printGraphCommandLink.Command = this.printGraphCommand;
		this.printGraphCommandLink.SortOrder = 4;
		// 
		// zoomGraphCommandLink
		// 
		this.zoomGraphCommandLink.Command = this.zoomGraphCommand;
		this.zoomGraphCommandLink.Delimiter = true;
		this.zoomGraphCommandLink.SortOrder = 5;
		// 
		// zoomGraphCommand
		// 
		this.zoomGraphCommand.Category = "Graph";
		this.zoomGraphCommand.Name = "zoomGraphCommand";
		this.zoomGraphCommand.ShortcutText = "";
		this.zoomGraphCommand.Text = "Zoom";
		// 
		// zoomXGraphCommandLink
		// 
		this.zoomXGraphCommandLink.Command = this.zoomXGraphCommand;
		this.zoomXGraphCommandLink.SortOrder = 6;
		// 
		// zoomXGraphCommand
		// 
		this.zoomXGraphCommand.Category = "Graph";
		this.zoomXGraphCommand.Name = "zoomXGraphCommand";
		this.zoomXGraphCommand.ShortcutText = "";
		this.zoomXGraphCommand.Text = "Zoom X Axis";
		// 
		// zoomTGraphCommandLink
		// 
		this.zoomTGraphCommandLink.Command = this.zoomYGraphCommand;
		this.zoomTGraphCommandLink.SortOrder = 7;
		// 
		// zoomYGraphCommand
		// 
		this.zoomYGraphCommand.Category = "Graph";
		this.zoomYGraphCommand.Name = "zoomYGraphCommand";
		this.zoomYGraphCommand.ShortcutText = "";
		this.zoomYGraphCommand.Text = "Zoom Y Axis";
		// 
		// autoGraphCommandLink
		// 
		this.autoGraphCommandLink.Command = this.autoGraphCommand;
		this.autoGraphCommandLink.Delimiter = true;
		this.autoGraphCommandLink.SortOrder = 8;
		// 
		// autoGraphCommand
		// 
		this.autoGraphCommand.Category = "Graph";
		this.autoGraphCommand.Name = "autoGraphCommand";
		this.autoGraphCommand.ShortcutText = "";
		this.autoGraphCommand.Text = "Auto Scale";
		// 
		// scaleGraphCommandLink
		// 
		this.scaleGraphCommandLink.Command = this.scaleGraphCommand;
		this.scaleGraphCommandLink.SortOrder = 9;
		// 
		// scaleGraphCommand
		// 
		this.scaleGraphCommand.Category = "Graph";
		this.scaleGraphCommand.Name = "scaleGraphCommand";
		this.scaleGraphCommand.ShortcutText = "";
		this.scaleGraphCommand.Text = "Scale";
		// 
		// scaleXGraphCommandLink
		// 
		this.scaleXGraphCommandLink.Command = this.scaleXGraphCommand;
		this.scaleXGraphCommandLink.SortOrder = 10;
		// 
		// scaleXGraphCommand
		// 
		this.scaleXGraphCommand.Category = "Graph";
		this.scaleXGraphCommand.Name = "scaleXGraphCommand";
		this.scaleXGraphCommand.ShortcutText = "";
		this.scaleXGraphCommand.Text = "Scale X Axis";
		// 
		// scaleYGraphCommandLink
		// 
		this.scaleYGraphCommandLink.Command = this.scaleYGraphCommand;
		this.scaleYGraphCommandLink.SortOrder = 11;
		// 
		// scaleYGraphCommand
		// 
		this.scaleYGraphCommand.Category = "Graph";
		this.scaleYGraphCommand.Name = "scaleYGraphCommand";
		this.scaleYGraphCommand.ShortcutText = "";
		this.scaleYGraphCommand.Text = "Scale Y Axis";
		// 
		// propertiesGraphCommandLink
		// 
		this.propertiesGraphCommandLink.Command = this.propertiesGraphCommand;
		this.propertiesGraphCommandLink.Delimiter = true;
		this.propertiesGraphCommandLink.SortOrder = 12;
		// 
		// unitsCommandMenu
		// 
		this.unitsCommandMenu.Category = "Units";
		this.unitsCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.unitsTemperatureCommandLink,
            this.unitsPressureCommandLink,
            this.unitsFlowRateCommandLink,
            this.unitsDensityCommandLink,
            this.unitsEnthalpyCommandLink});
		this.unitsCommandMenu.HideNonRecentLinks = false;
		this.unitsCommandMenu.Name = "unitsCommandMenu";
		this.unitsCommandMenu.ShortcutText = "";
		this.unitsCommandMenu.Text = "Units";
		this.unitsCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.unitsCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// unitsTemperatureCommandLink
		// 
		this.unitsTemperatureCommandLink.Command = this.unitsTemperatureCommand;
		// 
		// unitsTemperatureCommand
		// 
		this.unitsTemperatureCommand.Category = "Units";
		this.unitsTemperatureCommand.HideNonRecentLinks = false;
		this.unitsTemperatureCommand.Name = "unitsTemperatureCommand";
		this.unitsTemperatureCommand.ShortcutText = "";
		this.unitsTemperatureCommand.Text = "Temperature";
		this.unitsTemperatureCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.unitsTemperatureCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// unitsPressureCommandLink
		// 
		this.unitsPressureCommandLink.Command = this.unitsPressureCommand;
		this.unitsPressureCommandLink.SortOrder = 1;
		// 
		// unitsPressureCommand
		// 
		this.unitsPressureCommand.Category = "Units";
		this.unitsPressureCommand.HideNonRecentLinks = false;
		this.unitsPressureCommand.Name = "unitsPressureCommand";
		this.unitsPressureCommand.ShortcutText = "";
		this.unitsPressureCommand.Text = "Pressure";
		this.unitsPressureCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.unitsPressureCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// unitsFlowRateCommandLink
		// 
		this.unitsFlowRateCommandLink.Command = this.unitsFlowRateCommand;
		this.unitsFlowRateCommandLink.SortOrder = 2;
		// 
		// unitsFlowRateCommand
		// 
		this.unitsFlowRateCommand.Category = "Units";
		this.unitsFlowRateCommand.HideNonRecentLinks = false;
		this.unitsFlowRateCommand.Name = "unitsFlowRateCommand";
		this.unitsFlowRateCommand.ShortcutText = "";
		this.unitsFlowRateCommand.Text = "Flow Rate";
		this.unitsFlowRateCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.unitsFlowRateCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// unitsDensityCommandLink
		// 
		this.unitsDensityCommandLink.Command = this.unitsDensityCommand;
		this.unitsDensityCommandLink.Delimiter = true;
		this.unitsDensityCommandLink.SortOrder = 3;
		// 
		// unitsDensityCommand
		// 
		this.unitsDensityCommand.Category = "Units";
		this.unitsDensityCommand.HideNonRecentLinks = false;
		this.unitsDensityCommand.Name = "unitsDensityCommand";
		this.unitsDensityCommand.ShortcutText = "";
		this.unitsDensityCommand.Text = "Density";
		this.unitsDensityCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.unitsDensityCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// unitsEnthalpyCommandLink
		// 
		this.unitsEnthalpyCommandLink.Command = this.unitsEnthalpyCommand;
		this.unitsEnthalpyCommandLink.SortOrder = 4;
		// 
		// unitsEnthalpyCommand
		// 
		this.unitsEnthalpyCommand.Category = "Units";
		this.unitsEnthalpyCommand.HideNonRecentLinks = false;
		this.unitsEnthalpyCommand.Name = "unitsEnthalpyCommand";
		this.unitsEnthalpyCommand.ShortcutText = "";
		this.unitsEnthalpyCommand.Text = "Enthalpy";
		this.unitsEnthalpyCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.unitsEnthalpyCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// helpOnTheWebCommand
		// 
		this.helpOnTheWebCommand.Category = "Help";
		this.helpOnTheWebCommand.Image = global::ControLog.Properties.Resources.WebHome32;
		this.helpOnTheWebCommand.Name = "helpOnTheWebCommand";
		this.helpOnTheWebCommand.ShortcutText = "";
		this.helpOnTheWebCommand.Text = "Contoso Instruments on the Web";
		// 
		// helpTopicsCommand
		// 
		this.helpTopicsCommand.Category = "Help";
		this.helpTopicsCommand.Image = global::ControLog.Properties.Resources.Help32;
		this.helpTopicsCommand.Name = "helpTopicsCommand";
		this.helpTopicsCommand.ShortcutText = "";
		this.helpTopicsCommand.Text = "Help Topics";
		// 
		// helpAboutCommand
		// 
		this.helpAboutCommand.Category = "Help";
		this.helpAboutCommand.Image = global::ControLog.Properties.Resources.Info32;
		this.helpAboutCommand.Name = "helpAboutCommand";
		this.helpAboutCommand.ShortcutText = "";
		this.helpAboutCommand.Text = "About ControLog";
		// 
		// helpCommandMenu
		// 
		this.helpCommandMenu.Category = "Help";
		this.helpCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.helpTopicsCommandLink,
            this.helpOnTheWebCommandLink,
            this.helpAboutCommandLink});
		this.helpCommandMenu.HideNonRecentLinks = false;
		this.helpCommandMenu.Name = "helpCommandMenu";
		this.helpCommandMenu.ShortcutText = "";
		this.helpCommandMenu.Text = "Help";
		this.helpCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.helpCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// helpTopicsCommandLink
		// 
		this.helpTopicsCommandLink.Command = this.helpTopicsCommand;
		// 
		// helpOnTheWebCommandLink
		// 
		this.helpOnTheWebCommandLink.Command = this.helpOnTheWebCommand;
		this.helpOnTheWebCommandLink.SortOrder = 1;
		// 
		// helpAboutCommandLink
		// 
		this.helpAboutCommandLink.Command = this.helpAboutCommand;
		this.helpAboutCommandLink.Delimiter = true;
		this.helpAboutCommandLink.SortOrder = 2;
		// 
		// connectionsOpenConsoleCommand
		// 
		this.connectionsOpenConsoleCommand.Category = "Connections";
		this.connectionsOpenConsoleCommand.Image = global::ControLog.Properties.Resources.Console32;
		this.connectionsOpenConsoleCommand.Name = "connectionsOpenConsoleCommand";
		this.connectionsOpenConsoleCommand.ShortcutText = "";
		this.connectionsOpenConsoleCommand.Text = "Open Generator Interface Console";
        this.connectionsOpenConsoleCommand.ToolTipText = "Opens a interface console to the generator";
		// 
		// connectionsNewConnectionCommand
		// 
		this.connectionsNewConnectionCommand.Category = "Connections";
		this.connectionsNewConnectionCommand.Image = global::ControLog.Properties.Resources.NewConnection32;
		this.connectionsNewConnectionCommand.Name = "connectionsNewConnectionCommand";
		this.connectionsNewConnectionCommand.ShortcutText = "";
		this.connectionsNewConnectionCommand.Text = "New";
		// 
		// connectionsGeneratorSettingsCommand
		// 
		this.connectionsGeneratorSettingsCommand.Category = "Connections";
		this.connectionsGeneratorSettingsCommand.Image = global::ControLog.Properties.Resources.Generator3900_32;
		this.connectionsGeneratorSettingsCommand.Name = "connectionsGeneratorSettingsCommand";
		this.connectionsGeneratorSettingsCommand.ShortcutText = "";
		this.connectionsGeneratorSettingsCommand.Text = "Generator";
		// 
		// connectionsOpenCommand
		// 
		this.connectionsOpenCommand.Category = "Connections";
		this.connectionsOpenCommand.Image = global::ControLog.Properties.Resources.Open32;
		this.connectionsOpenCommand.Name = "connectionsOpenCommand";
		this.connectionsOpenCommand.ShortcutText = "";
		this.connectionsOpenCommand.Text = "Open";
		// 
		// connectionsCloseCommand
		// 
		this.connectionsCloseCommand.Category = "Connections";
		this.connectionsCloseCommand.Image = global::ControLog.Properties.Resources.DeleteConnection32;
		this.connectionsCloseCommand.Name = "connectionsCloseCommand";
		this.connectionsCloseCommand.ShortcutText = "";
		this.connectionsCloseCommand.Text = "Close";
		// 
		// connectionsCloseCommandMenu
		// 
		this.connectionsCloseCommandMenu.Category = "Connections";
		this.connectionsCloseCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.connectionsCloseDevice1Link,
            this.connectionsCloseDevice2Link,
            this.connectionsCloseDevice3Link,
            this.connectionsCloseDevice4Link,
            this.connectionsCloseDevice5Link,
            this.connectionsCloseDevice6Link,
            this.connectionsCloseDevice7Link,
            this.connectionsCloseDevice8Link,
            this.connectionsCloseDevice9Link,
            this.connectionsCloseDevice10Link,
            this.connectionsCloseGeneratorCommandLink});
		this.connectionsCloseCommandMenu.HideNonRecentLinks = false;
		this.connectionsCloseCommandMenu.Image = global::ControLog.Properties.Resources.DeleteConnection32;
		this.connectionsCloseCommandMenu.Name = "connectionsCloseCommandMenu";
		this.connectionsCloseCommandMenu.ShortcutText = "";
		this.connectionsCloseCommandMenu.Text = "Close";
		this.connectionsCloseCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.connectionsCloseCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// connectionsCloseDevice1Link
		// 
		this.connectionsCloseDevice1Link.Command = this.connectionsCloseDevice1Command;
		// 
		// connectionsCloseDevice1Command
		// 
		this.connectionsCloseDevice1Command.Category = "Connections";
		this.connectionsCloseDevice1Command.Name = "connectionsCloseDevice1Command";
		this.connectionsCloseDevice1Command.ShortcutText = "";
		this.connectionsCloseDevice1Command.Text = "Device 1";
		this.connectionsCloseDevice1Command.Visible = false;
		// 
		// connectionsCloseDevice2Link
		// 
		this.connectionsCloseDevice2Link.Command = this.connectionsCloseDevice2Command;
		this.connectionsCloseDevice2Link.SortOrder = 1;
		// 
		// connectionsCloseDevice2Command
		// 
		this.connectionsCloseDevice2Command.Category = "Connections";
		this.connectionsCloseDevice2Command.Name = "connectionsCloseDevice2Command";
		this.connectionsCloseDevice2Command.ShortcutText = "";
		this.connectionsCloseDevice2Command.Text = "Device 2";
		this.connectionsCloseDevice2Command.Visible = false;
		// 
		// connectionsCloseDevice3Link
		// 
		this.connectionsCloseDevice3Link.Command = this.connectionsCloseDevice3Command;
		this.connectionsCloseDevice3Link.SortOrder = 2;
		// 
		// connectionsCloseDevice3Command
		// 
		this.connectionsCloseDevice3Command.Category = "Connections";
		this.connectionsCloseDevice3Command.Name = "connectionsCloseDevice3Command";
		this.connectionsCloseDevice3Command.ShortcutText = "";
		this.connectionsCloseDevice3Command.Text = "Device 3";
		this.connectionsCloseDevice3Command.Visible = false;
		// 
		// connectionsCloseDevice4Link
		// 
		this.connectionsCloseDevice4Link.Command = this.connectionsCloseDevice4Command;
		this.connectionsCloseDevice4Link.SortOrder = 3;
		// 
		// connectionsCloseDevice4Command
		// 
		this.connectionsCloseDevice4Command.Category = "Connections";
		this.connectionsCloseDevice4Command.Name = "connectionsCloseDevice4Command";
		this.connectionsCloseDevice4Command.ShortcutText = "";
		this.connectionsCloseDevice4Command.Text = "Device 4";
		this.connectionsCloseDevice4Command.Visible = false;
		// 
		// connectionsCloseDevice5Link
		// 
		this.connectionsCloseDevice5Link.Command = this.connectionsCloseDevice5Command;
		this.connectionsCloseDevice5Link.SortOrder = 4;
		// 
		// connectionsCloseDevice5Command
		// 
		this.connectionsCloseDevice5Command.Category = "Connections";
		this.connectionsCloseDevice5Command.Name = "connectionsCloseDevice5Command";
		this.connectionsCloseDevice5Command.ShortcutText = "";
		this.connectionsCloseDevice5Command.Text = "Device 5";
		this.connectionsCloseDevice5Command.Visible = false;
		// 
		// connectionsCloseDevice6Link
		// 
		this.connectionsCloseDevice6Link.Command = this.connectionsCloseDevice6Command;
		this.connectionsCloseDevice6Link.SortOrder = 5;
		// 
		// connectionsCloseDevice6Command
		// 
		this.connectionsCloseDevice6Command.Category = "Connections";
		this.connectionsCloseDevice6Command.Name = "connectionsCloseDevice6Command";
		this.connectionsCloseDevice6Command.ShortcutText = "";
		this.connectionsCloseDevice6Command.Text = "Device 6";
		// 
		// connectionsCloseDevice7Link
		// 
		this.connectionsCloseDevice7Link.Command = this.connectionsCloseDevice7Command;
		this.connectionsCloseDevice7Link.SortOrder = 6;
		// 
		// connectionsCloseDevice7Command
		// 
		this.connectionsCloseDevice7Command.Category = "Connections";
		this.connectionsCloseDevice7Command.Name = "connectionsCloseDevice7Command";
		this.connectionsCloseDevice7Command.ShortcutText = "";
		this.connectionsCloseDevice7Command.Text = "Device 7";
		// 
		// connectionsCloseDevice8Link
		// 
		this.connectionsCloseDevice8Link.Command = this.connectionsCloseDevice8Command;
		this.connectionsCloseDevice8Link.SortOrder = 7;
		// 
		// connectionsCloseDevice8Command
		// 
		this.connectionsCloseDevice8Command.Category = "Connections";
		this.connectionsCloseDevice8Command.Name = "connectionsCloseDevice8Command";
		this.connectionsCloseDevice8Command.ShortcutText = "";
		this.connectionsCloseDevice8Command.Text = "Device 8";
		// 
		// connectionsCloseDevice9Link
		// 
		this.connectionsCloseDevice9Link.Command = this.connectionsCloseDevice9Command;
		this.connectionsCloseDevice9Link.SortOrder = 8;
		// 
		// connectionsCloseDevice9Command
		// 
		this.connectionsCloseDevice9Command.Category = "Connections";
		this.connectionsCloseDevice9Command.Name = "connectionsCloseDevice9Command";
		this.connectionsCloseDevice9Command.ShortcutText = "";
		this.connectionsCloseDevice9Command.Text = "Device 9";
		// 
		// connectionsCloseDevice10Link
		// 
		this.connectionsCloseDevice10Link.Command = this.connectionsCloseDevice10Command;
		this.connectionsCloseDevice10Link.SortOrder = 9;
		// 
		// connectionsCloseDevice10Command
		// 
		this.connectionsCloseDevice10Command.Category = "Connections";
		this.connectionsCloseDevice10Command.Name = "connectionsCloseDevice10Command";
		this.connectionsCloseDevice10Command.ShortcutText = "";
		this.connectionsCloseDevice10Command.Text = "Device 10";
		// 
		// connectionsCloseGeneratorCommandLink
		// 
		this.connectionsCloseGeneratorCommandLink.Command = this.connectionsCloseGeneratorCommand;
		this.connectionsCloseGeneratorCommandLink.Delimiter = true;
		this.connectionsCloseGeneratorCommandLink.SortOrder = 10;
		// 
		// connectionsCloseGeneratorCommand
		// 
		this.connectionsCloseGeneratorCommand.Category = "Connections";
		this.connectionsCloseGeneratorCommand.Name = "connectionsCloseGeneratorCommand";
		this.connectionsCloseGeneratorCommand.ShortcutText = "";
		this.connectionsCloseGeneratorCommand.Text = "Generator";
		// 
		// connectionsSettingsCommandMenu
		// 
		this.connectionsSettingsCommandMenu.Category = "Connections";
		this.connectionsSettingsCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.connectionsDevice1SettingsLink,
            this.connectionsDevice2SettingsLink,
            this.connectionsDevice3SettingsLink,
            this.connectionsDevice4SettingsLink,
            this.connectionsDevice5SettingsLink,
            this.connectionsDevice6SettingsLink,
            this.connectionsDevice7SettingsLink,
            this.connectionsDevice8SettingsLink,
            this.connectionsDevice9SettingsLink,
            this.connectionsDevice10SettingsLink,
            this.connectionsDebugConsoleLink,
            this.connectionsGeneratorSettingsLink,
            this.connectionsOpenConsoleLink});
		this.connectionsSettingsCommandMenu.HideNonRecentLinks = false;
		this.connectionsSettingsCommandMenu.Image = global::ControLog.Properties.Resources.ConnectionSettings32;
		this.connectionsSettingsCommandMenu.Name = "connectionsSettingsCommandMenu";
		this.connectionsSettingsCommandMenu.ShortcutText = "";
		this.connectionsSettingsCommandMenu.Text = "Settings";
		this.connectionsSettingsCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.connectionsSettingsCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// connectionsDevice1SettingsLink
		// 
		this.connectionsDevice1SettingsLink.Command = this.connectionsDevice1SettingsCommand;
		// 
		// connectionsDevice1SettingsCommand
		// 
		this.connectionsDevice1SettingsCommand.Category = "Connections";
		this.connectionsDevice1SettingsCommand.Name = "connectionsDevice1SettingsCommand";
		this.connectionsDevice1SettingsCommand.ShortcutText = "";
		this.connectionsDevice1SettingsCommand.Text = "Device 1";
		this.connectionsDevice1SettingsCommand.Visible = false;
		// 
		// connectionsDevice2SettingsLink
		// 
		this.connectionsDevice2SettingsLink.Command = this.connectionsDevice2SettingsCommand;
		this.connectionsDevice2SettingsLink.SortOrder = 1;
		// 
		// connectionsDevice2SettingsCommand
		// 
		this.connectionsDevice2SettingsCommand.Category = "Connections";
		this.connectionsDevice2SettingsCommand.Name = "connectionsDevice2SettingsCommand";
		this.connectionsDevice2SettingsCommand.ShortcutText = "";
		this.connectionsDevice2SettingsCommand.Text = "Device 2";
		this.connectionsDevice2SettingsCommand.Visible = false;
		// 
		// connectionsDevice3SettingsLink
		// 
		this.connectionsDevice3SettingsLink.Command = this.connectionsDevice3SettingsCommand;
		this.connectionsDevice3SettingsLink.SortOrder = 2;
		// 
		// connectionsDevice3SettingsCommand
		// 
		this.connectionsDevice3SettingsCommand.Category = "Connections";
		this.connectionsDevice3SettingsCommand.Name = "connectionsDevice3SettingsCommand";
		this.connectionsDevice3SettingsCommand.ShortcutText = "";
		this.connectionsDevice3SettingsCommand.Text = "Device 3";
		this.connectionsDevice3SettingsCommand.Visible = false;
		// 
		// connectionsDevice4SettingsLink
		// 
		this.connectionsDevice4SettingsLink.Command = this.connectionsDevice4SettingsCommand;
		this.connectionsDevice4SettingsLink.SortOrder = 3;
		// 
		// connectionsDevice4SettingsCommand
		// 
		this.connectionsDevice4SettingsCommand.Category = "Connections";
		this.connectionsDevice4SettingsCommand.Name = "connectionsDevice4SettingsCommand";
		this.connectionsDevice4SettingsCommand.ShortcutText = "";
		this.connectionsDevice4SettingsCommand.Text = "Device 4";
		this.connectionsDevice4SettingsCommand.Visible = false;
		// 
		// connectionsDevice5SettingsLink
		// 
		this.connectionsDevice5SettingsLink.Command = this.connectionsDevice5SettingsCommand;
		this.connectionsDevice5SettingsLink.SortOrder = 4;
		// 
		// connectionsDevice5SettingsCommand
		// 
		this.connectionsDevice5SettingsCommand.Category = "Connections";
		this.connectionsDevice5SettingsCommand.Name = "connectionsDevice5SettingsCommand";
		this.connectionsDevice5SettingsCommand.ShortcutText = "";
		this.connectionsDevice5SettingsCommand.Text = "Device 5";
		this.connectionsDevice5SettingsCommand.Visible = false;
		// 
		// connectionsDevice6SettingsLink
		// 
		this.connectionsDevice6SettingsLink.Command = this.connectionsDevice6SettingsCommand;
		this.connectionsDevice6SettingsLink.SortOrder = 5;
		// 
		// connectionsDevice6SettingsCommand
		// 
		this.connectionsDevice6SettingsCommand.Category = "Connections";
		this.connectionsDevice6SettingsCommand.Name = "connectionsDevice6SettingsCommand";
		this.connectionsDevice6SettingsCommand.ShortcutText = "";
		this.connectionsDevice6SettingsCommand.Text = "Device 6";
		// 
		// connectionsDevice7SettingsLink
		// 
		this.connectionsDevice7SettingsLink.Command = this.connectionsDevice7SettingsCommand;
		this.connectionsDevice7SettingsLink.SortOrder = 6;
		// 
		// connectionsDevice7SettingsCommand
		// 
		this.connectionsDevice7SettingsCommand.Category = "Connections";
		this.connectionsDevice7SettingsCommand.Name = "connectionsDevice7SettingsCommand";
		this.connectionsDevice7SettingsCommand.ShortcutText = "";
		this.connectionsDevice7SettingsCommand.Text = "Device 7";
		// 
		// connectionsDevice8SettingsLink
		// 
		this.connectionsDevice8SettingsLink.Command = this.connectionsDevice8SettingsCommand;
		this.connectionsDevice8SettingsLink.SortOrder = 7;
		// 
		// connectionsDevice8SettingsCommand
		// 
		this.connectionsDevice8SettingsCommand.Category = "Connections";
		this.connectionsDevice8SettingsCommand.Name = "connectionsDevice8SettingsCommand";
		this.connectionsDevice8SettingsCommand.ShortcutText = "";
		this.connectionsDevice8SettingsCommand.Text = "Device 8";
		// 
		// connectionsDevice9SettingsLink
		// 
		this.connectionsDevice9SettingsLink.Command = this.connectionsDevice9SettingsCommand;
		this.connectionsDevice9SettingsLink.SortOrder = 8;
		// 
		// connectionsDevice9SettingsCommand
		// 
		this.connectionsDevice9SettingsCommand.Category = "Connections";
		this.connectionsDevice9SettingsCommand.Name = "connectionsDevice9SettingsCommand";
		this.connectionsDevice9SettingsCommand.ShortcutText = "";
		this.connectionsDevice9SettingsCommand.Text = "Device 9";
		// 
		// connectionsDevice10SettingsLink
		// 
		this.connectionsDevice10SettingsLink.Command = this.connectionsDevice10SettingsCommand;
		this.connectionsDevice10SettingsLink.SortOrder = 9;
		// 
		// connectionsDevice10SettingsCommand
		// 
		this.connectionsDevice10SettingsCommand.Category = "Connections";
		this.connectionsDevice10SettingsCommand.Name = "connectionsDevice10SettingsCommand";
		this.connectionsDevice10SettingsCommand.ShortcutText = "";
		this.connectionsDevice10SettingsCommand.Text = "Device 10";
		// 
		// connectionsDebugConsoleLink
		// 
		this.connectionsDebugConsoleLink.Command = this.connectionsDebugConsoleCommand;
		this.connectionsDebugConsoleLink.SortOrder = 10;
		// 
		// connectionsDebugConsoleCommand
		// 
		this.connectionsDebugConsoleCommand.Category = "Connections";
		this.connectionsDebugConsoleCommand.Image = global::ControLog.Properties.Resources.Console32;
		this.connectionsDebugConsoleCommand.Name = "connectionsDebugConsoleCommand";
		this.connectionsDebugConsoleCommand.ShortcutText = "";
		this.connectionsDebugConsoleCommand.Text = "Open Device Interface Console";
		// 
		// connectionsGeneratorSettingsLink
		// 
		this.connectionsGeneratorSettingsLink.Command = this.connectionsGeneratorSettingsCommand;
		this.connectionsGeneratorSettingsLink.Delimiter = true;
		this.connectionsGeneratorSettingsLink.SortOrder = 11;
		// 
		// connectionsOpenConsoleLink
		// 
		this.connectionsOpenConsoleLink.Command = this.connectionsOpenConsoleCommand;
		this.connectionsOpenConsoleLink.SortOrder = 12;
		// 
		// connectionsConnectGeneratorCommand
		// 
		this.connectionsConnectGeneratorCommand.Category = "Connections";
		this.connectionsConnectGeneratorCommand.Image = global::ControLog.Properties.Resources.Generator3900_32;
		this.connectionsConnectGeneratorCommand.Name = "connectionsConnectGeneratorCommand";
		this.connectionsConnectGeneratorCommand.ShortcutText = "";
		this.connectionsConnectGeneratorCommand.Text = "Connect to Generator";
		// 
		// connectionsCommandMenu
		// 
		this.connectionsCommandMenu.Category = "Connections";
		this.connectionsCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.connectionsConnectGeneratorCommandLink,
            this.connectionsNewConnectionCommandLink,
            this.connectionsOpenLink,
            this.connectionsCloseLink,
            this.connectionsSettingsLink});
		this.connectionsCommandMenu.HideNonRecentLinks = false;
		this.connectionsCommandMenu.Name = "connectionsCommandMenu";
		this.connectionsCommandMenu.ShortcutText = "";
		this.connectionsCommandMenu.Text = "Connections";
		this.connectionsCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.connectionsCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// connectionsConnectGeneratorCommandLink
		// 
		this.connectionsConnectGeneratorCommandLink.Command = this.connectionsConnectGeneratorCommand;
		// 
		// connectionsNewConnectionCommandLink
		// 
		this.connectionsNewConnectionCommandLink.Command = this.connectionsNewConnectionCommand;
		this.connectionsNewConnectionCommandLink.SortOrder = 1;
		// 
		// connectionsOpenLink
		// 
		this.connectionsOpenLink.Command = this.connectionsOpenCommand;
		this.connectionsOpenLink.SortOrder = 2;
		this.connectionsOpenLink.Text = "Open";
		// 
		// connectionsCloseLink
		// 
		this.connectionsCloseLink.Command = this.connectionsCloseCommandMenu;
		this.connectionsCloseLink.SortOrder = 3;
		// 
		// connectionsSettingsLink
		// 
		this.connectionsSettingsLink.Command = this.connectionsSettingsCommandMenu;
		this.connectionsSettingsLink.Delimiter = true;
		this.connectionsSettingsLink.SortOrder = 4;
		// 
		// fileSaveAllCommand
		// 
		this.fileSaveAllCommand.Category = "File";
		this.fileSaveAllCommand.Image = global::ControLog.Properties.Resources.SaveAll32;
		this.fileSaveAllCommand.Name = "fileSaveAllCommand";
		this.fileSaveAllCommand.ShortcutText = "";
		this.fileSaveAllCommand.Text = "Save All";
		// 
		// fileExitCommand
		// 
		this.fileExitCommand.Category = "File";
		this.fileExitCommand.Image = global::ControLog.Properties.Resources.DeleteHS;
		this.fileExitCommand.Name = "fileExitCommand";
		this.fileExitCommand.ShortcutText = "";
		this.fileExitCommand.Text = "Exit";
		// 
		// fileCloseAllCommand
		// 
		this.fileCloseAllCommand.Category = "File";
		this.fileCloseAllCommand.Image = global::ControLog.Properties.Resources.CloseAll32;
		this.fileCloseAllCommand.Name = "fileCloseAllCommand";
		this.fileCloseAllCommand.ShortcutText = "";
		this.fileCloseAllCommand.Text = "Close All Tabs";
		// 
		// filePrintStatusLogCommand
		// 
		this.filePrintStatusLogCommand.Category = "File";
		this.filePrintStatusLogCommand.Image = global::ControLog.Properties.Resources.Print32;
		this.filePrintStatusLogCommand.Name = "filePrintStatusLogCommand";
		this.filePrintStatusLogCommand.ShortcutText = "";
		this.filePrintStatusLogCommand.Text = "Print Status Log";
		// 
		// fileSaveStatusLogCommand
		// 
		this.fileSaveStatusLogCommand.Category = "File";
		this.fileSaveStatusLogCommand.Image = global::ControLog.Properties.Resources.Save32;
		this.fileSaveStatusLogCommand.Name = "fileSaveStatusLogCommand";
		this.fileSaveStatusLogCommand.ShortcutText = "";
		this.fileSaveStatusLogCommand.Text = "Save Status Log";
		// 
		// fileClearStatusLogCommand
		// 
		this.fileClearStatusLogCommand.Category = "File";
		this.fileClearStatusLogCommand.Image = global::ControLog.Properties.Resources.Clear32;
		this.fileClearStatusLogCommand.Name = "fileClearStatusLogCommand";
		this.fileClearStatusLogCommand.ShortcutText = "";
		this.fileClearStatusLogCommand.Text = "Clear Status Log";
		// 
		// fileImportUncertaintyCommand
		// 
		this.fileImportUncertaintyCommand.Category = "File";
		this.fileImportUncertaintyCommand.Image = global::ControLog.Properties.Resources.HumiCalcImport32;
		this.fileImportUncertaintyCommand.Name = "fileImportUncertaintyCommand";
		this.fileImportUncertaintyCommand.ShortcutText = "";
		this.fileImportUncertaintyCommand.Text = "Import Uncertainty Solution";
		// 
		// fileCommandMenu
		// 
		this.fileCommandMenu.Category = "File";
		this.fileCommandMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.fileDataOpenCommandLink,
            this.fileSaveAllCommandLink,
            this.fileClearAllCommandLink,
            this.fileClearStatusLogCommandLink,
            this.fileSaveStatusLogCommandLink,
            this.filePrintStatusLofCommandLink,
            this.fileImportUncertaintyCommandLink,
            this.fileExitCommandLink});
		this.fileCommandMenu.HideNonRecentLinks = false;
		this.fileCommandMenu.Name = "fileCommandMenu";
		this.fileCommandMenu.ShortcutText = "";
		this.fileCommandMenu.Text = "File";
		this.fileCommandMenu.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.fileCommandMenu.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// fileDataOpenCommandLink
		// 
		this.fileDataOpenCommandLink.Command = this.dataOpenCommand;
		// 
		// fileSaveAllCommandLink
		// 
		this.fileSaveAllCommandLink.Command = this.fileSaveAllCommand;
		this.fileSaveAllCommandLink.SortOrder = 1;
		// 
		// fileClearAllCommandLink
		// 
		this.fileClearAllCommandLink.Command = this.fileCloseAllCommand;
		this.fileClearAllCommandLink.SortOrder = 2;
		// 
		// fileClearStatusLogCommandLink
		// 
		this.fileClearStatusLogCommandLink.Command = this.fileClearStatusLogCommand;
		this.fileClearStatusLogCommandLink.Delimiter = true;
		this.fileClearStatusLogCommandLink.SortOrder = 3;
		// 
		// fileSaveStatusLogCommandLink
		// 
		this.fileSaveStatusLogCommandLink.Command = this.fileSaveStatusLogCommand;
		this.fileSaveStatusLogCommandLink.SortOrder = 4;
		// 
		// filePrintStatusLofCommandLink
		// 
		this.filePrintStatusLofCommandLink.Command = this.filePrintStatusLogCommand;
		this.filePrintStatusLofCommandLink.SortOrder = 5;
		// 
		// fileImportUncertaintyCommandLink
		// 
		this.fileImportUncertaintyCommandLink.Command = this.fileImportUncertaintyCommand;
		this.fileImportUncertaintyCommandLink.Delimiter = true;
		this.fileImportUncertaintyCommandLink.SortOrder = 6;
		// 
		// fileExitCommandLink
		// 
		this.fileExitCommandLink.Command = this.fileExitCommand;
		this.fileExitCommandLink.Delimiter = true;
		this.fileExitCommandLink.SortOrder = 7;
		// 
		// utilitiesCommand
		// 
		this.utilitiesCommand.Category = "Utilities";
		this.utilitiesCommand.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.utilitiesDiagnosticsCommandLink,
            this.utilitiesFluidLevelCommandLink,
            this.utilitiesPressureAlignmentCommandLink,
            this.utilitiesCalibrationCommandLink});
		this.utilitiesCommand.HideNonRecentLinks = false;
		this.utilitiesCommand.Name = "utilitiesCommand";
		this.utilitiesCommand.ShortcutText = "";
		this.utilitiesCommand.Text = "Utilities";
		this.utilitiesCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
		this.utilitiesCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
		// 
		// utilitiesDiagnosticsCommandLink
		// 
		this.utilitiesDiagnosticsCommandLink.Command = this.utilitiesDiagnosticsCommand;
        this.utilitiesDiagnosticsCommand.Category = "Utilities";
		this.utilitiesDiagnosticsCommand.Name = "utilitiesDiagnosticsCommand";
		this.utilitiesDiagnosticsCommand.ShortcutText = "";
		this.utilitiesDiagnosticsCommand.Text = "Diagnostics";
		// 
		// utilitiesFluidLevelCommandLink
		// 
		this.utilitiesFluidLevelCommandLink.Command = this.utilitiesFluidLevelCommand;
		this.utilitiesFluidLevelCommandLink.SortOrder = 1;
		// 
		// utilitiesFluidLevelCommand
		// 
        this.utilitiesFluidLevelCommand.Category = "Utilities";
		this.utilitiesFluidLevelCommand.Name = "utilitiesFluidLevelCommand";
		this.utilitiesFluidLevelCommand.ShortcutText = "";
		this.utilitiesFluidLevelCommand.Text = "Fluid Levels";
		// 
		// utilitiesPressureAlignmentCommandLink
		// 
		this.utilitiesPressureAlignmentCommandLink.Command = this.utilitiesPressureAlignmentCommand;
		this.utilitiesPressureAlignmentCommandLink.SortOrder = 2;
		// 
		// utilitiesPressureAlignmentCommand
		// 
        this.utilitiesPressureAlignmentCommand.Category = "Utilities";
		this.utilitiesPressureAlignmentCommand.Name = "utilitiesPressureAlignmentCommand";
		this.utilitiesPressureAlignmentCommand.ShortcutText = "";
		this.utilitiesPressureAlignmentCommand.Text = "Pressure Alignment";
		// 
		// utilitiesCalibrationCommandLink
		// 
		this.utilitiesCalibrationCommandLink.Command = this.utilitiesCalibrationCommand;
		this.utilitiesCalibrationCommandLink.Delimiter = true;
		this.utilitiesCalibrationCommandLink.SortOrder = 3;
		// 
		// utilitiesCalibrationCommand
		// 
        this.utilitiesCalibrationCommand.Category = "Utilities";
		this.utilitiesCalibrationCommand.Name = "utilitiesCalibrationCommand";
		this.utilitiesCalibrationCommand.ShortcutText = "";
		this.utilitiesCalibrationCommand.Text = "Generator Calibration";
		// 
		// fileCommandLink
		// 
		this.fileCommandLink.Command = this.fileCommandMenu;
		// 
		// modeCommandLink
		// 
		this.modeCommandLink.Command = this.modeCommandMenu;
		this.modeCommandLink.SortOrder = 1;
		// 
		// runCommandLink
		// 
		this.runCommandLink.Command = this.runCommandMenu;
		this.runCommandLink.SortOrder = 2;
		this.runCommandLink.Text = "Run";
		// 
		// profileCommandLink
		// 
		this.profileCommandLink.Command = this.profileCommandMenu;
		this.profileCommandLink.SortOrder = 3;
		this.profileCommandLink.Text = "Profile";
		// 
		// graphCommandLink
		// 
		this.graphCommandLink.Command = this.graphCommandMenu;
		this.graphCommandLink.SortOrder = 4;
		// 
		// dataCommandLink
		// 
		this.dataCommandLink.Command = this.dataCommandMenu;
		this.dataCommandLink.SortOrder = 5;
		// 
		// unitsCommandLink
		// 
		this.unitsCommandLink.Command = this.unitsCommandMenu;
		this.unitsCommandLink.SortOrder = 6;
		// 
		// utilitiesCommandLink
		// 
		this.utilitiesCommandLink.Command = this.utilitiesCommand;
		this.utilitiesCommandLink.SortOrder = 7;
		// 
		// connectionsCommandLink
		// 
		this.connectionsCommandLink.Command = this.connectionsCommandMenu;
		this.connectionsCommandLink.SortOrder = 8;
		// 
		// helpCommandLink
		// 
		this.helpCommandLink.Command = this.helpCommandMenu;
		this.helpCommandLink.SortOrder = 9;
		// 
		// profileTimer
		// 
		this.profileTimer.Interval = 1000;
		this.profileTimer.Tick += new System.EventHandler(this.profileTimer_Tick);
		// 
		// graphUpdateTimer
		// 
		this.graphUpdateTimer.Interval = 1500;
		this.graphUpdateTimer.Tick += new System.EventHandler(this.graphUpdateTimer_Tick);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(792, 571);
		this.Controls.Add(this.dockingTabDataGraph);
		this.Controls.Add(this.dockTray);
		this.Controls.Add(this.dockSideBar);
		this.Controls.Add(this.statusBar);
		this.Controls.Add(this.menuBar);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MinimumSize = new System.Drawing.Size(800, 600);
		this.Name = "ControLogForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "ControLog";
		this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Blue;
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControLogForm_FormClosing);
		this.Load += new System.EventHandler(this.ControLogForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.dockingTabDataGraph)).EndInit();
		this.dockingTabDataGraph.ResumeLayout(false);
	}
        #endregion
    }
}
