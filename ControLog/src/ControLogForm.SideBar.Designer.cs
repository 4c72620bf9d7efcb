using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControLog
{
    public partial class ControLogForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Builds the profile editor, status bar and side panels; tab pages start hidden.
        /// </summary>
        private void InitializeComponentPart3()
        {
            var resources1 = new System.ComponentModel.ComponentResourceManager(typeof(ControLogForm));
            ((System.Windows.Forms.Control)(this.dockingTabPageSummary10Data)).Size = new System.Drawing.Size(500, 333);
            ((System.Windows.Forms.Control)(this.dockingTabPageSummary10Data)).TabIndex = 41;
            this.dockingTabPageSummary10Data.TabVisible = false;
            ((System.Windows.Forms.Control)(this.dockingTabPageSummary10Data)).Text = "Summary 10";
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.gridSummary10Data)).ColumnInfo = "10,1,0,0,0,85,Columns:";
            ((System.Windows.Forms.Control)(this.gridSummary10Data)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.gridSummary10Data)).Location = new System.Drawing.Point(0, 20);
            ((System.Windows.Forms.Control)(this.gridSummary10Data)).Name = "gridSummary10Data";
            ((C1.Win.C1FlexGrid.RowColCollection)(this.gridSummary10Data.Rows)).DefaultSize = 17;
            ((System.Windows.Forms.Control)(this.gridSummary10Data)).Size = new System.Drawing.Size(500, 313);
            ((System.Windows.Forms.Control)(this.gridSummary10Data)).TabIndex = 6;
            
            this.dockingTabPageProfile.CaptionVisible = true;
            ((System.Windows.Forms.Control)(this.dockingTabPageProfile)).ContextMenuStrip = this.profileContextMenuStrip;
            ((System.Windows.Forms.Control)(this.dockingTabPageProfile)).Controls.Add(this.splitContainerProfile);
            ((System.Windows.Forms.Control)(this.dockingTabPageProfile)).Location = new System.Drawing.Point(1, 24);
            ((System.Windows.Forms.Control)(this.dockingTabPageProfile)).Name = "dockingTabPageProfile";
            ((System.Windows.Forms.Control)(this.dockingTabPageProfile)).Size = new System.Drawing.Size(500, 333);
            ((System.Windows.Forms.Control)(this.dockingTabPageProfile)).TabIndex = 20;
            this.dockingTabPageProfile.TabVisible = false;
            ((System.Windows.Forms.Control)(this.dockingTabPageProfile)).Text = "Profile";
            // 
            // profileContextMenuStrip
            // 
            this.profileContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.profileNewToolStripMenuItem,
            this.profileOpenToolStripMenuItem,
            this.profileCloseToolStripMenuItem,
            this.profileSaveToolStripMenuItem,
            this.profilePrintToolStripMenuItem,
            this.profileSeperatorToolStrip1,
            this.profileInsertPointToolStripMenuItem,
            this.profileDeletePointToolStripMenuItem,
            this.profileSeperatorToolStrip2,
            this.profileRunToolStripMenuItem});
            this.profileContextMenuStrip.Name = "contextMenuStrip1";
            this.profileContextMenuStrip.Size = new System.Drawing.Size(162, 192);
            this.profileContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.profileContextMenuStrip_Opening);
            this.profileContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.profileContextMenuStrip_ItemClicked);
            // 
            // profileNewToolStripMenuItem
            // 
            this.profileNewToolStripMenuItem.Image = global::ControLog.Properties.Resources.Add16;
            this.profileNewToolStripMenuItem.Name = "profileNewToolStripMenuItem";
            this.profileNewToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.profileNewToolStripMenuItem.Text = "New";
            // 
            // profileOpenToolStripMenuItem
            // 
            this.profileOpenToolStripMenuItem.Image = global::ControLog.Properties.Resources.Open16;
            this.profileOpenToolStripMenuItem.Name = "profileOpenToolStripMenuItem";
            this.profileOpenToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.profileOpenToolStripMenuItem.Text = "Open";
            // 
            // profileCloseToolStripMenuItem
            // 
            this.profileCloseToolStripMenuItem.Image = global::ControLog.Properties.Resources.Close16;
            this.profileCloseToolStripMenuItem.Name = "profileCloseToolStripMenuItem";
            this.profileCloseToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.profileCloseToolStripMenuItem.Text = "Close";
            // 
            // profileSaveToolStripMenuItem
            // 
            this.profileSaveToolStripMenuItem.Image = global::ControLog.Properties.Resources.Save16;
            this.profileSaveToolStripMenuItem.Name = "profileSaveToolStripMenuItem";
            this.profileSaveToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.profileSaveToolStripMenuItem.Text = "Save";
            // 
            // profilePrintToolStripMenuItem
            // 
            this.profilePrintToolStripMenuItem.Image = global::ControLog.Properties.Resources.Print16;
            this.profilePrintToolStripMenuItem.Name = "profilePrintToolStripMenuItem";
            this.profilePrintToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.profilePrintToolStripMenuItem.Text = "Print";
            // 
            // profileSeperatorToolStrip1
            // 
            this.profileSeperatorToolStrip1.Name = "profileSeperatorToolStrip1";
            this.profileSeperatorToolStrip1.Size = new System.Drawing.Size(158, 6);
            // 
            // profileInsertPointToolStripMenuItem
            // 
            this.profileInsertPointToolStripMenuItem.Image = global::ControLog.Properties.Resources.Plus16;
            this.profileInsertPointToolStripMenuItem.Name = "profileInsertPointToolStripMenuItem";
            this.profileInsertPointToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.profileInsertPointToolStripMenuItem.Text = "Insert Point";
            // 
            // profileDeletePointToolStripMenuItem
            // 
            this.profileDeletePointToolStripMenuItem.Image = global::ControLog.Properties.Resources.Minus16;
            this.profileDeletePointToolStripMenuItem.Name = "profileDeletePointToolStripMenuItem";
            this.profileDeletePointToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.profileDeletePointToolStripMenuItem.Text = "Delete Point";
            // 
            // profileSeperatorToolStrip2
            // 
            this.profileSeperatorToolStrip2.Name = "profileSeperatorToolStrip2";
            this.profileSeperatorToolStrip2.Size = new System.Drawing.Size(158, 6);
            // 
            // profileRunToolStripMenuItem
            // 
            this.profileRunToolStripMenuItem.Image = global::ControLog.Properties.Resources.StartAutoProfile16;
            this.profileRunToolStripMenuItem.Name = "profileRunToolStripMenuItem";
            this.profileRunToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.profileRunToolStripMenuItem.Text = "Run Auto Profile";
            // 
            // splitContainerProfile
            // 
            this.splitContainerProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.splitContainerProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerProfile.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerProfile.IsSplitterFixed = true;
            this.splitContainerProfile.Location = new System.Drawing.Point(0, 20);
            this.splitContainerProfile.Name = "splitContainerProfile";
            this.splitContainerProfile.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerProfile.Panel1
            // 
            this.splitContainerProfile.Panel1.AutoScroll = true;
            this.splitContainerProfile.Panel1.Controls.Add(this.labelInfoProfile);
            this.splitContainerProfile.Panel1.Controls.Add(this.labelTestTemperatureUnitProfile);
            this.splitContainerProfile.Panel1.Controls.Add(this.labelTestPressureUnitProfile);
            this.splitContainerProfile.Panel1.Controls.Add(this.TestTemperatureProfile);
            this.splitContainerProfile.Panel1.Controls.Add(this.TestPressureProfile);
            this.splitContainerProfile.Panel1.Controls.Add(this.comboBoxModeProfile);
            this.splitContainerProfile.Panel1.Controls.Add(this.labelTestTemperatureProfile);
            this.splitContainerProfile.Panel1.Controls.Add(this.labelTestPressureProfile);
            this.splitContainerProfile.Panel1.Controls.Add(this.labelModeProfile);
            // 
            // splitContainerProfile.Panel2
            // 
            this.splitContainerProfile.Panel2.Controls.Add(this.gridProfileData);
            this.splitContainerProfile.Size = new System.Drawing.Size(500, 313);
            this.splitContainerProfile.SplitterDistance = 76;
            this.splitContainerProfile.TabIndex = 1;
            // 
            // labelInfoProfile
            // 
            this.labelInfoProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.labelInfoProfile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfoProfile.Location = new System.Drawing.Point(244, 2);
            this.labelInfoProfile.Name = "labelInfoProfile";
            this.labelInfoProfile.Size = new System.Drawing.Size(253, 74);
            this.labelInfoProfile.TabIndex = 120;
            this.labelInfoProfile.Text = resources1.GetString("labelInfoProfile.Text");
            // 
            // labelTestTemperatureUnitProfile
            // 
            this.labelTestTemperatureUnitProfile.AutoSize = true;
            this.labelTestTemperatureUnitProfile.BackColor = System.Drawing.Color.Transparent;
            this.labelTestTemperatureUnitProfile.Location = new System.Drawing.Point(160, 55);
            this.labelTestTemperatureUnitProfile.Name = "labelTestTemperatureUnitProfile";
            this.labelTestTemperatureUnitProfile.Size = new System.Drawing.Size(18, 13);
            this.labelTestTemperatureUnitProfile.TabIndex = 125;
            this.labelTestTemperatureUnitProfile.Text = "°C";
            // 
            // labelTestPressureUnitProfile
            // 
            this.labelTestPressureUnitProfile.AutoSize = true;
            this.labelTestPressureUnitProfile.BackColor = System.Drawing.Color.Transparent;
            this.labelTestPressureUnitProfile.Location = new System.Drawing.Point(160, 30);
            this.labelTestPressureUnitProfile.Name = "labelTestPressureUnitProfile";
            this.labelTestPressureUnitProfile.Size = new System.Drawing.Size(26, 13);
            this.labelTestPressureUnitProfile.TabIndex = 124;
            this.labelTestPressureUnitProfile.Text = "psia";
            // 
            // TestTemperatureProfile
            // 
            this.TestTemperatureProfile.DataType = typeof(double);
            this.TestTemperatureProfile.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.TestTemperatureProfile.ImagePadding = new System.Windows.Forms.Padding(0);
            this.TestTemperatureProfile.Label = this.labelTestTemperatureUnitProfile;
            this.TestTemperatureProfile.Location = new System.Drawing.Point(99, 51);
            this.TestTemperatureProfile.Name = "TestTemperatureProfile";
            this.TestTemperatureProfile.NullText = " ";
            this.TestTemperatureProfile.Size = new System.Drawing.Size(55, 18);
            this.TestTemperatureProfile.TabIndex = 123;
            this.TestTemperatureProfile.Tag = null;
            this.TestTemperatureProfile.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.TestTemperatureProfile.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // TestPressureProfile
            // 
            this.TestPressureProfile.DataType = typeof(double);
            this.TestPressureProfile.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.TestPressureProfile.ImagePadding = new System.Windows.Forms.Padding(0);
            this.TestPressureProfile.Label = this.labelTestPressureUnitProfile;
            this.TestPressureProfile.Location = new System.Drawing.Point(99, 26);
            this.TestPressureProfile.Name = "TestPressureProfile";
            this.TestPressureProfile.NullText = " ";
            this.TestPressureProfile.Size = new System.Drawing.Size(55, 18);
            this.TestPressureProfile.TabIndex = 122;
            this.TestPressureProfile.Tag = null;
            this.TestPressureProfile.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.TestPressureProfile.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // comboBoxModeProfile
            // 
            this.comboBoxModeProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModeProfile.FormattingEnabled = true;
            this.comboBoxModeProfile.Location = new System.Drawing.Point(99, 2);
            this.comboBoxModeProfile.Name = "comboBoxModeProfile";
            this.comboBoxModeProfile.Size = new System.Drawing.Size(124, 21);
            this.comboBoxModeProfile.TabIndex = 121;
            // 
            // labelTestTemperatureProfile
            // 
            this.labelTestTemperatureProfile.AutoSize = true;
            this.labelTestTemperatureProfile.BackColor = System.Drawing.Color.Transparent;
            this.labelTestTemperatureProfile.Location = new System.Drawing.Point(3, 55);
            this.labelTestTemperatureProfile.Name = "labelTestTemperatureProfile";
            this.labelTestTemperatureProfile.Size = new System.Drawing.Size(91, 13);
            this.labelTestTemperatureProfile.TabIndex = 119;
            this.labelTestTemperatureProfile.Text = "Test Temperature";
            // 
            // labelTestPressureProfile
            // 
            this.labelTestPressureProfile.AutoSize = true;
            this.labelTestPressureProfile.BackColor = System.Drawing.Color.Transparent;
            this.labelTestPressureProfile.Location = new System.Drawing.Point(3, 30);
            this.labelTestPressureProfile.Name = "labelTestPressureProfile";
            this.labelTestPressureProfile.Size = new System.Drawing.Size(72, 13);
            this.labelTestPressureProfile.TabIndex = 118;
            this.labelTestPressureProfile.Text = "Test Pressure";
            // 
            // labelModeProfile
            // 
            this.labelModeProfile.AutoSize = true;
            this.labelModeProfile.BackColor = System.Drawing.Color.Transparent;
            this.labelModeProfile.Location = new System.Drawing.Point(3, 6);
            this.labelModeProfile.Name = "labelModeProfile";
            this.labelModeProfile.Size = new System.Drawing.Size(70, 13);
            this.labelModeProfile.TabIndex = 117;
            this.labelModeProfile.Text = "Control Mode";
            // 
            // gridProfileData
            // 
            this.gridProfileData.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataOnly;
            this.gridProfileData.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridProfileData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProfileData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridProfileData.Location = new System.Drawing.Point(0, 0);
            this.gridProfileData.Name = "gridProfileData";
            this.gridProfileData.Rows.DefaultSize = 17;
            this.gridProfileData.ShowCellLabels = true;
            this.gridProfileData.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gridProfileData.Size = new System.Drawing.Size(500, 233);
            this.gridProfileData.StyleInfo = resources1.GetString("gridProfileData.StyleInfo");
            this.gridProfileData.TabIndex = 0;
            // 
            // deviceContextMenuStrip
            // 
            this.deviceContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.communicationSettingsToolStripMenuItem,
            this.closeConnectionToolStripMenuItem});
            this.deviceContextMenuStrip.Name = "dataContextMenuStrip";
            this.deviceContextMenuStrip.Size = new System.Drawing.Size(182, 48);
            this.deviceContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.deviceContextMenuStrip_ItemClicked);
            // 
            // communicationSettingsToolStripMenuItem
            // 
            this.communicationSettingsToolStripMenuItem.Image = global::ControLog.Properties.Resources.ConnectionSettings16;
            this.communicationSettingsToolStripMenuItem.Name = "communicationSettingsToolStripMenuItem";
            this.communicationSettingsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.communicationSettingsToolStripMenuItem.Text = "Connection Settings";
            // 
            // closeConnectionToolStripMenuItem
            // 
            this.closeConnectionToolStripMenuItem.Image = global::ControLog.Properties.Resources.DeleteConnection16;
            this.closeConnectionToolStripMenuItem.Name = "closeConnectionToolStripMenuItem";
            this.closeConnectionToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.closeConnectionToolStripMenuItem.Text = "Close Connection";
            // 
            // statusBar
            // 
            this.statusBar.LeftPaneItems.Add(this.statusBarMessage);
            this.statusBar.Location = new System.Drawing.Point(0, 548);
            this.statusBar.Name = "statusBar";
            this.statusBar.RightPaneItems.Add(this.autoProfileStatus);
            this.statusBar.RightPaneItems.Add(this.holdPointButton);
            this.statusBar.RightPaneItems.Add(this.nextPointButton);
            this.statusBar.RightPaneItems.Add(this.nextPhaseButton);
            this.statusBar.RightPaneItems.Add(this.profileRibbonSeparator);
            this.statusBar.RightPaneItems.Add(this.statusBarPointTime);
            this.statusBar.Size = new System.Drawing.Size(792, 23);
            // 
            // statusBarMessage
            // 
            this.statusBarMessage.Name = "statusBarMessage";
            this.statusBarMessage.SmallImage = global::ControLog.Properties.Resources.BrokenLink16;
            this.statusBarMessage.Text = "Disconnected";
            // 
            // autoProfileStatus
            // 
            this.autoProfileStatus.Name = "autoProfileStatus";
            this.autoProfileStatus.Text = "Auto Profile";
            // 
            // holdPointButton
            // 
            this.holdPointButton.Name = "holdPointButton";
            this.holdPointButton.SmallImage = global::ControLog.Properties.Resources.HoldPoint16;
            this.holdPointButton.ToolTip = "Hold the Current Point";
            this.holdPointButton.Click += new System.EventHandler(this.holdPointButton_Click);
            // 
            // nextPointButton
            // 
            this.nextPointButton.Name = "nextPointButton";
            this.nextPointButton.SmallImage = global::ControLog.Properties.Resources.NextPoint16;
            this.nextPointButton.ToolTip = "Move to the Next Point";
            this.nextPointButton.Click += new System.EventHandler(this.nextPointButton_Click);
            // 
            // nextPhaseButton
            // 
            this.nextPhaseButton.Name = "nextPhaseButton";
            this.nextPhaseButton.SmallImage = global::ControLog.Properties.Resources.NextPhase16;
            this.nextPhaseButton.ToolTip = "Move to the Next Phase";
            this.nextPhaseButton.Click += new System.EventHandler(this.nextPhaseButton_Click);
            // 
            // profileRibbonSeparator
            // 
            this.profileRibbonSeparator.Name = "profileRibbonSeparator";
            // 
            // statusBarPointTime
            // 
            this.statusBarPointTime.Name = "statusBarPointTime";
            this.statusBarPointTime.Text = "Point Time: 00:00:00:00";
            this.statusBarPointTime.ToolTip = "(dd:hh:mm:ss) Click to open system timing tab";
            this.statusBarPointTime.Click += new System.EventHandler(this.systemState_Click);
            // 
            // dockSideBar
            // 
            this.dockSideBar.AllowFloat = false;
            this.dockSideBar.AutoDockBottom = false;
            this.dockSideBar.AutoDockLeft = false;
            this.dockSideBar.AutoDockRight = false;
            this.dockSideBar.AutoDockTop = false;
            this.dockSideBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dockSideBar.Controls.Add(this.dockingTabSideBar);
            this.dockSideBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSideBar.Id = 2;
            this.dockSideBar.Location = new System.Drawing.Point(0, 27);
            this.dockSideBar.Name = "dockSideBar";
            this.dockSideBar.Size = new System.Drawing.Size(290, 521);
            // 
            // dockingTabSideBar
            // 
            this.dockingTabSideBar.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.dockingTabSideBar.CanAutoHide = true;
            this.dockingTabSideBar.CanCloseTabs = true;
            this.dockingTabSideBar.CanMoveTabs = true;
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).CausesValidation = false;
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageGeneratorParameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice1Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice2Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice3Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice4Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice5Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice6Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice7Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice8Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice9Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Controls.Add(this.dockingTabPageDevice10Parameters);
            this.dockingTabSideBar.HotTrack = true;
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Name = "dockingTabSideBar";
            this.dockingTabSideBar.SelectedTabBold = true;
            this.dockingTabSideBar.ShowCaption = true;
            this.dockingTabSideBar.ShowTabList = true;
            this.dockingTabSideBar.ShowToolTips = true;
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).Size = new System.Drawing.Size(290, 521);
            ((System.Windows.Forms.Control)(this.dockingTabSideBar)).TabIndex = 0;
            this.dockingTabSideBar.TabsSpacing = 5;
            this.dockingTabSideBar.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.dockingTabSideBar.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Black;
            this.dockingTabSideBar.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Black;
            // 
            // dockingTabPageGeneratorParameters
            // 
            this.dockingTabPageGeneratorParameters.CaptionVisible = true;
            ((System.Windows.Forms.Control)(this.dockingTabPageGeneratorParameters)).ContextMenuStrip = this.deviceContextMenuStrip;
            ((System.Windows.Forms.Control)(this.dockingTabPageGeneratorParameters)).Controls.Add(this.splitContainerGeneratorParameters);
            ((System.Windows.Forms.Control)(this.dockingTabPageGeneratorParameters)).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)(this.dockingTabPageGeneratorParameters)).Name = "dockingTabPageGeneratorParameters";
            ((System.Windows.Forms.Control)(this.dockingTabPageGeneratorParameters)).Size = new System.Drawing.Size(285, 496);
            ((System.Windows.Forms.Control)(this.dockingTabPageGeneratorParameters)).TabIndex = 0;
            this.dockingTabPageGeneratorParameters.TabVisible = false;
            ((System.Windows.Forms.Control)(this.dockingTabPageGeneratorParameters)).Text = "Generator Parameters";
            // 
            // splitContainerGeneratorParameters
            // 
            this.splitContainerGeneratorParameters.BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)(this.splitContainerGeneratorParameters)).CausesValidation = false;
            this.splitContainerGeneratorParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerGeneratorParameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerGeneratorParameters.IsSplitterFixed = true;
            this.splitContainerGeneratorParameters.Location = new System.Drawing.Point(0, 20);
            this.splitContainerGeneratorParameters.Name = "splitContainerGeneratorParameters";
            this.splitContainerGeneratorParameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerGeneratorParameters.Panel1
            // 
            ((System.Windows.Forms.Control)(this.splitContainerGeneratorParameters.Panel1)).CausesValidation = false;
            this.splitContainerGeneratorParameters.Panel1.Controls.Add(this.sizerGeneratorPanel1);
            this.splitContainerGeneratorParameters.Panel1.Controls.Add(this.labelGeneratorParameter0);
            this.splitContainerGeneratorParameters.Panel1.Controls.Add(this.labelGeneratorParameter5);
            this.splitContainerGeneratorParameters.Panel1.Controls.Add(this.labelGeneratorParameter4);
            this.splitContainerGeneratorParameters.Panel1.Controls.Add(this.labelGeneratorParameter3);
            this.splitContainerGeneratorParameters.Panel1.Controls.Add(this.labelGeneratorParameter2);
            this.splitContainerGeneratorParameters.Panel1.Controls.Add(this.labelGeneratorParameter1);
            // 
            // splitContainerGeneratorParameters.Panel2
            // 
            this.splitContainerGeneratorParameters.Panel2.AutoScroll = true;
            ((System.Windows.Forms.Control)(this.splitContainerGeneratorParameters.Panel2)).CausesValidation = false;
            this.splitContainerGeneratorParameters.Size = new System.Drawing.Size(285, 476);
            this.splitContainerGeneratorParameters.SplitterDistance = 208;
            this.splitContainerGeneratorParameters.TabIndex = 0;
            // 
            // sizerGeneratorPanel1
            // 
            ((System.Windows.Forms.Control)(this.sizerGeneratorPanel1)).Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sizerGeneratorPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.sizerGeneratorPanel1.Controls.Add(this.actualGeneratorParameter0);
            this.sizerGeneratorPanel1.Controls.Add(this.unitGeneratorParameter5);
            this.sizerGeneratorPanel1.Controls.Add(this.unitGeneratorParameter4);
            this.sizerGeneratorPanel1.Controls.Add(this.unitGeneratorParameter3);
            this.sizerGeneratorPanel1.Controls.Add(this.unitGeneratorParameter2);
            this.sizerGeneratorPanel1.Controls.Add(this.unitGeneratorParameter1);
            this.sizerGeneratorPanel1.Controls.Add(this.unitGeneratorParameter0);
            this.sizerGeneratorPanel1.Controls.Add(this.uncertaintyGeneratorParameter4);
            this.sizerGeneratorPanel1.Controls.Add(this.uncertaintyGeneratorParameter0);
            this.sizerGeneratorPanel1.Controls.Add(this.uncertaintyGeneratorParameter1);
            this.sizerGeneratorPanel1.Controls.Add(this.uncertaintyGeneratorParameter2);
            this.sizerGeneratorPanel1.Controls.Add(this.uncertaintyGeneratorParameter3);
            this.sizerGeneratorPanel1.Controls.Add(this.actualGeneratorParameter2);
            this.sizerGeneratorPanel1.Controls.Add(this.labelGeneratorParameterUncertaintyTitle);
            this.sizerGeneratorPanel1.Controls.Add(this.labelGeneratorParameterActualTitle);
            this.sizerGeneratorPanel1.Controls.Add(this.labelGeneratorParameterSetpointTitle);
            this.sizerGeneratorPanel1.Controls.Add(this.setpointGeneratorParameter3);
            this.sizerGeneratorPanel1.Controls.Add(this.setpointGeneratorParameter5);
            this.sizerGeneratorPanel1.Controls.Add(this.actualGeneratorParameter4);
            this.sizerGeneratorPanel1.Controls.Add(this.setpointGeneratorParameter4);
            this.sizerGeneratorPanel1.Controls.Add(this.setpointGeneratorParameter2);
            this.sizerGeneratorPanel1.Controls.Add(this.actualGeneratorParameter1);
            this.sizerGeneratorPanel1.Controls.Add(this.actualGeneratorParameter3);
            this.sizerGeneratorPanel1.Controls.Add(this.setpointGeneratorParameter1);
            this.sizerGeneratorPanel1.Controls.Add(this.actualGeneratorParameter5);
            this.sizerGeneratorPanel1.Controls.Add(this.setpointGeneratorParameter0);
            this.sizerGeneratorPanel1.GridDefinition = resources1.GetString("sizerGeneratorPanel1.GridDefinition");
            this.sizerGeneratorPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sizerGeneratorPanel1.Location = new System.Drawing.Point(77, 0);
            this.sizerGeneratorPanel1.Name = "sizerGeneratorPanel1";
            this.sizerGeneratorPanel1.Size = new System.Drawing.Size(205, 212);
            this.sizerGeneratorPanel1.TabIndex = 3;
            this.sizerGeneratorPanel1.TabStop = false;
            // 
            // actualGeneratorParameter0
            // 
            this.actualGeneratorParameter0.DataType = typeof(double);
            this.actualGeneratorParameter0.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.actualGeneratorParameter0.ImagePadding = new System.Windows.Forms.Padding(0);
            this.actualGeneratorParameter0.Location = new System.Drawing.Point(63, 29);
            this.actualGeneratorParameter0.Name = "actualGeneratorParameter0";
            this.actualGeneratorParameter0.NullText = " ";
            this.actualGeneratorParameter0.ReadOnly = true;
            this.actualGeneratorParameter0.Size = new System.Drawing.Size(55, 18);
            this.actualGeneratorParameter0.TabIndex = 112;
            this.actualGeneratorParameter0.Tag = null;
            this.actualGeneratorParameter0.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.actualGeneratorParameter0.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // unitGeneratorParameter5
            // 
            this.unitGeneratorParameter5.BackColor = System.Drawing.Color.Transparent;
            this.unitGeneratorParameter5.Location = new System.Drawing.Point(122, 181);
            this.unitGeneratorParameter5.Name = "unitGeneratorParameter5";
            this.unitGeneratorParameter5.Size = new System.Drawing.Size(40, 27);
            this.unitGeneratorParameter5.TabIndex = 111;
            this.unitGeneratorParameter5.Text = "Unit";
            // 
            // unitGeneratorParameter4
            // 
            this.unitGeneratorParameter4.BackColor = System.Drawing.Color.Transparent;
            this.unitGeneratorParameter4.Location = new System.Drawing.Point(166, 151);
            this.unitGeneratorParameter4.Name = "unitGeneratorParameter4";
            this.unitGeneratorParameter4.Size = new System.Drawing.Size(35, 26);
            this.unitGeneratorParameter4.TabIndex = 110;
            this.unitGeneratorParameter4.Text = "Unit";
            // 
            // unitGeneratorParameter3
            // 
            this.unitGeneratorParameter3.BackColor = System.Drawing.Color.Transparent;
            this.unitGeneratorParameter3.Location = new System.Drawing.Point(166, 120);
            this.unitGeneratorParameter3.Name = "unitGeneratorParameter3";
            this.unitGeneratorParameter3.Size = new System.Drawing.Size(35, 27);
            this.unitGeneratorParameter3.TabIndex = 109;
            this.unitGeneratorParameter3.Text = "Unit";
            // 
            // unitGeneratorParameter2
            // 
            this.unitGeneratorParameter2.BackColor = System.Drawing.Color.Transparent;
            this.unitGeneratorParameter2.Location = new System.Drawing.Point(166, 89);
            this.unitGeneratorParameter2.Name = "unitGeneratorParameter2";
            this.unitGeneratorParameter2.Size = new System.Drawing.Size(35, 27);
            this.unitGeneratorParameter2.TabIndex = 108;
            this.unitGeneratorParameter2.Text = "Unit";
            // 
            // unitGeneratorParameter1
            // 
            this.unitGeneratorParameter1.BackColor = System.Drawing.Color.Transparent;
            this.unitGeneratorParameter1.Location = new System.Drawing.Point(166, 59);
            this.unitGeneratorParameter1.Name = "unitGeneratorParameter1";
            this.unitGeneratorParameter1.Size = new System.Drawing.Size(35, 26);
            this.unitGeneratorParameter1.TabIndex = 107;
            this.unitGeneratorParameter1.Text = "Unit";
            // 
            // unitGeneratorParameter0
            // 
            this.unitGeneratorParameter0.BackColor = System.Drawing.Color.Transparent;
            this.unitGeneratorParameter0.Location = new System.Drawing.Point(166, 29);
            this.unitGeneratorParameter0.Name = "unitGeneratorParameter0";
            this.unitGeneratorParameter0.Size = new System.Drawing.Size(35, 26);
            this.unitGeneratorParameter0.TabIndex = 106;
            this.unitGeneratorParameter0.Text = "Unit";
            // 
            // uncertaintyGeneratorParameter4
            // 
            this.uncertaintyGeneratorParameter4.DataType = typeof(double);
            this.uncertaintyGeneratorParameter4.ImagePadding = new System.Windows.Forms.Padding(0);
            this.uncertaintyGeneratorParameter4.Location = new System.Drawing.Point(122, 151);
            this.uncertaintyGeneratorParameter4.Name = "uncertaintyGeneratorParameter4";
            this.uncertaintyGeneratorParameter4.Size = new System.Drawing.Size(40, 18);
            this.uncertaintyGeneratorParameter4.TabIndex = 17;
            this.uncertaintyGeneratorParameter4.TabStop = false;
            this.uncertaintyGeneratorParameter4.Tag = null;
            this.uncertaintyGeneratorParameter4.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.uncertaintyGeneratorParameter4.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // uncertaintyGeneratorParameter0
            // 
            this.uncertaintyGeneratorParameter0.DataType = typeof(double);
            this.uncertaintyGeneratorParameter0.ImagePadding = new System.Windows.Forms.Padding(0);
            this.uncertaintyGeneratorParameter0.Location = new System.Drawing.Point(122, 29);
            this.uncertaintyGeneratorParameter0.Name = "uncertaintyGeneratorParameter0";
            this.uncertaintyGeneratorParameter0.Size = new System.Drawing.Size(40, 18);
            this.uncertaintyGeneratorParameter0.TabIndex = 13;
            this.uncertaintyGeneratorParameter0.TabStop = false;
            this.uncertaintyGeneratorParameter0.Tag = null;
            this.uncertaintyGeneratorParameter0.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.uncertaintyGeneratorParameter0.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // uncertaintyGeneratorParameter1
            // 
            this.uncertaintyGeneratorParameter1.DataType = typeof(double);
            this.uncertaintyGeneratorParameter1.ImagePadding = new System.Windows.Forms.Padding(0);
            this.uncertaintyGeneratorParameter1.Location = new System.Drawing.Point(122, 59);
            this.uncertaintyGeneratorParameter1.Name = "uncertaintyGeneratorParameter1";
            this.uncertaintyGeneratorParameter1.Size = new System.Drawing.Size(40, 18);
            this.uncertaintyGeneratorParameter1.TabIndex = 14;
            this.uncertaintyGeneratorParameter1.TabStop = false;
            this.uncertaintyGeneratorParameter1.Tag = null;
            this.uncertaintyGeneratorParameter1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.uncertaintyGeneratorParameter1.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // uncertaintyGeneratorParameter2
            // 
            this.uncertaintyGeneratorParameter2.DataType = typeof(double);
            this.uncertaintyGeneratorParameter2.ImagePadding = new System.Windows.Forms.Padding(0);
            this.uncertaintyGeneratorParameter2.Location = new System.Drawing.Point(122, 89);
            this.uncertaintyGeneratorParameter2.Name = "uncertaintyGeneratorParameter2";
            this.uncertaintyGeneratorParameter2.Size = new System.Drawing.Size(40, 18);
            this.uncertaintyGeneratorParameter2.TabIndex = 15;
            this.uncertaintyGeneratorParameter2.TabStop = false;
            this.uncertaintyGeneratorParameter2.Tag = null;
            this.uncertaintyGeneratorParameter2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.uncertaintyGeneratorParameter2.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // uncertaintyGeneratorParameter3
            // 
            this.uncertaintyGeneratorParameter3.DataType = typeof(double);
            this.uncertaintyGeneratorParameter3.ImagePadding = new System.Windows.Forms.Padding(0);
            this.uncertaintyGeneratorParameter3.Location = new System.Drawing.Point(122, 120);
            this.uncertaintyGeneratorParameter3.Name = "uncertaintyGeneratorParameter3";
            this.uncertaintyGeneratorParameter3.Size = new System.Drawing.Size(40, 18);
            this.uncertaintyGeneratorParameter3.TabIndex = 16;
            this.uncertaintyGeneratorParameter3.TabStop = false;
            this.uncertaintyGeneratorParameter3.Tag = null;
            this.uncertaintyGeneratorParameter3.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.uncertaintyGeneratorParameter3.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // actualGeneratorParameter2
            // 
            this.actualGeneratorParameter2.DataType = typeof(double);
            this.actualGeneratorParameter2.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.actualGeneratorParameter2.ImagePadding = new System.Windows.Forms.Padding(0);
            this.actualGeneratorParameter2.Location = new System.Drawing.Point(63, 89);
            this.actualGeneratorParameter2.Name = "actualGeneratorParameter2";
            this.actualGeneratorParameter2.NullText = " ";
            this.actualGeneratorParameter2.ReadOnly = true;
            this.actualGeneratorParameter2.Size = new System.Drawing.Size(55, 18);
            this.actualGeneratorParameter2.TabIndex = 9;
            this.actualGeneratorParameter2.Tag = null;
            this.actualGeneratorParameter2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.actualGeneratorParameter2.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // labelGeneratorParameterUncertaintyTitle
            // 
            this.labelGeneratorParameterUncertaintyTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameterUncertaintyTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneratorParameterUncertaintyTitle.Location = new System.Drawing.Point(122, 4);
            this.labelGeneratorParameterUncertaintyTitle.Name = "labelGeneratorParameterUncertaintyTitle";
            this.labelGeneratorParameterUncertaintyTitle.Size = new System.Drawing.Size(40, 21);
            this.labelGeneratorParameterUncertaintyTitle.TabIndex = 82;
            this.labelGeneratorParameterUncertaintyTitle.Text = "U";
            this.labelGeneratorParameterUncertaintyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelGeneratorParameterActualTitle
            // 
            this.labelGeneratorParameterActualTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameterActualTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneratorParameterActualTitle.Location = new System.Drawing.Point(63, 4);
            this.labelGeneratorParameterActualTitle.Name = "labelGeneratorParameterActualTitle";
            this.labelGeneratorParameterActualTitle.Size = new System.Drawing.Size(55, 21);
            this.labelGeneratorParameterActualTitle.TabIndex = 80;
            this.labelGeneratorParameterActualTitle.Text = "Actual";
            this.labelGeneratorParameterActualTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelGeneratorParameterSetpointTitle
            // 
            this.labelGeneratorParameterSetpointTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameterSetpointTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneratorParameterSetpointTitle.Location = new System.Drawing.Point(4, 4);
            this.labelGeneratorParameterSetpointTitle.Name = "labelGeneratorParameterSetpointTitle";
            this.labelGeneratorParameterSetpointTitle.Size = new System.Drawing.Size(55, 21);
            this.labelGeneratorParameterSetpointTitle.TabIndex = 81;
            this.labelGeneratorParameterSetpointTitle.Text = "Setpoint";
            this.labelGeneratorParameterSetpointTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // setpointGeneratorParameter3
            // 
            this.setpointGeneratorParameter3.DataType = typeof(double);
            this.setpointGeneratorParameter3.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.setpointGeneratorParameter3.GapHeight = -23;
            this.setpointGeneratorParameter3.ImagePadding = new System.Windows.Forms.Padding(0);
            this.setpointGeneratorParameter3.Location = new System.Drawing.Point(4, 120);
            this.setpointGeneratorParameter3.Name = "setpointGeneratorParameter3";
            this.setpointGeneratorParameter3.Size = new System.Drawing.Size(55, 18);
            this.setpointGeneratorParameter3.TabIndex = 4;
            this.setpointGeneratorParameter3.Tag = null;
            this.setpointGeneratorParameter3.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.setpointGeneratorParameter3.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // setpointGeneratorParameter5
            // 
            this.setpointGeneratorParameter5.DataType = typeof(double);
            this.setpointGeneratorParameter5.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.setpointGeneratorParameter5.GapHeight = -23;
            this.setpointGeneratorParameter5.ImagePadding = new System.Windows.Forms.Padding(0);
            this.setpointGeneratorParameter5.Location = new System.Drawing.Point(4, 181);
            this.setpointGeneratorParameter5.Name = "setpointGeneratorParameter5";
            this.setpointGeneratorParameter5.Size = new System.Drawing.Size(55, 18);
            this.setpointGeneratorParameter5.TabIndex = 6;
            this.setpointGeneratorParameter5.Tag = null;
            this.setpointGeneratorParameter5.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.setpointGeneratorParameter5.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // actualGeneratorParameter4
            // 
            this.actualGeneratorParameter4.DataType = typeof(double);
            this.actualGeneratorParameter4.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.actualGeneratorParameter4.ImagePadding = new System.Windows.Forms.Padding(0);
            this.actualGeneratorParameter4.Location = new System.Drawing.Point(63, 151);
            this.actualGeneratorParameter4.Name = "actualGeneratorParameter4";
            this.actualGeneratorParameter4.NullText = " ";
            this.actualGeneratorParameter4.ReadOnly = true;
            this.actualGeneratorParameter4.Size = new System.Drawing.Size(55, 18);
            this.actualGeneratorParameter4.TabIndex = 11;
            this.actualGeneratorParameter4.Tag = null;
            this.actualGeneratorParameter4.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.actualGeneratorParameter4.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // setpointGeneratorParameter4
            // 
            this.setpointGeneratorParameter4.DataType = typeof(double);
            this.setpointGeneratorParameter4.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.setpointGeneratorParameter4.GapHeight = -23;
            this.setpointGeneratorParameter4.ImagePadding = new System.Windows.Forms.Padding(0);
            this.setpointGeneratorParameter4.Location = new System.Drawing.Point(4, 151);
            this.setpointGeneratorParameter4.Name = "setpointGeneratorParameter4";
            this.setpointGeneratorParameter4.Size = new System.Drawing.Size(55, 18);
            this.setpointGeneratorParameter4.TabIndex = 5;
            this.setpointGeneratorParameter4.Tag = null;
            this.setpointGeneratorParameter4.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.setpointGeneratorParameter4.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // setpointGeneratorParameter2
            // 
            this.setpointGeneratorParameter2.DataType = typeof(double);
            this.setpointGeneratorParameter2.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.setpointGeneratorParameter2.GapHeight = -23;
            this.setpointGeneratorParameter2.ImagePadding = new System.Windows.Forms.Padding(0);
            this.setpointGeneratorParameter2.Location = new System.Drawing.Point(4, 89);
            this.setpointGeneratorParameter2.Name = "setpointGeneratorParameter2";
            this.setpointGeneratorParameter2.Size = new System.Drawing.Size(55, 18);
            this.setpointGeneratorParameter2.TabIndex = 3;
            this.setpointGeneratorParameter2.Tag = null;
            this.setpointGeneratorParameter2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.setpointGeneratorParameter2.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // actualGeneratorParameter1
            // 
            this.actualGeneratorParameter1.DataType = typeof(double);
            this.actualGeneratorParameter1.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.actualGeneratorParameter1.ImagePadding = new System.Windows.Forms.Padding(0);
            this.actualGeneratorParameter1.Location = new System.Drawing.Point(63, 59);
            this.actualGeneratorParameter1.Name = "actualGeneratorParameter1";
            this.actualGeneratorParameter1.NullText = " ";
            this.actualGeneratorParameter1.ReadOnly = true;
            this.actualGeneratorParameter1.Size = new System.Drawing.Size(55, 18);
            this.actualGeneratorParameter1.TabIndex = 8;
            this.actualGeneratorParameter1.Tag = null;
            this.actualGeneratorParameter1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.actualGeneratorParameter1.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // actualGeneratorParameter3
            // 
            this.actualGeneratorParameter3.DataType = typeof(double);
            this.actualGeneratorParameter3.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.actualGeneratorParameter3.ImagePadding = new System.Windows.Forms.Padding(0);
            this.actualGeneratorParameter3.Location = new System.Drawing.Point(63, 120);
            this.actualGeneratorParameter3.Name = "actualGeneratorParameter3";
            this.actualGeneratorParameter3.NullText = " ";
            this.actualGeneratorParameter3.ReadOnly = true;
            this.actualGeneratorParameter3.Size = new System.Drawing.Size(55, 18);
            this.actualGeneratorParameter3.TabIndex = 10;
            this.actualGeneratorParameter3.Tag = null;
            this.actualGeneratorParameter3.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.actualGeneratorParameter3.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // setpointGeneratorParameter1
            // 
            this.setpointGeneratorParameter1.DataType = typeof(double);
            this.setpointGeneratorParameter1.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.setpointGeneratorParameter1.GapHeight = -23;
            this.setpointGeneratorParameter1.ImagePadding = new System.Windows.Forms.Padding(0);
            this.setpointGeneratorParameter1.Location = new System.Drawing.Point(4, 59);
            this.setpointGeneratorParameter1.Name = "setpointGeneratorParameter1";
            this.setpointGeneratorParameter1.Size = new System.Drawing.Size(55, 18);
            this.setpointGeneratorParameter1.TabIndex = 2;
            this.setpointGeneratorParameter1.Tag = null;
            this.setpointGeneratorParameter1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.setpointGeneratorParameter1.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // actualGeneratorParameter5
            // 
            this.actualGeneratorParameter5.DataType = typeof(double);
            this.actualGeneratorParameter5.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.actualGeneratorParameter5.ImagePadding = new System.Windows.Forms.Padding(0);
            this.actualGeneratorParameter5.Location = new System.Drawing.Point(63, 181);
            this.actualGeneratorParameter5.Name = "actualGeneratorParameter5";
            this.actualGeneratorParameter5.NullText = " ";
            this.actualGeneratorParameter5.ReadOnly = true;
            this.actualGeneratorParameter5.Size = new System.Drawing.Size(55, 18);
            this.actualGeneratorParameter5.TabIndex = 12;
            this.actualGeneratorParameter5.Tag = null;
            this.actualGeneratorParameter5.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.actualGeneratorParameter5.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // setpointGeneratorParameter0
            // 
            this.setpointGeneratorParameter0.DataType = typeof(double);
            this.setpointGeneratorParameter0.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.setpointGeneratorParameter0.GapHeight = -23;
            this.setpointGeneratorParameter0.ImagePadding = new System.Windows.Forms.Padding(0);
            this.setpointGeneratorParameter0.Location = new System.Drawing.Point(4, 29);
            this.setpointGeneratorParameter0.Name = "setpointGeneratorParameter0";
            this.setpointGeneratorParameter0.Size = new System.Drawing.Size(55, 18);
            this.setpointGeneratorParameter0.TabIndex = 1;
            this.setpointGeneratorParameter0.Tag = null;
            this.setpointGeneratorParameter0.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.setpointGeneratorParameter0.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // labelGeneratorParameter0
            // 
            this.labelGeneratorParameter0.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameter0.Location = new System.Drawing.Point(2, 29);
            this.labelGeneratorParameter0.Name = "labelGeneratorParameter0";
            this.labelGeneratorParameter0.Size = new System.Drawing.Size(70, 30);
            this.labelGeneratorParameter0.TabIndex = 99;
            this.labelGeneratorParameter0.Text = "Current Known";
            this.labelGeneratorParameter0.Visible = false;
            // 
            // labelGeneratorParameter5
            // 
            this.labelGeneratorParameter5.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameter5.Location = new System.Drawing.Point(2, 181);
            this.labelGeneratorParameter5.Name = "labelGeneratorParameter5";
            this.labelGeneratorParameter5.Size = new System.Drawing.Size(70, 30);
            this.labelGeneratorParameter5.TabIndex = 86;
            this.labelGeneratorParameter5.Text = "Setpoint 5 Item";
            this.labelGeneratorParameter5.Visible = false;
            // 
            // labelGeneratorParameter4
            // 
            this.labelGeneratorParameter4.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameter4.Location = new System.Drawing.Point(2, 151);
            this.labelGeneratorParameter4.Name = "labelGeneratorParameter4";
            this.labelGeneratorParameter4.Size = new System.Drawing.Size(70, 30);
            this.labelGeneratorParameter4.TabIndex = 85;
            this.labelGeneratorParameter4.Text = "Setpoint 4 Item";
            this.labelGeneratorParameter4.Visible = false;
            // 
            // labelGeneratorParameter3
            // 
            this.labelGeneratorParameter3.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameter3.Location = new System.Drawing.Point(2, 120);
            this.labelGeneratorParameter3.Name = "labelGeneratorParameter3";
            this.labelGeneratorParameter3.Size = new System.Drawing.Size(70, 30);
            this.labelGeneratorParameter3.TabIndex = 84;
            this.labelGeneratorParameter3.Text = "Setpoint 3 Item";
            this.labelGeneratorParameter3.Visible = false;
            // 
            // labelGeneratorParameter2
            // 
            this.labelGeneratorParameter2.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameter2.Location = new System.Drawing.Point(2, 89);
            this.labelGeneratorParameter2.Name = "labelGeneratorParameter2";
            this.labelGeneratorParameter2.Size = new System.Drawing.Size(70, 30);
            this.labelGeneratorParameter2.TabIndex = 83;
            this.labelGeneratorParameter2.Text = "Setpoint 2 Item";
            this.labelGeneratorParameter2.Visible = false;
            // 
            // labelGeneratorParameter1
            // 
            this.labelGeneratorParameter1.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneratorParameter1.Location = new System.Drawing.Point(2, 59);
            this.labelGeneratorParameter1.Name = "labelGeneratorParameter1";
            this.labelGeneratorParameter1.Size = new System.Drawing.Size(70, 30);
            this.labelGeneratorParameter1.TabIndex = 77;
            this.labelGeneratorParameter1.Text = "Setpoint 1 Item";
            this.labelGeneratorParameter1.Visible = false;
            // 
            // dockingTabPageDevice1Parameters
            // 
            this.dockingTabPageDevice1Parameters.CaptionVisible = true;
            ((System.Windows.Forms.Control)(this.dockingTabPageDevice1Parameters)).ContextMenuStrip = this.deviceContextMenuStrip;
            ((System.Windows.Forms.Control)(this.dockingTabPageDevice1Parameters)).Controls.Add(this.splitContainerDevice1Parameters);
            ((System.Windows.Forms.Control)(this.dockingTabPageDevice1Parameters)).Location = new System.Drawing.Point(1, 1);
            ((System.Windows.Forms.Control)(this.dockingTabPageDevice1Parameters)).Name = "dockingTabPageDevice1Parameters";
            ((System.Windows.Forms.Control)(this.dockingTabPageDevice1Parameters)).Size = new System.Drawing.Size(285, 496);
            ((System.Windows.Forms.Control)(this.dockingTabPageDevice1Parameters)).TabIndex = 1;
            this.dockingTabPageDevice1Parameters.TabVisible = false;
            ((System.Windows.Forms.Control)(this.dockingTabPageDevice1Parameters)).Text = "Device 1 Parameters";
            // 
            // splitContainerDevice1Parameters
            // 
            this.splitContainerDevice1Parameters.BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)(this.splitContainerDevice1Parameters)).CausesValidation = false;
            this.splitContainerDevice1Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDevice1Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerDevice1Parameters.IsSplitterFixed = true;
            this.splitContainerDevice1Parameters.Location = new System.Drawing.Point(0, 20);
            this.splitContainerDevice1Parameters.Name = "splitContainerDevice1Parameters";
            this.splitContainerDevice1Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDevice1Parameters.Panel1
            // 
            ((System.Windows.Forms.Control)(this.splitContainerDevice1Parameters.Panel1)).CausesValidation = false;
            this.splitContainerDevice1Parameters.Panel1.Controls.Add(this.sizerDevice1Panel1);
            // 
            // splitContainerDevice1Parameters.Panel2
            // 
            this.splitContainerDevice1Parameters.Panel2.AutoScroll = true;
            ((System.Windows.Forms.Control)(this.splitContainerDevice1Parameters.Panel2)).CausesValidation = false;
            this.splitContainerDevice1Parameters.Size = new System.Drawing.Size(285, 476);
            this.splitContainerDevice1Parameters.SplitterDistance = 30;
            this.splitContainerDevice1Parameters.SplitterWidth = 1;
            this.splitContainerDevice1Parameters.TabIndex = 1;
            // 
            // sizerDevice1Panel1
            // 
            ((System.Windows.Forms.Control)(this.sizerDevice1Panel1)).Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sizerDevice1Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.sizerDevice1Panel1.Controls.Add(this.labelDevice1ParameterActualTitle);
            this.sizerDevice1Panel1.GridDefinition = "72.4137931034483:False:False;\t26.8292682926829:False:False;26.8292682926829:False" +
                ":False;19.5121951219512:False:False;17.0731707317073:False:True;";
            this.sizerDevice1Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sizerDevice1Panel1.Location = new System.Drawing.Point(77, 0);
            this.sizerDevice1Panel1.Name = "sizerDevice1Panel1";
            this.sizerDevice1Panel1.Size = new System.Drawing.Size(205, 29);
            this.sizerDevice1Panel1.TabIndex = 3;
            this.sizerDevice1Panel1.TabStop = false;
            // 
            // labelDevice1ParameterActualTitle
            // 
            this.labelDevice1ParameterActualTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelDevice1ParameterActualTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
