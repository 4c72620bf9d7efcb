using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControLog
{
    /// <summary>
    /// Modal dialog that asks the user for one number.
    /// </summary>
    public class ParameterEntryForm : Form
    {
        private TextBox m_entryTextBox;
        private double m_entry = double.NaN;

        public ParameterEntryForm(string title, string label, object currentValue)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 112);

            Label promptLabel = new Label();
            promptLabel.Location = new Point(12, 9);
            promptLabel.Size = new Size(296, 36);
            promptLabel.Text = label;

            m_entryTextBox = new TextBox();
            m_entryTextBox.Location = new Point(12, 48);
            m_entryTextBox.Size = new Size(296, 20);
            m_entryTextBox.Text = Convert.ToString(currentValue);

            Button okButton = new Button();
            okButton.Location = new Point(152, 80);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            okButton.Click += new EventHandler(OkButton_Click);

            Button cancelButton = new Button();
            cancelButton.Location = new Point(233, 80);
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { promptLabel, m_entryTextBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// The number entered; valid after ShowDialog returns OK.
        /// </summary>
        public double Entry
        {
            get { return m_entry; }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(m_entryTextBox.Text, out value))
            {
                m_entry = value;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Please enter a number.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
