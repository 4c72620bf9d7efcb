/*
 * Builds a fixed-size modal prompt and checks the typed password against the key given to the
 * constructor. The caller shows the form as a dialog and then calls IsPasswordCorrect, which reads
 * the DialogResult set by the OK or Cancel button and compares the text box with the stored key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControLog
{
    /// <summary>
    /// Modal dialog that asks for the password of a protected function. The password is the key
    /// the caller passes.
    /// </summary>
    public class PasswordForm : Form
    {
        private string m_key;
        private TextBox m_passwordTextBox;

        public PasswordForm(string key)
        {
            m_key = key;

            Text = "Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 96);

            Label promptLabel = new Label();
            promptLabel.Location = new Point(12, 9);
            promptLabel.Size = new Size(256, 20);
            promptLabel.Text = "Enter the password:";

            m_passwordTextBox = new TextBox();
            m_passwordTextBox.Location = new Point(12, 32);
            m_passwordTextBox.Size = new Size(256, 20);
            // Masks the typed characters with the system password character.
            m_passwordTextBox.UseSystemPasswordChar = true;

            Button okButton = new Button();
            okButton.Location = new Point(112, 64);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            // Clicking OK sets the form's DialogResult, which closes the modal dialog and is the
            // value IsPasswordCorrect checks.
            okButton.DialogResult = DialogResult.OK;

            Button cancelButton = new Button();
            cancelButton.Location = new Point(193, 64);
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { promptLabel, m_passwordTextBox, okButton, cancelButton });
            // Enter presses OK and Escape presses Cancel, so keyboard users get the same results
            // as clicking.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// True when the dialog was confirmed with OK and the password typed equals the key.
        /// </summary>
        public bool IsPasswordCorrect()
        {
            // Cancel or closing the window gives false whatever was typed, and the string
            // comparison is exact and case-sensitive.
            return DialogResult == DialogResult.OK && m_passwordTextBox.Text == m_key;
        }
    }
}
