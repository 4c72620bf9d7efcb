using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ControLog
{
    public partial class ControLogForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Event handler for all menu commands. This takes the command and passes it
        /// to the corresponding command menu handler based on the category.
        /// </summary>
        private void MenuCommand_CommandClick(object sender, C1.Win.C1Command.CommandClickEventArgs e)
        {
            // Any exception thrown by a handler is logged through ApplicationError rather than
            // leaving the click event. A category not listed here is ignored.
            try
            {
                // Dispatch is by the command's Category string, and most handlers then match on
                // the command Text, so renaming a menu item's category or text changes which
                // branch runs. Graph commands pass Page.Properties, which only the "Properties"
                // command uses.
                if (e.Command.Category == "File")
                {
                    // If the command is found in the file menu, forward to file menu command processing
                    this.ProcessFileMenuCommand(e.Command.Text);
                }
                else if (e.Command.Category == "Run")
                {
                    // If the command is found in the run menu, forward to run menu command processing
                    this.ProcessRunMenuCommand(e.Command);
                }
                else if (e.Command.Category == "Profile")
                {
                    // If the command is found in the profile menu, forward to profile menu command processing
                    this.ProcessProfileMenuCommand(e.Command.Text);
                }
                else if (e.Command.Category == "Graph")
                {
                    // If the command is found in the graph menu, forward to graph menu command processing
                    this.ProcessGraphMenuCommand(e.Command.Text, GraphPropertiesForm.Page.Properties);
                }
                else if (e.Command.Category == "Data")
                {
                    // If the command is found in the data menu, forward to data menu command processing
                    this.ProcessDataMenuCommand(e.Command.Text);
                }
                else if (e.Command.Category == "Connections")
                {
                    // If the command is found in the connections menu, forward to connections menu command processing
                    this.ProcessConnectionsMenuCommand(e.Command, true);
                }
                else if (e.Command.Category == "Utilities")
                {
                    // If the command is found in the utilities menu, forward to utilities menu command processing
                    this.ProcessUtilitiesMenuCommand(e.Command);
                }
                else if (e.Command.Category == "Help")
                {
                    // If the command is found in the help menu, forward to help menu command processing
                    this.ProcessHelpMenuCommand(e.Command);
                }
            }
            catch (Exception ex)
            {
                // Log the exception
                ControLogForm.StatusLog.ApplicationError(ex);
            }
        }

        /// <summary>
        /// Handles all file menu commands
        /// </summary>
        private void ProcessFileMenuCommand(string command)
        {
            // Each branch matches the exact menu text, and text that matches no branch does
            // nothing.
            if (command == "Save All")
            {
                // Open the SaveFileDialog
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = "Save All";
                // The order of these filters fixes FilterIndex, which is 1-based: 1 csv, 2
                // comma-delimited txt, 3 tab-delimited txt, 4 xlsx, 5 xls. The preselection above
                // and the format choice below both rely on this order.
                saveFileDialog.Filter = "Comma-Separated Values (*.csv)|*.csv|Text File (Comma Delimited) (*.txt)|*.txt|Text File (Tab Delimited) (*.txt)|*.txt|Excel Workbook (*.xlsx)|*.xlsx|Excel 97-2003 Workbook (*.xls)|*.xls";

                // Set the default file type to the last type used
                if (ControLogForm.DataFileExtension == ".csv") saveFileDialog.FilterIndex = 1;
                else if (ControLogForm.DataFileExtension == ".txt" && ControLogForm.DataFileFormat ==
                    C1.Win.C1FlexGrid.FileFormatEnum.TextComma) saveFileDialog.FilterIndex = 2;
                else if (ControLogForm.DataFileExtension == ".txt" && ControLogForm.DataFileFormat ==
                    C1.Win.C1FlexGrid.FileFormatEnum.TextTab) saveFileDialog.FilterIndex = 3;
                else if (ControLogForm.DataFileExtension == ".dat") saveFileDialog.FilterIndex = 3;
                else if (ControLogForm.DataFileExtension == ".xlsx") saveFileDialog.FilterIndex = 4;
                else if (ControLogForm.DataFileExtension == ".xls") saveFileDialog.FilterIndex = 5;

                // The name picked here is never written as-is. Each tab writes its own derived
                // file, and that file is checked for existence below, so the dialog's own
                // overwrite prompt would check the wrong file.
                saveFileDialog.OverwritePrompt = false;               // clear overwrite check.
                saveFileDialog.InitialDirectory = ControLogForm.DataPath;     // initial directory of the fileOpenDialog
                saveFileDialog.RestoreDirectory = true;               // when dialog is closed it will automatically go back to the original directory.
                DialogResult saveResult = saveFileDialog.ShowDialog();

                // If hit save
                if (saveResult == DialogResult.OK)
                {
                    // Every data tab gets its own file. For example, choosing "run.csv" with a tab
                    // whose DeviceName is "Probe" writes "run (Probe).csv" in the chosen
                    // directory.
                    foreach (DataTab dataTab in ControLogForm.m_dataTabs)
                    {
                        string path = System.IO.Path.GetDirectoryName(saveFileDialog.FileName);
                        string[] filename = new string[]
                            { 
                                System.IO.Path.GetFileNameWithoutExtension(saveFileDialog.FileName),
                                " (",
                                dataTab.DeviceName,
                                ")",
                                System.IO.Path.GetExtension(saveFileDialog.FileName)
                            };
                        string fullfilename = System.IO.Path.Combine(path, string.Concat(filename));

                        // The try is per tab, so a failure on one tab is reported and the loop
                        // goes on to the next tab.
                        try
                        {
                            // Closed tabs and empty tabs are skipped, and no file is written for
                            // them.
                            if (dataTab.IsOpen && !dataTab.IsEmpty)
                            {
                                // saveResult is reused here and defaults to Yes, so a file that
                                // does not exist yet is saved without a prompt.
                                saveResult = DialogResult.Yes;

                                // Check if the file exist
                                if (System.IO.File.Exists(fullfilename))
                                {
                                    // This prompt is per file, so several existing files mean
                                    // several prompts. On No, the tab is saved through its own
                                    // Save() instead, and the batch save below is skipped for that
                                    // tab.
                                    saveResult = MessageBox.Show(System.IO.Path.GetFileName(fullfilename) + " already exist.\nDo you want to replace it?", "Confirm Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    if (saveResult == DialogResult.No)
                                    {
                                        // must reopen the save menu
                                        dataTab.Save();
                                    }
                                }

                                // Continue on the saving process
                                if (saveResult == DialogResult.Yes)
                                {
                                    // FilterIndex 1 and 2 both give TextComma. The Excel indices 4
                                    // and 5 share one format, and xlsx and xls are told apart only
                                    // by the file extension.
                                    C1.Win.C1FlexGrid.FileFormatEnum fileFormat = C1.Win.C1FlexGrid.FileFormatEnum.TextComma;
                                    if (saveFileDialog.FilterIndex == 3) fileFormat = C1.Win.C1FlexGrid.FileFormatEnum.TextTab;
                                    else if (saveFileDialog.FilterIndex == 4 || saveFileDialog.FilterIndex == 5) fileFormat = C1.Win.C1FlexGrid.FileFormatEnum.Excel;

                                    // Both arguments are passed by ref, so the saved name and
                                    // format may differ from what was passed. The settings below
                                    // use the values as they come back.
                                    dataTab.Save(ref fullfilename, ref fileFormat);

                                    // Save settings
                                    ControLogForm.DataPath = System.IO.Path.GetDirectoryName(fullfilename);
                                    // These settings are overwritten for each saved tab, so after
                                    // the loop they hold the last tab saved. The next Save All
                                    // preselects its filter from them.
                                    ControLogForm.DataFileFormat = fileFormat;
                                    ControLogForm.DataFileExtension = System.IO.Path.GetExtension(fullfilename);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Log the exception
                            StatusLog.Add("Unable to Save Data File: " + ex.Message);
                            // A separate error box is shown for every tab that fails.
                            MessageBox.Show(ex.Message, "Unable to Save Data File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // Set back to default cursor
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
            else if (command == "Close All Tabs")
            {
                // Nothing is saved or hidden unless this first prompt is answered Yes.
                DialogResult result = MessageBox.Show("Are you sure you want to close all tabs?  This will clear all data.", "Close All Tabs?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Get list of open data tabs that do not have all their data saved
                    List<DataTab> unsavedDataTabs = this.DataTabsThatNeedToBeSaved();

                    // If we have any tabs that need to be saved, prompt the user to save the data
                    if (unsavedDataTabs.Count > 0)
                    {
                        // result is reassigned here: Cancel aborts the close, and No closes
                        // without saving. When no tab has unsaved data, result is still Yes from
                        // the first prompt, so the tabs are closed.
                        result = MessageBox.Show("The current data has not been saved.  Do you want to save the data?", "Save Data?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Every unsaved tab is saved one after another through its own Save().
                        if (result == DialogResult.Yes) foreach (DataTab dataTab in unsavedDataTabs) dataTab.Save();
                    }

                    // Process the result
                    if (result != DialogResult.Cancel)
                    {
                        // Hide every graph
                        foreach (GraphTab graph in m_graphs) graph.Hide();

                        // Hide every data tab
                        foreach (DataTab dataTab in m_dataTabs)
                        {
                            // Tabs are only hidden, and they stay in m_dataTabs.
                            dataTab.Hide();
                        }

                        // Select the generator data tab
                        if (m_generator.CommunicationEstablished) m_generatorData.Select();
                    }
                }
            }
            else if (command == "Clear Status Log")
            {
                m_statusLog.Clear(true);
            }
            else if (command == "Save Status Log")
            {
                m_statusLog.Save();
            }
            else if (command == "Print Status Log")
            {
                m_statusLog.Print();
            }
            else if (command == "Import Uncertainty Solution")
            {
                // Use the import dialog.
                ImportUncertaintyForm importForm = new ImportUncertaintyForm(m_generatorConfig);
                // Modal dialog, and its result is not used here.
                importForm.ShowDialog();
            }
            else if (command == "Exit")
            {
                // Don't close the application if the calibration dialog is still open
                if (ControLogForm.m_calibrationDialog.IsOpen)
                {
                    // Exit is refused while the Calibration Wizard is open, and focus is moved
                    // back to it.
                    MessageBox.Show("Please exit the Calibration Wizard before closing ControLog.",
                        "Exit", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    ControLogForm.m_calibrationDialog.Focus();
                }
                else
                {
                    // Closing goes through the form's normal closing sequence rather than ending
                    // the process directly.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Handles all mode menu commands
        /// </summary>
        private void ProcessModeMenuCommand(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // This handler is bound to the click event directly and does not pass through
            // MenuCommand_CommandClick, so it has its own try/catch. m_activeModeCommand must
            // already be set before the first click, because it is dereferenced unconditionally.
            try
            {
                // If the mode menu is hidden, don't make any mode changes
                if (!this.modeCommandMenu.Visible) return;

                // Get the command
                C1.Win.C1Command.C1Command command = sender as C1.Win.C1Command.C1Command;

                // Remove the Check from the active menu command
                m_activeModeCommand.Checked = false;

                // Cache the active menu command
                m_activeModeCommand = command;

                // Select the new active menu command
                m_activeModeCommand.Checked = true;

                // Change the setpoint
                GeneratorInterfaceLibrary.DataItem setpoint = ControLogForm.m_generator.GetSetpointValue(m_activeModeCommand.Text);
                // The setpoint is looked up by the menu text and passed by ref. The name and value
                // logged below are read from it after the call.
                ControLogForm.m_generator.SetSetpointValue(ref setpoint);

                // Determine the name of the setpoint
                string name = (setpoint.CorrespondingValue != null && setpoint.CorrespondingValue.Valid) ? 
                    setpoint.CorrespondingValue.Name : setpoint.Name;

                // Add a log
                ControLogForm.m_statusLog.Add(name + " Setpoint set to " + DisplayFormat.FormatValue(ControLogForm.m_units.GetValue(setpoint), 5, false) + " " + ControLogForm.m_units.GetUnit(setpoint));

                // Force an immediate update on the generator parameters tab.
                this.m_generatorParameters.DoWork();
            }
            catch (Exception ex)
            {
                // Log the exception
                ControLogForm.StatusLog.ApplicationError(ex);
            }
        }

        /// <summary>
        /// Handles all run menu commands
        /// </summary>
        private void ProcessRunMenuCommand(C1.Win.C1Command.C1Command command)
        {
            // Run commands are matched by object reference, not by text. In every branch, the
            // request is logged only when the generator is not already in that mode, any running
            // or held profile is stopped, and then the mode command is sent.
            if (command == this.runPurgeBypassCommand)
            {
                // The check avoids a duplicate log entry when the active mode is selected again,
                // but the mode call below is still made.
                if (!ControLogForm.m_generator.IsPurgingBypass)
                {
                    ControLogForm.m_statusLog.Add("Purge Bypass Mode Requested");
                }

                // If running a profile, stop it.
                if (ControLogForm.m_profile != null)
                {
                    // A profile that is on hold is stopped too, so any manual mode change ends the
                    // profile.
                    if (ControLogForm.m_profile.IsRunning || ControLogForm.m_profile.IsOnHold)
                    {
                        ControLogForm.m_profile.Stop();
                    }
                }

                // Start Purge Bypass mode 
                ControLogForm.m_generator.PurgeBypass();
            }
            else if (command == this.runPurgeCommand)
            {
                if (!ControLogForm.m_generator.IsPurging)
                {
                    ControLogForm.m_statusLog.Add(this.m_purgeModeTag + " Requested");
                }

                // If running a profile, stop it.
                if (ControLogForm.m_profile != null)
                {
                    if (ControLogForm.m_profile.IsRunning || ControLogForm.m_profile.IsOnHold)
                    {
                        ControLogForm.m_profile.Stop();
                    }
                }

                // Start Purge mode
                ControLogForm.m_generator.Purge();
            }
            else if (command == this.runGenerateCommand)
            {
                if (!ControLogForm.m_generator.IsGenerating)
                {
                    ControLogForm.m_statusLog.Add(this.m_generateModeTag + " Requested");
                }

                // If running a profile, stop it.
                if (ControLogForm.m_profile != null)
                {
                    if (ControLogForm.m_profile.IsRunning || ControLogForm.m_profile.IsOnHold)
                    {
                        ControLogForm.m_profile.Stop();
                    }
                }

                // Start Generate mode
                ControLogForm.m_generator.Generate();
            }
            else if (command == this.runShutdownCommand)
            {
                if (!ControLogForm.m_generator.IsShutdown)
                {
                    ControLogForm.m_statusLog.Add("Shutdown Requested");
                }

                // If running a profile, stop it.
                if (ControLogForm.m_profile != null)
                {
                    if (ControLogForm.m_profile.IsRunning || ControLogForm.m_profile.IsOnHold)
                    {
                        ControLogForm.m_profile.Stop();
                    }
                }

                // Start Shutdown mode
                ControLogForm.m_generator.Shutdown();
            }
        }

        /// <summary>
        /// Handles all profile menu commands
        /// </summary>
        private void ProcessProfileMenuCommand(string command)
        {
            // Only if the profile tab has been instantiated
            if (ControLogForm.m_profile != null)
            {
                // All profile commands are ignored while m_profile is null.
                if (command == "New")
                {
                    ControLogForm.m_profile.New();
                }
                else if (command == "Open")
                {
                    ControLogForm.m_profile.Load();
                }
                else if (command == "Close")
                {
                    ControLogForm.m_profile.CloseTab();
                }
                else if (command == "Save")
                {
                    ControLogForm.m_profile.Save();
                }
                else if (command == "Print")
                {
                    ControLogForm.m_profile.Print();
                }
                else if (command == "Delete Point")
                {
                    ControLogForm.m_profile.DeletePoint();
                }
                else if (command == "Insert Point")
                {
                    ControLogForm.m_profile.InsertPoint();
                }
                else if (command == "Run Auto Profile")
                {
                    // Start() is not called when the profile is already running, because of the
                    // short-circuit. Only an OK result from Start() logs the start and retriggers
                    // the storage timer.
                    if (!ControLogForm.m_profile.IsRunning && ControLogForm.m_profile.Start() == DialogResult.OK)
                    {
                        ControLogForm.m_statusLog.Add("Starting Auto Profile");
                        this.TriggerDataStorageTimer();

                        // Select the timing tab
                        ControLogForm.m_systemTiming.Select();
                    }
                }
                else if (command == "Stop Auto Profile")
                {
                    // Only a running profile is stopped here. Unlike the run menu, a profile that
                    // is on hold is left alone.
                    if (ControLogForm.m_profile.IsRunning)
                    {
                        ControLogForm.m_statusLog.Add("Stopping Auto Profile");
                        ControLogForm.m_profile.Stop();
                    }
                }
                else if (command == "Hold Point")
                {
                    // The same command toggles between Hold and Resume.
                    if (ControLogForm.m_profile.IsOnHold)
                    {
                        ControLogForm.m_profile.Resume();
                    }
                    else
                    {
                        ControLogForm.m_profile.Hold();
                    }
                }
                else if (command == "Next Point")
                {
                    // The advance happens before the log entry, so an exception from NextPoint
                    // leaves no log line.
                    ControLogForm.m_profile.NextPoint();

                    // Log the event.
                    StatusLog.Add("Profile Manually Advanced to Next Point");
                }
                else if (command == "Next Phase")
                {
                    ControLogForm.m_profile.NextPhase();
                    StatusLog.Add("Profile Manually Advanced to Next Phase");
                }
            }
        }

        /// <summary>
        /// Handles all graph menu commands
        /// </summary>
        private void ProcessGraphMenuCommand(string command, GraphPropertiesForm.Page page)
        {
            // Only closed graph tabs are considered. The first one with UsageCount below 1 wins at
            // once. Otherwise the one with the smallest UsageCount is chosen, and ties keep the
            // earliest. For example, closed tabs with counts 3, 1, 1 give the second.
            if (command == "New")
            {
                // Find the next available open graph tab
                GraphTab graphTab = null;
                foreach (GraphTab tab in ControLogForm.m_graphs)
                {
                    if (!tab.IsOpen)
                    {
                        if (tab.UsageCount < 1) 
                        {
                            // Found the correct tab
                            graphTab = tab;

                            break;
                        }
                        else if (graphTab != null)
                        {
                            // Compare to find the minimum usage count
                            if (tab.UsageCount < graphTab.UsageCount) graphTab = tab;
                        }
                        else 
                        {
                            // Set the first one found with some usage
                            graphTab = tab;
                        }
                    }
                }

                if (graphTab != null)
                {
                    // The wizard opens on its Wizard page, using the chosen tab's color wheel.
                    GraphPropertiesForm graphWizard = new GraphPropertiesForm(GraphPropertiesForm.Page.Wizard, graphTab.ColorWheel);
                    if (graphWizard.ShowDialog() == DialogResult.OK)
                    {
                        GraphProperties properties = graphWizard.Properties;
                        // A result with no lines leaves the chosen tab untouched and unselected.
                        if (properties.Lines.Count > 0)
                        {
                            // Set the graph properties and bring the graph into view
                            graphTab.SetProperties(properties);

                            // Bring the graph to front
                            graphTab.Select();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("There are no available graph tabs to create a new graph in.  Please close an open graph tab and try again", "Unable to Create", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (command == "Close All")
            {
                // Graphs are hidden, not removed, and stay in m_graphs.
                DialogResult result = MessageBox.Show("Are you sure you want to close all graphs?", "Close All Graphs?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Close them all
                    foreach (GraphTab tab in ControLogForm.m_graphs) tab.Hide();
                }
            }
            else
            {
                // Find the selected graph tab - should always be found
                GraphTab graphTab = null;
                // If no graph tab is selected, graphTab stays null and the command is ignored.
                foreach (GraphTab tab in ControLogForm.m_graphs)
                {
                    if (tab.IsSelected)
                    {
                        graphTab = tab;
                        break;
                    }
                }

                if (graphTab != null)
                {
                    if (command == "Close")
                    {
                        graphTab.CloseTab();
                    }
                    else if (command == "Save")
                    {
                        graphTab.Save();
                    }
                    else if (command == "Print")
                    {
                        graphTab.Print();
                    }
                    else if (command == "Zoom")
                    {
                        // Each zoom and scale command toggles. If its menu item is already
                        // checked, the left-click action is reset. Otherwise the interaction,
                        // axis, menu item and command are handed to the tab.
                        if (graphZoomToolStripMenuItem.Checked)
                        {
                            graphTab.ResetLeftClickAction();
                        }
                        else
                        {
                            graphTab.SetLeftClickAction(GraphTab.Interactions.Zoom, C1.Win.C1Chart.AxisFlagEnum.AxisXY, this.graphZoomToolStripMenuItem, this.zoomGraphCommand);
                        }
                    }
                    else if (command == "Zoom X Axis")
                    {
                        if (graphZoomXAxisToolStripMenuItem.Checked)
                        {
                            graphTab.ResetLeftClickAction();
                        }
                        else
                        {
                            graphTab.SetLeftClickAction(GraphTab.Interactions.Zoom, C1.Win.C1Chart.AxisFlagEnum.AxisX, this.graphZoomXAxisToolStripMenuItem, this.zoomXGraphCommand);
                        }
                    }
                    else if (command == "Zoom Y Axis")
                    {
                        if (graphZoomYAxisToolStripMenuItem.Checked)
                        {
                            graphTab.ResetLeftClickAction();
                        }
                        else
                        {
                            graphTab.SetLeftClickAction(GraphTab.Interactions.Zoom, C1.Win.C1Chart.AxisFlagEnum.AxisY, this.graphZoomYAxisToolStripMenuItem, this.zoomYGraphCommand);
                        }

                    }
                    else if (command == "Auto Scale")
                    {
                        graphTab.AutoScale();
                    }
                    else if (command == "Scale")
                    {
                        if (graphScaleToolStripMenuItem.Checked)
                        {
                            graphTab.ResetLeftClickAction();
                        }
                        else
                        {
                            graphTab.SetLeftClickAction(GraphTab.Interactions.Scale, C1.Win.C1Chart.AxisFlagEnum.AxisXY, this.graphScaleToolStripMenuItem, this.scaleGraphCommand);
                        }
                    }
                    else if (command == "Scale X Axis")
                    {
                        if (graphScaleXAxisToolStripMenuItem.Checked)
                        {
                            graphTab.ResetLeftClickAction();
                        }
                        else
                        {
                            graphTab.SetLeftClickAction(GraphTab.Interactions.Scale, C1.Win.C1Chart.AxisFlagEnum.AxisX, this.graphScaleXAxisToolStripMenuItem, this.scaleXGraphCommand);
                        }
                    }
                    else if (command == "Scale Y Axis")
                    {
                        if (graphScaleYAxisToolStripMenuItem.Checked)
                        {
                            graphTab.ResetLeftClickAction();
                        }
                        else
                        {
                            graphTab.SetLeftClickAction(GraphTab.Interactions.Scale, C1.Win.C1Chart.AxisFlagEnum.AxisY, this.graphScaleYAxisToolStripMenuItem, this.scaleYGraphCommand);
                        }
                    }
                    else if (command == "Properties")
                    {
                        // The page comes from the caller. From the dispatcher it is always
                        // Page.Properties.
                        GraphPropertiesForm graphWizard = new GraphPropertiesForm(page, graphTab.ColorWheel);
                        graphWizard.SetProperties(graphTab.Properties);
                        if (graphWizard.ShowDialog() == DialogResult.OK)
                        {
                            GraphProperties properties = graphWizard.Properties;

                            // Update the graph properties
                            graphTab.SetProperties(properties);

                            // If no data references are selected, hide the graph
                            if (properties.Lines.Count == 0)
                            {
                                // Unlike "New", clearing every line here hides the graph after the
                                // empty properties have been applied.
                                graphTab.Hide();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles all data menu commands
        /// </summary>
        private void ProcessDataMenuCommand(string command)
        {
            if (command == "Open")
            {
                // A null result means every file tab is in use.
                DataTab dataTab = this.NextFileTab();
                if (dataTab != null)
                    dataTab.Load();
                else
                    MessageBox.Show("There are no available data tabs to load the file into.  Please close an open file tab and try again", "Unable to Open", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (command == "Create Data Summary")
            {
                // Obtain the summary data tab
                SummaryDataTab dataTab = NextSummaryTab();
                // A null summary tab means all summary tabs are in use, and the form is not shown.
                if (dataTab != null)
                {
                    CreateDataSummaryForm form = new CreateDataSummaryForm();

                    // Prompt for file(s) and data name
                    DialogResult result = form.ShowDialog();

                    // If hit OK
                    if (result == DialogResult.OK)
                    {
                        // Determine if the name is unique, and rename as appropriate
                        string name = GetUniqueDataTabName(form.SummaryName);

                        // Create the summary
                        form.CreateSummary(name, dataTab);
                    }
                }
                else
                {
                    MessageBox.Show("There are no available summary tabs to create a new data summary.  Please close an open data summary tab and try again", "Unable to Create", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (command == "Settings")
            {
                // Any result other than Cancel applies the form's properties, not only OK.
                RecordDataPointForm form = new RecordDataPointForm(this.m_recordedDataPoints.Properties);
                DialogResult result = form.ShowDialog();
                if (result != DialogResult.Cancel)
                {
                    this.m_recordedDataPoints.Properties = form.Properties;

                    // no need to record the data point here - the recordedDataPoints
                    // class will handle that when instructed.
                }
            }
            else if (command == "Take Point")
            {
                // if the record data points are not defined, ask to set up.
                if (!this.m_recordedDataPoints.Properties.DataPointsDefined)
                {
                    // This prompt appears only when data points are not defined yet, and Yes runs
                    // the Settings branch through recursion.
                    DialogResult takePointResult = MessageBox.Show(
                        "Would you like to configure ControLog to record data points?", 
                        "Record Data Points?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (takePointResult == DialogResult.Yes)
                    {
                        this.ProcessDataMenuCommand("Settings");
                    }
                }

                // This is checked again after the prompt, because Settings may have just defined
                // the points. A point is taken only when manual recording is enabled.
                if (this.m_recordedDataPoints.Properties.DataPointsDefined &&
                    this.m_recordedDataPoints.Properties.ManuallyRecordData)
                {
                    // The point is queued with the label "Point", and the storage timer is
                    // triggered so that it gets recorded.
                    this.m_recordedDataPoints.ReadyToTakePoint("Point");
                    this.TriggerDataStorageTimer();
                }
            }
            else
            {
                // Find the selected data tab - should always be found
                DataTab dataTab = null;
                foreach (DataTab tab in ControLogForm.m_dataTabs)
                {
                    if (tab.IsSelected)
                    {
                        dataTab = tab;
                        break;
                    }
                }

                if (command == "Save")
                {
                    dataTab.Save();
                }
                else if (command == "Close")
                {
                    dataTab.CloseTab();
                }
                else if (command == "Clear")
                {
                    // The word "Data" is appended only when the tab name lacks it. For example,
                    // "Generator" becomes "Generator Data", while "Summary Data" stays as it is.
                    string tabName = dataTab.TabName.Contains("Data") ? dataTab.TabName : dataTab.TabName + " Data";
                    // Unsaved data gets Yes/No/Cancel, where Yes saves first and No clears without
                    // saving. Saved data that is not empty gets a Yes/No confirmation. An empty
                    // tab with nothing to save is left as it is.
                    if (dataTab.DataNeedsToBeSaved)
                    {
                        DialogResult result = MessageBox.Show("Would you like to save the " + tabName + " before clearing?", "Save Data?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes) dataTab.Save();
                        if (result != DialogResult.Cancel)
                        {
                            dataTab.Clear();
                            StatusLog.Add("'" + dataTab.TabName + "' cleared by user");
                        }
                    }
                    else if (!dataTab.IsEmpty)
                    {
                        DialogResult result = MessageBox.Show("Are you sure you want to clear the " + tabName + "?", "Clear Data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            dataTab.Clear();
                            StatusLog.Add("'" + dataTab.TabName + "' cleared by user");
                        }
                    }
                }
                else if (command == "Print")
                {
                    dataTab.Print();
                }
                else if (command == "Copy Selection")
                {
                    dataTab.Copy();
                }
                else if (command == "Copy All")
                {
                    // Everything is selected before copying, and the whole tab stays selected
                    // afterwards.
                    dataTab.SelectAll();
                    dataTab.Copy();
                }
                else if (command == "Select All")
                {
                    dataTab.SelectAll();
                }
                else if (command == "Data Storage Interval")
                {
                    // Determine which indices to include in the form
                    ConnectionPropertiesForm.Page page = ControLogForm.m_generator.CommunicationEstablished &&
                        ControLogForm.m_generator.IsTwoPressureGenerator && (ControLogForm.m_generator.SupportsPurgeMode ||
                        ControLogForm.m_generator.SupportsPurgeBypassMode) ? ConnectionPropertiesForm.Page.StorageIntervalWithPurge :
                        ConnectionPropertiesForm.Page.StorageInterval;

                    // The StorageIntervalWithPurge page is used only when communication is
                    // established, the generator has two pressures, and it supports purge or purge
                    // bypass. Every other case uses StorageInterval.
                    ConnectionPropertiesForm form = new ConnectionPropertiesForm(ControLogForm.m_generator.Name, page);
                    // The shortest interval offered is the generator access interval, so an access
                    // interval of 1000 ms gives a 1000 ms minimum.
                    form.MinimumInterval = new Time(ControLogForm.m_generatorConfig.AccessIntervalMilliSeconds, Time.Unit.milliSecond);
                    form.StorageIntervalDuringGenerate = ControLogForm.m_settings.DataStorageIntervalDuringGenerate;
                    form.StorageIntervalDuringPurge = ControLogForm.m_settings.DataStorageIntervalDuringPurge;

                    DialogResult result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        ControLogForm.m_settings.DataStorageIntervalDuringGenerate = form.StorageIntervalDuringGenerate;
                        ControLogForm.m_settings.DataStorageIntervalDuringPurge = form.StorageIntervalDuringPurge;
                        // The timer is retriggered so that the new intervals take effect at once
                        // instead of after the old interval.
                        this.TriggerDataStorageTimer();
                    }
                }
            }
        }

        /// <summary>
        /// Handles all temperature unit menu commands
        /// </summary>
        private void ProcessTemperatureUnitMenuCommand(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // This handler is bound to the click event directly. The order is: uncheck the old
            // item, check the new one, set the unit, and only then cache the command. If
            // StringToUnit throws, the cache keeps the old command. The command text must be a
            // unit string that StringToUnit accepts.
            try
            {
                // Get the command
                C1.Win.C1Command.C1Command command = sender as C1.Win.C1Command.C1Command;

                // Remove the Check from the active menu command
                m_activeTemperatureMenuCommand.Checked = false;

                // Select the new active menu command
                command.Checked = true;

                // Change the units
                ControLogForm.m_units.TemperatureUnit = HumidityEngineLibrary.Temperature.StringToUnit(command.Text);

                // Cache the active menu command
                m_activeTemperatureMenuCommand = command;

                // Log the event
                StatusLog.Add("Displayed temperature unit changed to " + command.Text);
            }
            catch (Exception ex)
            {
                // Log the exception
                ControLogForm.StatusLog.ApplicationError(ex);
            }
        }

        /// <summary>
        /// Handles all pressure unit menu commands
        /// </summary>
        private void ProcessPressureUnitMenuCommand(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Same sequence as the temperature handler: uncheck, check, convert, then cache. The
            // text must be a string that Pressure.StringToUnit accepts.
            try
            {
                // Get the command
                C1.Win.C1Command.C1Command command = sender as C1.Win.C1Command.C1Command;

                // Remove the Check from the active menu command
                m_activePressureMenuCommand.Checked = false;

                // Select the new active menu command
                command.Checked = true;

                // Change the units
                ControLogForm.m_units.PressureUnit = HumidityEngineLibrary.Pressure.StringToUnit(command.Text);

                // Cache the active menu command
                m_activePressureMenuCommand = command;

                // Log the event
                StatusLog.Add("Displayed pressure unit changed to " + command.Text);
            }
            catch (Exception ex)
            {
                // Log the exception
                ControLogForm.StatusLog.ApplicationError(ex);
            }
        }

        /// <summary>
        /// Handles all flow rate unit menu commands
        /// </summary>
        private void ProcessFlowRateUnitMenuCommand(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Same sequence as the temperature handler, but the unit comes from
            // GeneratorInterfaceLibrary.FlowRate rather than from HumidityEngineLibrary.
            try
            {
                // Get the command
                C1.Win.C1Command.C1Command command = sender as C1.Win.C1Command.C1Command;

                // Remove the Check from the active menu command
                m_activeFlowRateMenuCommand.Checked = false;

                // Select the new active menu command
                command.Checked = true;

                // Change the units
                ControLogForm.m_units.FlowRateUnit = GeneratorInterfaceLibrary.FlowRate.StringToUnit(command.Text);

                // Cache the active menu command
                m_activeFlowRateMenuCommand = command;

                // Log the event
                StatusLog.Add("Displayed flow rate unit changed to " + command.Text);
            }
            catch (Exception ex)
            {
                // Log the exception
                ControLogForm.StatusLog.ApplicationError(ex);
            }
        }

        /// <summary>
        /// Handles all density unit menu commands
        /// </summary>
        private void ProcessDensityUnitMenuCommand(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Same sequence as the temperature handler. The text must be a string that
            // Density.StringToUnit accepts.
            try
            {
                // Get the command
                C1.Win.C1Command.C1Command command = sender as C1.Win.C1Command.C1Command;

                // Remove the Check from the active menu command
                m_activeDensityMenuCommand.Checked = false;

                // Select the new active menu command
                command.Checked = true;

                // Change the units
                ControLogForm.m_units.DensityUnit = HumidityEngineLibrary.Density.StringToUnit(command.Text);

                // Cache the active menu command
                m_activeDensityMenuCommand = command;

                // Log the event
                StatusLog.Add("Displayed density unit changed to " + command.Text);
            }
            catch (Exception ex)
            {
                // Log the exception
                ControLogForm.StatusLog.ApplicationError(ex);
            }
        }

        /// <summary>
        /// Handles all enthalpy unit menu commands
        /// </summary>
        private void ProcessEnthalpyUnitMenuCommand(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Same sequence as the temperature handler. The text must be a string that
            // Enthalpy.StringToUnit accepts.
            try
            {
                // Get the command
                C1.Win.C1Command.C1Command command = sender as C1.Win.C1Command.C1Command;

                // Remove the Check from the active menu command
                m_activeEnthalpyMenuCommand.Checked = false;

                // Select the new active menu command
                command.Checked = true;

                // Change the units
                ControLogForm.m_units.EnthalpyUnit = HumidityEngineLibrary.Enthalpy.StringToUnit(command.Text);

                // Cache the active menu command
                m_activeEnthalpyMenuCommand = command;

                // Log the event
                StatusLog.Add("Displayed enthalpy unit changed to " + command.Text);
            }
            catch (Exception ex)
            {
                // Log the exception
                ControLogForm.StatusLog.ApplicationError(ex);
            }
        }
    }
}
