/*
 * Shows a running HTML log in a C1SuperLabel on a docking tab page. Each entry passes through
 * ProcessEntry, where it may be shown in the status bar, escaped, has its newlines turned into
 * <br> and gets a timestamp. It is then queued in m_bodyText, and SetLogBody trims the queue to
 * the history size, rebuilds the label text between header and footer tags, rewrites the backup
 * file and scrolls to the newest entry. The constructor reloads the backup file line by line, one
 * entry per line. Save, Print, Clear and tab closing share AskToSave and m_needsToBeSaved to
 * decide when the user is asked to save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1SuperTooltip;

namespace ControLog
{
  public class LogTab: Tab
  {
    #region Attributes

    // Const Attributes
    private const string APPLICATION_ERROR_PREAMBLE = "Application Error: ";
    /// <summary>
    /// Display time handed to each StatusMessage that ProcessEntry creates when DisplayInStatusBar
    /// is set.
    /// </summary>
    private Time MSG_TIME = new Time(5.0, Time.Unit.second);
    
    // Protected Attributes
    protected object m_lock = new object();

    // Private Attributes
    private C1SuperLabel m_log;
    /// <summary>
    /// The constructor compares reloaded lines against these tags, so any line that is a substring
    /// of the header or footer, an empty line included, is not put back into the body.
    /// </summary>
    private string m_headerTag;
    private string m_footerTag;
    /// <summary>
    /// Holds the label text last written; SaveBackupFile compares against it to skip rewriting a
    /// backup whose content has not changed.
    /// </summary>
    private string m_lastLog;
    /// <summary>
    /// One formatted entry per element, oldest first; SetLogBody drops from the front when the
    /// count exceeds m_historySize.
    /// </summary>
    private Queue<string> m_bodyText;
    /// <summary>
    /// The default int.MaxValue means no entries are ever dropped.
    /// </summary>
    private int m_historySize;
    private Queue<string> m_logEntryBuffer; 
    private bool m_saveToBackupFile;
    private bool m_keepHistory;
    private bool m_applyTimeStamp;
    /// <summary>
    /// Set by SetLogBody and cleared by a successful Save() and by ClearAll; DataNeedsToBeSaved
    /// also requires the tab to be open.
    /// </summary>
    private bool m_needsToBeSaved;
    private bool m_displayInStatusBar;
    /// <summary>
    /// Monitor locks are reentrant, so m_lock alone cannot stop a nested ApplicationError on the UI
    /// thread while the message box is shown; this flag makes such a nested call do nothing.
    /// </summary>
    private bool m_locked;
    private bool m_reportingBackupError;
    /// <summary>
    /// Holds the most recent dialog answer; Save() overwrites it with the file dialog's result,
    /// which Clear then reads.
    /// </summary>
    private DialogResult m_dialogResult;
    private string m_backupFileName;
    private string m_temporaryFileName;

    // static
    private static string[,] ASCII_TO_HTML = { {"&", "&&"}, {"<", "&lt;"}, {">", "&gt;"} };

    #endregion

    #region Construction, Initialization

    /// <summary>
    /// Creates an empty log and hooks page entry and tab closing. It then rebuilds the body from
    /// the backup file, if one exists, and closes the tab when nothing was loaded.
    /// </summary>
    public LogTab(C1DockingTab tabGroup, C1DockingTabPage page, C1SuperLabel text)
      :base(tabGroup, page)
    {
      m_logEntryBuffer = new Queue<string>();

      m_log = text;
      m_lastLog = "";
      m_bodyText = new Queue<string>();
      m_historySize = int.MaxValue;

      m_headerTag = "<div style='font: normal 8.25pt Microsoft Sans Serif'>" + Environment.NewLine;
      m_footerTag = "</div>" + Environment.NewLine;

      m_saveToBackupFile = true;
      m_keepHistory = true;
      m_applyTimeStamp = true;
      m_needsToBeSaved = false;
      m_displayInStatusBar = false;
      m_locked = false;
      m_dialogResult = DialogResult.Cancel;

      // Both file names come from TabName, so tabs sharing a name also share these files.
      m_backupFileName = Path.Combine(ControLogForm.BackupPath, TabName + ".html");
      m_temporaryFileName = Path.Combine(ControLogForm.BackupPath, "Temp " + TabName + ".html");

      page.Enter += new EventHandler(PageEnter);
      tabGroup.TabPageClosing += new TabPageCancelEventHandler(TabPageClosing);

      // Must clear the log before opening the backup file to insure line breakups
      ClearAll();

      // Check if backup files exists
      try
      {
        if (File.Exists(m_backupFileName))
        {
          Cursor.Current = Cursors.WaitCursor;

          // Load backup file
          StreamReader streamReader = new StreamReader(m_backupFileName);
          try
          {
            // Parse file contents
            while (!streamReader.EndOfStream)
            {
              string line = streamReader.ReadLine();

              // dont add header and footer tags
              if (!m_headerTag.Contains(line) && !m_footerTag.Contains(line))
                m_bodyText.Enqueue(line + Environment.NewLine);

              // store old log independent of history
              m_lastLog += line + Environment.NewLine;
            }
          }
          finally
          {
            // Runs even when reading fails, so the file is released and the wait cursor is reset
            // before the catch below logs the error.
            streamReader.Close();
            Cursor.Current = Cursors.Default;
          }

          // set log with body text
          SetLogBody(m_bodyText);
        }
      }
      catch (Exception exception)
      {
        // The error becomes a log entry, which makes the body non-empty, so the IsEmpty check
        // below keeps the tab open.
        Add(APPLICATION_ERROR_PREAMBLE + exception.Message);
      }

      // For an empty log m_needsToBeSaved is false after ClearAll, so AskToSave returns Yes
      // without prompting and CloseTab hides the tab.
      if (IsEmpty)
        CloseTab();
    }

    #endregion

    #region Attribute Access

    public virtual bool DataNeedsToBeSaved
    {
      get
      {
        // AND operation is important for evaluation speed reason
        return IsOpen && m_needsToBeSaved;
      }
    }

    /// <summary>
    /// Hides the tab on Yes or No; a No hides it without saving, and only Cancel keeps it shown.
    /// </summary>
    public override void CloseTab()
    {
      lock (m_lock)
      {
        DialogResult dialogResult = AskToSave();
        if (dialogResult != DialogResult.Cancel)
        {
          Hide();
        }
      }
    }

    public virtual bool SaveToBackupFile
    {
      get
      {
        return m_saveToBackupFile;
      }
      set
      {
        lock (m_lock)
        {
          m_saveToBackupFile = value;
        }
      }
    }

    public virtual bool DisplayInStatusBar
    {
      get
      {
        return m_displayInStatusBar;
      }
      set
      {
        lock (m_lock)
        {
          m_displayInStatusBar = value;
        }
      }
    }

    public virtual bool ApplyTimeStamp
    {
      get
      {
        return m_applyTimeStamp;
      }
      set
      {
        lock (m_lock)
        {
          m_applyTimeStamp = value;
        }
      }
    }

    public virtual bool KeepHistory
    {
      get
      {
        return m_keepHistory;
      }
      set
      {
        lock (m_lock)
        {
          m_keepHistory = value;
        }
      }
    }

    /// <summary>
    /// A new size takes effect on the next SetLogBody; lowering it does not trim the entries
    /// already shown.
    /// </summary>
    public virtual int HistorySize
    {
      get
      {
        return m_historySize;
      }
      set
      {
        lock (m_lock)
        {
          m_historySize = value;
        }
      }
    }

    public bool IsEmpty
    {
      get
      {
        bool isEmpty;

        lock (m_lock)
        {
          isEmpty = m_bodyText.Count == 0;
        }

        return isEmpty;
      }
    }

    #endregion

    #region Public Data Access

    /// <summary>
    /// Each call rebuilds the whole label text and rewrites the backup file through SetLogBody.
    /// </summary>
    public void Add(string entry)
    {
      lock (m_lock)
      {
        // With KeepHistory off only the newest entry survives, and SetLogBody then leaves
        // m_needsToBeSaved false.
        if (!m_keepHistory)
          m_bodyText.Clear();

        m_bodyText.Enqueue(ProcessEntry(entry, false));

        SetLogBody(m_bodyText);
      }
    }

    /// <summary>
    /// Skips escaping so that markup from the caller is kept; newlines are still turned into
    /// &lt;br&gt;.
    /// </summary>
    public void AddHTML(string entry)
    {
      lock (m_lock)
      {
        if (!m_keepHistory)
          m_bodyText.Clear();

        m_bodyText.Enqueue(ProcessEntry(entry, true));

        SetLogBody(m_bodyText);
      }
    }

    /// <summary>
    /// The whole batch is queued before a single SetLogBody, so with KeepHistory off all entries of
    /// this batch remain.
    /// </summary>
    public void Add(List<string> entries)
    {
      lock (m_lock)
      {
        if (!m_keepHistory)
          m_bodyText.Clear();

        foreach (string entry in entries)
          m_bodyText.Enqueue(ProcessEntry(entry, false));

        SetLogBody(m_bodyText);
      }
    }

    public void ApplicationError(Exception exception)
    {
      lock (m_lock)
      {
        if (!m_locked)
        {
          m_locked = true;

          string message = exception.Message;
          string stackTrace = exception.StackTrace;

          Add(APPLICATION_ERROR_PREAMBLE + message + Environment.NewLine + stackTrace);
          
          // The message box is shown while m_lock is still held, so other threads that need the
          // lock wait until it is closed.
          MessageBox.Show(message + Environment.NewLine + Environment.NewLine + stackTrace, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          
          m_locked = false;
        }
      }
    }

    public void Save()
    {
      try
      {
        SaveFileDialog saveFileDialog = new SaveFileDialog();

        saveFileDialog.Title = "Save " + TabName;
        saveFileDialog.Filter = "HTML File (*.html)|*.html";
        saveFileDialog.FilterIndex = 1;
        saveFileDialog.OverwritePrompt = true;
        saveFileDialog.InitialDirectory = ControLogForm.DataPath;
        saveFileDialog.RestoreDirectory = true;

        m_dialogResult = saveFileDialog.ShowDialog();
        if (m_dialogResult == DialogResult.OK)
        {
          Cursor.Current = Cursors.WaitCursor;

          ControLogForm.DataPath = Path.GetDirectoryName(saveFileDialog.FileName);
          Save(saveFileDialog.FileName);
          // Reached only after the write succeeded; if it throws, the catch leaves the log marked
          // as unsaved.
          m_needsToBeSaved = false;

          ControLogForm.StatusLog.Add("'" + TabName + "' saved to file \"" + Path.GetFileName(saveFileDialog.FileName) + "\"");

          Cursor.Current = Cursors.Default;
        }
      }
      catch (Exception exception)
      {
        ControLogForm.StatusLog.Add("Unable to Save Log File: " + exception.Message);
        MessageBox.Show(exception.Message, "Unable to Save Log File", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// With askFirst the user is asked to save unsaved data or to confirm clearing a non-empty log;
    /// an empty log with nothing to save is left untouched. Without askFirst the log is cleared at
    /// once.
    /// </summary>
    public void Clear(bool askFirst)
    {
      // Check and see if something needs to be saved
      if (askFirst == true)
      {
        // For example "Status" gives "Status Log", while "Error Log" is used as it is.
        string title = TabName.Contains("Log") ? TabName : (TabName + " Log");

        // If the log needs to be saved, then do so
        if (DataNeedsToBeSaved == true)
        {
          m_dialogResult = MessageBox.Show(
            "Would you like to save the " + title + " before clearing?",
            "Save log?",
            MessageBoxButtons.YesNoCancel,
            MessageBoxIcon.Question);

          if (m_dialogResult == DialogResult.Yes)
          {
            // Save() replaces m_dialogResult with the file dialog's answer, so cancelling the file
            // dialog turns it into Cancel and the clear below is skipped.
            Save();
          }
          // If we did not cancel the operation, then clear the log
          if (m_dialogResult != DialogResult.Cancel)
          {
            ClearAll();

            ControLogForm.StatusLog.Add("'" + TabName + "' cleared by user");
          }
        }
        // Log does not need to be saved, but make sure the one we are looking at isn't empty
        else if (IsEmpty == false)
        {
          // Ask user if they still want to clear the log
          m_dialogResult = MessageBox.Show(
            "Are you sure you want to clear the " + title + "?",
            "Clear log?",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);

          if (m_dialogResult == DialogResult.Yes)
          {
            ClearAll();

            ControLogForm.StatusLog.Add("'" + TabName + "' cleared by user");
          }
        }
      }
      else
        ClearAll();
    }

    /// <summary>
    /// Writes the current text to the temporary file and starts the shell "print" verb on it;
    /// launch errors are logged and shown instead of thrown.
    /// </summary>
    public void Print()
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        Save(m_temporaryFileName);

        System.Diagnostics.Process process = new System.Diagnostics.Process();

        process.StartInfo.FileName = m_temporaryFileName;
        process.StartInfo.UseShellExecute = true;
        process.StartInfo.Verb = "print";
        process.StartInfo.CreateNoWindow = true;
        process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

        process.Start();

        ControLogForm.StatusLog.Add("'" + TabName + "' printed");
      }
      catch (Exception exception)
      {
        ControLogForm.StatusLog.Add("Unable to Print Log File: " + exception.Message);
        MessageBox.Show(exception.Message, "Unable to Print Log File", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    public void PageEnter(object sender, EventArgs e)
    {
      ScrollToEnd();
    }

    /// <summary>
    /// Shows the newest entry by scrolling the panel that holds the label to its maximum position.
    /// </summary>
    public virtual void ScrollToEnd()
    {
      lock (m_lock)
      {
        if (!IsEmpty)
        {
          Panel logPanel = m_log.Parent as Panel;
          // Scrolling to the maximum brings the newest entry into view. AutoScrollPosition stops at
          // the end of the content, as VerticalScroll.Value does on .NET; under Mono the latter
          // scrolls past it.
          logPanel.AutoScrollPosition = new System.Drawing.Point(0, logPanel.VerticalScroll.Maximum);
        }
      }
    }

    #endregion

    #region Supporting

    /// <summary>
    /// For example "a&lt;b &amp; c" becomes "a&lt;b &amp;&amp; c" after the first row and
    /// "a&amp;lt;b &amp;&amp; c" after the second.
    /// </summary>
    public static string MakeHTMLFriendly(string input)
    {
      string output = input;
      for (int iii = 0; iii < ASCII_TO_HTML.GetLength(0); iii++)
      {
        if (output.Contains(ASCII_TO_HTML[iii, 0]))
          output = output.Replace(ASCII_TO_HTML[iii, 0], ASCII_TO_HTML[iii, 1]);
      }

      return output;
    }

    /// <summary>
    /// Turns a raw entry into one body line. For example "x" + NewLine + "y" becomes
    /// "x&lt;br&gt;y&lt;br&gt;" followed by NewLine, with a timestamp span in front when
    /// ApplyTimeStamp is set.
    /// </summary>
    private string ProcessEntry(string entry, bool isHTML)
    {

      // Entries that carry the error preamble are not shown in the status bar.
      if (m_displayInStatusBar && !entry.Contains(APPLICATION_ERROR_PREAMBLE))
      {
        StatusMessage statusMessage = new StatusMessage(entry, MSG_TIME);
        statusMessage.ShowMessage();
      }

      if (!isHTML)
        entry = MakeHTMLFriendly(entry);

      // Replacing the newlines inside the entry keeps each entry on one line of the backup file,
      // so the constructor's line-by-line reload gives back one queue element per entry.
      if (entry.Contains(Environment.NewLine))
        entry = entry.Replace(Environment.NewLine, "<br>");

      string newEntry = entry + "<br>" + Environment.NewLine;

      if (m_applyTimeStamp)
      {
        newEntry = "<span style='color:DarkSlateGray; font: normal 8.25pt Arial'>" + 
          DateTime.Now.ToString() + ":</span> " + newEntry;
      }

      return newEntry;
    }

    /// <summary>
    /// In the shown callers this is the same queue already held in m_bodyText.
    /// </summary>
    protected void SetLogBody(Queue<string> body)
    {
      m_bodyText = body;
      // For example with a history size of 3 and 5 queued entries, the two oldest are dropped.
      while (m_bodyText.Count > m_historySize)
        m_bodyText.Dequeue();

      string bodyBuild = "";
      foreach (string line in m_bodyText)
        bodyBuild += line;

      m_log.Text = m_headerTag + bodyBuild + m_footerTag;

      // This must run before m_lastLog is updated below, because SaveBackupFile compares the new
      // text with the previous one.
      SaveBackupFile();
      ScrollToEnd();

      // Only a log that keeps its history and has entries counts as unsaved.
      m_needsToBeSaved = (m_keepHistory && !IsEmpty);
      m_lastLog = m_log.Text;
    }

    /// <summary>
    /// FileMode.Create overwrites an existing file. A failure here is passed on to the caller.
    /// </summary>
    private void Save(string fileName)
    {
      StreamWriter fileStream = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write));
      try
      {
        // WriteLine adds a newline after the label text.
        fileStream.WriteLine(m_log.Text);
      }
      finally
      {
        fileStream.Close();
      }
    }

    /// <summary>
    /// Writes the backup only when backups are enabled, the text is non-empty and it differs from
    /// m_lastLog. When backups are off or the text is empty, an existing backup file is deleted
    /// instead.
    /// </summary>
    private void SaveBackupFile()
    {
      if (m_saveToBackupFile && (m_log.Text != ""))
      {
        if (m_log.Text != m_lastLog)
        {
          try
          {
            Save(m_backupFileName);
          }
          catch (Exception exception)
          {
            // A failed backup write becomes a log entry; the backup write for that entry is not reported again.
            if (!m_reportingBackupError)
            {
              // The Add below calls SetLogBody and so this method again; the flag stops a second
              // failure from adding another entry, which ends the recursion.
              m_reportingBackupError = true;
              try
              {
                Add(APPLICATION_ERROR_PREAMBLE + exception.Message);
              }
              finally
              {
                m_reportingBackupError = false;
              }
            }
          }
        }
      }
      else if (File.Exists(m_backupFileName))
        File.Delete(m_backupFileName);
    }

    /// <summary>
    /// Resets the label, the queue and the unsaved flag without calling SetLogBody, so no backup is
    /// written and no scrolling happens.
    /// </summary>
    private void ClearAll()
    {
      m_log.Text = "";
      m_bodyText.Clear();
      m_needsToBeSaved = false;
    }

    /// <summary>
    /// The handler fires for every page in the group; IsThisPage limits it to this tab, and Cancel
    /// from the save prompt keeps the page open.
    /// </summary>
    private void TabPageClosing(Object sender, TabPageCancelEventArgs e)
    {
      if (IsThisPage(e.TabPage) && AskToSave() == DialogResult.Cancel)
        e.Cancel = true;
    }

    /// <summary>
    /// Returns Yes when nothing needs saving, so callers go ahead without a prompt; otherwise
    /// returns the user's answer after saving on Yes.
    /// </summary>
    protected DialogResult AskToSave()
    {
      DialogResult result = DialogResult.Yes;
      if (DataNeedsToBeSaved)
      {
        result = MessageBox.Show("The log has not been saved.  Do you want to save the log?", "Save Log?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (result == DialogResult.Yes)
          Save();
      }

      return result;
    }

    #endregion
  }
}
