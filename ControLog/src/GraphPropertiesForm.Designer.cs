namespace ControLog
{
    partial class GraphPropertiesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.propertiesDockingTab = new C1.Win.C1Command.C1DockingTab();
            this.tabPageData = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxDeviceItems = new System.Windows.Forms.GroupBox();
            this.listBoxDeviceItems = new System.Windows.Forms.ListBox();
            this.groupBoxDevices = new System.Windows.Forms.GroupBox();
            this.listBoxDevices = new System.Windows.Forms.ListBox();
            this.groupBoxGraphItems = new System.Windows.Forms.GroupBox();
            this.listBoxGraphItems = new System.Windows.Forms.ListBox();
            this.buttonClearAll = new C1.Win.C1Input.C1Button();
            this.buttonRemove = new C1.Win.C1Input.C1Button();
            this.buttonAdd = new C1.Win.C1Input.C1Button();
            this.tabPageAppearance = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxChartProperties = new System.Windows.Forms.GroupBox();
            this.tabNameTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.headerTextBox = new System.Windows.Forms.TextBox();
            this.showLegendCheckBox = new System.Windows.Forms.CheckBox();
            this.showHeaderCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBoxLineProperties = new System.Windows.Forms.GroupBox();
            this.filterLabel2 = new System.Windows.Forms.Label();
            this.filterNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.filterLabel1 = new System.Windows.Forms.Label();
            this.showDataLabelCheckBox = new System.Windows.Forms.CheckBox();
            this.smoothedCheckBox = new System.Windows.Forms.CheckBox();
            this.symbolComboBox = new System.Windows.Forms.ComboBox();
            this.labelSymbol = new System.Windows.Forms.Label();
            this.colorPictureBox = new System.Windows.Forms.PictureBox();
            this.labelColor = new System.Windows.Forms.Label();
            this.colorComboBox = new System.Windows.Forms.ComboBox();
            this.listBoxLines = new System.Windows.Forms.ListBox();
            this.tabPageAxis = new C1.Win.C1Command.C1DockingTabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxY = new System.Windows.Forms.GroupBox();
            this.YautoCheckBox = new System.Windows.Forms.CheckBox();
            this.YplusMinusNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.YupperNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.YlowerNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.YcenterNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.PlusMinuslabel = new System.Windows.Forms.Label();
            this.groupBoxX = new System.Windows.Forms.GroupBox();
            this.XautoMaxCheckBox = new System.Windows.Forms.CheckBox();
            this.XlowerTimePicker = new System.Windows.Forms.DateTimePicker();
            this.XupperTimePicker = new System.Windows.Forms.DateTimePicker();
            this.XautoMinCheckBox = new System.Windows.Forms.CheckBox();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).BeginInit();
            this.propertiesDockingTab.SuspendLayout();
            this.tabPageData.SuspendLayout();
            this.groupBoxDeviceItems.SuspendLayout();
            this.groupBoxDevices.SuspendLayout();
            this.groupBoxGraphItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClearAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdd)).BeginInit();
            this.tabPageAppearance.SuspendLayout();
            this.groupBoxChartProperties.SuspendLayout();
            this.groupBoxLineProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterNumericEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPictureBox)).BeginInit();
            this.tabPageAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YplusMinusNumericEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YupperNumericEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YlowerNumericEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YcenterNumericEdit)).BeginInit();
            this.groupBoxX.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertiesDockingTab
            // 
            this.propertiesDockingTab.Animate = false;
            this.propertiesDockingTab.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propertiesDockingTab.Controls.Add(this.tabPageData);
            this.propertiesDockingTab.Controls.Add(this.tabPageAppearance);
            this.propertiesDockingTab.Controls.Add(this.tabPageAxis);
            this.propertiesDockingTab.KeepClosedPages = false;
            this.propertiesDockingTab.Location = new System.Drawing.Point(0, 0);
            this.propertiesDockingTab.Name = "propertiesDockingTab";
            this.propertiesDockingTab.ShowSingleTab = false;
            this.propertiesDockingTab.Size = new System.Drawing.Size(649, 280);
            this.propertiesDockingTab.TabIndex = 0;
            this.propertiesDockingTab.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.Fit;
            this.propertiesDockingTab.TabsSpacing = 5;
            this.propertiesDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2010;
            this.propertiesDockingTab.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Silver;
            this.propertiesDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            this.propertiesDockingTab.SelectedIndexChanged += new System.EventHandler(this.propertiesDockingTab_SelectedIndexChanged);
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
            this.groupBoxDeviceItems.TabIndex = 16;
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
            this.groupBoxDevices.TabIndex = 15;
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
            this.groupBoxGraphItems.Controls.Add(this.listBoxGraphItems);
            this.groupBoxGraphItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGraphItems.ForeColor = System.Drawing.Color.Black;
            this.groupBoxGraphItems.Location = new System.Drawing.Point(412, 4);
            this.groupBoxGraphItems.Name = "groupBoxGraphItems";
            this.groupBoxGraphItems.Size = new System.Drawing.Size(234, 249);
            this.groupBoxGraphItems.TabIndex = 14;
            this.groupBoxGraphItems.TabStop = false;
            this.groupBoxGraphItems.Text = "Items to Graph:";
            // 
            // listBoxGraphItems
            // 
            this.listBoxGraphItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxGraphItems.FormattingEnabled = true;
            this.listBoxGraphItems.HorizontalScrollbar = true;
            this.listBoxGraphItems.Items.AddRange(new object[] {
            "%RH",
            "Saturation Pressure",
            "Saturation Temperature Setpoint (3900 Data)"});
            this.listBoxGraphItems.Location = new System.Drawing.Point(6, 19);
            this.listBoxGraphItems.Name = "listBoxGraphItems";
            this.listBoxGraphItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxGraphItems.Size = new System.Drawing.Size(222, 225);
            this.listBoxGraphItems.TabIndex = 4;
            this.listBoxGraphItems.SelectedIndexChanged += new System.EventHandler(this.listBoxGraphItems_SelectedIndexChanged);
            this.listBoxGraphItems.DoubleClick += new System.EventHandler(this.ButtonRemove_Click);
            this.listBoxGraphItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClearAll.Image = global::ControLog.Properties.Resources.Cancel48;
            this.buttonClearAll.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonClearAll.Location = new System.Drawing.Point(336, 172);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(70, 80);
            this.buttonClearAll.TabIndex = 6;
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
            this.buttonRemove.TabIndex = 5;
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
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "ADD";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // tabPageAppearance
            // 
            this.tabPageAppearance.Controls.Add(this.groupBoxChartProperties);
            this.tabPageAppearance.Controls.Add(this.groupBoxLineProperties);
            this.tabPageAppearance.Location = new System.Drawing.Point(0, 24);
            this.tabPageAppearance.Name = "tabPageAppearance";
            this.tabPageAppearance.Size = new System.Drawing.Size(649, 253);
            this.tabPageAppearance.TabIndex = 2;
            this.tabPageAppearance.Text = "Appearance";
            // 
            // groupBoxChartProperties
            // 
            this.groupBoxChartProperties.Controls.Add(this.tabNameTextBox);
            this.groupBoxChartProperties.Controls.Add(this.label1);
            this.groupBoxChartProperties.Controls.Add(this.headerTextBox);
            this.groupBoxChartProperties.Controls.Add(this.showLegendCheckBox);
            this.groupBoxChartProperties.Controls.Add(this.showHeaderCheckBox);
            this.groupBoxChartProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxChartProperties.ForeColor = System.Drawing.Color.Black;
            this.groupBoxChartProperties.Location = new System.Drawing.Point(12, 153);
            this.groupBoxChartProperties.Name = "groupBoxChartProperties";
            this.groupBoxChartProperties.Size = new System.Drawing.Size(625, 100);
            this.groupBoxChartProperties.TabIndex = 16;
            this.groupBoxChartProperties.TabStop = false;
            this.groupBoxChartProperties.Text = "Chart Properties";
            // 
            // tabNameTextBox
            // 
            this.tabNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabNameTextBox.Location = new System.Drawing.Point(103, 23);
            this.tabNameTextBox.MaxLength = 32;
            this.tabNameTextBox.Name = "tabNameTextBox";
            this.tabNameTextBox.Size = new System.Drawing.Size(200, 20);
            this.tabNameTextBox.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Tab Name";
            // 
            // headerTextBox
            // 
            this.headerTextBox.Enabled = false;
            this.headerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerTextBox.Location = new System.Drawing.Point(103, 50);
            this.headerTextBox.MaxLength = 80;
            this.headerTextBox.Name = "headerTextBox";
            this.headerTextBox.Size = new System.Drawing.Size(490, 20);
            this.headerTextBox.TabIndex = 15;
            // 
            // showLegendCheckBox
            // 
            this.showLegendCheckBox.AutoSize = true;
            this.showLegendCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showLegendCheckBox.Location = new System.Drawing.Point(6, 81);
            this.showLegendCheckBox.Name = "showLegendCheckBox";
            this.showLegendCheckBox.Size = new System.Drawing.Size(92, 17);
            this.showLegendCheckBox.TabIndex = 14;
            this.showLegendCheckBox.Text = "Show Legend";
            this.showLegendCheckBox.UseVisualStyleBackColor = true;
            // 
            // showHeaderCheckBox
            // 
            this.showHeaderCheckBox.AutoSize = true;
            this.showHeaderCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showHeaderCheckBox.Location = new System.Drawing.Point(6, 52);
            this.showHeaderCheckBox.Name = "showHeaderCheckBox";
            this.showHeaderCheckBox.Size = new System.Drawing.Size(91, 17);
            this.showHeaderCheckBox.TabIndex = 13;
            this.showHeaderCheckBox.Text = "Show Header";
            this.showHeaderCheckBox.UseVisualStyleBackColor = true;
            this.showHeaderCheckBox.CheckedChanged += new System.EventHandler(this.showHeaderCheckBox_CheckedChanged);
            // 
            // groupBoxLineProperties
            // 
            this.groupBoxLineProperties.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxLineProperties.Controls.Add(this.filterLabel2);
            this.groupBoxLineProperties.Controls.Add(this.filterNumericEdit);
            this.groupBoxLineProperties.Controls.Add(this.filterLabel1);
            this.groupBoxLineProperties.Controls.Add(this.showDataLabelCheckBox);
            this.groupBoxLineProperties.Controls.Add(this.smoothedCheckBox);
            this.groupBoxLineProperties.Controls.Add(this.symbolComboBox);
            this.groupBoxLineProperties.Controls.Add(this.labelSymbol);
            this.groupBoxLineProperties.Controls.Add(this.colorPictureBox);
            this.groupBoxLineProperties.Controls.Add(this.labelColor);
            this.groupBoxLineProperties.Controls.Add(this.colorComboBox);
            this.groupBoxLineProperties.Controls.Add(this.listBoxLines);
            this.groupBoxLineProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLineProperties.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLineProperties.Location = new System.Drawing.Point(12, 3);
            this.groupBoxLineProperties.Name = "groupBoxLineProperties";
            this.groupBoxLineProperties.Size = new System.Drawing.Size(625, 144);
            this.groupBoxLineProperties.TabIndex = 15;
            this.groupBoxLineProperties.TabStop = false;
            this.groupBoxLineProperties.Text = "Line Properties:";
            // 
            // filterLabel2
            // 
            this.filterLabel2.AutoSize = true;
            this.filterLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterLabel2.Location = new System.Drawing.Point(379, 118);
            this.filterLabel2.Name = "filterLabel2";
            this.filterLabel2.Size = new System.Drawing.Size(36, 13);
            this.filterLabel2.TabIndex = 16;
            this.filterLabel2.Text = "Points";
            this.filterLabel2.Visible = false;
            // 
            // filterNumericEdit
            // 
            this.filterNumericEdit.DataType = typeof(short);
            this.filterNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.filterNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.filterNumericEdit.Location = new System.Drawing.Point(322, 116);
            this.filterNumericEdit.Name = "filterNumericEdit";
            this.filterNumericEdit.Size = new System.Drawing.Size(51, 18);
            this.filterNumericEdit.TabIndex = 15;
            this.filterNumericEdit.Tag = null;
            this.filterNumericEdit.Visible = false;
            this.filterNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.filterNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.filterNumericEdit.ValueChanged += new System.EventHandler(this.filterNumericEdit_ValueChanged);
            // 
            // filterLabel1
            // 
            this.filterLabel1.AutoSize = true;
            this.filterLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterLabel1.Location = new System.Drawing.Point(282, 118);
            this.filterLabel1.Name = "filterLabel1";
            this.filterLabel1.Size = new System.Drawing.Size(34, 13);
            this.filterLabel1.TabIndex = 14;
            this.filterLabel1.Text = "Every";
            this.filterLabel1.Visible = false;
            // 
            // showDataLabelCheckBox
            // 
            this.showDataLabelCheckBox.AutoSize = true;
            this.showDataLabelCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showDataLabelCheckBox.Location = new System.Drawing.Point(238, 98);
            this.showDataLabelCheckBox.Name = "showDataLabelCheckBox";
            this.showDataLabelCheckBox.Size = new System.Drawing.Size(108, 17);
            this.showDataLabelCheckBox.TabIndex = 13;
            this.showDataLabelCheckBox.Text = "Show Data Label";
            this.showDataLabelCheckBox.UseVisualStyleBackColor = true;
            this.showDataLabelCheckBox.CheckedChanged += new System.EventHandler(this.showDataLabelCheckBox_CheckedChanged);
            // 
            // smoothedCheckBox
            // 
            this.smoothedCheckBox.AutoSize = true;
            this.smoothedCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smoothedCheckBox.Location = new System.Drawing.Point(238, 66);
            this.smoothedCheckBox.Name = "smoothedCheckBox";
            this.smoothedCheckBox.Size = new System.Drawing.Size(74, 17);
            this.smoothedCheckBox.TabIndex = 12;
            this.smoothedCheckBox.Text = "Smoothed";
            this.smoothedCheckBox.UseVisualStyleBackColor = true;
            this.smoothedCheckBox.CheckedChanged += new System.EventHandler(this.smoothedCheckBox_CheckedChanged);
            // 
            // symbolComboBox
            // 
            this.symbolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.symbolComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.symbolComboBox.Items.AddRange(new object[] {
            "DarkGoldenrod",
            "DarkGray",
            "DarkGreen",
            "DarkKhaki",
            "DarkMagenta",
            "DarkOliveGreen",
            "DarkOrange",
            "DarkOrchid",
            "DarkRed",
            "DarkSalmon",
            "DarkSeaGreen",
            "DarkSlateBlue",
            "DarkSlateGray",
            "DarkTurquoise",
            "DarkViolet",
            "DeepPink",
            "DeepSkyBlue",
            "DimGray",
            "DodgerBlue",
            "Firebrick",
            "FloralWhite",
            "ForestGreen",
            "Fuchsia",
            "Gainsboro",
            "GhostWhite",
            "Gold",
            "Goldenrod",
            "Gray",
            "Green",
            "GreenYellow",
            "Honeydew",
            "HotPink",
            "IndianRed",
            "Indigo",
            "Ivory",
            "Khaki",
            "Lavender",
            "LavenderBlush",
            "LawnGreen",
            "LemonChiffon",
            "LightBlue",
            "LightCoral",
            "LightCyan",
            "LightGoldenrodYellow",
            "LightGray",
            "LightGreen",
            "LightPink",
            "LightSalmon",
            "LightSeaGreen",
            "LightSkyBlue",
            "LightSlateGray",
            "LightSteelBlue",
            "LightYellow",
            "Lime",
            "LimeGreen",
            "Linen",
            "Magenta",
            "Maroon",
            "MediumAquamarine",
            "MediumBlue",
            "MediumOrchid",
            "MediumPurple",
            "MediumSeaGreen",
            "MediumSlateBlue",
            "MediumSpringGreen",
            "MediumTurquoise",
            "MediumVioletRed",
            "MidnightBlue",
            "MintCream",
            "MistyRose",
            "Moccasin",
            "NavajoWhite",
            "Navy",
            "OldLace",
            "Olive",
            "OliveDrab",
            "Orange",
            "OrangeRed",
            "Orchid",
            "PaleGoldenrod",
            "PaleGreen",
            "PaleTurquoise",
            "PaleVioletRed",
            "PapayaWhip",
            "PeachPuff",
            "Peru",
            "Pink",
            "Plum",
            "PowderBlue",
            "Purple",
            "Red",
            "RosyBrown",
            "RoyalBlue",
            "SaddleBrown"});
            this.symbolComboBox.Location = new System.Drawing.Point(494, 29);
            this.symbolComboBox.Name = "symbolComboBox";
            this.symbolComboBox.Size = new System.Drawing.Size(111, 21);
            this.symbolComboBox.TabIndex = 11;
            this.symbolComboBox.TabStop = false;
            this.symbolComboBox.SelectedIndexChanged += new System.EventHandler(this.symbolComboBox_SelectedIndexChanged);
            // 
            // labelSymbol
            // 
            this.labelSymbol.AutoSize = true;
            this.labelSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSymbol.Location = new System.Drawing.Point(444, 33);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(44, 13);
            this.labelSymbol.TabIndex = 10;
            this.labelSymbol.Text = "Symbol:";
            // 
            // colorPictureBox
            // 
            this.colorPictureBox.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.colorPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.colorPictureBox.Location = new System.Drawing.Point(275, 29);
            this.colorPictureBox.Name = "colorPictureBox";
            this.colorPictureBox.Size = new System.Drawing.Size(21, 21);
            this.colorPictureBox.TabIndex = 9;
            this.colorPictureBox.TabStop = false;
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColor.Location = new System.Drawing.Point(235, 33);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(34, 13);
            this.labelColor.TabIndex = 8;
            this.labelColor.Text = "Color:";
            // 
            // colorComboBox
            // 
            this.colorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorComboBox.Items.AddRange(new object[] {
            "DarkGoldenrod",
            "DarkGray",
            "DarkGreen",
            "DarkKhaki",
            "DarkMagenta",
            "DarkOliveGreen",
            "DarkOrange",
            "DarkOrchid",
            "DarkRed",
            "DarkSalmon",
            "DarkSeaGreen",
            "DarkSlateBlue",
            "DarkSlateGray",
            "DarkTurquoise",
            "DarkViolet",
            "DeepPink",
            "DeepSkyBlue",
            "DimGray",
            "DodgerBlue",
            "Firebrick",
            "FloralWhite",
            "ForestGreen",
            "Fuchsia",
            "Gainsboro",
            "GhostWhite",
            "Gold",
            "Goldenrod",
            "Gray",
            "Green",
            "GreenYellow",
            "Honeydew",
            "HotPink",
            "IndianRed",
            "Indigo",
            "Ivory",
            "Khaki",
            "Lavender",
            "LavenderBlush",
            "LawnGreen",
            "LemonChiffon",
            "LightBlue",
            "LightCoral",
            "LightCyan",
            "LightGoldenrodYellow",
            "LightGray",
            "LightGreen",
            "LightPink",
            "LightSalmon",
            "LightSeaGreen",
            "LightSkyBlue",
            "LightSlateGray",
            "LightSteelBlue",
            "LightYellow",
            "Lime",
            "LimeGreen",
            "Linen",
            "Magenta",
            "Maroon",
            "MediumAquamarine",
            "MediumBlue",
            "MediumOrchid",
            "MediumPurple",
            "MediumSeaGreen",
            "MediumSlateBlue",
            "MediumSpringGreen",
            "MediumTurquoise",
            "MediumVioletRed",
            "MidnightBlue",
            "MintCream",
            "MistyRose",
            "Moccasin",
            "NavajoWhite",
            "Navy",
            "OldLace",
            "Olive",
            "OliveDrab",
            "Orange",
            "OrangeRed",
            "Orchid",
            "PaleGoldenrod",
            "PaleGreen",
            "PaleTurquoise",
            "PaleVioletRed",
            "PapayaWhip",
            "PeachPuff",
            "Peru",
            "Pink",
            "Plum",
            "PowderBlue",
            "Purple",
            "Red",
            "RosyBrown",
            "RoyalBlue",
            "SaddleBrown"});
            this.colorComboBox.Location = new System.Drawing.Point(302, 29);
            this.colorComboBox.Name = "colorComboBox";
            this.colorComboBox.Size = new System.Drawing.Size(130, 21);
            this.colorComboBox.TabIndex = 7;
            this.colorComboBox.TabStop = false;
            this.colorComboBox.SelectedIndexChanged += new System.EventHandler(this.colorComboBox_SelectedIndexChanged);
            // 
            // listBoxLines
            // 
            this.listBoxLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxLines.FormattingEnabled = true;
            this.listBoxLines.Items.AddRange(new object[] {
            "%RH",
            "Saturation Pressure",
            "Saturation Temperature Setpoint (3900 Data)"});
            this.listBoxLines.Location = new System.Drawing.Point(6, 19);
            this.listBoxLines.Name = "listBoxLines";
            this.listBoxLines.Size = new System.Drawing.Size(223, 121);
            this.listBoxLines.TabIndex = 4;
            this.listBoxLines.SelectedValueChanged += new System.EventHandler(this.listBoxLines_SelectedValueChanged);
            // 
            // tabPageAxis
            // 
            this.tabPageAxis.Controls.Add(this.pictureBox1);
            this.tabPageAxis.Controls.Add(this.groupBoxY);
            this.tabPageAxis.Controls.Add(this.groupBoxX);
            this.tabPageAxis.Location = new System.Drawing.Point(0, 24);
            this.tabPageAxis.Name = "tabPageAxis";
            this.tabPageAxis.Size = new System.Drawing.Size(649, 253);
            this.tabPageAxis.TabIndex = 1;
            this.tabPageAxis.Text = "Axis";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ControLog.Properties.Resources.AxisPlot;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(234, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(352, 158);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // groupBoxY
            // 
            this.groupBoxY.Controls.Add(this.YautoCheckBox);
            this.groupBoxY.Controls.Add(this.YplusMinusNumericEdit);
            this.groupBoxY.Controls.Add(this.YupperNumericEdit);
            this.groupBoxY.Controls.Add(this.YlowerNumericEdit);
            this.groupBoxY.Controls.Add(this.YcenterNumericEdit);
            this.groupBoxY.Controls.Add(this.PlusMinuslabel);
            this.groupBoxY.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxY.ForeColor = System.Drawing.Color.Black;
            this.groupBoxY.Location = new System.Drawing.Point(62, 11);
            this.groupBoxY.Name = "groupBoxY";
            this.groupBoxY.Size = new System.Drawing.Size(166, 170);
            this.groupBoxY.TabIndex = 7;
            this.groupBoxY.TabStop = false;
            this.groupBoxY.Text = "Y Axis Limits";
            // 
            // YautoCheckBox
            // 
            this.YautoCheckBox.AutoSize = true;
            this.YautoCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YautoCheckBox.Location = new System.Drawing.Point(6, 147);
            this.YautoCheckBox.Name = "YautoCheckBox";
            this.YautoCheckBox.Size = new System.Drawing.Size(48, 17);
            this.YautoCheckBox.TabIndex = 13;
            this.YautoCheckBox.Text = "Auto";
            this.YautoCheckBox.UseVisualStyleBackColor = true;
            this.YautoCheckBox.CheckedChanged += new System.EventHandler(this.YautoCheckBox_CheckedChanged);
            // 
            // YplusMinusNumericEdit
            // 
            this.YplusMinusNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.YplusMinusNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.YplusMinusNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.YplusMinusNumericEdit.DataType = typeof(double);
            this.YplusMinusNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YplusMinusNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.YplusMinusNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.YplusMinusNumericEdit.Location = new System.Drawing.Point(115, 80);
            this.YplusMinusNumericEdit.Name = "YplusMinusNumericEdit";
            this.YplusMinusNumericEdit.Size = new System.Drawing.Size(45, 18);
            this.YplusMinusNumericEdit.TabIndex = 12;
            this.YplusMinusNumericEdit.Tag = null;
            this.YplusMinusNumericEdit.Value = 0D;
            this.YplusMinusNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.YplusMinusNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.YplusMinusNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.FormatOffset);
            this.YplusMinusNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.YplusMinusNumericEdit.ValueChanged += new System.EventHandler(this.YplusMinusNumericEdit_ValueChanged);
            this.YplusMinusNumericEdit.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            // 
            // YupperNumericEdit
            // 
            this.YupperNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.YupperNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.YupperNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.YupperNumericEdit.DataType = typeof(double);
            this.YupperNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YupperNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.YupperNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.YupperNumericEdit.Location = new System.Drawing.Point(87, 23);
            this.YupperNumericEdit.Name = "YupperNumericEdit";
            this.YupperNumericEdit.Size = new System.Drawing.Size(73, 18);
            this.YupperNumericEdit.TabIndex = 11;
            this.YupperNumericEdit.Tag = null;
            this.YupperNumericEdit.Value = 0D;
            this.YupperNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.YupperNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.YupperNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.Format);
            this.YupperNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.YupperNumericEdit.ValueChanged += new System.EventHandler(this.YupperNumericEdit_ValueChanged);
            this.YupperNumericEdit.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            // 
            // YlowerNumericEdit
            // 
            this.YlowerNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.YlowerNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.YlowerNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.YlowerNumericEdit.DataType = typeof(double);
            this.YlowerNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YlowerNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.YlowerNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.YlowerNumericEdit.Location = new System.Drawing.Point(87, 137);
            this.YlowerNumericEdit.Name = "YlowerNumericEdit";
            this.YlowerNumericEdit.Size = new System.Drawing.Size(73, 18);
            this.YlowerNumericEdit.TabIndex = 10;
            this.YlowerNumericEdit.Tag = null;
            this.YlowerNumericEdit.Value = 0D;
            this.YlowerNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.YlowerNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.YlowerNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.Format);
            this.YlowerNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.YlowerNumericEdit.ValueChanged += new System.EventHandler(this.YlowerNumericEdit_ValueChanged);
            this.YlowerNumericEdit.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            // 
            // YcenterNumericEdit
            // 
            this.YcenterNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.YcenterNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.YcenterNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.YcenterNumericEdit.DataType = typeof(double);
            this.YcenterNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YcenterNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.YcenterNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.YcenterNumericEdit.Location = new System.Drawing.Point(6, 80);
            this.YcenterNumericEdit.Name = "YcenterNumericEdit";
            this.YcenterNumericEdit.Size = new System.Drawing.Size(84, 18);
            this.YcenterNumericEdit.TabIndex = 9;
            this.YcenterNumericEdit.Tag = null;
            this.YcenterNumericEdit.Value = 0D;
            this.YcenterNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.YcenterNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.YcenterNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.Format);
            this.YcenterNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.YcenterNumericEdit.ValueChanged += new System.EventHandler(this.YcenterNumericEdit_ValueChanged);
            this.YcenterNumericEdit.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            // 
            // PlusMinuslabel
            // 
            this.PlusMinuslabel.AutoSize = true;
            this.PlusMinuslabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlusMinuslabel.Location = new System.Drawing.Point(96, 82);
            this.PlusMinuslabel.Name = "PlusMinuslabel";
            this.PlusMinuslabel.Size = new System.Drawing.Size(14, 13);
            this.PlusMinuslabel.TabIndex = 8;
            this.PlusMinuslabel.Text = "±";
            // 
            // groupBoxX
            // 
            this.groupBoxX.Controls.Add(this.XautoMaxCheckBox);
            this.groupBoxX.Controls.Add(this.XlowerTimePicker);
            this.groupBoxX.Controls.Add(this.XupperTimePicker);
            this.groupBoxX.Controls.Add(this.XautoMinCheckBox);
            this.groupBoxX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxX.ForeColor = System.Drawing.Color.Black;
            this.groupBoxX.Location = new System.Drawing.Point(234, 187);
            this.groupBoxX.Name = "groupBoxX";
            this.groupBoxX.Size = new System.Drawing.Size(352, 66);
            this.groupBoxX.TabIndex = 6;
            this.groupBoxX.TabStop = false;
            this.groupBoxX.Text = "X Axis Limits";
            // 
            // XautoMaxCheckBox
            // 
            this.XautoMaxCheckBox.AutoSize = true;
            this.XautoMaxCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.XautoMaxCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XautoMaxCheckBox.Location = new System.Drawing.Point(275, 47);
            this.XautoMaxCheckBox.Name = "XautoMaxCheckBox";
            this.XautoMaxCheckBox.Size = new System.Drawing.Size(71, 17);
            this.XautoMaxCheckBox.TabIndex = 4;
            this.XautoMaxCheckBox.Text = "Auto Max";
            this.XautoMaxCheckBox.UseVisualStyleBackColor = true;
            this.XautoMaxCheckBox.CheckedChanged += new System.EventHandler(this.XautoMaxCheckBox_CheckedChanged);
            // 
            // XlowerTimePicker
            // 
            this.XlowerTimePicker.CustomFormat = "MM/dd/yy h:mm:ss tt";
            this.XlowerTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XlowerTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.XlowerTimePicker.Location = new System.Drawing.Point(6, 22);
            this.XlowerTimePicker.Name = "XlowerTimePicker";
            this.XlowerTimePicker.ShowUpDown = true;
            this.XlowerTimePicker.Size = new System.Drawing.Size(135, 20);
            this.XlowerTimePicker.TabIndex = 2;
            this.XlowerTimePicker.ValueChanged += new System.EventHandler(this.XlowerTimePicker_ValueChanged);
            // 
            // XupperTimePicker
            // 
            this.XupperTimePicker.CustomFormat = "MM/dd/yy h:mm:ss tt";
            this.XupperTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XupperTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.XupperTimePicker.Location = new System.Drawing.Point(211, 22);
            this.XupperTimePicker.Name = "XupperTimePicker";
            this.XupperTimePicker.ShowUpDown = true;
            this.XupperTimePicker.Size = new System.Drawing.Size(135, 20);
            this.XupperTimePicker.TabIndex = 1;
            this.XupperTimePicker.ValueChanged += new System.EventHandler(this.XupperTimePicker_ValueChanged);
            // 
            // XautoMinCheckBox
            // 
            this.XautoMinCheckBox.AutoSize = true;
            this.XautoMinCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XautoMinCheckBox.Location = new System.Drawing.Point(6, 47);
            this.XautoMinCheckBox.Name = "XautoMinCheckBox";
            this.XautoMinCheckBox.Size = new System.Drawing.Size(68, 17);
            this.XautoMinCheckBox.TabIndex = 3;
            this.XautoMinCheckBox.Text = "Auto Min";
            this.XautoMinCheckBox.UseVisualStyleBackColor = true;
            this.XautoMinCheckBox.CheckedChanged += new System.EventHandler(this.XautoMinCheckBox_CheckedChanged);
            // 
            // updateTimer
            // 
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // GraphPropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(649, 313);
            this.Controls.Add(this.propertiesDockingTab);
            this.Name = "GraphPropertiesForm";
            this.Text = "Graph Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GraphPropertiesForm_FormClosing);
            this.Shown += new System.EventHandler(this.GraphProperties_Shown);
            this.Controls.SetChildIndex(this.propertiesDockingTab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).EndInit();
            this.propertiesDockingTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).EndInit();
            this.propertiesDockingTab.ResumeLayout(false);
            this.tabPageData.ResumeLayout(false);
            this.groupBoxDeviceItems.ResumeLayout(false);
            this.groupBoxDevices.ResumeLayout(false);
            this.groupBoxGraphItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonClearAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdd)).EndInit();
            this.tabPageAppearance.ResumeLayout(false);
            this.groupBoxChartProperties.ResumeLayout(false);
            this.groupBoxChartProperties.PerformLayout();
            this.groupBoxLineProperties.ResumeLayout(false);
            this.groupBoxLineProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterNumericEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPictureBox)).EndInit();
            this.tabPageAxis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxY.ResumeLayout(false);
            this.groupBoxY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YplusMinusNumericEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YupperNumericEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YlowerNumericEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YcenterNumericEdit)).EndInit();
            this.groupBoxX.ResumeLayout(false);
            this.groupBoxX.PerformLayout();
            this.ResumeLayout(false);
        }

        private C1.Win.C1Command.C1DockingTab propertiesDockingTab;
        private C1.Win.C1Command.C1DockingTabPage tabPageData;
        private System.Windows.Forms.ListBox listBoxGraphItems;
        private System.Windows.Forms.ListBox listBoxDeviceItems;
        private System.Windows.Forms.ListBox listBoxDevices;
        private C1.Win.C1Input.C1Button buttonClearAll;
        private C1.Win.C1Input.C1Button buttonRemove;
        private C1.Win.C1Input.C1Button buttonAdd;
        private System.Windows.Forms.GroupBox groupBoxDeviceItems;
        private System.Windows.Forms.GroupBox groupBoxDevices;
        private System.Windows.Forms.GroupBox groupBoxGraphItems;
        private System.Windows.Forms.Timer updateTimer;
        private C1.Win.C1Command.C1DockingTabPage tabPageAppearance;
        private C1.Win.C1Command.C1DockingTabPage tabPageAxis;
        private System.Windows.Forms.DateTimePicker XlowerTimePicker;
        private System.Windows.Forms.DateTimePicker XupperTimePicker;
        private System.Windows.Forms.GroupBox groupBoxX;
        private System.Windows.Forms.GroupBox groupBoxY;
        private System.Windows.Forms.Label PlusMinuslabel;
        private C1.Win.C1Input.C1NumericEdit YlowerNumericEdit;
        private C1.Win.C1Input.C1NumericEdit YcenterNumericEdit;
        private C1.Win.C1Input.C1NumericEdit YplusMinusNumericEdit;
        private C1.Win.C1Input.C1NumericEdit YupperNumericEdit;
        private System.Windows.Forms.CheckBox XautoMinCheckBox;
        private System.Windows.Forms.CheckBox YautoCheckBox;
        private System.Windows.Forms.GroupBox groupBoxLineProperties;
        private System.Windows.Forms.ListBox listBoxLines;
        private System.Windows.Forms.ComboBox colorComboBox;
        private System.Windows.Forms.PictureBox colorPictureBox;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.ComboBox symbolComboBox;
        private System.Windows.Forms.Label labelSymbol;
        private System.Windows.Forms.CheckBox smoothedCheckBox;
        private System.Windows.Forms.CheckBox showDataLabelCheckBox;
        private System.Windows.Forms.Label filterLabel2;
        private C1.Win.C1Input.C1NumericEdit filterNumericEdit;
        private System.Windows.Forms.Label filterLabel1;
        private System.Windows.Forms.GroupBox groupBoxChartProperties;
        private System.Windows.Forms.TextBox headerTextBox;
        private System.Windows.Forms.CheckBox showLegendCheckBox;
        private System.Windows.Forms.CheckBox showHeaderCheckBox;
        private System.Windows.Forms.CheckBox XautoMaxCheckBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tabNameTextBox;
        private System.Windows.Forms.Label label1;
    }
}
