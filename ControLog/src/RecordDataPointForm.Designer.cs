namespace ControLog
{
    partial class RecordDataPointForm
    {
        #region Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.takeDataPointDockingTab = new C1.Win.C1Command.C1DockingTab();
            this.tabPageData = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxDeviceItems = new System.Windows.Forms.GroupBox();
            this.listBoxDeviceItems = new System.Windows.Forms.ListBox();
            this.groupBoxDevices = new System.Windows.Forms.GroupBox();
            this.listBoxDevices = new System.Windows.Forms.ListBox();
            this.groupBoxGraphItems = new System.Windows.Forms.GroupBox();
            this.listBoxRecordItems = new System.Windows.Forms.ListBox();
            this.buttonClearAll = new C1.Win.C1Input.C1Button();
            this.buttonRemove = new C1.Win.C1Input.C1Button();
            this.buttonAdd = new C1.Win.C1Input.C1Button();
            this.tabPageProperties = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxRecordingProperties = new System.Windows.Forms.GroupBox();
            this.numberOfPointsLabel2 = new System.Windows.Forms.Label();
            this.numberOfPointsNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.numberOfPointsLabel1 = new System.Windows.Forms.Label();
            this.includeStandardDeviationCheckBox = new System.Windows.Forms.CheckBox();
            this.includeAverageCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPageFrequency = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxRecordingFrequency = new System.Windows.Forms.GroupBox();
            this.automaticDeviceCheckBox = new System.Windows.Forms.CheckBox();
            this.manualRecordCheckBox = new System.Windows.Forms.CheckBox();
            this.automaticProfileCheckBox = new System.Windows.Forms.CheckBox();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.takeDataPointDockingTab)).BeginInit();
            this.takeDataPointDockingTab.SuspendLayout();
            this.tabPageData.SuspendLayout();
            this.groupBoxDeviceItems.SuspendLayout();
            this.groupBoxDevices.SuspendLayout();
            this.groupBoxGraphItems.SuspendLayout();
            this.tabPageProperties.SuspendLayout();
            this.groupBoxRecordingProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfPointsNumericEdit)).BeginInit();
            this.tabPageFrequency.SuspendLayout();
            this.groupBoxRecordingFrequency.SuspendLayout();
            this.SuspendLayout();
            // 
            // takeDataPointDockingTab
            // 
            this.takeDataPointDockingTab.Animate = false;
            this.takeDataPointDockingTab.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.takeDataPointDockingTab.Controls.Add(this.tabPageData);
            this.takeDataPointDockingTab.Controls.Add(this.tabPageProperties);
            this.takeDataPointDockingTab.Controls.Add(this.tabPageFrequency);
            this.takeDataPointDockingTab.KeepClosedPages = false;
            this.takeDataPointDockingTab.Location = new System.Drawing.Point(0, 0);
            this.takeDataPointDockingTab.Name = "takeDataPointDockingTab";
            this.takeDataPointDockingTab.SelectedIndex = 1;
            this.takeDataPointDockingTab.ShowSingleTab = false;
            this.takeDataPointDockingTab.Size = new System.Drawing.Size(649, 280);
            this.takeDataPointDockingTab.TabIndex = 0;
            this.takeDataPointDockingTab.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.FitToHeader;
            this.takeDataPointDockingTab.TabsSpacing = 5;
            this.takeDataPointDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.takeDataPointDockingTab.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Black;
            this.takeDataPointDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Black;
            // 
            // tabPageData
            // 
            this.tabPageData.Controls.Add(this.groupBoxDeviceItems);
            this.tabPageData.Controls.Add(this.groupBoxDevices);
            this.tabPageData.Controls.Add(this.groupBoxGraphItems);
            this.tabPageData.Controls.Add(this.buttonClearAll);
            this.tabPageData.Controls.Add(this.buttonRemove);
            this.tabPageData.Controls.Add(this.buttonAdd);
            this.tabPageData.Location = new System.Drawing.Point(0, 24);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Size = new System.Drawing.Size(649, 253);
            this.tabPageData.TabIndex = 0;
            this.tabPageData.Text = "Data";
            // 
            // groupBoxDeviceItems
            // 
            this.groupBoxDeviceItems.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDeviceItems.Controls.Add(this.listBoxDeviceItems);
            this.groupBoxDeviceItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDeviceItems.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDeviceItems.Location = new System.Drawing.Point(156, 3);
            this.groupBoxDeviceItems.Name = "groupBoxDeviceItems";
            this.groupBoxDeviceItems.Size = new System.Drawing.Size(174, 249);
            this.groupBoxDeviceItems.TabIndex = 22;
            this.groupBoxDeviceItems.TabStop = false;
            this.groupBoxDeviceItems.Text = "Device Items:";
            // 
            // listBoxDeviceItems
            // 
            this.listBoxDeviceItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxDeviceItems.FormattingEnabled = true;
            this.listBoxDeviceItems.HorizontalScrollbar = true;
            this.listBoxDeviceItems.Items.AddRange(new object[] {
            "%RH",
            "Saturation Pressure",
            "Saturation Temperature",
            "Saturation Temperature Setpoint",
            "Specific Humidity",
            "SVP@Td",
            "SVP@Ts",
            "SVP@Tt",
            "Vapor Mole Fraction",
            "Wet Bulb Temperature"});
            this.listBoxDeviceItems.Location = new System.Drawing.Point(6, 18);
            this.listBoxDeviceItems.Name = "listBoxDeviceItems";
            this.listBoxDeviceItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxDeviceItems.Size = new System.Drawing.Size(162, 225);
            this.listBoxDeviceItems.Sorted = true;
            this.listBoxDeviceItems.TabIndex = 2;
            this.listBoxDeviceItems.DoubleClick += new System.EventHandler(this.ButtonAdd_Click);
            this.listBoxDeviceItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
            // 
            // groupBoxDevices
            // 
            this.groupBoxDevices.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDevices.Controls.Add(this.listBoxDevices);
            this.groupBoxDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDevices.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDevices.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDevices.Name = "groupBoxDevices";
            this.groupBoxDevices.Size = new System.Drawing.Size(147, 249);
            this.groupBoxDevices.TabIndex = 21;
            this.groupBoxDevices.TabStop = false;
            this.groupBoxDevices.Text = "Devices:";
            // 
            // listBoxDevices
            // 
            this.listBoxDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxDevices.FormattingEnabled = true;
            this.listBoxDevices.HorizontalScrollbar = true;
            this.listBoxDevices.Items.AddRange(new object[] {
            "3900",
            "Device 1",
            "Device 2",
            "Device 3"});
            this.listBoxDevices.Location = new System.Drawing.Point(6, 18);
            this.listBoxDevices.Name = "listBoxDevices";
            this.listBoxDevices.Size = new System.Drawing.Size(135, 225);
            this.listBoxDevices.Sorted = true;
            this.listBoxDevices.TabIndex = 1;
            this.listBoxDevices.SelectedIndexChanged += new System.EventHandler(this.listBoxDevices_SelectedIndexChanged);
            // 
            // groupBoxGraphItems
            // 
            this.groupBoxGraphItems.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxGraphItems.Controls.Add(this.listBoxRecordItems);
            this.groupBoxGraphItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGraphItems.ForeColor = System.Drawing.Color.Black;
            this.groupBoxGraphItems.Location = new System.Drawing.Point(412, 4);
            this.groupBoxGraphItems.Name = "groupBoxGraphItems";
            this.groupBoxGraphItems.Size = new System.Drawing.Size(234, 249);
            this.groupBoxGraphItems.TabIndex = 20;
            this.groupBoxGraphItems.TabStop = false;
            this.groupBoxGraphItems.Text = "Items to Record:";
            // 
            // listBoxRecordItems
            // 
            this.listBoxRecordItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxRecordItems.FormattingEnabled = true;
            this.listBoxRecordItems.HorizontalScrollbar = true;
            this.listBoxRecordItems.Items.AddRange(new object[] {
            "%RH",
            "Saturation Pressure",
            "Saturation Temperature Setpoint (3900 Data)"});
            this.listBoxRecordItems.Location = new System.Drawing.Point(6, 19);
            this.listBoxRecordItems.Name = "listBoxRecordItems";
            this.listBoxRecordItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxRecordItems.Size = new System.Drawing.Size(222, 225);
            this.listBoxRecordItems.TabIndex = 4;
            this.listBoxRecordItems.SelectedIndexChanged += new System.EventHandler(this.listBoxRecordItems_SelectedIndexChanged);
            this.listBoxRecordItems.DoubleClick += new System.EventHandler(this.ButtonRemove_Click);
            this.listBoxRecordItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClearAll.Image = global::ControLog.Properties.Resources.Cancel48;
            this.buttonClearAll.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonClearAll.Location = new System.Drawing.Point(336, 172);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(70, 80);
            this.buttonClearAll.TabIndex = 19;
            this.buttonClearAll.Text = "CLEAR ALL";
            this.buttonClearAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonClearAll.UseVisualStyleBackColor = true;
            this.buttonClearAll.Click += new System.EventHandler(this.ButtonClearAll_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Image = global::ControLog.Properties.Resources.Minus48;
            this.buttonRemove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonRemove.Location = new System.Drawing.Point(336, 92);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(70, 71);
            this.buttonRemove.TabIndex = 18;
            this.buttonRemove.Text = "REMOVE";
            this.buttonRemove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Image = global::ControLog.Properties.Resources.Plus48;
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonAdd.Location = new System.Drawing.Point(336, 12);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(70, 71);
            this.buttonAdd.TabIndex = 17;
            this.buttonAdd.Text = "ADD";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // tabPageProperties
            // 
            this.tabPageProperties.Controls.Add(this.groupBoxRecordingProperties);
            this.tabPageProperties.Location = new System.Drawing.Point(0, 24);
            this.tabPageProperties.Name = "tabPageProperties";
            this.tabPageProperties.Size = new System.Drawing.Size(649, 253);
            this.tabPageProperties.TabIndex = 1;
            this.tabPageProperties.Text = "Properties";
            // 
            // groupBoxRecordingProperties
            // 
            this.groupBoxRecordingProperties.Controls.Add(this.numberOfPointsLabel2);
            this.groupBoxRecordingProperties.Controls.Add(this.numberOfPointsNumericEdit);
            this.groupBoxRecordingProperties.Controls.Add(this.numberOfPointsLabel1);
            this.groupBoxRecordingProperties.Controls.Add(this.includeStandardDeviationCheckBox);
            this.groupBoxRecordingProperties.Controls.Add(this.includeAverageCheckBox);
            this.groupBoxRecordingProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRecordingProperties.ForeColor = System.Drawing.Color.Black;
            this.groupBoxRecordingProperties.Location = new System.Drawing.Point(195, 39);
            this.groupBoxRecordingProperties.Name = "groupBoxRecordingProperties";
            this.groupBoxRecordingProperties.Size = new System.Drawing.Size(259, 175);
            this.groupBoxRecordingProperties.TabIndex = 17;
            this.groupBoxRecordingProperties.TabStop = false;
            this.groupBoxRecordingProperties.Text = "Recording Properties";
            // 
            // numberOfPointsLabel2
            // 
            this.numberOfPointsLabel2.AutoSize = true;
            this.numberOfPointsLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfPointsLabel2.Location = new System.Drawing.Point(164, 43);
            this.numberOfPointsLabel2.Name = "numberOfPointsLabel2";
            this.numberOfPointsLabel2.Size = new System.Drawing.Size(35, 13);
            this.numberOfPointsLabel2.TabIndex = 20;
            this.numberOfPointsLabel2.Text = "points";
            // 
            // numberOfPointsNumericEdit
            // 
            this.numberOfPointsNumericEdit.DataType = typeof(int);
            this.numberOfPointsNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfPointsNumericEdit.Location = new System.Drawing.Point(109, 40);
            this.numberOfPointsNumericEdit.MaxLength = 2;
            this.numberOfPointsNumericEdit.Name = "numberOfPointsNumericEdit";
            this.numberOfPointsNumericEdit.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(1L, null, true, true)});
            this.numberOfPointsNumericEdit.Size = new System.Drawing.Size(51, 20);
            this.numberOfPointsNumericEdit.TabIndex = 19;
            this.numberOfPointsNumericEdit.Tag = null;
            this.numberOfPointsNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.Up;
            this.numberOfPointsNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            // 
            // numberOfPointsLabel1
            // 
            this.numberOfPointsLabel1.AutoSize = true;
            this.numberOfPointsLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfPointsLabel1.Location = new System.Drawing.Point(26, 43);
            this.numberOfPointsLabel1.Name = "numberOfPointsLabel1";
            this.numberOfPointsLabel1.Size = new System.Drawing.Size(79, 13);
            this.numberOfPointsLabel1.TabIndex = 18;
            this.numberOfPointsLabel1.Text = "Include the last";
            // 
            // includeStandardDeviationCheckBox
            // 
            this.includeStandardDeviationCheckBox.AutoSize = true;
            this.includeStandardDeviationCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.includeStandardDeviationCheckBox.Location = new System.Drawing.Point(26, 114);
            this.includeStandardDeviationCheckBox.Name = "includeStandardDeviationCheckBox";
            this.includeStandardDeviationCheckBox.Size = new System.Drawing.Size(155, 17);
            this.includeStandardDeviationCheckBox.TabIndex = 14;
            this.includeStandardDeviationCheckBox.Text = "Include Standard Deviation";
            this.includeStandardDeviationCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeAverageCheckBox
            // 
            this.includeAverageCheckBox.AutoSize = true;
            this.includeAverageCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.includeAverageCheckBox.Location = new System.Drawing.Point(26, 78);
            this.includeAverageCheckBox.Name = "includeAverageCheckBox";
            this.includeAverageCheckBox.Size = new System.Drawing.Size(104, 17);
            this.includeAverageCheckBox.TabIndex = 13;
            this.includeAverageCheckBox.Text = "Include Average";
            this.includeAverageCheckBox.UseVisualStyleBackColor = true;
            // 
            // tabPageFrequency
            // 
            this.tabPageFrequency.Controls.Add(this.groupBoxRecordingFrequency);
            this.tabPageFrequency.Location = new System.Drawing.Point(0, 24);
            this.tabPageFrequency.Name = "tabPageFrequency";
            this.tabPageFrequency.Size = new System.Drawing.Size(649, 253);
            this.tabPageFrequency.TabIndex = 2;
            this.tabPageFrequency.Text = "Frequency";
            // 
            // groupBoxRecordingFrequency
            // 
            this.groupBoxRecordingFrequency.Controls.Add(this.automaticDeviceCheckBox);
            this.groupBoxRecordingFrequency.Controls.Add(this.automaticProfileCheckBox);
            this.groupBoxRecordingFrequency.Controls.Add(this.manualRecordCheckBox);
            this.groupBoxRecordingFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRecordingFrequency.ForeColor = System.Drawing.Color.Black;
            this.groupBoxRecordingFrequency.Location = new System.Drawing.Point(195, 39);
            this.groupBoxRecordingFrequency.Name = "groupBoxRecordingFrequency";
            this.groupBoxRecordingFrequency.Size = new System.Drawing.Size(259, 175);
            this.groupBoxRecordingFrequency.TabIndex = 19;
            this.groupBoxRecordingFrequency.TabStop = false;
            this.groupBoxRecordingFrequency.Text = "Recording Frequency";
            // 
            // automaticDeviceCheckBox
            // 
            this.automaticDeviceCheckBox.AutoSize = true;
            this.automaticDeviceCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.automaticDeviceCheckBox.Location = new System.Drawing.Point(26, 114);
            this.automaticDeviceCheckBox.Name = "automaticDeviceCheckBox";
            this.automaticDeviceCheckBox.Size = new System.Drawing.Size(210, 17);
            this.automaticDeviceCheckBox.TabIndex = 15;
            this.automaticDeviceCheckBox.Text = "Automatically after manual device entry";
            this.automaticDeviceCheckBox.UseVisualStyleBackColor = true;
            // 
            // manualRecordCheckBox
            // 
            this.manualRecordCheckBox.AutoSize = true;
            this.manualRecordCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualRecordCheckBox.Location = new System.Drawing.Point(26, 43);
            this.manualRecordCheckBox.Name = "manualRecordCheckBox";
            this.manualRecordCheckBox.Size = new System.Drawing.Size(102, 17);
            this.manualRecordCheckBox.TabIndex = 13;
            this.manualRecordCheckBox.Text = "Manually (Ctrl-P)";
            this.manualRecordCheckBox.UseVisualStyleBackColor = true;
            // 
            // automaticProfileCheckBox
            // 
            this.automaticProfileCheckBox.AutoSize = true;
            this.automaticProfileCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.automaticProfileCheckBox.Location = new System.Drawing.Point(26, 78);
            this.automaticProfileCheckBox.Name = "automaticProfileCheckBox";
            this.automaticProfileCheckBox.Size = new System.Drawing.Size(194, 17);
            this.automaticProfileCheckBox.TabIndex = 14;
            this.automaticProfileCheckBox.Text = "Automatically with each profile point";
            this.automaticProfileCheckBox.UseVisualStyleBackColor = true;
            // 
            // updateTimer
            // 
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // RecordDataPointForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(649, 313);
            this.Controls.Add(this.takeDataPointDockingTab);
            this.Name = "RecordDataPointForm";
            this.Text = "Record Data Point Wizard";
            this.Shown += new System.EventHandler(this.RecordDataPointForm_Shown);
            this.Controls.SetChildIndex(this.takeDataPointDockingTab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.takeDataPointDockingTab)).EndInit();
            this.takeDataPointDockingTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.takeDataPointDockingTab)).EndInit();
            this.takeDataPointDockingTab.ResumeLayout(false);
            this.tabPageData.ResumeLayout(false);
            this.groupBoxDeviceItems.ResumeLayout(false);
            this.groupBoxDevices.ResumeLayout(false);
            this.groupBoxGraphItems.ResumeLayout(false);
            this.tabPageProperties.ResumeLayout(false);
            this.groupBoxRecordingProperties.ResumeLayout(false);
            this.groupBoxRecordingProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfPointsNumericEdit)).EndInit();
            this.tabPageFrequency.ResumeLayout(false);
            this.groupBoxRecordingFrequency.ResumeLayout(false);
            this.groupBoxRecordingFrequency.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        private C1.Win.C1Command.C1DockingTab takeDataPointDockingTab;
        private C1.Win.C1Command.C1DockingTabPage tabPageData;
        private C1.Win.C1Command.C1DockingTabPage tabPageProperties;
        private System.Windows.Forms.GroupBox groupBoxDeviceItems;
        private System.Windows.Forms.ListBox listBoxDeviceItems;
        private System.Windows.Forms.GroupBox groupBoxDevices;
        private System.Windows.Forms.ListBox listBoxDevices;
        private System.Windows.Forms.GroupBox groupBoxGraphItems;
        private System.Windows.Forms.ListBox listBoxRecordItems;
        private C1.Win.C1Input.C1Button buttonClearAll;
        private C1.Win.C1Input.C1Button buttonRemove;
        private C1.Win.C1Input.C1Button buttonAdd;
        private System.Windows.Forms.GroupBox groupBoxRecordingProperties;
        private System.Windows.Forms.CheckBox includeStandardDeviationCheckBox;
        private System.Windows.Forms.CheckBox includeAverageCheckBox;
        private System.Windows.Forms.Label numberOfPointsLabel2;
        private C1.Win.C1Input.C1NumericEdit numberOfPointsNumericEdit;
        private System.Windows.Forms.Label numberOfPointsLabel1;
        private System.Windows.Forms.Timer updateTimer;
        private C1.Win.C1Command.C1DockingTabPage tabPageFrequency;
        private System.Windows.Forms.GroupBox groupBoxRecordingFrequency;
        private System.Windows.Forms.CheckBox automaticDeviceCheckBox;
        private System.Windows.Forms.CheckBox automaticProfileCheckBox;
        private System.Windows.Forms.CheckBox manualRecordCheckBox;
    }
}
