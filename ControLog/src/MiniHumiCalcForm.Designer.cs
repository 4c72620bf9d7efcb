namespace ControLog
{
    partial class MiniHumiCalcForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Drawing.Drawing2D.Blend blend1 = new System.Drawing.Drawing2D.Blend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiniHumiCalcForm));
            this.configurationGroupBox = new System.Windows.Forms.GroupBox();
            this.c1Sizer2 = new C1.Win.C1Sizer.C1Sizer();
            this.knownComboBox = new System.Windows.Forms.ComboBox();
            this.configLabel = new System.Windows.Forms.Label();
            this.knownGroupBox = new System.Windows.Forms.GroupBox();
            this.c1Sizer3 = new C1.Win.C1Sizer.C1Sizer();
            this.label1 = new System.Windows.Forms.Label();
            this.knownNumericEdit4 = new C1.Win.C1Input.C1NumericEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.knownNumericEdit3 = new C1.Win.C1Input.C1NumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.knownNumericEdit2 = new C1.Win.C1Input.C1NumericEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.calculateButton = new System.Windows.Forms.Button();
            this.knownNumericEdit1 = new C1.Win.C1Input.C1NumericEdit();
            this.QuestionMark = new System.Windows.Forms.PictureBox();
            this.WarningCheckMark = new System.Windows.Forms.PictureBox();
            this.CheckMark = new System.Windows.Forms.PictureBox();
            this.configurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Sizer2)).BeginInit();
            this.c1Sizer2.SuspendLayout();
            this.knownGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Sizer3)).BeginInit();
            this.c1Sizer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knownNumericEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knownNumericEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knownNumericEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knownNumericEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuestionMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningCheckMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckMark)).BeginInit();
            this.SuspendLayout();
            // 
            // configurationGroupBox
            // 
            this.configurationGroupBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.configurationGroupBox.Controls.Add(this.c1Sizer2);
            this.configurationGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configurationGroupBox.ForeColor = System.Drawing.Color.Black;
            this.configurationGroupBox.Location = new System.Drawing.Point(11, 35);
            this.configurationGroupBox.Name = "configurationGroupBox";
            this.configurationGroupBox.Size = new System.Drawing.Size(212, 53);
            this.configurationGroupBox.TabIndex = 311;
            this.configurationGroupBox.TabStop = false;
            this.configurationGroupBox.Text = "Configuration";
            // 
            // c1Sizer2
            // 
            this.c1Sizer2.Controls.Add(this.knownComboBox);
            this.c1Sizer2.Controls.Add(this.configLabel);
            this.c1Sizer2.Dock = System.Windows.Forms.DockStyle.Fill;
            blend1.Factors = new float[] { 0F, 1F };
            blend1.Positions = new float[] { 0F, 1F };
            this.c1Sizer2.Gradient.Blend = blend1;
            this.c1Sizer2.GridDefinition = "70.5882352941177:False:True;\t19.9029126213592:False:True;74.2718446601942:False:False;";
            this.c1Sizer2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.c1Sizer2.Location = new System.Drawing.Point(3, 16);
            this.c1Sizer2.Name = "c1Sizer2";
            this.c1Sizer2.Size = new System.Drawing.Size(206, 34);
            this.c1Sizer2.TabIndex = 0;
            this.c1Sizer2.TabStop = false;
            // 
            // knownComboBox
            // 
            this.knownComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.knownComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knownComboBox.Items.AddRange(new object[] {
            "Normal",
            "Two Pressure",
            "Two Temperature"});
            this.knownComboBox.Location = new System.Drawing.Point(49, 4);
            this.knownComboBox.Name = "knownComboBox";
            this.knownComboBox.Size = new System.Drawing.Size(153, 21);
            this.knownComboBox.TabIndex = 6;
            this.knownComboBox.TabStop = false;
            this.knownComboBox.SelectedIndexChanged += new System.EventHandler(this.knownComboBox_SelectedIndexChanged);
            // 
            // configLabel
            // 
            this.configLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configLabel.Location = new System.Drawing.Point(4, 4);
            this.configLabel.Name = "configLabel";
            this.configLabel.Size = new System.Drawing.Size(41, 24);
            this.configLabel.TabIndex = 7;
            this.configLabel.Text = "Known";
            this.configLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // knownGroupBox
            // 
            this.knownGroupBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.knownGroupBox.Controls.Add(this.c1Sizer3);
            this.knownGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knownGroupBox.ForeColor = System.Drawing.Color.Black;
            this.knownGroupBox.Location = new System.Drawing.Point(11, 99);
            this.knownGroupBox.Name = "knownGroupBox";
            this.knownGroupBox.Size = new System.Drawing.Size(212, 180);
            this.knownGroupBox.TabIndex = 310;
            this.knownGroupBox.TabStop = false;
            this.knownGroupBox.Text = "Known Values";
            // 
            // c1Sizer3
            // 
            this.c1Sizer3.Controls.Add(this.label1);
            this.c1Sizer3.Controls.Add(this.knownNumericEdit4);
            this.c1Sizer3.Controls.Add(this.label4);
            this.c1Sizer3.Controls.Add(this.knownNumericEdit3);
            this.c1Sizer3.Controls.Add(this.label3);
            this.c1Sizer3.Controls.Add(this.knownNumericEdit2);
            this.c1Sizer3.Controls.Add(this.label2);
            this.c1Sizer3.Controls.Add(this.calculateButton);
            this.c1Sizer3.Controls.Add(this.knownNumericEdit1);
            this.c1Sizer3.Controls.Add(this.QuestionMark);
            this.c1Sizer3.Controls.Add(this.WarningCheckMark);
            this.c1Sizer3.Controls.Add(this.CheckMark);
            this.c1Sizer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Sizer3.GridDefinition = resources.GetString("c1Sizer3.GridDefinition");
            this.c1Sizer3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.c1Sizer3.Location = new System.Drawing.Point(3, 16);
            this.c1Sizer3.Name = "c1Sizer3";
            this.c1Sizer3.Size = new System.Drawing.Size(206, 161);
            this.c1Sizer3.TabIndex = 1;
            this.c1Sizer3.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 28);
            this.label1.TabIndex = 8;
            this.label1.Text = "Saturation Temperature";
            // 
            // knownNumericEdit4
            // 
            this.knownNumericEdit4.DataType = typeof(double);
            this.knownNumericEdit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knownNumericEdit4.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.knownNumericEdit4.Label = this.label4;
            this.knownNumericEdit4.Location = new System.Drawing.Point(75, 97);
            this.knownNumericEdit4.Name = "knownNumericEdit4";
            this.knownNumericEdit4.Size = new System.Drawing.Size(127, 20);
            this.knownNumericEdit4.TabIndex = 4;
            this.knownNumericEdit4.Tag = null;
            this.knownNumericEdit4.Value = 0;
            this.knownNumericEdit4.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.knownNumericEdit4.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.knownNumericEdit4.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            this.knownNumericEdit4.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.knownNumericEdit4.Formatting += new C1.Win.C1Input.FormatEventHandler(this.Format);
            this.knownNumericEdit4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 28);
            this.label4.TabIndex = 10;
            this.label4.Text = "Saturation Temperature";
            // 
            // knownNumericEdit3
            // 
            this.knownNumericEdit3.DataType = typeof(double);
            this.knownNumericEdit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knownNumericEdit3.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.knownNumericEdit3.Label = this.label3;
            this.knownNumericEdit3.Location = new System.Drawing.Point(75, 67);
            this.knownNumericEdit3.Name = "knownNumericEdit3";
            this.knownNumericEdit3.Size = new System.Drawing.Size(127, 20);
            this.knownNumericEdit3.TabIndex = 3;
            this.knownNumericEdit3.Tag = null;
            this.knownNumericEdit3.Value = 0;
            this.knownNumericEdit3.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.knownNumericEdit3.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.knownNumericEdit3.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            this.knownNumericEdit3.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.knownNumericEdit3.Formatting += new C1.Win.C1Input.FormatEventHandler(this.Format);
            this.knownNumericEdit3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 26);
            this.label3.TabIndex = 203;
            this.label3.Text = "Saturation Temperature";
            // 
            // knownNumericEdit2
            // 
            this.knownNumericEdit2.DataType = typeof(double);
            this.knownNumericEdit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knownNumericEdit2.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.knownNumericEdit2.Label = this.label2;
            this.knownNumericEdit2.Location = new System.Drawing.Point(75, 36);
            this.knownNumericEdit2.Name = "knownNumericEdit2";
            this.knownNumericEdit2.Size = new System.Drawing.Size(127, 20);
            this.knownNumericEdit2.TabIndex = 2;
            this.knownNumericEdit2.Tag = null;
            this.knownNumericEdit2.Value = 0;
            this.knownNumericEdit2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.knownNumericEdit2.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.knownNumericEdit2.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            this.knownNumericEdit2.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.knownNumericEdit2.Formatting += new C1.Win.C1Input.FormatEventHandler(this.Format);
            this.knownNumericEdit2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 27);
            this.label2.TabIndex = 9;
            this.label2.Text = "Saturation Temperature";
            // 
            // calculateButton
            // 
            this.calculateButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.calculateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.calculateButton.Location = new System.Drawing.Point(75, 129);
            this.calculateButton.Name = "calculateButton";
            this.calculateButton.Size = new System.Drawing.Size(127, 28);
            this.calculateButton.TabIndex = 5;
            this.calculateButton.TabStop = false;
            this.calculateButton.Text = "Calculate";
            this.calculateButton.UseVisualStyleBackColor = false;
            this.calculateButton.Click += new System.EventHandler(this.CalculateButton_Click);
            // 
            // knownNumericEdit1
            // 
            this.knownNumericEdit1.DataType = typeof(double);
            this.knownNumericEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knownNumericEdit1.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.knownNumericEdit1.Location = new System.Drawing.Point(75, 4);
            this.knownNumericEdit1.Name = "knownNumericEdit1";
            this.knownNumericEdit1.Size = new System.Drawing.Size(127, 20);
            this.knownNumericEdit1.TabIndex = 1;
            this.knownNumericEdit1.Tag = null;
            this.knownNumericEdit1.Value = 0;
            this.knownNumericEdit1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.knownNumericEdit1.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.knownNumericEdit1.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            this.knownNumericEdit1.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.knownNumericEdit1.Formatting += new C1.Win.C1Input.FormatEventHandler(this.Format);
            this.knownNumericEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.control_KeyDown);
            // 
            // QuestionMark
            // 
            this.QuestionMark.BackgroundImage = global::ControLog.Properties.Resources.question;
            this.QuestionMark.Location = new System.Drawing.Point(4, 129);
            this.QuestionMark.Name = "QuestionMark";
            this.QuestionMark.Size = new System.Drawing.Size(67, 28);
            this.QuestionMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.QuestionMark.TabIndex = 103;
            this.QuestionMark.TabStop = false;
            // 
            // WarningCheckMark
            // 
            this.WarningCheckMark.BackgroundImage = global::ControLog.Properties.Resources.check_with_warning;
            this.WarningCheckMark.Location = new System.Drawing.Point(4, 129);
            this.WarningCheckMark.Name = "WarningCheckMark";
            this.WarningCheckMark.Size = new System.Drawing.Size(67, 28);
            this.WarningCheckMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WarningCheckMark.TabIndex = 102;
            this.WarningCheckMark.TabStop = false;
            // 
            // CheckMark
            // 
            this.CheckMark.BackgroundImage = global::ControLog.Properties.Resources.check;
            this.CheckMark.Location = new System.Drawing.Point(4, 129);
            this.CheckMark.Name = "CheckMark";
            this.CheckMark.Size = new System.Drawing.Size(67, 28);
            this.CheckMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CheckMark.TabIndex = 104;
            this.CheckMark.TabStop = false;
            // 
            // MiniHumiCalcForm
            // 
            this.AcceptButton = this.calculateButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(234, 291);
            this.Controls.Add(this.configurationGroupBox);
            this.Controls.Add(this.knownGroupBox);
            this.FocusControl = this.knownGroupBox;
            this.Name = "MiniHumiCalcForm";
            this.Text = "HumiCalc";
            this.configurationGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Sizer2)).EndInit();
            this.c1Sizer2.ResumeLayout(false);
            this.knownGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Sizer3)).EndInit();
            this.c1Sizer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knownNumericEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knownNumericEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knownNumericEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knownNumericEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuestionMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningCheckMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckMark)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox configurationGroupBox;
        private C1.Win.C1Sizer.C1Sizer c1Sizer2;
        private System.Windows.Forms.ComboBox knownComboBox;
        private System.Windows.Forms.Label configLabel;
        private System.Windows.Forms.GroupBox knownGroupBox;
        private C1.Win.C1Sizer.C1Sizer c1Sizer3;
        private C1.Win.C1Input.C1NumericEdit knownNumericEdit4;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1Input.C1NumericEdit knownNumericEdit3;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1NumericEdit knownNumericEdit2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button calculateButton;
        private C1.Win.C1Input.C1NumericEdit knownNumericEdit1;
        private System.Windows.Forms.PictureBox QuestionMark;
        private System.Windows.Forms.PictureBox WarningCheckMark;
        private System.Windows.Forms.PictureBox CheckMark;
        private System.Windows.Forms.Label label1;
    }
}
