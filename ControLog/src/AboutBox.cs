using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControLog
{
    /// <summary>
    /// About dialog: the product image, name and version, and the licence information.
    /// </summary>
    public class AboutBox : Form
    {
        private Label m_licenseLabel;

        public AboutBox(Image image)
        {
            Text = "About ControLog";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The 424 width leaves 12-pixel margins around the 400-wide controls; OK at 337 + 75
            // ends 12 pixels from the right.
            ClientSize = new Size(424, 352);

            PictureBox pictureBox = new PictureBox();
            pictureBox.Location = new Point(12, 12);
            pictureBox.Size = new Size(400, 240);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Image = image;

            Label productLabel = new Label();
            productLabel.Location = new Point(12, 260);
            productLabel.Size = new Size(400, 20);
            productLabel.Text = Application.ProductName + " version " + Application.ProductVersion;

            m_licenseLabel = new Label();
            m_licenseLabel.Location = new Point(12, 284);
            m_licenseLabel.Size = new Size(400, 32);

            Button okButton = new Button();
            okButton.Location = new Point(337, 320);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;

            Controls.AddRange(new Control[] { pictureBox, productLabel, m_licenseLabel, okButton });
            AcceptButton = okButton;
            // Escape also closes with OK, as the one button is both accept and cancel.
            CancelButton = okButton;
        }

        /// <summary>
        /// Shows the licence information, that is who the product is licensed to.
        /// </summary>
        public string AddLicenseInformation
        {
            // Write-only; the label stays empty until this is set, and a null value shows just the
            // prefix.
            set { m_licenseLabel.Text = "Licensed to: " + value; }
        }
    }
}
