using GPIB_DeviceLibrary;
using DeviceInterfaceLibrary;
using SerialDeviceLibrary;
using ManualDeviceLibrary;
using HumidityEngineLibrary;
using Generator3900Library;
using AnalogDeviceLibrary;
using C1.Win.C1Chart;
using C1.Win.C1Command;
using ControLog.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using System.Text;
using Microsoft.Win32;
using C1.Win.C1SuperTooltip;
using System.Net.Mail;
using System.Net.Mime;
using System.Security.Cryptography.X509Certificates;

namespace ControLog
{
    /// <summary>
    /// Main Form Class that inherits from System.Windows.Forms.Form
    /// Monitors and Controls the generator system and logs data.
    /// GPIB communication over International Electrotechnical Commission (IEC) bus, a.k.a IEEE-488, IEEE488 or GPIB.
    /// </summary>
    public partial class ControLogForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region InitializeComponent

        /// <summary>
        /// Initialize Form Components part 2
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControLogForm));
            #region Graph 1 Initialization
            this.graph1.Location = new System.Drawing.Point(0, 20);
            this.graph1.Name = "graph1";
            this.graph1.PropBag = resources.GetString("graph1.PropBag");
            this.graph1.Size = new System.Drawing.Size(500, 313);
            this.graph1.TabIndex = 1;
            this.graph1.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 2 Initialization
            this.dockingTabPageGraph2.CaptionVisible = true;
            this.dockingTabPageGraph2.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph2.Controls.Add(this.graph2);
            this.dockingTabPageGraph2.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph2.Name = "dockingTabPageGraph2";
            this.dockingTabPageGraph2.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph2.TabIndex = 7;
            this.dockingTabPageGraph2.TabVisible = false;
            this.dockingTabPageGraph2.Text = "Graph 2";
            this.graph2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph2.Location = new System.Drawing.Point(0, 20);
            this.graph2.Name = "graph2";
            this.graph2.PropBag = resources.GetString("graph2.PropBag");
            this.graph2.Size = new System.Drawing.Size(500, 313);
            this.graph2.TabIndex = 1;
            this.graph2.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 3 Initialization
            this.dockingTabPageGraph3.CaptionVisible = true;
            this.dockingTabPageGraph3.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph3.Controls.Add(this.graph3);
            this.dockingTabPageGraph3.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph3.Name = "dockingTabPageGraph3";
            this.dockingTabPageGraph3.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph3.TabIndex = 10;
            this.dockingTabPageGraph3.TabVisible = false;
            this.dockingTabPageGraph3.Text = "Graph 3";
            this.graph3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph3.Location = new System.Drawing.Point(0, 20);
            this.graph3.Name = "graph3";
            this.graph3.PropBag = resources.GetString("graph3.PropBag");
            this.graph3.Size = new System.Drawing.Size(500, 313);
            this.graph3.TabIndex = 0;
            this.graph3.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 4 Initialization
            this.dockingTabPageGraph4.CaptionVisible = true;
            this.dockingTabPageGraph4.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph4.Controls.Add(this.graph4);
            this.dockingTabPageGraph4.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph4.Name = "dockingTabPageGraph4";
            this.dockingTabPageGraph4.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph4.TabIndex = 11;
            this.dockingTabPageGraph4.TabVisible = false;
            this.dockingTabPageGraph4.Text = "Graph 4";
            this.graph4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph4.Location = new System.Drawing.Point(0, 20);
            this.graph4.Name = "graph4";
            this.graph4.PropBag = resources.GetString("graph4.PropBag");
            this.graph4.Size = new System.Drawing.Size(500, 313);
            this.graph4.TabIndex = 1;
            this.graph4.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 5 Initialization
            this.dockingTabPageGraph5.CaptionVisible = true;
            this.dockingTabPageGraph5.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph5.Controls.Add(this.graph5);
            this.dockingTabPageGraph5.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph5.Name = "dockingTabPageGraph5";
            this.dockingTabPageGraph5.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph5.TabIndex = 12;
            this.dockingTabPageGraph5.TabVisible = false;
            this.dockingTabPageGraph5.Text = "Graph 5";
            this.graph5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph5.Location = new System.Drawing.Point(0, 20);
            this.graph5.Name = "graph5";
            this.graph5.PropBag = resources.GetString("graph5.PropBag");
            this.graph5.Size = new System.Drawing.Size(500, 313);
            this.graph5.TabIndex = 1;
            this.graph5.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 6 Initialization
            this.dockingTabPageGraph6.CaptionVisible = true;
            this.dockingTabPageGraph6.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph6.Controls.Add(this.graph6);
            this.dockingTabPageGraph6.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph6.Name = "dockingTabPageGraph6";
            this.dockingTabPageGraph6.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph6.TabIndex = 21;
            this.dockingTabPageGraph6.TabVisible = false;
            this.dockingTabPageGraph6.Text = "Graph 6";
            this.graph6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph6.Location = new System.Drawing.Point(0, 20);
            this.graph6.Name = "graph6";
            this.graph6.PropBag = resources.GetString("graph6.PropBag");
            this.graph6.Size = new System.Drawing.Size(500, 313);
            this.graph6.TabIndex = 2;
            this.graph6.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 7 Initialization
            this.dockingTabPageGraph7.CaptionVisible = true;
            this.dockingTabPageGraph7.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph7.Controls.Add(this.graph7);
            this.dockingTabPageGraph7.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph7.Name = "dockingTabPageGraph7";
            this.dockingTabPageGraph7.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph7.TabIndex = 22;
            this.dockingTabPageGraph7.TabVisible = false;
            this.dockingTabPageGraph7.Text = "Graph 7";
            this.graph7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph7.Location = new System.Drawing.Point(0, 20);
            this.graph7.Name = "graph7";
            this.graph7.PropBag = resources.GetString("graph7.PropBag");
            this.graph7.Size = new System.Drawing.Size(500, 313);
            this.graph7.TabIndex = 3;
            this.graph7.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 8 Initialization
            this.dockingTabPageGraph8.CaptionVisible = true;
            this.dockingTabPageGraph8.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph8.Controls.Add(this.graph8);
            this.dockingTabPageGraph8.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph8.Name = "dockingTabPageGraph8";
            this.dockingTabPageGraph8.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph8.TabIndex = 23;
            this.dockingTabPageGraph8.TabVisible = false;
            this.dockingTabPageGraph8.Text = "Graph 8";
            this.graph8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph8.Location = new System.Drawing.Point(0, 20);
            this.graph8.Name = "graph8";
            this.graph8.PropBag = resources.GetString("graph8.PropBag");
            this.graph8.Size = new System.Drawing.Size(500, 313);
            this.graph8.TabIndex = 4;
            this.graph8.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 9 Initialization
            this.dockingTabPageGraph9.CaptionVisible = true;
            this.dockingTabPageGraph9.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph9.Controls.Add(this.graph9);
            this.dockingTabPageGraph9.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph9.Name = "dockingTabPageGraph9";
            this.dockingTabPageGraph9.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph9.TabIndex = 24;
            this.dockingTabPageGraph9.TabVisible = false;
            this.dockingTabPageGraph9.Text = "Graph 9";
            this.graph9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph9.Location = new System.Drawing.Point(0, 20);
            this.graph9.Name = "graph9";
            this.graph9.PropBag = resources.GetString("graph9.PropBag");
            this.graph9.Size = new System.Drawing.Size(500, 313);
            this.graph9.TabIndex = 4;
            this.graph9.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Graph 10 Initialization
            this.dockingTabPageGraph10.CaptionVisible = true;
            this.dockingTabPageGraph10.ContextMenuStrip = this.graphContextMenuStrip;
            this.dockingTabPageGraph10.Controls.Add(this.graph10);
            this.dockingTabPageGraph10.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGraph10.Name = "dockingTabPageGraph10";
            this.dockingTabPageGraph10.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGraph10.TabIndex = 25;
            this.dockingTabPageGraph10.TabVisible = false;
            this.dockingTabPageGraph10.Text = "Graph 10";
            this.graph10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.graph10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph10.Location = new System.Drawing.Point(0, 20);
            this.graph10.Name = "graph10";
            this.graph10.PropBag = resources.GetString("graph10.PropBag");
            this.graph10.Size = new System.Drawing.Size(500, 313);
            this.graph10.TabIndex = 4;
            this.graph10.DoubleClick += new System.EventHandler(this.graph_DoubleClick);
            #endregion
            #region Generator Data Grid Initialization
            this.dockingTabPageGeneratorData.CaptionVisible = true;
            this.dockingTabPageGeneratorData.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageGeneratorData.Controls.Add(this.gridGeneratorData);
            this.dockingTabPageGeneratorData.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageGeneratorData.Name = "dockingTabPageGeneratorData";
            this.dockingTabPageGeneratorData.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageGeneratorData.TabIndex = 0;
            this.dockingTabPageGeneratorData.TabVisible = false;
            this.dockingTabPageGeneratorData.Text = "Generator Data";
            #region Data Context Menu Strip Initialization
            this.dataContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataOpenToolStripMenuItem,
            this.dataCreateSummaryToolStripMenuItem,
            this.dataRecordDataPointToolStripMenuItem,
            this.dataDeleteToolStripMenuItem,
            this.dataClearToolStripMenuItem,
            this.dataSaveToolStripMenuItem,
            this.dataPrintToolStripMenuItem,
            this.dataToolStripSeparator1,
            this.dataCopyToolStripMenuItem,
            this.dataSelectAllToolStripMenuItem,
            this.dataToolStripSeparator2,
            this.dataStorageIntervalToolStripMenuItem});
            this.dataContextMenuStrip.Name = "dataContextMenuStrip";
            this.dataContextMenuStrip.Size = new System.Drawing.Size(196, 236);
            this.dataContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.dataContextMenuStrip_Opening);
            this.dataContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.dataContextMenuStrip_ItemClicked);
            // 
            // dataOpenToolStripMenuItem
            // 
            this.dataOpenToolStripMenuItem.Image = ControLog.Properties.Resources.Open16;
            this.dataOpenToolStripMenuItem.Name = "dataOpenToolStripMenuItem";
            this.dataOpenToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataOpenToolStripMenuItem.Text = "Open";
            // 
            // dataCreateSummaryToolStripMenuItem
            // 
            this.dataCreateSummaryToolStripMenuItem.Image = ControLog.Properties.Resources.Add16;
            this.dataCreateSummaryToolStripMenuItem.Name = "dataCreateSummaryToolStripMenuItem";
            this.dataCreateSummaryToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataCreateSummaryToolStripMenuItem.Text = "Create Data Summary";
            // 
            // dataRecordDataPointToolStripMenuItem
            // 
            this.dataRecordDataPointToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataDataPointSettingsToolStripMenuItem,
            this.dataTakeDataPointToolStripMenuItem});
            this.dataRecordDataPointToolStripMenuItem.Image = ControLog.Properties.Resources.RecordPoint16;
            this.dataRecordDataPointToolStripMenuItem.Name = "dataRecordDataPointToolStripMenuItem";
            this.dataRecordDataPointToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataRecordDataPointToolStripMenuItem.Text = "Record Data Point";
            // 
            // dataDataPointSettingsToolStripMenuItem
            // 
            this.dataDataPointSettingsToolStripMenuItem.Name = "dataDataPointSettingsToolStripMenuItem";
            this.dataDataPointSettingsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.dataDataPointSettingsToolStripMenuItem.Text = "Settings";
            this.dataDataPointSettingsToolStripMenuItem.Click += new System.EventHandler(this.dataRecordDataPointToolStripMenuItem_Click);
            // 
            // dataTakeDataPointToolStripMenuItem
            // 
            this.dataTakeDataPointToolStripMenuItem.Name = "dataTakeDataPointToolStripMenuItem";
            this.dataTakeDataPointToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.dataTakeDataPointToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.dataTakeDataPointToolStripMenuItem.Text = "Take Point";
            this.dataTakeDataPointToolStripMenuItem.Click += new System.EventHandler(this.dataRecordDataPointToolStripMenuItem_Click);
            // 
            // dataDeleteToolStripMenuItem
            // 
            this.dataDeleteToolStripMenuItem.Image = ControLog.Properties.Resources.Close16;
            this.dataDeleteToolStripMenuItem.Name = "dataDeleteToolStripMenuItem";
            this.dataDeleteToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataDeleteToolStripMenuItem.Text = "Close";
            // 
            // dataClearToolStripMenuItem
            // 
            this.dataClearToolStripMenuItem.Image = ControLog.Properties.Resources.Clear16;
            this.dataClearToolStripMenuItem.Name = "dataClearToolStripMenuItem";
            this.dataClearToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataClearToolStripMenuItem.Text = "Clear";
            // 
            // dataSaveToolStripMenuItem
            // 
            this.dataSaveToolStripMenuItem.Image = ControLog.Properties.Resources.Save16;
            this.dataSaveToolStripMenuItem.Name = "dataSaveToolStripMenuItem";
            this.dataSaveToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataSaveToolStripMenuItem.Text = "Save";
            // 
            // dataPrintToolStripMenuItem
            // 
            this.dataPrintToolStripMenuItem.Image = ControLog.Properties.Resources.Print16;
            this.dataPrintToolStripMenuItem.Name = "dataPrintToolStripMenuItem";
            this.dataPrintToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataPrintToolStripMenuItem.Text = "Print";
            // 
            // dataToolStripSeparator1
            // 
            this.dataToolStripSeparator1.Name = "dataToolStripSeparator1";
            this.dataToolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // dataCopyToolStripMenuItem
            // 
            this.dataCopyToolStripMenuItem.Image = ControLog.Properties.Resources.Copy16;
            this.dataCopyToolStripMenuItem.Name = "dataCopyToolStripMenuItem";
            this.dataCopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.dataCopyToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataCopyToolStripMenuItem.Text = "Copy Selection";
            // 
            // dataSelectAllToolStripMenuItem
            // 
            this.dataSelectAllToolStripMenuItem.Name = "dataSelectAllToolStripMenuItem";
            this.dataSelectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.dataSelectAllToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataSelectAllToolStripMenuItem.Text = "Select All";
            // 
            // dataToolStripSeparator2
            // 
            this.dataToolStripSeparator2.Name = "dataToolStripSeparator2";
            this.dataToolStripSeparator2.Size = new System.Drawing.Size(192, 6);
            // 
            // dataStorageIntervalToolStripMenuItem
            // 
            this.dataStorageIntervalToolStripMenuItem.Image = ControLog.Properties.Resources.Clock16;
            this.dataStorageIntervalToolStripMenuItem.Name = "dataStorageIntervalToolStripMenuItem";
            this.dataStorageIntervalToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dataStorageIntervalToolStripMenuItem.Text = "Data Storage Interval";
            #endregion Data Context Menu Strip Initialization
            this.gridGeneratorData.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridGeneratorData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGeneratorData.Location = new System.Drawing.Point(0, 20);
            this.gridGeneratorData.Name = "gridGeneratorData";
            this.gridGeneratorData.Rows.Count = 13;
            this.gridGeneratorData.Rows.DefaultSize = 17;
            this.gridGeneratorData.Size = new System.Drawing.Size(500, 313);
            this.gridGeneratorData.TabIndex = 0;
            #endregion
            #region Device 1 Grid Initialization
            this.dockingTabPageDevice1Data.CaptionVisible = true;
            this.dockingTabPageDevice1Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice1Data.Controls.Add(this.gridDevice1Data);
            this.dockingTabPageDevice1Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice1Data.Name = "dockingTabPageDevice1Data";
            this.dockingTabPageDevice1Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice1Data.TabIndex = 8;
            this.dockingTabPageDevice1Data.TabVisible = false;
            this.dockingTabPageDevice1Data.Text = "Device 1";
            this.gridDevice1Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice1Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice1Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice1Data.Name = "gridDevice1Data";
            this.gridDevice1Data.Rows.DefaultSize = 17;
            this.gridDevice1Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice1Data.TabIndex = 1;
            #endregion
            #region Device 2 Grid Initialization
            this.dockingTabPageDevice2Data.CaptionVisible = true;
            this.dockingTabPageDevice2Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice2Data.Controls.Add(this.gridDevice2Data);
            this.dockingTabPageDevice2Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice2Data.Name = "dockingTabPageDevice2Data";
            this.dockingTabPageDevice2Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice2Data.TabIndex = 9;
            this.dockingTabPageDevice2Data.TabVisible = false;
            this.dockingTabPageDevice2Data.Text = "Device 2";
            this.gridDevice2Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice2Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice2Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice2Data.Name = "gridDevice2Data";
            this.gridDevice2Data.Rows.DefaultSize = 17;
            this.gridDevice2Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice2Data.TabIndex = 2;
            #endregion
            #region Device 3 Grid Initialization
            this.dockingTabPageDevice3Data.CaptionVisible = true;
            this.dockingTabPageDevice3Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice3Data.Controls.Add(this.gridDevice3Data);
            this.dockingTabPageDevice3Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice3Data.Name = "dockingTabPageDevice3Data";
            this.dockingTabPageDevice3Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice3Data.TabIndex = 18;
            this.dockingTabPageDevice3Data.TabVisible = false;
            this.dockingTabPageDevice3Data.Text = "Device 3";
            this.gridDevice3Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice3Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice3Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice3Data.Name = "gridDevice3Data";
            this.gridDevice3Data.Rows.DefaultSize = 17;
            this.gridDevice3Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice3Data.TabIndex = 2;
            #endregion
            #region Device 4 Grid Initialization
            this.dockingTabPageDevice4Data.CaptionVisible = true;
            this.dockingTabPageDevice4Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice4Data.Controls.Add(this.gridDevice4Data);
            this.dockingTabPageDevice4Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice4Data.Name = "dockingTabPageDevice4Data";
            this.dockingTabPageDevice4Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice4Data.TabIndex = 19;
            this.dockingTabPageDevice4Data.TabVisible = false;
            this.dockingTabPageDevice4Data.Text = "Device 4";
            this.gridDevice4Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice4Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice4Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice4Data.Name = "gridDevice4Data";
            this.gridDevice4Data.Rows.DefaultSize = 17;
            this.gridDevice4Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice4Data.TabIndex = 2;
            #endregion
            #region Device 5 Grid Initialization
            this.dockingTabPageDevice5Data.CaptionVisible = true;
            this.dockingTabPageDevice5Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice5Data.Controls.Add(this.gridDevice5Data);
            this.dockingTabPageDevice5Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice5Data.Name = "dockingTabPageDevice5Data";
            this.dockingTabPageDevice5Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice5Data.TabIndex = 26;
            this.dockingTabPageDevice5Data.TabVisible = false;
            this.dockingTabPageDevice5Data.Text = "Device 5";
            this.gridDevice5Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice5Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice5Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice5Data.Name = "gridDevice5Data";
            this.gridDevice5Data.Rows.DefaultSize = 17;
            this.gridDevice5Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice5Data.TabIndex = 3;
            #endregion
            #region Device 6 Grid Initialization
            this.dockingTabPageDevice6Data.CaptionVisible = true;
            this.dockingTabPageDevice6Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice6Data.Controls.Add(this.gridDevice6Data);
            this.dockingTabPageDevice6Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice6Data.Name = "dockingTabPageDevice6Data";
            this.dockingTabPageDevice6Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice6Data.TabIndex = 27;
            this.dockingTabPageDevice6Data.TabVisible = false;
            this.dockingTabPageDevice6Data.Text = "Device 6";
            this.gridDevice6Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice6Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice6Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice6Data.Name = "gridDevice6Data";
            this.gridDevice6Data.Rows.DefaultSize = 17;
            this.gridDevice6Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice6Data.TabIndex = 4;
            #endregion
            #region Device 7 Grid Initialization
            this.dockingTabPageDevice7Data.CaptionVisible = true;
            this.dockingTabPageDevice7Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice7Data.Controls.Add(this.gridDevice7Data);
            this.dockingTabPageDevice7Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice7Data.Name = "dockingTabPageDevice7Data";
            this.dockingTabPageDevice7Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice7Data.TabIndex = 33;
            this.dockingTabPageDevice7Data.TabVisible = false;
            this.dockingTabPageDevice7Data.Text = "Device 7";
            this.gridDevice7Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice7Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice7Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice7Data.Name = "gridDevice7Data";
            this.gridDevice7Data.Rows.DefaultSize = 17;
            this.gridDevice7Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice7Data.TabIndex = 5;
            #endregion
            #region Device 8 Grid Initialization
            this.dockingTabPageDevice8Data.CaptionVisible = true;
            this.dockingTabPageDevice8Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice8Data.Controls.Add(this.gridDevice8Data);
            this.dockingTabPageDevice8Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice8Data.Name = "dockingTabPageDevice8Data";
            this.dockingTabPageDevice8Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice8Data.TabIndex = 34;
            this.dockingTabPageDevice8Data.TabVisible = false;
            this.dockingTabPageDevice8Data.Text = "Device 8";
            this.gridDevice8Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice8Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice8Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice8Data.Name = "gridDevice8Data";
            this.gridDevice8Data.Rows.DefaultSize = 17;
            this.gridDevice8Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice8Data.TabIndex = 5;
            #endregion
            #region Device 9 Grid Initialization
            this.dockingTabPageDevice9Data.CaptionVisible = true;
            this.dockingTabPageDevice9Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice9Data.Controls.Add(this.gridDevice9Data);
            this.dockingTabPageDevice9Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice9Data.Name = "dockingTabPageDevice9Data";
            this.dockingTabPageDevice9Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice9Data.TabIndex = 35;
            this.dockingTabPageDevice9Data.TabVisible = false;
            this.dockingTabPageDevice9Data.Text = "Device 9";
            this.gridDevice9Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice9Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice9Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice9Data.Name = "gridDevice9Data";
            this.gridDevice9Data.Rows.DefaultSize = 17;
            this.gridDevice9Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice9Data.TabIndex = 5;
            #endregion
            #region Device 10 Grid Initialization
            this.dockingTabPageDevice10Data.CaptionVisible = true;
            this.dockingTabPageDevice10Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageDevice10Data.Controls.Add(this.gridDevice10Data);
            this.dockingTabPageDevice10Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageDevice10Data.Name = "dockingTabPageDevice10Data";
            this.dockingTabPageDevice10Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageDevice10Data.TabIndex = 36;
            this.dockingTabPageDevice10Data.TabVisible = false;
            this.dockingTabPageDevice10Data.Text = "Device 10";
            this.gridDevice10Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridDevice10Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevice10Data.Location = new System.Drawing.Point(0, 20);
            this.gridDevice10Data.Name = "gridDevice10Data";
            this.gridDevice10Data.Rows.DefaultSize = 17;
            this.gridDevice10Data.Size = new System.Drawing.Size(500, 313);
            this.gridDevice10Data.TabIndex = 5;
            #endregion
            #region File 1 Grid Initialization
            this.dockingTabPageFile1Data.CaptionVisible = true;
            this.dockingTabPageFile1Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageFile1Data.Controls.Add(this.gridFile1Data);
            this.dockingTabPageFile1Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageFile1Data.Name = "dockingTabPageFile1Data";
            this.dockingTabPageFile1Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageFile1Data.TabIndex = 13;
            this.dockingTabPageFile1Data.TabVisible = false;
            this.dockingTabPageFile1Data.Text = "File 1";
            this.gridFile1Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridFile1Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFile1Data.Location = new System.Drawing.Point(0, 20);
            this.gridFile1Data.Name = "gridFile1Data";
            this.gridFile1Data.Rows.DefaultSize = 17;
            this.gridFile1Data.Size = new System.Drawing.Size(500, 313);
            this.gridFile1Data.TabIndex = 3;
            #endregion
            #region File 2 Grid Initialization
            this.dockingTabPageFile2Data.CaptionVisible = true;
            this.dockingTabPageFile2Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageFile2Data.Controls.Add(this.gridFile2Data);
            this.dockingTabPageFile2Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageFile2Data.Name = "dockingTabPageFile2Data";
            this.dockingTabPageFile2Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageFile2Data.TabIndex = 14;
            this.dockingTabPageFile2Data.TabVisible = false;
            this.dockingTabPageFile2Data.Text = "File 2";
            this.gridFile2Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridFile2Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFile2Data.Location = new System.Drawing.Point(0, 20);
            this.gridFile2Data.Name = "gridFile2Data";
            this.gridFile2Data.Rows.DefaultSize = 17;
            this.gridFile2Data.Size = new System.Drawing.Size(500, 313);
            this.gridFile2Data.TabIndex = 4;
            #endregion
            #region File 3 Grid Initialization
            this.dockingTabPageFile3Data.CaptionVisible = true;
            this.dockingTabPageFile3Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageFile3Data.Controls.Add(this.gridFile3Data);
            this.dockingTabPageFile3Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageFile3Data.Name = "dockingTabPageFile3Data";
            this.dockingTabPageFile3Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageFile3Data.TabIndex = 15;
            this.dockingTabPageFile3Data.TabVisible = false;
            this.dockingTabPageFile3Data.Text = "File 3";
            this.gridFile3Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridFile3Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFile3Data.Location = new System.Drawing.Point(0, 20);
            this.gridFile3Data.Name = "gridFile3Data";
            this.gridFile3Data.Rows.DefaultSize = 17;
            this.gridFile3Data.Size = new System.Drawing.Size(500, 313);
            this.gridFile3Data.TabIndex = 4;
            #endregion
            #region File 4 Grid Initialization
            this.dockingTabPageFile4Data.CaptionVisible = true;
            this.dockingTabPageFile4Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageFile4Data.Controls.Add(this.gridFile4Data);
            this.dockingTabPageFile4Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageFile4Data.Name = "dockingTabPageFile4Data";
            this.dockingTabPageFile4Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageFile4Data.TabIndex = 16;
            this.dockingTabPageFile4Data.TabVisible = false;
            this.dockingTabPageFile4Data.Text = "File 4";
            this.gridFile4Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridFile4Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFile4Data.Location = new System.Drawing.Point(0, 20);
            this.gridFile4Data.Name = "gridFile4Data";
            this.gridFile4Data.Rows.DefaultSize = 17;
            this.gridFile4Data.Size = new System.Drawing.Size(500, 313);
            this.gridFile4Data.TabIndex = 4;
            #endregion
            #region File 5 Grid Initialization
            this.dockingTabPageFile5Data.CaptionVisible = true;
            this.dockingTabPageFile5Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageFile5Data.Controls.Add(this.gridFile5Data);
            this.dockingTabPageFile5Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageFile5Data.Name = "dockingTabPageFile5Data";
            this.dockingTabPageFile5Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageFile5Data.TabIndex = 17;
            this.dockingTabPageFile5Data.TabVisible = false;
            this.dockingTabPageFile5Data.Text = "File 5";
            this.gridFile5Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridFile5Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFile5Data.Location = new System.Drawing.Point(0, 20);
            this.gridFile5Data.Name = "gridFile5Data";
            this.gridFile5Data.Rows.DefaultSize = 17;
            this.gridFile5Data.Size = new System.Drawing.Size(500, 313);
            this.gridFile5Data.TabIndex = 4;
            #endregion
            #region Recorded Data Points Initialization
            this.dockingTabPageRecordedDataPoints.CaptionVisible = true;
            this.dockingTabPageRecordedDataPoints.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageRecordedDataPoints.Controls.Add(this.gridRecordedDataPoints);
            this.dockingTabPageRecordedDataPoints.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageRecordedDataPoints.Name = "dockingTabPageRecordedDataPoints";
            this.dockingTabPageRecordedDataPoints.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageRecordedDataPoints.TabIndex = 42;
            this.dockingTabPageRecordedDataPoints.TabVisible = false;
            this.dockingTabPageRecordedDataPoints.Text = "Recorded Data Points";
            this.gridRecordedDataPoints.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridRecordedDataPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRecordedDataPoints.Location = new System.Drawing.Point(0, 20);
            this.gridRecordedDataPoints.Name = "gridRecordedDataPoints";
            this.gridRecordedDataPoints.Rows.DefaultSize = 17;
            this.gridRecordedDataPoints.Size = new System.Drawing.Size(500, 313);
            this.gridRecordedDataPoints.TabIndex = 5;
            #endregion
            #region Summary 1 Data Grid
            this.dockingTabPageSummary1Data.CaptionVisible = true;
            this.dockingTabPageSummary1Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary1Data.Controls.Add(this.gridSummary1Data);
            this.dockingTabPageSummary1Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary1Data.Name = "dockingTabPageSummary1Data";
            this.dockingTabPageSummary1Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary1Data.TabIndex = 28;
            this.dockingTabPageSummary1Data.TabVisible = false;
            this.dockingTabPageSummary1Data.Text = "Summary 1";
            this.gridSummary1Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary1Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary1Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary1Data.Name = "gridSummary1Data";
            this.gridSummary1Data.Rows.DefaultSize = 17;
            this.gridSummary1Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary1Data.TabIndex = 5;
            #endregion
            #region Summary 2 Data Grid
            this.dockingTabPageSummary2Data.CaptionVisible = true;
            this.dockingTabPageSummary2Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary2Data.Controls.Add(this.gridSummary2Data);
            this.dockingTabPageSummary2Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary2Data.Name = "dockingTabPageSummary2Data";
            this.dockingTabPageSummary2Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary2Data.TabIndex = 29;
            this.dockingTabPageSummary2Data.TabVisible = false;
            this.dockingTabPageSummary2Data.Text = "Summary 2";
            this.gridSummary2Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary2Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary2Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary2Data.Name = "gridSummary2Data";
            this.gridSummary2Data.Rows.DefaultSize = 17;
            this.gridSummary2Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary2Data.TabIndex = 5;
            #endregion
            #region Summary 3 Data Grid
            this.dockingTabPageSummary3Data.CaptionVisible = true;
            this.dockingTabPageSummary3Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary3Data.Controls.Add(this.gridSummary3Data);
            this.dockingTabPageSummary3Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary3Data.Name = "dockingTabPageSummary3Data";
            this.dockingTabPageSummary3Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary3Data.TabIndex = 30;
            this.dockingTabPageSummary3Data.TabVisible = false;
            this.dockingTabPageSummary3Data.Text = "Summary 3";
            this.gridSummary3Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary3Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary3Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary3Data.Name = "gridSummary3Data";
            this.gridSummary3Data.Rows.DefaultSize = 17;
            this.gridSummary3Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary3Data.TabIndex = 5;
            #endregion
            #region Summary 4 Data Grid
            this.dockingTabPageSummary4Data.CaptionVisible = true;
            this.dockingTabPageSummary4Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary4Data.Controls.Add(this.gridSummary4Data);
            this.dockingTabPageSummary4Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary4Data.Name = "dockingTabPageSummary4Data";
            this.dockingTabPageSummary4Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary4Data.TabIndex = 31;
            this.dockingTabPageSummary4Data.TabVisible = false;
            this.dockingTabPageSummary4Data.Text = "Summary 4";
            this.gridSummary4Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary4Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary4Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary4Data.Name = "gridSummary4Data";
            this.gridSummary4Data.Rows.DefaultSize = 17;
            this.gridSummary4Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary4Data.TabIndex = 5;
            #endregion
            #region Summary 5 Data Grid
            this.dockingTabPageSummary5Data.CaptionVisible = true;
            this.dockingTabPageSummary5Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary5Data.Controls.Add(this.gridSummary5Data);
            this.dockingTabPageSummary5Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary5Data.Name = "dockingTabPageSummary5Data";
            this.dockingTabPageSummary5Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary5Data.TabIndex = 32;
            this.dockingTabPageSummary5Data.TabVisible = false;
            this.dockingTabPageSummary5Data.Text = "Summary 5";
            this.gridSummary5Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary5Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary5Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary5Data.Name = "gridSummary5Data";
            this.gridSummary5Data.Rows.DefaultSize = 17;
            this.gridSummary5Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary5Data.TabIndex = 5;
            #endregion
            #region Summary 6 Data Grid
            this.dockingTabPageSummary6Data.CaptionVisible = true;
            this.dockingTabPageSummary6Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary6Data.Controls.Add(this.gridSummary6Data);
            this.dockingTabPageSummary6Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary6Data.Name = "dockingTabPageSummary6Data";
            this.dockingTabPageSummary6Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary6Data.TabIndex = 37;
            this.dockingTabPageSummary6Data.TabVisible = false;
            this.dockingTabPageSummary6Data.Text = "Summary 6";
            this.gridSummary6Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary6Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary6Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary6Data.Name = "gridSummary6Data";
            this.gridSummary6Data.Rows.DefaultSize = 17;
            this.gridSummary6Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary6Data.TabIndex = 6;
            #endregion
            #region Summary 7 Data Grid
            this.dockingTabPageSummary7Data.CaptionVisible = true;
            this.dockingTabPageSummary7Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary7Data.Controls.Add(this.gridSummary7Data);
            this.dockingTabPageSummary7Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary7Data.Name = "dockingTabPageSummary7Data";
            this.dockingTabPageSummary7Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary7Data.TabIndex = 38;
            this.dockingTabPageSummary7Data.TabVisible = false;
            this.dockingTabPageSummary7Data.Text = "Summary 7";
            this.gridSummary7Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary7Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary7Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary7Data.Name = "gridSummary7Data";
            this.gridSummary7Data.Rows.DefaultSize = 17;
            this.gridSummary7Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary7Data.TabIndex = 6;
            #endregion
            #region Summary 8 Data Grid
            this.dockingTabPageSummary8Data.CaptionVisible = true;
            this.dockingTabPageSummary8Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary8Data.Controls.Add(this.gridSummary8Data);
            this.dockingTabPageSummary8Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary8Data.Name = "dockingTabPageSummary8Data";
            this.dockingTabPageSummary8Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary8Data.TabIndex = 39;
            this.dockingTabPageSummary8Data.TabVisible = false;
            this.dockingTabPageSummary8Data.Text = "Summary 8";
            this.gridSummary8Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary8Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary8Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary8Data.Name = "gridSummary8Data";
            this.gridSummary8Data.Rows.DefaultSize = 17;
            this.gridSummary8Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary8Data.TabIndex = 6;
            #endregion
            #region Summary 9 Data Grid
            this.dockingTabPageSummary9Data.CaptionVisible = true;
            this.dockingTabPageSummary9Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary9Data.Controls.Add(this.gridSummary9Data);
            this.dockingTabPageSummary9Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary9Data.Name = "dockingTabPageSummary9Data";
            this.dockingTabPageSummary9Data.Size = new System.Drawing.Size(500, 333);
            this.dockingTabPageSummary9Data.TabIndex = 40;
            this.dockingTabPageSummary9Data.TabVisible = false;
            this.dockingTabPageSummary9Data.Text = "Summary 9";
            this.gridSummary9Data.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.gridSummary9Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary9Data.Location = new System.Drawing.Point(0, 20);
            this.gridSummary9Data.Name = "gridSummary9Data";
            this.gridSummary9Data.Rows.DefaultSize = 17;
            this.gridSummary9Data.Size = new System.Drawing.Size(500, 313);
            this.gridSummary9Data.TabIndex = 6;
            #endregion
            #region Summary 10 Data Grid
            this.dockingTabPageSummary10Data.CaptionVisible = true;
            this.dockingTabPageSummary10Data.ContextMenuStrip = this.dataContextMenuStrip;
            this.dockingTabPageSummary10Data.Controls.Add(this.gridSummary10Data);
            this.dockingTabPageSummary10Data.Location = new System.Drawing.Point(1, 24);
            this.dockingTabPageSummary10Data.Name = "dockingTabPageSummary10Data";
            #endregion
        }
        #endregion InitializeComponent
    }
}
