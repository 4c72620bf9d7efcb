using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControLog
{
    /// <summary>
    /// Pop-up message window in the lower right corner of the screen, shared by all status
    /// messages. It is shown without blocking, and closing it only hides it so that it can be
    /// shown again.
    /// </summary>
    public class StatusMessageForm : Form
    {
        private Label m_messageLabel;
        private StatusMessage.CancelEventHandler m_callback;

        public StatusMessageForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ClientSize = new Size(280, 72);

            m_messageLabel = new Label();
            m_messageLabel.Dock = DockStyle.Fill;
            m_messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(m_messageLabel);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the message. The callback, if any, runs when the user closes the window.
        /// </summary>
        public void ShowDialog(string title, string message, StatusMessage.CancelEventHandler callback)
        {
            Text = title;
            m_messageLabel.Text = message;
            m_callback = callback;

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Show();
        }

        public new void Close()
        {
            Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                if (m_callback != null)
                {
                    m_callback();
                }
            }
        }
    }
}
