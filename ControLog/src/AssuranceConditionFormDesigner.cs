/*
 * Lays out the dialog: device and item lists at the top, the value editors with Add and Delete in
 * the middle, and the grid with Ok and Cancel at the bottom. It wires each control's events to the
 * handlers in the main form class. Enter triggers Add and Escape triggers Cancel. The list and
 * combo entries set here are replaced at run time by the constructor.
 */
namespace ControLog
{
    partial class AssuranceConditionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxDeviceItems = new System.Windows.Forms.GroupBox();
            this.listBoxDeviceItems = new System.Windows.Forms.ListBox();
            this.groupBoxDevices = new System.Windows.Forms.GroupBox();
            this.listBoxDevices = new System.Windows.Forms.ListBox();
            this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBoxAssuranceValue = new System.Windows.Forms.GroupBox();
            this.standardDeviationLabel = new System.Windows.Forms.Label();
            this.standardDeviationNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.sampleSizeUnitComboBox = new System.Windows.Forms.ComboBox();
            this.toleranceLabel = new System.Windows.Forms.Label();
            this.sampleSizeLabel = new System.Windows.Forms.Label();
            this.sampleSizeNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.buttonAdd = new C1.Win.C1Input.C1Button();
            this.toleranceNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.buttonDelete = new C1.Win.C1Input.C1Button();
            this.buttonOk = new C1.Win.C1Input.C1Button();
            this.buttonCancel = new C1.Win.C1Input.C1Button();
            this.groupBoxDeviceItems.SuspendLayout();
            this.groupBoxDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupBoxAssuranceValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.standardDeviationNumericEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleSizeNumericEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceNumericEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDeviceItems
            // 
            this.groupBoxDeviceItems.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDeviceItems.Controls.Add(this.listBoxDeviceItems);
            this.groupBoxDeviceItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDeviceItems.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDeviceItems.Location = new System.Drawing.Point(309, 2);
            this.groupBoxDeviceItems.Name = "groupBoxDeviceItems";
            this.groupBoxDeviceItems.Size = new System.Drawing.Size(327, 184);
            this.groupBoxDeviceItems.TabIndex = 19;
            this.groupBoxDeviceItems.TabStop = false;
            this.groupBoxDeviceItems.Text = "Device Item:";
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
            this.listBoxDeviceItems.Size = new System.Drawing.Size(315, 160);
            this.listBoxDeviceItems.Sorted = true;
            this.listBoxDeviceItems.TabIndex = 2;
            this.listBoxDeviceItems.SelectedIndexChanged += new System.EventHandler(this.listBoxDeviceItems_SelectedIndexChanged);
            // 
            // groupBoxDevices
            // 
            this.groupBoxDevices.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDevices.Controls.Add(this.listBoxDevices);
            this.groupBoxDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDevices.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDevices.Location = new System.Drawing.Point(12, 2);
            this.groupBoxDevices.Name = "groupBoxDevices";
            this.groupBoxDevices.Size = new System.Drawing.Size(286, 184);
            this.groupBoxDevices.TabIndex = 18;
            this.groupBoxDevices.TabStop = false;
            this.groupBoxDevices.Text = "Device:";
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
            this.listBoxDevices.Size = new System.Drawing.Size(274, 160);
            this.listBoxDevices.Sorted = true;
            this.listBoxDevices.TabIndex = 1;
            this.listBoxDevices.SelectedIndexChanged += new System.EventHandler(this.listBoxDevices_SelectedIndexChanged);
            // 
            // grid
            // 
            this.grid.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataOnly;
            this.grid.ColumnInfo = "7,1,0,0,0,85,Columns:0{Width:14;}\t";
            this.grid.Location = new System.Drawing.Point(12, 303);
            this.grid.Name = "grid";
            this.grid.Rows.Count = 11;
            this.grid.Rows.DefaultSize = 17;
            this.grid.ShowCellLabels = true;
            this.grid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.grid.Size = new System.Drawing.Size(624, 190);
            this.grid.TabIndex = 9;
            this.grid.TabStop = false;
            this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Black;
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            // 
            // groupBoxAssuranceValue
            // 
            this.groupBoxAssuranceValue.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAssuranceValue.Controls.Add(this.standardDeviationLabel);
            this.groupBoxAssuranceValue.Controls.Add(this.standardDeviationNumericEdit);
            this.groupBoxAssuranceValue.Controls.Add(this.sampleSizeUnitComboBox);
            this.groupBoxAssuranceValue.Controls.Add(this.toleranceLabel);
            this.groupBoxAssuranceValue.Controls.Add(this.sampleSizeLabel);
            this.groupBoxAssuranceValue.Controls.Add(this.sampleSizeNumericEdit);
            this.groupBoxAssuranceValue.Controls.Add(this.buttonAdd);
            this.groupBoxAssuranceValue.Controls.Add(this.toleranceNumericEdit);
            this.groupBoxAssuranceValue.Controls.Add(this.buttonDelete);
            this.groupBoxAssuranceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAssuranceValue.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAssuranceValue.Location = new System.Drawing.Point(12, 192);
            this.groupBoxAssuranceValue.Name = "groupBoxAssuranceValue";
            this.groupBoxAssuranceValue.Size = new System.Drawing.Size(624, 105);
            this.groupBoxAssuranceValue.TabIndex = 21;
            this.groupBoxAssuranceValue.TabStop = false;
            this.groupBoxAssuranceValue.Text = "Assurance Values:";
            // 
            // standardDeviationLabel
            // 
            this.standardDeviationLabel.AutoSize = true;
            this.standardDeviationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.standardDeviationLabel.Location = new System.Drawing.Point(10, 49);
            this.standardDeviationLabel.Name = "standardDeviationLabel";
            this.standardDeviationLabel.Size = new System.Drawing.Size(129, 17);
            this.standardDeviationLabel.TabIndex = 12;
            this.standardDeviationLabel.Text = "Standard Deviation";
            // 
            // standardDeviationNumericEdit
            // 
            this.standardDeviationNumericEdit.DataType = typeof(double);
            this.standardDeviationNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.standardDeviationNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.standardDeviationNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.standardDeviationNumericEdit.Label = this.standardDeviationLabel;
            this.standardDeviationNumericEdit.Location = new System.Drawing.Point(154, 46);
            this.standardDeviationNumericEdit.Name = "standardDeviationNumericEdit";
            this.standardDeviationNumericEdit.Size = new System.Drawing.Size(312, 21);
            this.standardDeviationNumericEdit.TabIndex = 4;
            this.standardDeviationNumericEdit.Tag = null;
            this.standardDeviationNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.standardDeviationNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.assuranceValue_Formatting);
            this.standardDeviationNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.assuranceValue_Parsing);
            this.standardDeviationNumericEdit.TextChanged += new System.EventHandler(this.assuranceValueNumericEdit_TextChanged);
            this.standardDeviationNumericEdit.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            // 
            // sampleSizeUnitComboBox
            // 
            this.sampleSizeUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sampleSizeUnitComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleSizeUnitComboBox.Items.AddRange(new object[] {
            "Seconds",
            "Minutes"});
            this.sampleSizeUnitComboBox.Location = new System.Drawing.Point(356, 76);
            this.sampleSizeUnitComboBox.Name = "sampleSizeUnitComboBox";
            this.sampleSizeUnitComboBox.Size = new System.Drawing.Size(110, 21);
            this.sampleSizeUnitComboBox.TabIndex = 6;
            this.sampleSizeUnitComboBox.TabStop = false;
            this.sampleSizeUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.sampleSizeUnitComboBox_SelectedIndexChanged);
            // 
            // toleranceLabel
            // 
            this.toleranceLabel.AutoSize = true;
            this.toleranceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toleranceLabel.Location = new System.Drawing.Point(10, 22);
            this.toleranceLabel.Name = "toleranceLabel";
            this.toleranceLabel.Size = new System.Drawing.Size(72, 17);
            this.toleranceLabel.TabIndex = 5;
            this.toleranceLabel.Text = "Tolerance";
            // 
            // sampleSizeLabel
            // 
            this.sampleSizeLabel.AutoSize = true;
            this.sampleSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleSizeLabel.Location = new System.Drawing.Point(10, 78);
            this.sampleSizeLabel.Name = "sampleSizeLabel";
            this.sampleSizeLabel.Size = new System.Drawing.Size(86, 17);
            this.sampleSizeLabel.TabIndex = 4;
            this.sampleSizeLabel.Text = "Sample Size";
            // 
            // sampleSizeNumericEdit
            // 
            this.sampleSizeNumericEdit.DataType = typeof(double);
            this.sampleSizeNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleSizeNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.sampleSizeNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.sampleSizeNumericEdit.Label = this.sampleSizeLabel;
            this.sampleSizeNumericEdit.Location = new System.Drawing.Point(154, 75);
            this.sampleSizeNumericEdit.Name = "sampleSizeNumericEdit";
            this.sampleSizeNumericEdit.Size = new System.Drawing.Size(196, 21);
            this.sampleSizeNumericEdit.TabIndex = 5;
            this.sampleSizeNumericEdit.Tag = null;
            this.sampleSizeNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.sampleSizeNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.assuranceValue_Formatting);
            this.sampleSizeNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.assuranceValue_Parsing);
            this.sampleSizeNumericEdit.ValueChanged += new System.EventHandler(this.sampleSizeNumericEdit_ValueChanged);
            this.sampleSizeNumericEdit.TextChanged += new System.EventHandler(this.assuranceValueNumericEdit_TextChanged);
            this.sampleSizeNumericEdit.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Image = global::ControLog.Properties.Resources.Plus48;
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonAdd.Location = new System.Drawing.Point(472, 20);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(70, 76);
            this.buttonAdd.TabIndex = 7;
            this.buttonAdd.Text = "Update";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // toleranceNumericEdit
            // 
            this.toleranceNumericEdit.DataType = typeof(double);
            this.toleranceNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toleranceNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.toleranceNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.toleranceNumericEdit.Label = this.toleranceLabel;
            this.toleranceNumericEdit.Location = new System.Drawing.Point(154, 19);
            this.toleranceNumericEdit.Name = "toleranceNumericEdit";
            this.toleranceNumericEdit.Size = new System.Drawing.Size(312, 21);
            this.toleranceNumericEdit.TabIndex = 3;
            this.toleranceNumericEdit.Tag = null;
            this.toleranceNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.toleranceNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.assuranceValue_Formatting);
            this.toleranceNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.assuranceValue_Parsing);
            this.toleranceNumericEdit.TextChanged += new System.EventHandler(this.assuranceValueNumericEdit_TextChanged);
            this.toleranceNumericEdit.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDelete.Image = global::ControLog.Properties.Resources.Minus48;
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonDelete.Location = new System.Drawing.Point(548, 20);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(70, 76);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Location = new System.Drawing.Point(410, 499);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(110, 25);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.buttonOk.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(526, 499);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 25);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.buttonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // AssuranceConditionForm
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(648, 530);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxDeviceItems);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxAssuranceValue);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.groupBoxDevices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AssuranceConditionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assurance Conditions";
            this.groupBoxDeviceItems.ResumeLayout(false);
            this.groupBoxDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.groupBoxAssuranceValue.ResumeLayout(false);
            this.groupBoxAssuranceValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.standardDeviationNumericEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleSizeNumericEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceNumericEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The digit count passed to DisplayFormat, both for grid cells and for editor text, so the
        /// two show values alike.
        /// </summary>
        protected const int NUMBER_OF_DIGITS = 6;
        private System.Windows.Forms.GroupBox groupBoxDeviceItems;
        private System.Windows.Forms.ListBox listBoxDeviceItems;
        private System.Windows.Forms.GroupBox groupBoxDevices;
        private System.Windows.Forms.ListBox listBoxDevices;
        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private System.Windows.Forms.GroupBox groupBoxAssuranceValue;
        private C1.Win.C1Input.C1NumericEdit sampleSizeNumericEdit;
        private C1.Win.C1Input.C1NumericEdit toleranceNumericEdit;
        private C1.Win.C1Input.C1Button buttonDelete;
        private C1.Win.C1Input.C1Button buttonAdd;
        private System.Windows.Forms.Label toleranceLabel;
        private System.Windows.Forms.Label sampleSizeLabel;
        private System.Windows.Forms.ComboBox sampleSizeUnitComboBox;
        private C1.Win.C1Input.C1Button buttonOk;
        private C1.Win.C1Input.C1Button buttonCancel;
        private System.Windows.Forms.Label standardDeviationLabel;
        private C1.Win.C1Input.C1NumericEdit standardDeviationNumericEdit;
    }
}
