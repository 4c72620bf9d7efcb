namespace ControLog
{
    partial class ParameterEntryDropDownForm
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Input.C1NumericEdit EntryNumericEdit;
        private C1.Win.C1Input.C1Button AcceptEntryButton;
        private C1.Win.C1Input.C1Button CancelEntryButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AcceptEntryButton = new C1.Win.C1Input.C1Button();
            this.CancelEntryButton = new C1.Win.C1Input.C1Button();
            this.EntryNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryNumericEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // AcceptEntryButton
            // 
            this.AcceptEntryButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.AcceptEntryButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AcceptEntryButton.Location = new System.Drawing.Point(80, 32);
            this.AcceptEntryButton.Name = "AcceptEntryButton";
            this.AcceptEntryButton.Size = new System.Drawing.Size(78, 30);
            this.AcceptEntryButton.TabIndex = 5;
            this.AcceptEntryButton.Text = "Ok";
            this.AcceptEntryButton.UseVisualStyleBackColor = false;
            this.AcceptEntryButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Silver;
            this.AcceptEntryButton.Click += new System.EventHandler(this.AcceptEntryButton_Click);
            // 
            // CancelEntryButton
            // 
            this.CancelEntryButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelEntryButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CancelEntryButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelEntryButton.Location = new System.Drawing.Point(0, 32);
            this.CancelEntryButton.Name = "CancelEntryButton";
            this.CancelEntryButton.Size = new System.Drawing.Size(78, 30);
            this.CancelEntryButton.TabIndex = 4;
            this.CancelEntryButton.Text = "Cancel";
            this.CancelEntryButton.UseVisualStyleBackColor = false;
            this.CancelEntryButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Silver;
            this.CancelEntryButton.Click += new System.EventHandler(this.CancelEntryButton_Click);
            // 
            // EntryNumericEdit
            // 
            this.EntryNumericEdit.DataType = typeof(double);
            this.EntryNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EntryNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.EntryNumericEdit.Location = new System.Drawing.Point(0, 0);
            this.EntryNumericEdit.Name = "EntryNumericEdit";
            this.EntryNumericEdit.Size = new System.Drawing.Size(158, 29);
            this.EntryNumericEdit.TabIndex = 3;
            this.EntryNumericEdit.Tag = null;
            this.EntryNumericEdit.Value = 0;
            this.EntryNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.EntryNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.EntryNumericEdit.DoubleClick += new System.EventHandler(this.entry_DoubleClick);
            this.EntryNumericEdit.MouseEnter += new System.EventHandler(this.EntryNumericEdit_MouseEnter);
            this.EntryNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.Parse);
            this.EntryNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.Format);
            // 
            // ParameterEntryDropDownForm
            // 
            this.AcceptButton = this.AcceptEntryButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CancelButton = this.CancelEntryButton;
            this.ClientSize = new System.Drawing.Size(158, 62);
            this.Controls.Add(this.AcceptEntryButton);
            this.Controls.Add(this.EntryNumericEdit);
            this.Controls.Add(this.CancelEntryButton);
            this.DropDownAlign = C1.Win.C1Input.DropDownFormAlignmentEnum.Left;
            this.Name = "ParameterEntryDropDownForm";
            this.Text = "SetpointEntryDropDownForm";
            this.Open += new System.EventHandler(this.EntryDropDownForm_Open);
            ((System.ComponentModel.ISupportInitialize)(this.EntryNumericEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
