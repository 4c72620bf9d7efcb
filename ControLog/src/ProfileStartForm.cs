using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ControLog
{
    /// <summary>
    /// Modal dialog to choose the profile point a profile run starts from.
    /// </summary>
    public class ProfileStartForm : Form
    {
        private ListBox m_pointListBox;

        public ProfileStartForm(C1FlexGrid profileGrid)
        {
            Text = "Start Profile";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 240);

            Label promptLabel = new Label();
            promptLabel.Location = new Point(12, 9);
            promptLabel.Size = new Size(256, 20);
            promptLabel.Text = "Select the point to start the profile from:";

            m_pointListBox = new ListBox();
            m_pointListBox.Location = new Point(12, 32);
            m_pointListBox.Size = new Size(256, 160);
            m_pointListBox.DoubleClick += new EventHandler(PointListBox_DoubleClick);

            // The rows that become profile points are numbered from 1 in grid order, the same
            // rows the profile tab builds its points from.
            int number = 0;
            foreach (Row row in profileGrid.Rows)
            {
                if (row.Index > 0 && row["Point"] != null)
                {
                    number++;
                    m_pointListBox.Items.Add("Point " + number + "   " + row["Generator Mode"]);
                }
            }
            if (m_pointListBox.Items.Count > 0)
            {
                m_pointListBox.SelectedIndex = 0;
            }

            Button okButton = new Button();
            okButton.Location = new Point(112, 206);
            okButton.Size = new Size(75, 23);
            okButton.Text = "Start";
            okButton.DialogResult = DialogResult.OK;

            Button cancelButton = new Button();
            cancelButton.Location = new Point(193, 206);
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { promptLabel, m_pointListBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// The number of the point to start from, counted from 1.
        /// </summary>
        public int StartingPoint
        {
            get { return Math.Max(m_pointListBox.SelectedIndex, 0) + 1; }
        }

        private void PointListBox_DoubleClick(object sender, EventArgs e)
        {
            if (m_pointListBox.SelectedIndex >= 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
