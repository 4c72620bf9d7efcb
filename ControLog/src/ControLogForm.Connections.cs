/*
 * Keeps the main form's Data, Connections and Utilities menus in step with the generator's and the
 * ten device slots' communication state, opens and closes those connections, and handles the
 * profile buttons. Each connect routine first runs the matching disconnect routine, so a reconnect
 * always starts from a closed port, a stopped task and reset timers. On a failed device connect,
 * ConnectToDevice offers ChangeSerialDeviceSettings. That method disconnects, shows
 * ConnectionPropertiesForm and calls ConnectToDevice again, so the two can alternate until the
 * user declines. Shared state lives in m_generator, the m_deviceNParameters tabs, the
 * communication timers and m_statusLog.
 */
using System;
using System.Windows.Forms; // Timer
using System.Diagnostics;
using System.Threading;
using System.Drawing;

using C1.Win.C1Ribbon;
using C1.Win.C1TouchToolKit;
using C1.Win.C1SuperTooltip; // Help Tooltip
using C1.Win.C1Input;
using C1.Win.C1Chart;
using C1.Win.C1Command;
using C1.Win.C1Sizer;
using C1.Win.C1FlexGrid;

using GeneratorInterfaceLibrary;
using DeviceInterfaceLibrary;

namespace ControLog
{
  public partial class ControLogForm : C1RibbonForm
  {
    #region Members

    // Messages

    static private CalibrationForm m_calibrationDialog = null;

    #endregion

    #region Data Menu

    /// <summary>
    /// The Data menu commands change availability depending on which tab is selected.  This function updates the menu to reflect the tab selection.
    /// </summary>
    private void UpdateDataMenuAvailability()
    {
      // With no data tab list nothing is updated, so every Data menu command keeps its previous
      // visibility and enabled state.
      if(m_dataTabs != null)
      {
        // Determine Whether a Data Tab is Selected or a Device Tab

        Boolean isDataTabSelected = false;
        Boolean isFileOnlyTab = false;

        Boolean canClose = false;
        Boolean hasData = false;
        Boolean saveAvailable = false;
        // Only the first selected data tab found decides the flags; if no tab is selected they all
        // stay false and the per-tab commands are hidden.
        foreach(DataTab dataTab in m_dataTabs)
        {
          if(dataTab.IsSelected)
          {
            isDataTabSelected = true;
            isFileOnlyTab = dataTab.IsFileOnlyTab;

            canClose = dataTab.CanClose;
            hasData = !dataTab.IsEmpty;
            saveAvailable = hasData;
            break;
          }
        }

        // When the selected tab has no data, save availability falls back to the first open tab
        // found; only that tab is checked, so if it is empty, later open tabs are not examined.
        if(!saveAvailable)
        {
          foreach(DataTab dataTab in m_dataTabs)
          {
            if(dataTab.IsOpen)
            {
              saveAvailable = !dataTab.IsEmpty;
              break;
            }
          }
        }

        // The summary command depends on any data being reachable, not only on the selected tab,
        // so it can be enabled while a device tab is selected.
        dataCreateSummaryCommand.Enabled = saveAvailable;

        // Close appears only for a selected data tab that allows closing; connected tabs have
        // CanClose set false by the connect routines below.
        dataCloseCommand.Visible = isDataTabSelected && canClose;
        dataSaveCommand.Visible = isDataTabSelected;
        dataSaveCommand.Enabled = hasData;

        // File-only tabs hold loaded data, so Clear is hidden for them even when they are
        // selected.
        dataClearCommand.Visible = isDataTabSelected && !isFileOnlyTab;
        dataClearCommand.Enabled = hasData;

        dataPrintCommand.Visible = isDataTabSelected;
        dataPrintCommand.Enabled = hasData;

        dataCopyAllCommand.Visible = isDataTabSelected;

        Boolean deviceCommunicationEstablished = false;
        if(!deviceCommunicationEstablished)
        {
          // The scan stops at the first device tab reporting established communication; one live
          // device is enough to show the storage commands.
          foreach(DeviceParameterTab deviceParameters in m_deviceParameters)
          {
            if(deviceParameters.CommunicationEstablished)
            {
              deviceCommunicationEstablished = true;
              break;
            }
          }
        }

        dataStorageIntervalCommand.Visible = deviceCommunicationEstablished || m_generator.CommunicationEstablished;
        dataRecordDataPointCommand.Enabled = deviceCommunicationEstablished || m_generator.CommunicationEstablished;
        // Example: generator connected and not shut down gives enabled; generator not connected
        // but one device connected gives enabled; generator connected but shut down gives disabled
        // even with devices connected.
        dataTakePointCommand.Enabled = (!m_generator.CommunicationEstablished && deviceCommunicationEstablished) || (m_generator.CommunicationEstablished && !m_generator.IsShutdown);
      }      
    }

    #endregion

    #region Connections Menu

    /// <summary>
    /// The Connections menu commands change availability depending on the communication established status of the generator 
    /// and device ports.  This function updates the menu to reflect the communication establishment.
    /// </summary>
    private void UpdateConnectionMenuAvailability()
    {
      // Connect and Close for the generator show only when its configuration supports serial or
      // GPIB, and they are mutually exclusive on CommunicationEstablished.
      connectionsConnectGeneratorCommand.Visible = (m_generatorConfig.SupportsSerial || m_generatorConfig.SupportsGPIB) && !m_generator.CommunicationEstablished;

      connectionsCloseGeneratorCommand.Visible = (m_generatorConfig.SupportsSerial || m_generatorConfig.SupportsGPIB) && m_generator.CommunicationEstablished;
      // Each device's Close item mirrors that slot's communication state and takes the device name
      // as its caption; the same pattern repeats for all ten slots.
      connectionsCloseDevice1Command.Visible = m_device1Parameters.CommunicationEstablished;
      connectionsCloseDevice1Command.Text = m_device1Parameters.DeviceName;

      connectionsCloseDevice2Command.Visible = m_device2Parameters.CommunicationEstablished;
      connectionsCloseDevice2Command.Text = m_device2Parameters.DeviceName;

      connectionsCloseDevice3Command.Visible = m_device3Parameters.CommunicationEstablished;
      connectionsCloseDevice3Command.Text = m_device3Parameters.DeviceName;

      connectionsCloseDevice4Command.Visible = m_device4Parameters.CommunicationEstablished;
      connectionsCloseDevice4Command.Text = m_device4Parameters.DeviceName;

      connectionsCloseDevice5Command.Visible = m_device5Parameters.CommunicationEstablished;
      connectionsCloseDevice5Command.Text = m_device5Parameters.DeviceName;

      connectionsCloseDevice6Command.Visible = m_device6Parameters.CommunicationEstablished;
      connectionsCloseDevice6Command.Text = m_device6Parameters.DeviceName;

      connectionsCloseDevice7Command.Visible = m_device7Parameters.CommunicationEstablished;
      connectionsCloseDevice7Command.Text = m_device7Parameters.DeviceName;

      connectionsCloseDevice8Command.Visible = m_device8Parameters.CommunicationEstablished;
      connectionsCloseDevice8Command.Text = m_device8Parameters.DeviceName;

      connectionsCloseDevice9Command.Visible = m_device9Parameters.CommunicationEstablished;
      connectionsCloseDevice9Command.Text = m_device9Parameters.DeviceName;

      connectionsCloseDevice10Command.Visible = m_device10Parameters.CommunicationEstablished;
      connectionsCloseDevice10Command.Text = m_device10Parameters.DeviceName;

		  // The Close submenu stays enabled while at least one generator or device Close item is
		  // visible.
		  connectionsCloseCommandMenu.Enabled = connectionsCloseGeneratorCommand.Visible || 
                                            connectionsCloseDevice1Command.Visible ||
                                            connectionsCloseDevice2Command.Visible ||
                                            connectionsCloseDevice3Command.Visible ||
                                            connectionsCloseDevice4Command.Visible ||
                                            connectionsCloseDevice5Command.Visible ||
                                            connectionsCloseDevice6Command.Visible ||
                                            connectionsCloseDevice7Command.Visible ||
                                            connectionsCloseDevice8Command.Visible ||
                                            connectionsCloseDevice9Command.Visible ||
                                            connectionsCloseDevice10Command.Visible;

      // The delimiter on the generator Close link is shown only when at least one device Close
      // item is also visible.
      connectionsCloseGeneratorCommandLink.Delimiter =  connectionsCloseDevice1Command.Visible || 
                                                        connectionsCloseDevice2Command.Visible ||
                                                        connectionsCloseDevice3Command.Visible ||
                                                        connectionsCloseDevice4Command.Visible ||
                                                        connectionsCloseDevice5Command.Visible ||
                                                        connectionsCloseDevice6Command.Visible ||
                                                        connectionsCloseDevice7Command.Visible ||
                                                        connectionsCloseDevice8Command.Visible ||
                                                        connectionsCloseDevice9Command.Visible ||
                                                        connectionsCloseDevice10Command.Visible;
		  
      connectionsGeneratorSettingsLink.Delimiter = connectionsDebugConsoleCommand.Visible;
      // The console entry is tied only to generator communication, independent of the serial/GPIB
      // support check used above.
      connectionsOpenConsoleCommand.Visible = m_generator.CommunicationEstablished;

			// Settings items use the same condition and caption as the matching Close items, so
			// the two submenus always list the same devices.
			connectionsDevice1SettingsCommand.Visible = m_device1Parameters.CommunicationEstablished;
			connectionsDevice1SettingsCommand.Text = m_device1Parameters.DeviceName;

			connectionsDevice2SettingsCommand.Visible = m_device2Parameters.CommunicationEstablished;
			connectionsDevice2SettingsCommand.Text = m_device2Parameters.DeviceName;

			connectionsDevice3SettingsCommand.Visible = m_device3Parameters.CommunicationEstablished;
			connectionsDevice3SettingsCommand.Text = m_device3Parameters.DeviceName;

			connectionsDevice4SettingsCommand.Visible = m_device4Parameters.CommunicationEstablished;
			connectionsDevice4SettingsCommand.Text = m_device4Parameters.DeviceName;

			connectionsDevice5SettingsCommand.Visible = m_device5Parameters.CommunicationEstablished;
			connectionsDevice5SettingsCommand.Text = m_device5Parameters.DeviceName;

			connectionsDevice6SettingsCommand.Visible = m_device6Parameters.CommunicationEstablished;
			connectionsDevice6SettingsCommand.Text = m_device6Parameters.DeviceName;	  

			connectionsDevice7SettingsCommand.Visible = m_device7Parameters.CommunicationEstablished;
			connectionsDevice7SettingsCommand.Text = m_device7Parameters.DeviceName;

			connectionsDevice8SettingsCommand.Visible = m_device8Parameters.CommunicationEstablished;
			connectionsDevice8SettingsCommand.Text = m_device8Parameters.DeviceName;

			connectionsDevice9SettingsCommand.Visible = m_device9Parameters.CommunicationEstablished;
			connectionsDevice9SettingsCommand.Text = m_device9Parameters.DeviceName;

			connectionsDevice10SettingsCommand.Visible = m_device10Parameters.CommunicationEstablished;
			connectionsDevice10SettingsCommand.Text = m_device10Parameters.DeviceName;

      // Generator settings use the same condition as the generator Close command.
      connectionsGeneratorSettingsCommand.Visible = (m_generatorConfig.SupportsSerial || m_generatorConfig.SupportsGPIB) && m_generator.CommunicationEstablished;
			// The Settings submenu is enabled from the console and Close item visibility rather
			// than from the Settings items themselves. This gives the same result because each
			// Settings item shares its condition with a Close item.
			connectionsSettingsCommandMenu.Enabled =  connectionsOpenConsoleCommand.Visible ||
				                                        connectionsCloseGeneratorCommand.Visible ||
				                                        connectionsCloseDevice1Command.Visible ||
				                                        connectionsCloseDevice2Command.Visible ||
				                                        connectionsCloseDevice3Command.Visible ||
				                                        connectionsCloseDevice4Command.Visible ||
				                                        connectionsCloseDevice5Command.Visible ||
				                                        connectionsCloseDevice6Command.Visible ||
				                                        connectionsCloseDevice7Command.Visible ||
				                                        connectionsCloseDevice8Command.Visible ||
				                                        connectionsCloseDevice9Command.Visible ||
				                                        connectionsCloseDevice10Command.Visible;

			// If the serial device tab is open, debug console menu shows
			connectionsDebugConsoleCommand.Visible =  connectionsDevice1SettingsCommand.Visible ||
				                                        connectionsDevice2SettingsCommand.Visible ||
				                                        connectionsDevice3SettingsCommand.Visible ||
				                                        connectionsDevice4SettingsCommand.Visible ||
				                                        connectionsDevice5SettingsCommand.Visible ||
				                                        connectionsDevice6SettingsCommand.Visible ||
				                                        connectionsDevice7SettingsCommand.Visible ||
				                                        connectionsDevice8SettingsCommand.Visible ||
				                                        connectionsDevice9SettingsCommand.Visible ||
				                                        connectionsDevice10SettingsCommand.Visible;
    }

    #endregion

    #region Utilities Menu

    /// <summary>
    /// The Utilities menu commands change availability depending on the generator's supported calibrations and communication status.
    /// </summary>
    private void UpdateUtilitiesMenuAvailability()
    {
      // Diagnostics, fluid level and pressure alignment are always hidden here. Only calibration
      // can appear, and only when the generator reports at least one supported calibration type.
      utilitiesDiagnosticsCommand.Visible = false;
      utilitiesFluidLevelCommand.Visible = false;
      utilitiesPressureAlignmentCommand.Visible = false;
      utilitiesCalibrationCommand.Visible = m_generator.SupportedCalibrationTypes.Count > 0;

      // With the other three hidden, the Utilities command's visibility equals the calibration
      // command's.
      utilitiesCommand.Visible = utilitiesDiagnosticsCommand.Visible || 
                                 utilitiesFluidLevelCommand.Visible || 
                                 utilitiesPressureAlignmentCommand.Visible || 
                                 utilitiesCalibrationCommand.Visible;

      if (utilitiesCommand.Visible)
      {
        // This evaluates false while the other three utilities are hidden, so no delimiter is
        // drawn before calibration.
        utilitiesCalibrationCommandLink.Delimiter = utilitiesDiagnosticsCommand.Visible || 
                                                    utilitiesFluidLevelCommand.Visible || 
                                                    utilitiesPressureAlignmentCommand.Visible;

        // Enabled states are assigned only while Utilities is visible; when it is hidden they keep
        // whatever values they had before.
        utilitiesDiagnosticsCommand.Enabled = m_generator.CommunicationEstablished;
        utilitiesFluidLevelCommand.Enabled = m_generator.CommunicationEstablished;
        utilitiesPressureAlignmentCommand.Enabled = m_generator.CommunicationEstablished;
        // Calibration requires both live communication and a shut-down generator.
        utilitiesCalibrationCommand.Enabled = m_generator.CommunicationEstablished && m_generator.IsShutdown;
      }
    }

    #endregion

    #region Device Data Resets

    /// <summary>
    /// Mark the data tab so the user is asked whether to clear or append its data, pausing data storage meanwhile.
    /// </summary>
    /// <param name="dataTab"></param>
    private void AskToClearOrAppend(DataTab dataTab)
    {
      // A tab already queued is ignored, so repeated calls neither add duplicates nor touch the
      // flag or timer again.
      if (!m_askToClearOrAppendDataTabs.Contains(dataTab))
      {
        m_askToClearOrAppend = true;
        m_askToClearOrAppendDataTabs.Add(dataTab);
        // Storage is paused here; nothing in this method re-enables the timer.
        dataStorageTimer.Enabled = false;
      }
    }

    #endregion

    #region Profile Buttons

    void nextPhaseButton_Click(object sender, EventArgs e)
    {
      // Each profile button does nothing when no profile is loaded.
      if (m_profile != null)
      {
        m_profile.NextPhase();
        StatusLog.Add("Profile Manually Advanced to Next Phase");
      }
    }

    void nextPointButton_Click(object sender, EventArgs e)
    {
      if (m_profile != null)
      {
        m_profile.NextPoint();
        StatusLog.Add("Profile Manually Advanced to Next Point");
      }
    }

    void holdPointButton_Click(object sender, EventArgs e)
    {
      if (m_profile != null)
      {
        // The button toggles hold and resume, and unlike the advance buttons it writes no status
        // log entry.
        if (m_profile.IsOnHold)
        {
          m_profile.Resume();
          return;
        }
        m_profile.Hold();
      }
    }

    void systemState_Click(object sender, EventArgs e)
    {
      if (m_profile != null)
      {
        m_systemTiming.Select();
      }
    }

    #endregion

    #region Process Generator/Device Communication

    /// <summary>
    /// Open a connection with the generator and start the communication monitoring timer.
    /// </summary>
    void ConnectToGenerator()
    {
      try
      {
        // Disconnecting first tears down any previous session, so Initialize and Open always run
        // against a closed generator.
        DisconnectFromGenerator();

        m_establishingGeneratorCommunicationTimer.Reset();
        m_lostGeneratorCommunicationTimer.Reset();

        // Initialize must receive the configuration before Open uses it to open the port.
        m_generator.Initialize(m_generatorConfig);
        m_generator.Open();

        // The connection flag is cleared and the establishing timer started from zero, so the
        // handshake is tracked from this point.
        m_generator.ConnectionEstablished = false;
        m_establishingGeneratorCommunicationTimer.Start();
        m_generatorParameters.StartTask();
        // The generator data tab cannot be closed while connected; DisconnectFromGenerator sets
        // CanClose back to true.
        m_generatorData.CanClose = false;

        // The message stays up until DisconnectFromGenerator clears it or other code replaces it.
        m_messageEstablishGeneratorCommunication.ShowMessage();
      }
      catch (Exception exception)
      {
        // Any failure from Initialize, Open or StartTask is logged. The generator is then
        // disconnected again to undo partial setup, and the user is offered the settings.
        m_statusLog.Add("Error establishing communication with the " + m_generator.Name + " generator. " + exception.Message);
        DisconnectFromGenerator();
        DialogResult result = MessageBox.Show(exception.Message + System.Environment.NewLine + "Would you like to change the " + m_generator.Name +" communication settings?", "Connection Failed", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
        if (result == System.Windows.Forms.DialogResult.Yes)
        {
          // Choosing Yes routes to the Connections menu handler with the connect command and
          // false.
          ProcessConnectionsMenuCommand(connectionsConnectGeneratorCommand, false);
        }
      }
    }

    /// <summary>
    /// Open a connection with the specific device using the provided configuration file name.
    /// </summary>
    /// <param name="deviceParameters"></param>
    void ConnectToDevice(DeviceParameterTab deviceParameters, string configurationFileName)
    {
      try
      {  
        // Disconnecting first closes any earlier connection on this slot and clears its timers and
        // message before the new attempt.
        DisconnectFromDevice(deviceParameters);

        deviceParameters.Message.MessageBody = "Establishing communication with the " + deviceParameters.Device.Name + " device";
        deviceParameters.Message.ShowMessage();

        deviceParameters.EstablishingCommunicationTimer.Reset();
        deviceParameters.LostCommunicationTimer.Reset();
        // The configuration is loaded before the name is read, so the unique-name check uses the
        // configured name.
        deviceParameters.Device.Initialize(configurationFileName);

        // Assure that the device has a unique tab name

        deviceParameters.Device.Name = GetUniqueDataTabName(deviceParameters.Device.Name);	
      
        // Check to make sure that data from different devices isn't merged into the same tab by comparing the items in the
        //    data tab and the actuals in the device, asking the user to save the data and clear the tab as needed.

        if (!deviceParameters.DataTab.IsEmpty)
        {
          Boolean compatible = false;
          // Existing data is compatible only with the same count and the same names in the same
          // order. Example: actuals [A,B] against tab [A,B] pass, [B,A] fail, and [A] against
          // [A,B] fails.
          if (deviceParameters.Device.Actuals.Count == deviceParameters.DataTab.DataItemNames.Count)
          {
            compatible = true;
            int index = 0;
            foreach (DataItem actual in deviceParameters.Device.Actuals)
            {
              if (actual.Name != deviceParameters.DataTab.DataItemNames[index++])
              {
                compatible = false;
                break;
              }
            }
          }

          if (!compatible)
          {
            // Use an empty file-only tab to hold the data

            Boolean fileOnlyTabAvailable = false;
            // The first empty file-only tab receives the device tab's backup file in tab-separated
            // text format and is shown; later empty tabs are left alone.
            foreach (DataTab dataTab in m_fileOnlyTabs)
            {
              if (dataTab.IsEmpty)
              {
                dataTab.Load(deviceParameters.DataTab.BackupFileName, FileFormatEnum.TextTab);
                dataTab.Show();
                fileOnlyTabAvailable = true;
                break;
              }
            }

            // Without a free file-only tab the user may save first. No and Cancel both continue to
            // the clear below, so Cancel does not abort the connection.
            if (!fileOnlyTabAvailable)
            {
              // Ask to save before clearing the data from the tab if a file-only tab is not available

              System.Windows.Forms.DialogResult result = MessageBox.Show("The current data has not been saved.  Do you want to save the data?", "Save Data?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
              if (result == DialogResult.Yes)
              {
                deviceParameters.DataTab.Save();
              }
            }

            // An incompatible tab is always cleared after its data was moved, saved or declined,
            // so the new device starts with an empty tab.
            deviceParameters.DataTab.Clear();
          }
        }

        // The device is opened only after the tab is settled, and the establishing timer starts
        // with the open.
        deviceParameters.Device.Open();
        deviceParameters.EstablishingCommunicationTimer.Start();

        deviceParameters.StartTask();
        // The parameter tab caption comes from the unique name assigned above plus " Parameters".
        deviceParameters.TabName = deviceParameters.Device.Name + " Parameters";

        // The data tab cannot be closed while connected; DisconnectFromDevice sets CanClose back
        // to true.
        deviceParameters.DataTab.CanClose = false;
      }
      catch (Exception exception)
      {
        // A null device is reported as "Unknown" in the log and the prompt.
        string deviceName = deviceParameters.Device != null ? deviceParameters.Device.Name : "Unknown";
        m_statusLog.Add("Error establishing communication with the " + deviceName + " device. " + exception.Message);
        DisconnectFromDevice(deviceParameters);
        DialogResult result = MessageBox.Show(exception.Message + System.Environment.NewLine + "Would you like to change the " + deviceName + " communication settings?", "Connection Failed", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
        if (result == System.Windows.Forms.DialogResult.Yes)
        {
          // Passing false skips the confirmation prompt, so the settings form opens directly.
          ChangeSerialDeviceSettings(deviceParameters, false);
        }
      }
    }

    /// <summary>
    /// Close the generator connection.
    /// </summary>
    void DisconnectFromGenerator()
    {
      // The task and parameter tab are stopped before the port closes.
      m_generatorParameters.StopTask();
      m_generatorParameters.CloseTab();
      m_generatorData.CanClose = true;

      m_generator.Close();

      // Termination is logged only when the generator still reports established communication
      // after Close.
      if(m_generator.CommunicationEstablished)
      {
        m_statusLog.Add("Communication terminated with the " + m_generator.Name);
      }

	    // The console is hidden with the connection because the Connections menu offers it only
	    // while the generator communicates.
	    m_console.Hide(); // close the generator console
      m_generator.ConnectionEstablished = false;

      m_establishingGeneratorCommunicationTimer.Reset();
      m_lostGeneratorCommunicationTimer.Reset();

      // The status bar shows the broken-link icon and "Disconnected" regardless of whether a
      // connection existed.
      statusBarMessage.SmallImage = ControLog.Properties.Resources.BrokenLink16;
      StatusMessage.BaseMessage = "Disconnected";
      m_generatorErrorLog.Hide();
			m_messageEstablishGeneratorCommunication.ClearMessage();

			TriggerDataStorageTimer();
    }

    /// <summary>
    /// Ask to disconnect from the device and close the connection if confirmed.
    /// </summary>
    /// <param name="deviceParameters"></param>
    void AskToDisconnectFromDevice(DeviceParameterTab deviceParameters)
    {
      // The connection is closed only on Yes; No leaves it untouched.
      DeviceInterface device = deviceParameters.Device;
      DialogResult result = MessageBox.Show("Are you sure you want to close the connection to the " + device.Name + " device?", "Close Connection?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (result == System.Windows.Forms.DialogResult.Yes)
      {
        DisconnectFromDevice(deviceParameters);
      }
    }

    /// <summary>
    /// Close the device connection.
    /// </summary>
    /// <param name="deviceParameters"></param>
    void DisconnectFromDevice(DeviceParameterTab deviceParameters)
    {
      // Same teardown order as the generator: stop the task, close the tab, release the data tab,
      // then close the device.
      deviceParameters.StopTask();

      deviceParameters.CloseTab();
      deviceParameters.DataTab.CanClose = true;

      deviceParameters.Device.Close();
      if (deviceParameters.Device.CommunicationEstablished)
      {
        m_statusLog.Add("Communication terminated with the " + deviceParameters.Device.Name + " device");
      }
      // The flag is cleared after the log check, so a repeated call logs nothing unless
      // communication is re-established.
      deviceParameters.Device.CommunicationEstablished = false;

      deviceParameters.EstablishingCommunicationTimer.Reset();
      deviceParameters.LostCommunicationTimer.Reset();
			deviceParameters.Message.ClearMessage();
    }

    #endregion

    #region Close Device Event Handlers

    /// <summary>
    /// These ten parameterless wrappers each bind one device slot to DisconnectFromDevice.
    /// </summary>
    void DisconnectFromDevice1()
    {
      DisconnectFromDevice(m_device1Parameters);
    }

    void DisconnectFromDevice2()
    {
      DisconnectFromDevice(m_device2Parameters);
    }

    void DisconnectFromDevice3()
    {
      DisconnectFromDevice(m_device3Parameters);
    }

    void DisconnectFromDevice4()
    {
      DisconnectFromDevice(m_device4Parameters);
    }

    void DisconnectFromDevice5()
    {
      DisconnectFromDevice(m_device5Parameters);
    }

    void DisconnectFromDevice6()
    {
      DisconnectFromDevice(m_device6Parameters);
    }

    void DisconnectFromDevice7()
    {
      DisconnectFromDevice(m_device7Parameters);
    }

    void DisconnectFromDevice8()
    {
      DisconnectFromDevice(m_device8Parameters);
    }

    void DisconnectFromDevice9()
    {
      DisconnectFromDevice(m_device9Parameters);
    }

    void DisconnectFromDevice10()
    {
      DisconnectFromDevice(m_device10Parameters);
    }

    #endregion

    #region Show Device Setup Form to Change Settings

    /// <summary>
    /// Provide the form to change the connection between the device and the application.
    /// This form is displayed when the communication fails or it is requested from the connections menu.
    /// </summary>
    /// <param name="deviceParameters"></param>
    /// <param name="askFirst">If true, ask if the settings should be changed first.</param>
    void ChangeSerialDeviceSettings(DeviceParameterTab deviceParameters, Boolean askFirst)
    {
      // Defaulting to Yes lets askFirst false skip straight to the settings form.
      DialogResult result = DialogResult.Yes;
      if (askFirst)
      {
        // The warning appears when the generator is not connected, or is generating, purging or
        // purging bypass. A connected, idle generator gets no prompt.
        if (!m_generator.CommunicationEstablished || m_generator.IsGenerating || m_generator.IsPurging || m_generator.IsPurgingBypass)
        {
          result = MessageBox.Show("The system is currently running.  Changing the settings will cause an interruption in the storage and display of data.  Are you sure you want to change the settings?", "Change Settings?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
      }

      if (result == DialogResult.Yes)
      {
        // The device is disconnected before the form opens, even if the form is then cancelled.
        DisconnectFromDevice(deviceParameters);
        
        // Provide the new settings form

        string deviceConfigurationFileName = deviceParameters.Device.TemporaryConfigurationFileName;
        ConnectionPropertiesForm connectionForm = new ConnectionPropertiesForm(deviceParameters.Device.Name, ConnectionPropertiesForm.Page.DeviceSettings);
        connectionForm.DeviceConfigurationFileName = deviceParameters.Device.ConfigurationFileName;
        connectionForm.DeviceName = deviceParameters.Device.Name;

        // The dialog result replaces the earlier answer, so the reconnect test below sees only OK
        // or Cancel.
        result = connectionForm.ShowDialog();
        if (result == DialogResult.OK)
        {
          deviceConfigurationFileName = connectionForm.DeviceConfigurationFileName;
        }

        // OK reconnects with the chosen file. Cancel still reconnects with the temporary
        // configuration file when askFirst is true. With askFirst false, Cancel leaves the device
        // disconnected.
        if (result == DialogResult.OK || askFirst)
        {
          ConnectToDevice(deviceParameters, deviceConfigurationFileName);
        }
      }
    }

    #endregion
  }
}
