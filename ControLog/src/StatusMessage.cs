using System;
using System.Collections.Generic;
using System.Diagnostics;
using C1.Win.C1Ribbon;

namespace ControLog
{
    /// <summary>
    /// Status message class furnishes a centralized system for displaying
    /// messages to the user in the status bar.
    /// </summary>
    public class StatusMessage
    {
        #region Members

        private static StatusMessageForm m_dialog = new StatusMessageForm();
        private static RibbonLabel m_statusBar;
        private static string m_baseMessage = "";
        /// <summary>
        /// Shared by all instances; the newest pushed message is shown first, and cleared messages
        /// are only removed when DoWork reaches them at the top.
        /// </summary>
        private static Stack<Message> m_messages = new Stack<Message>();
        
        /// <summary>
        /// Each instance owns one Message object, so calling ShowMessage twice pushes the same
        /// object twice and ClearMessage clears both entries.
        /// </summary>
        private Message m_message = new Message();
        private static Message m_currentMessage;

        #endregion

        #region Nested Types

        public delegate void CancelEventHandler();

        private class Message
        {
            public string MessageBody;
            private bool m_cleared;
            public CancelEventHandler Callback;
            /// <summary>
            /// Becomes true once the message has been displayed longer than Displaytime; a zero
            /// Displaytime never expires by time and is cleared only through ClearMessage or the
            /// setter.
            /// </summary>
            public bool Cleared
            {
                get
                {
                    if ((!m_cleared) && (this.Displaytime.Ticks != 0))
                    {
                        if (this.StartTime.Elapsed > this.Displaytime)
                        {
                            m_cleared = true;
                        }
                    }
                    return m_cleared;
                }
                set { m_cleared = value; }
            }
            public string Title = "";
            public TimeSpan Displaytime = new TimeSpan(0);
            public Stopwatch StartTime = new Stopwatch();
        }

        #endregion
        
        #region Construction
        /// <summary>
        /// Constructor sets the display message to place in the window
        /// displayed in the lower right corner when the stack is processed and
        /// the message is the next to display.
        /// </summary>
        /// <param name="message">Message to display.</param>
        public StatusMessage(string message)
        {
            // With no title this message goes to the status bar only and never opens the dialog;
            // with no display time it stays until cleared.
            m_message.MessageBody = message;
        }

        /// <summary>
        /// Constructor sets the display message to place in the window
        /// displayed in the lower right corner when the stack is processed and
        /// the message is the next to display.
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <param name="displayTime">Amount of time to display this message.</param>
        public StatusMessage(string message, Time displayTime)
        {
            m_message.MessageBody = message;
            m_message.Displaytime = displayTime.Value();
        }

        /// <summary>
        /// Constructor sets the display message to place in the window
        /// displayed in the lower right corner when the stack is processed and
        /// the message is the next to display.
        /// </summary>
        /// <param name="title">Title to display.</param>
        /// <param name="message">Message to display.</param>
        public StatusMessage(string title, string message)
        {
            m_message.Title = title;
            m_message.MessageBody = message;
        }

        /// <summary>
        /// Constructor sets the display message to place in the window
        /// displayed in the lower right corner when the stack is processed and
        /// the message is the next to display.
        /// </summary>
        /// <param name="title">Title to display.</param>
        /// <param name="message">Message to display</param>
        /// <param name="displayTime">Amount of time to display this message.</param>
        public StatusMessage(string title, string message, Time displayTime)
        {
            m_message.Title = title;
            m_message.MessageBody = message;
            m_message.Displaytime = displayTime.Value();
        }

        /// <summary>
        /// Constructor sets status message with the title, message body, and
        /// a callback to use when the dialog is closed by clicking on the X
        /// button on the form.
        /// </summary>
        /// <param name="title">Title for the form's title bar.</param>
        /// <param name="message">Body of the message to display.</param>
        /// <param name="callback">Callback method to use when form is closed.</param>
        public StatusMessage(string title, string message, CancelEventHandler callback)
        {
            m_message.Title = title;
            m_message.MessageBody = message;
            m_message.Callback = callback;
        }

        /// <summary>
        /// Constructor sets status message with the title, message body, and
        /// a callback to use when the dialog is closed by clicking on the X
        /// button on the form.
        /// </summary>
        /// <param name="title">Title for the form's title bar.</param>
        /// <param name="message">Body of the message to display.</param>
        /// <param name="displayTime">Amount of time to display this message.</param>                
        /// <param name="callback">Callback method to use when form is closed.</param>
        public StatusMessage(string title, string message, Time displayTime, CancelEventHandler callback)
        {
            m_message.Title = title;
            m_message.MessageBody = message;
            m_message.Callback = callback;
            m_message.Displaytime = displayTime.Value();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Property manages the display text when this message is displayed.
        /// </summary>
        public string MessageBody
        {
            get { return m_message.MessageBody; }
            set { m_message.MessageBody = value; }
        }

        /// <summary>
        /// Property manages the title that is displayed on the form when the
        /// message is displayed.
        /// </summary>
        public string Title
        {
            get { return m_message.Title; }
            set { m_message.Title = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method adds this message to the top of the stack causing this message
        /// to be displayed even if there was a previous message on the stack.
        /// </summary>
        public void ShowMessage()
        {
            // Reset so an instance that was cleared earlier can be shown again.
            m_message.Cleared = false;
            m_message.StartTime.Reset();
            m_messages.Push(m_message);
        }

        /// <summary>
        /// Method clears this message from the screen.
        /// </summary>
        public void ClearMessage()
        {
            m_message.Cleared = true;
        }

        /// <summary>
        /// Method sets the control to be used for writing the status bar messages.
        /// </summary>
        /// <param name="statusBar">Control to use for displaying the status bar messages.</param>
        public static void SetStatusBar(RibbonLabel statusBar)
        {
            m_statusBar = statusBar;
            // Shows the base message right away instead of waiting for the next DoWork call.
            Clear();
        }

        /// <summary>
        /// Property manages the message that appears in the status message
        /// window when there are no messages that need to be displayed.
        /// </summary>
        public static string BaseMessage
        {
            get { return m_baseMessage; }
            // The new text reaches the status bar only on the next Clear, which runs when the
            // stack is empty.
            set { m_baseMessage = value; }
        }
        #endregion

        #region Do Work
        /// <summary>
        /// Method display appropriate message from the stack (if any) in the
        /// specified status bar for display to the user.
        /// </summary>
        public static void DoWork()
        {
            if (m_messages.Count > 0)
            {
                // Peek rather than Pop: the message stays on the stack until it is cleared.
                m_currentMessage = m_messages.Peek();
                // The timer starts the first time the message reaches the top, so display time
                // counts from when it is first shown, not from when it was pushed.
                if (!m_currentMessage.StartTime.IsRunning)
                {
                    m_currentMessage.StartTime.Start();
                }
                if (m_currentMessage.Cleared)
                {
                    // Cleared messages are popped and the call repeats, so the next message is
                    // shown in the same pass; the recursion goes one level deeper for each cleared
                    // message on top.
                    m_currentMessage = m_messages.Pop();
                    if ((m_currentMessage.Title != "") && m_dialog.Visible)
                    {
                        m_dialog.Close();
                    }
                    DoWork();
                }
                else
                {
                    if (m_statusBar != null)
                    {
                        m_statusBar.Text = m_currentMessage.MessageBody;
                    }
                    // A titled message uses the dialog and an untitled one closes it. An open
                    // dialog is not replaced, so a newer titled message waits until the dialog
                    // closes.
                    if (m_currentMessage.Title != "")
                    {
                        if (!m_dialog.Visible)
                        {
                            m_dialog.ShowDialog(m_currentMessage.Title, m_currentMessage.MessageBody, m_currentMessage.Callback);
                        }
                    }
                    else
                    {
                        if (m_dialog.Visible)
                        {
                            m_dialog.Close();
                        }
                    }
                }
            }
            else
            {
                // Empty stack: restore the base message and close any dialog.
                Clear();
            }
        }

        /// <summary>
        /// Method clears the current message being displayed.
        /// </summary>
        private static void Clear()
        {
            if (m_statusBar != null)
            {
                m_statusBar.Text = m_baseMessage;
            }
            m_currentMessage = null;
            if (m_dialog.Visible)
            {
                m_dialog.Close();
            }
        }
        #endregion
    }
}
