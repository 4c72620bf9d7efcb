/*
 * Handles the main form's closing and its periodic timers. One update tick polls the generator and
 * each device and refreshes the menus, consoles, profile and calibration state. Separate ticks
 * redraw the selected graph, append timestamped rows to every data tab and advance profile
 * setpoints. All four ticks share m_lock through Monitor.TryEnter, so a tick that finds the lock
 * held is dropped and logged instead of waiting. Each link is tracked with an establishing
 * stopwatch and a lost-communication stopwatch, and generator mode changes are found by comparing
 * its current and previous states.
 */
namespace ControLog
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using C1.Win.C1Ribbon;
    using C1.Win.C1SuperTooltip;
    using C1.Win.C1Input;
    using C1.Win.C1Command;
    using C1.Win.C1Sizer;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1Chart;

    using ControLog.Properties;

    using GeneratorInterfaceLibrary;
    using HumidityEngineLibrary;
    using DeviceInterfaceLibrary;

    public partial class ControLogForm : C1RibbonForm
    {
        #region Event Handlers

        /// <summary>
        /// Asks the user if there is unsaved data that should be saved before closing.
        /// </summary>
        /// <remarks>
        /// Prevents the application from closing while the calibration wizard is active.
        /// </remarks>
        /// <param name="sender"> Not used (standard form close signature).  Type: object. </param>
        /// <param name="e"> The standard form closing signature. </param>
        private void ControLogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception during shutdown is treated as fatal: the catch shows the message and
            // ends the process, so cleanup steps after the failing one never run.
            try
            {
                // Closing is refused outright while the calibration wizard is open; no save prompt
                // or cleanup happens in that case.
                if (m_calibrationDialog.IsOpen)
                {
                    MessageBox.Show("Please exit the Calibration Wizard before closing ControLog.",
                                    "Exit", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_calibrationDialog.Focus();
                    // Setting Cancel keeps the form open, and focus is moved to the wizard so the
                    // user sees what must be closed first.
                    e.Cancel = true;
                }
                else
                {
                    // DataTabsThatNeedToBeSaved returns a fresh list of every tab whose
                    // DataNeedsToBeSaved flag is set; an empty list means nothing is pending.
                    List<DataTab> unsavedDataTabs = DataTabsThatNeedToBeSaved();
                    // Defaults to Yes so that, with nothing to save, the later Cancel checks pass
                    // and closing proceeds without a prompt.
                    DialogResult answer = DialogResult.Yes;

                    if (unsavedDataTabs.Count > 0)
                    {
                        // Yes saves everything through the File menu handler, No closes without
                        // saving, and Cancel flows to the else branch near the end, which cancels
                        // the close.
                        answer = MessageBox.Show("The current data has not been saved.  Do you want to save the data?",
                                                    "Save Data?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        if (answer == DialogResult.Yes)
                        {
                            ProcessFileMenuCommand("Save All");
                        }
                    }

                    // The profile gets a chance to close its own tab only if the user has not
                    // already cancelled.
                    if (m_profile != null && answer != DialogResult.Cancel)
                    {
                        m_profile.CloseTab();

                        // If the profile tab is still open after CloseTab, the close is treated as
                        // cancelled, so the whole shutdown sequence below is skipped.
                        if (m_profile.IsOpen)
                        {
                            answer = DialogResult.Cancel;
                        }
                    }

                    if (answer != DialogResult.Cancel)
                    {
                        // Releases the mutex held by this form and stops the three timers so no
                        // tick runs against connections that are about to be closed.
                        m_mutex.ReleaseMutex();
                        dataStorageTimer.Enabled = false;
                        profileTimer.Enabled = false;
                        applicationUpdateTimer.Enabled = false;

                        // Only links that report established communication are disconnected; the
                        // generator first, then each device in m_deviceParameters order.
                        if (m_generator.CommunicationEstablished)
                        {
                            DisconnectFromGenerator();
                        }

                        foreach (DeviceParameterTab deviceParameters in m_deviceParameters)
                        {
                            if (deviceParameters.CommunicationEstablished)
                            {
                                DisconnectFromDevice(deviceParameters);
                            }
                        }

                        // The backup folder is handled only if it exists. If it holds files, it
                        // replaces the archive folder; if it holds none, it is deleted.
                        // Directory.GetFiles counts only files at its top level, so a folder
                        // holding only subfolders counts as empty.
                        if (Directory.Exists(m_backupPath))
                        {
                            if (Directory.GetFiles(m_backupPath).Length > 0)
                            {
                                // Directory.Move throws when the destination already exists, so
                                // any earlier archive is deleted first; the previous archive is
                                // therefore lost and only the latest backup is kept.
                                if (Directory.Exists(m_archivePath))
                                {
                                    Directory.Delete(m_archivePath, true);
                                }

                                Directory.Move(m_backupPath, m_archivePath);
                            }
                            else
                            {
                                Directory.Delete(m_backupPath, true);
                            }

                            // The stored backup file names are cleared whenever the backup folder
                            // existed, whether it was archived or deleted.
                            m_settings.ClearBackupFileNames();
                        }
                    }
                    else
                    {
                        // Reached when the user chose Cancel or the profile tab stayed open; the
                        // form stays open with timers and connections untouched.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("A fatal error has occurred while closing the application.\r\n\r\n" +
                                "Error: " + ex.Message, "Fatal Application Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                // Environment.Exit ends the process immediately with code 1, so the normal close
                // sequence does not finish.
                Environment.Exit(1);
            }
        }
        
        /// <summary>
        /// Switching between data and graph tabs changes which graph and data commands apply, so
        /// both menus are re-evaluated.
        /// </summary>
        private void dockingTabDataGraph_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateGraphMenuAvailability();
                UpdateDataMenuAvailability();
            }
            catch (Exception ex)
            {
                // Errors here are only logged, so a failure while updating menus never interrupts
                // tab navigation.
                StatusLog.ApplicationError(ex);
            }
        }

        /// <summary>
        /// Closing a tab can remove the item that graph or data commands acted on, so availability
        /// is recomputed the same way as on a tab change.
        /// </summary>
        private void dockingTabDataGraph_TabPageClosed(object sender, TabPageEventArgs e)
        {
            try
            {
                UpdateGraphMenuAvailability();
                UpdateDataMenuAvailability();
            }
            catch (Exception ex)
            {
                StatusLog.ApplicationError(ex);
            }
        }

        /// <summary>
        /// Restarts the data storage timer so it fires about 10 ms from now instead of waiting a
        /// full storage interval; DataStorageTimer_Tick then puts the normal interval back on its
        /// first run.
        /// </summary>
        private void TriggerDataStorageTimer()
        {
            // While a clear-or-append question is pending, the restart is skipped; the update tick
            // calls this again after it has resolved the pending tabs, so recording waits for the
            // user's answer.
            if (!m_askToClearOrAppend)
            {
                // Disabling before changing the interval and re-enabling restarts the countdown
                // from zero rather than continuing the old one.
                dataStorageTimer.Enabled = false;
                dataStorageTimer.Interval = 10;
                dataStorageTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Collects the tabs with unsaved data; used by the close handler and the shutdown prompt,
        /// both of which test only whether the list is empty.
        /// </summary>
        private List<DataTab> DataTabsThatNeedToBeSaved()
        {
            List<DataTab> unsavedDataTabs = new List<DataTab>();
            
            foreach (DataTab dataTab in m_dataTabs)
            {
                if (dataTab.DataNeedsToBeSaved)
                {
                    unsavedDataTabs.Add(dataTab);
                }
            }

            return unsavedDataTabs;
        }

        /// <summary>
        /// Returns the first tab in m_fileOnlyTabs that is a file-only tab and is not open, or null
        /// when every such tab is in use, so callers must handle null.
        /// </summary>
        private DataTab NextFileTab()
        {
            DataTab nextFileTab = null;

            foreach( DataTab fileOnlyTab in m_fileOnlyTabs)
            {
                // Both conditions are checked even though the list is m_fileOnlyTabs, so an entry
                // that is not file-only is never handed out.
                if (fileOnlyTab.IsFileOnlyTab && !fileOnlyTab.IsOpen)
                {
                    nextFileTab = fileOnlyTab;
                    break;
                }
            }

            return nextFileTab;
        }

        /// <summary>
        /// Same search as NextFileTab but over the summary tabs; the first free file-only summary
        /// tab is returned, or null if none.
        /// </summary>
        private SummaryDataTab NextSummaryTab()
        {
            SummaryDataTab nextSummaryTab = null;

            foreach (SummaryDataTab summaryTab in m_summaryTabs)
            {
                if (summaryTab.IsFileOnlyTab && !summaryTab.IsOpen)
                {
                    nextSummaryTab = summaryTab;
                    break;
                }
            }

            return nextSummaryTab;
        }

        /// <summary>
        /// A name is rejected if it matches the generator parameter tab's device name, or the name
        /// of any device that currently has communication established. A disconnected device's name
        /// does not block reuse.
        /// </summary>
        private bool DeviceNameValid(string name)
        {
            bool nameValid = m_generatorParameters.DeviceName != name;

            if (nameValid)
            {
                foreach (DeviceParameterTab deviceParameters in m_deviceParameters)
                {
                    // The comparison is an exact, case-sensitive string match, so "Probe" and
                    // "probe" are both allowed.
                    if (deviceParameters.CommunicationEstablished && deviceParameters.DeviceName == name)
                    {
                        nameValid = false;
                        break;
                    }
                }
            }

            return nameValid;
        }

        /// <summary>
        /// Extends DeviceNameValid by also rejecting names held by open file-only data tabs, so a
        /// file loaded into a tab cannot share a name with a live device or another loaded file.
        /// </summary>
        private bool DataTabNameValid(string name)
        {
            bool nameValid = DeviceNameValid(name);

            if (nameValid)
            {
                foreach (DataTab dataTab in m_dataTabs)
                {
                    // Closed tabs and live device tabs are ignored here; live device names are
                    // already covered by DeviceNameValid.
                    if (dataTab.IsOpen && dataTab.IsFileOnlyTab && dataTab.DeviceName == name)
                    {
                        nameValid = false;
                        break;
                    }
                }
            }
            return nameValid;
        }

        /// <summary>
        /// Appends an increasing counter until the name is free. For example, if "Probe" and "Probe
        /// (1)" are taken, the loop tries "Probe", then "Probe (1)", then returns "Probe (2)".
        /// </summary>
        private string GetUniqueDataTabName(string name)
        {
            string uniqueName = name;
            int count = 1;

            while (!DataTabNameValid(uniqueName))
            {
                // The postfix increment uses the current count before adding one, so the first
                // suffix tried is " (1)"; the suffix is always added to the original name, never
                // stacked on a previous attempt.
                uniqueName = name + " (" + count++ + ")";
            }

            return uniqueName;
        }

        /// <summary>
        /// Update status timer tick that updates the generator and device statuses
        /// </summary>
        /// <remarks>
        /// Communication is checked and attempted to be established if necessary.  
        /// If communication cannot be established, all buttons are updated enabled
        /// statuses, and the data storage timer is turned off.
        /// </remarks>
        /// <param name="sender">Not used (standard timer tick signature).  Type: object.</param>
        /// <param name="e">Not used (standard timer tick signature). Type: EventArgs.</param>
        private void ApplicationUpdateTimer_Tick(object sender, EventArgs e)
        {
            // TryEnter does not wait. If another tick holds m_lock, this frame is skipped and
            // logged in the else branch, so ticks that run long lose frames instead of queuing up.
            if (Monitor.TryEnter(m_lock))
            {
                try
                {
                    // The generator is polled first, so any clear-or-append requests and mode
                    // changes it raises are seen by the steps below in the same tick.
                    UpdateGeneratorDisplay();

                    foreach (DeviceParameterTab deviceParameters in m_deviceParameters)
                    {
                        // Only manual devices are cast to ManualDevice, and only after the null
                        // and type checks. New manual entries are recorded at once rather than
                        // waiting for the next storage interval.
                        if (deviceParameters.Device != null && 
                            deviceParameters.Device.DeviceType == DeviceTypes.Manual && 
                            ((ManualDeviceLibrary.ManualDevice)deviceParameters.Device).HasNewEntries)
                        {
                            // A recorded data point labelled "Device" is queued only when data
                            // points are defined and the user chose to record with device entries.
                            if (m_recordedDataPoints.Properties.DataPointsDefined && 
                                m_recordedDataPoints.Properties.AutomaticallyRecordWithDevice)
                            {
                                m_recordedDataPoints.ReadyToTakePoint("Device");
                            }

                            // Restarting the storage timer makes the new manual entry appear in
                            // the data tabs about 10 ms later.
                            TriggerDataStorageTimer();
                        }

                        // Every device tab is refreshed on each tick, whether or not it had manual
                        // entries.
                        UpdateDeviceDisplay(deviceParameters);
                    }

                    StatusMessage.DoWork();

                    // Menu availability is recomputed only while the menu bar is enabled; while it
                    // is disabled the commands keep their last state.
                    if (menuBar.Enabled)
                    {
                        UpdateFileMenuAvailability();
                        UpdateModeMenuAvailability();
                        UpdateRunMenuAvailability();
                        UpdateProfileMenuAvailability();
                        UpdateGraphMenuAvailability();
                        UpdateDataMenuAvailability();
                        UpdateConnectionMenuAvailability();
                        UpdateUtilitiesMenuAvailability();
                    }

                    m_console.DoWork();
                    // The debug console receives the whole device list so it can work through
                    // every device tab in one call.
                    m_debugConsole.DoWork(m_deviceParameters);

                    if (m_profile != null)
                    {
                        m_profile.DoWork();
                        
                        // When the profile reports a point change, a data point is queued under
                        // the previous point number and the recorded-points grid is stamped with
                        // the current time. This happens only if data points are defined and
                        // recording with the profile is enabled.
                        if (m_recordedDataPoints.Properties.DataPointsDefined && m_profile.TheCurrentPointChanged && 
                            m_recordedDataPoints.Properties.AutomaticallyRecordWithProfile)
                        {
                            m_recordedDataPoints.ReadyToTakePoint("Profile Point " + m_profile.PreviousPointNumber);
                            m_recordedDataPoints.UpdateGrid(DateTime.Now);
                        }

                        // The system timing view is updated from the profile only while it is the
                        // selected tab.
                        if (m_systemTiming.IsSelected)
                        {
                            m_systemTiming.Update(m_profile);
                        }

                        if (autoProfileStatus.Visible)
                        {
                            autoProfileStatus.Text = m_profile.Status;
                        }

                        // With a profile loaded, the point time comes from the profile; without
                        // one, it is formatted from the generator's own elapsed point time.
                        statusBarPointTime.Text = "Point Time: " + m_profile.PointElapsedTime;
                    }
                    else
                    {
                        statusBarPointTime.Text = "Point Time: " + DisplayFormat.FormatElapsedTime(m_generator.ElapsedPointTime);
                    }

                    if (m_calibrationDialog.IsOpen)
                    {
                        // Detects the moment the wizard starts taking points: TakingPoints is true
                        // but WasTakingPoints is not yet set. Each connected parameter tab that
                        // already holds data is then passed to AskToClearOrAppend once, and
                        // WasTakingPoints is set so this does not repeat on later ticks.
                        if (m_calibrationDialog.TakingPoints && !m_calibrationDialog.WasTakingPoints)
                        {
                            foreach (ParameterTab parameters in m_parameters)
                            {
                                if (parameters.CommunicationEstablished && !parameters.DataTab.IsEmpty)
                                {
                                    AskToClearOrAppend(parameters.DataTab);
                                }
                            }

                            m_calibrationDialog.WasTakingPoints = true;
                        }

                        m_calibrationDialog.DoWork();
                    }

                    // Resolves the clear-or-append requests collected earlier. The flag is cleared
                    // first so that the TriggerDataStorageTimer call at the end is not blocked by
                    // its own guard.
                    if (m_askToClearOrAppend)
                    {
                        m_askToClearOrAppend = false;

                        foreach (DataTab dataTab in m_askToClearOrAppendDataTabs)
                        {
                            // Tabs that became empty since they were queued, and file-only tabs,
                            // are skipped without a question.
                            if (!dataTab.IsEmpty && !dataTab.IsFileOnlyTab)
                            {
                                DialogResult result = MessageBox.Show("There is current " + dataTab.DeviceName + " data.  Would you like to append to this data?",
                                                                        "Append to Data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                // Answering No means start fresh. If the tab has unsaved data the
                                // user may save it first, and then the tab is cleared whatever the
                                // save answer. Answering Yes leaves the data in place so new rows
                                // are appended.
                                if (result == DialogResult.No)
                                {
                                    if (dataTab.DataNeedsToBeSaved)
                                    {
                                        result = MessageBox.Show("The current " + dataTab.DeviceName + " data has not been saved.  Do you want to save the data?",
                                                                    "Save Data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                        if (result == DialogResult.Yes)
                                        {
                                            dataTab.Save();
                                        }
                                    }

                                    dataTab.Clear();
                                }
                            }
                        }

                        // The queue is emptied after each pass, so each tab is asked about once
                        // per request. The storage timer is then restarted so recording resumes
                        // right after the user answers.
                        m_askToClearOrAppendDataTabs.Clear();
                        TriggerDataStorageTimer();
                    }
                }
                catch (Exception ex)
                {
                    StatusLog.ApplicationError(ex);
                }
                finally
                {
                    // The lock is released in finally, so an exception during the tick cannot
                    // leave the other timers locked out for good.
                    Monitor.Exit(m_lock);
                }
            }
            else
            {
                // An overrun is written both to the status log and to the console output.
                StatusLog.Add("Application Update Timer Frame Overrun!  Frame lost");
                Console.WriteLine("Application Update Timer Frame Overrun!  Frame lost");
            }
        }

        /// <summary>
        /// Graph Update Timer Tick that updates the C1 line graphs if they are active.
        /// </summary>
        /// <remarks>
        /// Graph Data is not stored in a display buffer.  Turning on or off the graph
        /// will result in the data being lost for that period of time.
        /// </remarks>
        /// <param name="sender">Not used (standard event signature).  Type: object.</param>
        /// <param name="e">Not used (standard time tick signature).  Type: EventArgs.</param>
        private void graphUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Uses the same non-blocking lock as the other ticks, so a graph refresh never runs at
            // the same time as a data or generator update.
            if (Monitor.TryEnter(m_lock))
            {
                try
                {
                    // Only the first selected graph is redrawn. Unselected graphs are not updated
                    // at all, which is why their data for that period is lost, as the remarks
                    // note.
                    foreach (GraphTab graph in m_graphs)
                    {
                        if (graph.IsSelected)
                        {
                            graph.UpdateGraph();
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    StatusLog.ApplicationError(ex);
                }
                finally
                {
                    Monitor.Exit(m_lock);
                }
            }
            else
            {
                StatusLog.Add("Graph Update Timer Frame Overrun!  Frame lost");
                Console.WriteLine("Graph Update Timer Frame Overrun!  Frame lost");
            }
        }

        /// <summary>
        /// Data storage timer tick occurs when new data is to be taken
        /// </summary>
        /// <remarks>
        /// Data is stored within a storage buffer, but is not added to
        /// the display data grid until the Data Refresh Timer Tick occurs.
        /// </remarks>
        /// <param name="sender">Not used (standard event signature).  Type: object.</param>
        /// <param name="e">Not used (standard event signature).  Type: EventArgs.</param>
        private void DataStorageTimer_Tick(object sender, EventArgs e)
        {
            // Shares m_lock with the other ticks; if the lock is busy, this storage sample is
            // dropped rather than delayed.
            if (Monitor.TryEnter(m_lock))
            {
                try
                {
                    // The interval is reset on every tick, which undoes the 10 ms restart from
                    // TriggerDataStorageTimer and picks up any change to the storage interval from
                    // the next sample on.
                    dataStorageTimer.Interval = CurrentDataStorageInterval.MilliSeconds;

                    // Rows are stored when there is no generator connection (devices logging on
                    // their own), when the generator is generating, purging or bypass purging, or
                    // when the calibration wizard is taking points. In shutdown with a connected
                    // generator, nothing is recorded.
                    if (!m_generator.CommunicationEstablished || m_generator.IsGenerating ||
                        m_generator.IsPurging || m_generator.IsPurgingBypass || m_calibrationDialog.TakingPoints)
                    {
                        // One timestamp is taken before the loop and passed to every tab, so rows
                        // written in the same tick share the same time across all tabs.
                        DateTime newDataTime = DateTime.Now;

                        foreach (DataTab dataTab in m_dataTabs)
                        {
                            dataTab.UpdateGrid(newDataTime);
                        }
                    }
                }
                catch (Exception ex)
                {
                    StatusLog.ApplicationError(ex);
                }
                finally
                {
                    Monitor.Exit(m_lock);
                }
            }
            else
            {
                StatusLog.Add("Data Storage Timer Frame Overrun!  Frame lost");
                Console.WriteLine("Data Storage Timer Frame Overrun!  Frame lost");
            }
        }

        /// <summary>
        /// Profile timer tick occurs when the profile set point should be taken
        /// </summary>
        /// <remarks>
        /// This basically only checks the profile setpoints if they are currently active.
        /// </remarks>
        /// <param name="sender">Not used (standard event signature).  Type: object.</param>
        /// <param name="e">Not used (standard event signature).  Type: EventArgs.</param>
        private void profileTimer_Tick(object sender, EventArgs e)
        {
            // Uses the same non-blocking lock, so profile setpoints are never changed while
            // another tick is working.
            if (Monitor.TryEnter(m_lock))
            {
                try
                {
                    if (m_profile != null)
                    {
                        // Setpoint work runs only when a profile is loaded, but the interval
                        // handling below runs either way.
                        m_profile.DoWorkSetpoints();
                    }

                    // A profile interval of 0 ms stops this timer entirely. Any other value is
                    // applied on every tick, so a changed setting takes effect from the next tick.
                    if (m_settings.ProfileInterval.MilliSeconds == 0)
                    {
                        profileTimer.Enabled = false;
                    }
                    else
                    {
                        profileTimer.Interval = m_settings.ProfileInterval.MilliSeconds;
                    }
                }
                catch (Exception ex)
                {
                    StatusLog.ApplicationError(ex);
                }
                finally
                {
                    Monitor.Exit(m_lock);
                }
            }
            else
            {
                StatusLog.Add("Profile Timer Frame Overrun!  Frame lost");
                Console.WriteLine("Profile Timer Frame Overrun!  Frame lost");
            }
        }

        /// <summary>
        /// Update generator display.
        /// </summary>
        private void UpdateGeneratorDisplay()
        {
            // Nothing is shown when there is no generator or no status from this poll; the
            // lost-communication stopwatch is not restarted in that case.
            if (m_generator != null)
            {
                DoWorkStatus status = m_generator.Status;

                if (status != null)
                {
                    // A console command reply goes only to the console: optional clear, then the
                    // received text and any error, then Ready. None of the connection, mode or
                    // error handling below runs for it.
                    if (status.ConsoleCommand)
                    {
                        if (status.ClearConsole)
                        {
                            m_console.Clear(false);
                        }

                        if (status.Received != "")
                        {
                            m_console.Add(status.Received);
                        }

                        if (status.Error != "")
                        {
                            m_console.Add(status.Error);
                        }

                        m_console.Ready();
                    }
                    else if (status.Error == "")
                    {
                        // A status with an empty error string counts as a successful reply. While
                        // the establishing stopwatch runs, nothing is announced until
                        // ConnectionEstablished is already true. The line below sets that flag, so
                        // when the flag starts false, the first good reply only sets it and the
                        // next good reply completes establishment.
                        if (m_establishingGeneratorCommunicationTimer.IsRunning)
                        {
                            if (m_generator.ConnectionEstablished)
                            {
                                // On establishment, the parameter and data tabs are brought
                                // forward, the connection is logged, a profile on hold is resumed,
                                // the pending connect message is cleared and the establishing
                                // stopwatch is reset, so this block runs once per connection.
                                m_generatorParameters.Select();
                                m_generatorData.Select();
                                m_statusLog.Add("Communication established with the " + m_generator.Name + m_generatorTag);

                                if (m_profile != null && m_profile.IsOnHold)
                                {
                                    m_profile.Resume();
                                }

                                m_messageEstablishGeneratorCommunication.ClearMessage();
                                m_establishingGeneratorCommunicationTimer.Reset();

                                // If the generator is already running a mode when communication
                                // comes up and its data tab holds data, the user is asked whether
                                // to append or start fresh before new rows are stored.
                                if (m_generator.IsPurging || m_generator.IsPurgingBypass || m_generator.IsGenerating)
                                {
                                    if (!m_generatorData.IsEmpty)
                                    {
                                        AskToClearOrAppend(m_generatorData);
                                    }
                                }

                                m_generator.CommunicationEstablished = true;
                            }

                            m_generator.ConnectionEstablished = true;
                        }
                        
                        // Parameter work runs on every successful reply, including the reply that
                        // completes establishment.
                        m_generatorParameters.DoWork();

                        // Command names use underscores where mode names use spaces, so a command
                        // named "A_B" matches mode "A B". When the generator's known mode differs
                        // from the checked command, the check mark moves to the command looked up
                        // in m_modeMenuTable under the current mode.
                        if (modeCommandMenu.Visible && m_activeModeCommand.Name.Replace("_", " ") != m_generator.CurrentKnown)
                        {
                            m_activeModeCommand.Checked = false;
                            m_activeModeCommand = m_modeMenuTable[m_generator.CurrentKnown] as C1Command;
                            m_activeModeCommand.Checked = true;
                        }

                        // alreadyLogged starts true for each error and is set false when a match
                        // is found in the other list; only errors left unmatched are logged.
                        bool alreadyLogged;

                        // Each previous error missing from the current list is logged as cleared.
                        // For example, previous {X, Y} and current {Y, Z} logs "Cleared X" here
                        // and "Reported Z" in the next loop.
                        foreach (string activeError in m_activeGeneratorErrors)
                        {
                            alreadyLogged = true;

                            foreach (string error in m_generator.Error)
                            {
                                if (activeError == error)
                                {
                                    alreadyLogged = false;
                                    break;
                                }
                            }

                            if (alreadyLogged)
                            {
                                m_statusLog.Add(m_generator.Name + " Cleared " + activeError);
                            }
                        }

                        // Each current error missing from the previous list is logged as newly
                        // reported; errors present in both lists produce no log line.
                        foreach (string error in m_generator.Error)
                        {
                            alreadyLogged = true;

                            foreach (string activeError in m_activeGeneratorErrors)
                            {
                                if (activeError == error)
                                {
                                    alreadyLogged = false;
                                    break;
                                }
                            }

                            if (alreadyLogged)
                            {
                                m_statusLog.Add(m_generator.Name + " Reported " + error);
                            }
                        }

                        // The current list becomes the baseline for the next comparison and is
                        // also given to the error log window.
                        m_activeGeneratorErrors = m_generator.Error;
                        m_generatorErrorLog.Add(m_activeGeneratorErrors);

                        // The error log window is shown only while it has entries and hidden again
                        // when it is empty.
                        if (m_generatorErrorLog.IsEmpty)
                        {
                            m_generatorErrorLog.Hide();
                        }
                        else
                        {
                            m_generatorErrorLog.Show();
                        }

                        // An empty generator message string means there is nothing to log for this
                        // poll.
                        string statusMessage = m_generator.Message;
                        if (statusMessage != "")
                        {
                            m_statusLog.Add(statusMessage);
                        }

                        // Each mode branch acts only on entry into the mode, found by comparing
                        // the current state with the matching Was flag. On entry it logs the
                        // change, selects or creates a graph, possibly queues clear-or-append
                        // requests, restarts the storage timer and restarts the run stopwatch.
                        if (m_generator.IsGenerating)
                        {
                            if (!m_generator.WasGenerating)
                            {
                                m_statusLog.Add(m_generateModeTag + " Enabled");

                                SelectOrCreateGraph(m_generator.CurrentKnown, m_generatorData);

                                // When generation starts from shutdown, only connected parameter
                                // tabs that hold data are offered a clear-or-append choice.
                                if (m_generator.WasShutdown)
                                {
                                    foreach (ParameterTab parameters in m_parameters)
                                    {
                                        if (parameters.CommunicationEstablished && !parameters.DataTab.IsEmpty)
                                        {
                                            AskToClearOrAppend(parameters.DataTab);
                                        }
                                    }
                                }

                                TriggerDataStorageTimer();
                                m_runTimer.Reset();
                                m_runTimer.Start();
                            }
                        }
                        else if (m_generator.IsPurging)
                        {
                            if (!m_generator.WasPurging)
                            {
                                m_statusLog.Add(m_purgeModeTag + " Enabled");

                                // Two-pressure generators are graphed by saturation temperature
                                // while purging; other generators use their current known value.
                                if (m_generator.IsTwoPressureGenerator)
                                {
                                    SelectOrCreateGraph("Saturation Temperature", m_generatorData);
                                }
                                else
                                {
                                    SelectOrCreateGraph(m_generator.CurrentKnown, m_generatorData);
                                }

                                // When starting a purge from shutdown, every data tab with data is
                                // queued, not only connected ones, unlike the generate branch.
                                if (m_generator.WasShutdown)
                                {
                                    foreach (DataTab dataTab in m_dataTabs)
                                    {
                                        if (!dataTab.IsEmpty)
                                        {
                                            AskToClearOrAppend(dataTab);
                                        }
                                    }
                                }

                                TriggerDataStorageTimer();
                                m_runTimer.Reset();
                                m_runTimer.Start();
                            }
                        }
                        else if (m_generator.IsPurgingBypass)
                        {
                            // Bypass purge follows the same entry steps as purge, with its own log
                            // text and Was flag.
                            if (!m_generator.WasPurgingBypass)
                            {
                                m_statusLog.Add("Purge Bypass Mode Enabled");

                                if (m_generator.IsTwoPressureGenerator)
                                {
                                    SelectOrCreateGraph("Saturation Temperature", m_generatorData);
                                }
                                else
                                {
                                    SelectOrCreateGraph(m_generator.CurrentKnown, m_generatorData);
                                }

                                if (m_generator.WasShutdown)
                                {
                                    foreach (DataTab dataTab in m_dataTabs)
                                    {
                                        if (!dataTab.IsEmpty)
                                        {
                                            AskToClearOrAppend(dataTab);
                                        }
                                    }
                                }

                                TriggerDataStorageTimer();
                                m_runTimer.Reset();
                                m_runTimer.Start();
                            }
                        }
                        else if (m_generator.IsShutdown && !m_generator.WasShutdown)
                        {
                            m_statusLog.Add("System is shutdown");

                            if (m_profile != null)
                            {
                                if (m_profile.IsRunning || m_profile.IsOnHold)
                                {
                                    m_profile.Stop();
                                }
                            }

                            m_runTimer.Stop();

                            // The flag is set while the save question is shown and cleared
                            // afterwards, so if this branch runs again during the dialog it skips
                            // the prompt instead of showing a second one.
                            if (!m_shutdownCompleteMessageIsDisplayed)
                            {
                                List<DataTab> unsavedDataTabs = DataTabsThatNeedToBeSaved();

                                if(unsavedDataTabs.Count > 0)
                                {
                                    m_shutdownCompleteMessageIsDisplayed = true;

                                    DialogResult answer = MessageBox.Show("Shutdown is complete.  Do you want to save the data now?",
                                                                            "Save Data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                    if (answer == DialogResult.Yes)
                                    {
                                        ProcessFileMenuCommand("Save All");
                                    }
                                }

                                m_shutdownCompleteMessageIsDisplayed = false;
                            }
                        }

                        // All four run buttons are released first; at most one is pressed again
                        // below, and only when the actual mode matches the requested one.
                        runGenerateCommand.Pressed = false;
                        runPurgeCommand.Pressed = false;
                        runPurgeBypassCommand.Pressed = false;
                        runShutdownCommand.Pressed = false;

                        // The requested mode decides which button and status icon are drawn. A
                        // warning image is used when the generator reports any errors, and the
                        // other three buttons get their normal images.
                        if (m_generator.RequestedGenerating)
                        {
                            if (m_generator.Error.Count != 0)
                            {
                                runGenerateCommand.Image = Resources.GenerateWarning32;
                                statusBarMessage.SmallImage = Resources.GenerateWarning16;
                            }
                            else
                            {
                                runGenerateCommand.Image = Resources.Generate32;
                                statusBarMessage.SmallImage = Resources.Generate16;
                            }

                            runPurgeCommand.Image = Resources.Purge32;
                            runPurgeBypassCommand.Image = Resources.PurgeBypass32;
                            runShutdownCommand.Image = Resources.Shutdown32;

                            // While the request is pending, the status says "starting up" if the
                            // generator came from shutdown, and "switching to" otherwise.
                            if (m_generator.IsGenerating)
                            {
                                runGenerateCommand.Pressed = true;
                                StatusMessage.BaseMessage = "System is " + m_generatingTag;
                            }
                            else
                            {
                                if (m_generator.WasShutdown)
                                {
                                    StatusMessage.BaseMessage = "System is starting up";
                                }
                                else
                                {
                                    StatusMessage.BaseMessage = "System is switching to " + m_generateTag;
                                }
                            }
                        }
                        else if (m_generator.RequestedPurging)
                        {
                            if (m_generator.Error.Count != 0)
                            {
                                runPurgeCommand.Image = Resources.PurgeWarning32;
                                statusBarMessage.SmallImage = Resources.PurgeWarning16;
                            }
                            else
                            {
                                runPurgeCommand.Image = Resources.Purge32;
                                statusBarMessage.SmallImage = Resources.Purge16;
                            }

                            runGenerateCommand.Image = Resources.Generate32;
                            runPurgeBypassCommand.Image = Resources.PurgeBypass32;
                            runShutdownCommand.Image = Resources.Shutdown32;

                            if (m_generator.IsPurging)
                            {
                                runPurgeCommand.Pressed = true;
                                StatusMessage.BaseMessage = "System is " + m_purgingTag;
                            }
                            else
                            {
                                if (m_generator.WasShutdown)
                                {
                                    StatusMessage.BaseMessage = "System is starting up";
                                }
                                else
                                {
                                    StatusMessage.BaseMessage = "System is switching to " + m_purgeTag;
                                }
                            }
                        }
                        else if (m_generator.RequestedPurgingBypass)
                        {
                            if (m_generator.Error.Count != 0)
                            {
                                runPurgeBypassCommand.Image = Resources.PurgeBypassWarning32;
                                statusBarMessage.SmallImage = Resources.PurgeBypassWarning16;
                            }
                            else
                            {
                                runPurgeBypassCommand.Image = Resources.PurgeBypass32;
                                statusBarMessage.SmallImage = Resources.PurgeBypass16;
                            }

                            runGenerateCommand.Image = Resources.Generate32;
                            runPurgeCommand.Image = Resources.Purge32;
                            runShutdownCommand.Image = Resources.Shutdown32;

                            if (m_generator.IsPurgingBypass)
                            {
                                runPurgeBypassCommand.Pressed = true;
                                StatusMessage.BaseMessage = "System is bypass purging";
                            }
                            else
                            {
                                if (m_generator.WasShutdown)
                                {
                                    StatusMessage.BaseMessage = "System is starting up";
                                }
                                else
                                {
                                    StatusMessage.BaseMessage = "System is switching to purge bypass";
                                }
                            }
                        }
                        else if (m_generator.RequestedShutdown)
                        {
                            // A shutdown request that comes with errors also stops a running or
                            // held profile, so the profile does not continue against a generator
                            // shutting down on a fault.
                            if (m_generator.Error.Count != 0)
                            {
                                runShutdownCommand.Image = Resources.ShutdownWarning32;
                                statusBarMessage.SmallImage = Resources.ShutdownWarning16;

                                if (m_profile != null)
                                {
                                    if (m_profile.IsRunning || m_profile.IsOnHold)
                                    {
                                        m_profile.Stop();
                                    }
                                }
                            }
                            else
                            {
                                runShutdownCommand.Image = Resources.Shutdown32;
                                statusBarMessage.SmallImage = Resources.Shutdown16;
                            }

                            runGenerateCommand.Image = Resources.Generate32;
                            runPurgeCommand.Image = Resources.Purge32;
                            runPurgeBypassCommand.Image = Resources.PurgeBypass32;

                            if (m_generator.IsShutdown)
                            {
                                runShutdownCommand.Pressed = true;
                                StatusMessage.BaseMessage = "System is shutdown";
                            }
                            else
                            {
                                StatusMessage.BaseMessage = "System is shutting down";
                            }
                        }
                        else
                        {
                            statusBarMessage.SmallImage = Resources.BrokenLink16;
                            StatusMessage.BaseMessage = "Disconnected";

                            runGenerateCommand.Image = Resources.Generate32;
                            runPurgeCommand.Image = Resources.Purge32;
                            runPurgeBypassCommand.Image = Resources.PurgeBypass32;
                            runShutdownCommand.Image = Resources.Shutdown32;
                        }

                        // The lost-communication stopwatch restarts on every successful reply, so
                        // its Elapsed value is the time since the last good reply.
                        m_lostGeneratorCommunicationTimer.Reset();
                        m_lostGeneratorCommunicationTimer.Start();
                    }
                    else
                    {
                        // On an error reply while still establishing: once the time limit is
                        // reached, the link is dropped, logged, and the user may open the
                        // generator connection settings. Before the limit, timeouts are silent and
                        // other errors are logged.
                        if (m_establishingGeneratorCommunicationTimer.IsRunning)
                        {
                            if (m_establishingGeneratorCommunicationTimer.Elapsed >= m_establishCommunicationTimeLimit)
                            {
                                DisconnectFromGenerator();
                                m_statusLog.Add("Error Establishing Communication with the " + m_generator.Name + m_generatorTag);
                                DialogResult answer = MessageBox.Show("There was an error establishing communication with " +
                                                                        "the generator.  Would you like to check " +
                                                                        "the communication settings?", "Connection Failed", MessageBoxButtons.YesNo,
                                                                        MessageBoxIcon.Stop);

                                if (answer == DialogResult.Yes)
                                {
                                    ProcessConnectionsMenuCommand(connectionsConnectGeneratorCommand, false);
                                }
                            }
                            else if (!status.TimedOut)
                            {
                                m_statusLog.Add(m_generator.Name + " Communication Error: " + status.Error +
                                                " (" + status.Sent + ", " + status.Received + ")");
                            }
                        }
                        else
                        {
                            // On an error reply after establishment: once the time since the last
                            // good reply reaches the lost limit, the status shows disconnected, a
                            // running profile is put on hold and a new connection is started.
                            // Earlier failures are only logged as a timeout or as an error.
                            if (m_lostGeneratorCommunicationTimer.Elapsed >= m_lostCommunicationTimeLimit)
                            {
                                statusBarMessage.SmallImage = Resources.BrokenLink16;
                                StatusMessage.BaseMessage = "Disconnected";

                                m_statusLog.Add("Lost Communication with the " + m_generator.Name + m_generatorTag);
                                m_statusLog.Select();

                                // Only a running profile is held here; the establishment block
                                // above resumes a held profile once communication returns.
                                if (m_profile != null && m_profile.IsRunning)
                                {
                                    m_profile.Hold();
                                }

                                ConnectToGenerator();
                            }
                            else if (status.TimedOut)
                            {
                                m_statusLog.Add(m_generator.Name + " Communication Timed Out: " + status.Error +
                                                " (" + status.Sent + ", " + status.Received + ")");
                            }
                            else
                            {
                                m_statusLog.Add(m_generator.Name + " Communication Error: " + status.Error +
                                                " (" + status.Sent + ", " + status.Received + ")");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update a specific device display.
        /// </summary>
        /// <param name="deviceParameters">The device for which data should be updated.</param>
        private void UpdateDeviceDisplay(DeviceParameterTab deviceParameters)
        {
            // Devices without a driver object or without a status for this poll are skipped
            // entirely.
            if (deviceParameters.Device != null)
            {
                DoWorkStatus status = deviceParameters.Device.Status;

                if (status != null)
                {
                    // Unlike the generator, a device is treated as established on its first good
                    // reply while the establishing stopwatch runs, with no two-step flag.
                    if (status.Error == "")
                    {
                        if (deviceParameters.EstablishingCommunicationTimer.IsRunning)
                        {
                            deviceParameters.Select();
                            m_statusLog.Add("Communication established with the " + deviceParameters.Device.Name + " device");

                            deviceParameters.Message.ClearMessage();
                            deviceParameters.EstablishingCommunicationTimer.Reset();

                            // The clear-or-append question is raised only when storage would
                            // record this device: with no generator connection, or while the
                            // generator is generating, purging or bypass purging. This is the same
                            // condition DataStorageTimer_Tick uses, minus calibration.
                            if (!m_generator.CommunicationEstablished || m_generator.IsGenerating ||
                                m_generator.IsPurging || m_generator.IsPurgingBypass)
                            {
                                if (!deviceParameters.DataTab.IsEmpty)
                                {
                                    AskToClearOrAppend(deviceParameters.DataTab);
                                }
                            }

                            // The device's data tab is selected after the parameter tab, so the
                            // data tab is the one left in view.
                            deviceParameters.DataTab.Select();
                            deviceParameters.Device.CommunicationEstablished = true;
                        }
                        
                        deviceParameters.DoWork();

                        // Restarting the lost-communication stopwatch on each good reply makes its
                        // Elapsed value the time since the last good device reply.
                        deviceParameters.LostCommunicationTimer.Reset();
                        deviceParameters.LostCommunicationTimer.Start();
                    }
                    else if (status.TimedOut)
                    {
                        if (deviceParameters.EstablishingCommunicationTimer.IsRunning)
                        {
                            // Below the establishing limit, timeouts while connecting are ignored;
                            // at the limit, the device is disconnected and the user may open its
                            // connection settings.
                            if (deviceParameters.EstablishingCommunicationTimer.Elapsed >= m_establishCommunicationTimeLimit)
                            {
                                DisconnectFromDevice(deviceParameters);
                                m_statusLog.Add("Error Establishing Communication with the " + deviceParameters.Device.Name + " device");
                                DialogResult answer = MessageBox.Show("There was an error establishing communication with the device.  Would you like to check the communication settings?",
                                                                        "Connection Failed", MessageBoxButtons.YesNo, MessageBoxIcon.Stop);

                                if (answer == DialogResult.Yes)
                                {
                                    ProcessConnectionsMenuCommand(deviceParameters.MenuCommand, false);
                                }
                            }
                        }
                        else
                        {
                            // Past the lost limit, the device is reconnected using its temporary
                            // configuration file name; before that, each timeout is logged with
                            // the sent and received text.
                            if (deviceParameters.LostCommunicationTimer.Elapsed >= m_lostCommunicationTimeLimit)
                            {
                                m_statusLog.Add("Lost Communication with the " + deviceParameters.Device.Name + " device");
                                m_statusLog.Select();

                                ConnectToDevice(deviceParameters, deviceParameters.Device.TemporaryConfigurationFileName);
                            }
                            else
                            {
                                m_statusLog.Add(deviceParameters.Device.Name + " Communication Timed Out: " + status.Error +
                                                " (" + status.Sent + ", " + status.Received + ")");
                            }
                        }
                    }
                    else if (deviceParameters.Device.CommunicationEstablished)
                    {
                        m_statusLog.Add(deviceParameters.Device.Name + " Communication Error: " + status.Error +
                                        " (" + status.Sent + ", " + status.Received + ")");
                    }
                }
            }
        }
        #endregion
    }
}
