/*
 * Routes ribbon menu and context menu commands for the main form, and keeps the enabled, visible
 * and labelled state of its menu items in step with the generator, device tabs, data tabs, logs,
 * graphs and auto profile. The context menu handlers find the tab under the menu by its source
 * control, close the menu, and then forward either the item text or a matching ribbon command to
 * the Process...MenuCommand methods. That way right-click and ribbon paths end in the same code.
 * The Update...Availability methods rebuild their menu state from shared fields such as
 * m_generator, m_profile and m_calibrationDialog each time they run. The connection commands show
 * dialogs, choose a free device tab, and hand off to the form's connect and disconnect methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Xml.Serialization;

//-------------------------------------------------------------
// Custom Libraries
//-------------------------------------------------------------
using DeviceInterfaceLibrary;

using C1.Win.C1Chart;
using C1.Win.C1Ribbon;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

namespace ControLog
{
	#region Main
	
	/// <summary>
	/// This class is the form for the ControLog application.
	/// It implements the rendering and processing of commands
	/// for the ControLog user interface.
	/// </summary>
	public partial class ControLogForm : C1RibbonForm
	{
		#region Commands

		/// <summary>
		/// Dispatches one connection command by comparing it against the form's command fields; the
		/// first match handles it and returns. New and Open both build a ConnectionPropertiesForm
		/// and attach a device to a free device tab. The close and settings commands map one-to-one
		/// onto the ten device parameter tabs and the generator. The Console and Debug Console
		/// commands bring existing windows forward. askFirst is passed through to
		/// ChangeSerialDeviceSettings; the context menu passes true.
		/// </summary>
		private void ProcessConnectionsMenuCommand(C1Command command, bool askFirst)
		{
			//--------------------------------------
			//	Create a new connection
			//--------------------------------------
			if(command == connectionsNewConnectionCommand || command == connectionsOpenCommand)
			{
				// Receives the device tab that the new device is attached to. It defaults to the
				// first free tab and is refined by the name and empty-tab search below.
				DeviceParameterTab availableSerialTab;
				List<DeviceParameterTab> availableDeviceTabs = new List<DeviceParameterTab>();
				// A tab is free for a new connection only while its CommunicationEstablished is
				// false. Tabs that are already connected are never reused here.
				foreach(DeviceParameterTab deviceTab in m_deviceParameters)
					if(!deviceTab.CommunicationEstablished)
						availableDeviceTabs.Add(deviceTab);

				// With every device tab connected, a warning is shown instead of any dialog, and
				// the method returns.
				if(availableDeviceTabs.Count > 0)
				{
					// Stays null when the Open file dialog is cancelled, so the block below is
					// skipped and nothing changes.
					ConnectionPropertiesForm connectionProperties = null;
					if(command == connectionsNewConnectionCommand)
					{
						connectionProperties = new ConnectionPropertiesForm("", ConnectionPropertiesForm.Page.Wizard);
					}
					else if(command == connectionsOpenCommand)
					{
						OpenFileDialog fileDialog = new OpenFileDialog();
						fileDialog.Title = "Load Device Configuration";
						fileDialog.Filter = "ControLog Device Configuration (*.device)|*.device"; 
						fileDialog.FilterIndex = 1; 
						fileDialog.CheckFileExists = true; 
						fileDialog.CheckPathExists = true; 
						// The dialog starts in DevicePath, and DevicePath is updated after a
						// successful pick, so the next Open starts in the folder last used.
						fileDialog.InitialDirectory = DevicePath;
						fileDialog.RestoreDirectory = true;
						
						if(fileDialog.ShowDialog() == DialogResult.OK)
						{
							connectionProperties = new ConnectionPropertiesForm("", ConnectionPropertiesForm.Page.LoadDevice);
							// The selected .device file is handed to the properties form, which
							// opens on its LoadDevice page. The same file name is later passed on
							// to ConnectToDevice.
							connectionProperties.DeviceConfigurationFileName = fileDialog.FileName;
							DevicePath = Path.GetDirectoryName(fileDialog.FileName);
						}
					}
					if(connectionProperties != null)
					{
						DialogResult result = connectionProperties.ShowDialog();
						// Cancelling the properties form, or leaving ConnectNow unset, returns
						// without attaching or connecting any device.
						if(result == DialogResult.OK && connectionProperties.ConnectNow)
						{
							// Assume SerialDeviceTab
							availableSerialTab = availableDeviceTabs[0];

							// try to match by device name, otherwise by empty tab
							foreach(DeviceParameterTab deviceTab in availableDeviceTabs)
							{
								// A tab whose data tab has the same device name wins at once and
								// ends the search. Until then, each empty tab seen replaces the
								// candidate. Example: with free tabs [A, B empty, C empty] and no
								// name match, C is used. With [A, B empty, C named like the
								// device], C is used.
								if(deviceTab.DataTab.DeviceName == connectionProperties.DeviceName)
								{
									availableSerialTab = deviceTab;
									break;
								}
								if(deviceTab.DataTab.IsEmpty)
									availableSerialTab = deviceTab;
							}

							// The console flag is copied onto the tab before the device object is
							// created and connected.
							availableSerialTab.ShowDeviceInterfaceConsole = connectionProperties.ShowDeviceInterfaceConsole;
							// Each known device type gets a fresh device object; only the analog
							// device is given a configuration, AnalogConfig. A type not listed
							// here leaves the tab's existing Device unchanged.
							switch (connectionProperties.DeviceType)
							{
								case DeviceTypes.Serial: availableSerialTab.Device = new SerialDeviceLibrary.SerialDevice(); break;
								case DeviceTypes.Analog: availableSerialTab.Device = new AnalogDeviceLibrary.AnalogDevice(AnalogConfig); break;
								case DeviceTypes.GPIB:   availableSerialTab.Device = new GPIB_DeviceLibrary.GPIB_Device(); break;
								case DeviceTypes.Manual: availableSerialTab.Device = new ManualDeviceLibrary.ManualDevice(); break;
							}
							// Connects the chosen tab using the configuration file name from the
							// properties form; for the New wizard this is whatever the wizard set.
							ConnectToDevice(availableSerialTab, connectionProperties.DeviceConfigurationFileName);
							return;
						}
					}
				
				}
				else
				{
					MessageBox.Show("There are no available device connections for this device.  Please close an open device connection and try again", "Unable to Create", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			//--------------------------------------
			//	Close a connection
			//--------------------------------------
			else if(command == connectionsCloseGeneratorCommand)
			{
				// Asks for confirmation using the generator's name plus m_generatorTag. Answering
				// No falls through to the end of the method without changes.
				DialogResult result = MessageBox.Show("Are you sure you want to close the connection to the " + m_generator.Name + m_generatorTag + "?", "Close Connection?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(result == DialogResult.Yes)
				{
					DisconnectFromGenerator();
					return;
				}
			}
			else if(command == connectionsCloseDevice1Command)	{AskToDisconnectFromDevice(m_device1Parameters); return;}
			else if(command == connectionsCloseDevice2Command)	{AskToDisconnectFromDevice(m_device2Parameters); return;}
			else if(command == connectionsCloseDevice3Command)	{AskToDisconnectFromDevice(m_device3Parameters); return;}
			else if(command == connectionsCloseDevice4Command)	{AskToDisconnectFromDevice(m_device4Parameters); return;}
			else if(command == connectionsCloseDevice5Command)	{AskToDisconnectFromDevice(m_device5Parameters); return;}
			else if(command == connectionsCloseDevice6Command)	{AskToDisconnectFromDevice(m_device6Parameters); return;}
			else if(command == connectionsCloseDevice7Command)	{AskToDisconnectFromDevice(m_device7Parameters); return;}
			else if(command == connectionsCloseDevice8Command)	{AskToDisconnectFromDevice(m_device8Parameters); return;}
			else if(command == connectionsCloseDevice9Command)	{AskToDisconnectFromDevice(m_device9Parameters); return;}
			else if(command == connectionsCloseDevice10Command)	{AskToDisconnectFromDevice(m_device10Parameters); return;}

			// --------------------------------
			//	Change Communication Settings
			// --------------------------------
			else if(command == connectionsDevice1SettingsCommand)	{ChangeSerialDeviceSettings(m_device1Parameters, askFirst); return;}
			else if(command == connectionsDevice2SettingsCommand)	{ChangeSerialDeviceSettings(m_device2Parameters, askFirst); return;}
			else if(command == connectionsDevice3SettingsCommand)	{ChangeSerialDeviceSettings(m_device3Parameters, askFirst); return;}
			else if(command == connectionsDevice4SettingsCommand)	{ChangeSerialDeviceSettings(m_device4Parameters, askFirst); return;}
			else if(command == connectionsDevice5SettingsCommand)	{ChangeSerialDeviceSettings(m_device5Parameters, askFirst); return;}
			else if(command == connectionsDevice6SettingsCommand)	{ChangeSerialDeviceSettings(m_device6Parameters, askFirst); return;}
			else if(command == connectionsDevice7SettingsCommand)	{ChangeSerialDeviceSettings(m_device7Parameters, askFirst); return;}
			else if(command == connectionsDevice8SettingsCommand)	{ChangeSerialDeviceSettings(m_device8Parameters, askFirst); return;}
			else if(command == connectionsDevice9SettingsCommand)	{ChangeSerialDeviceSettings(m_device9Parameters, askFirst); return;}
			else if(command == connectionsDevice10SettingsCommand)	{ChangeSerialDeviceSettings(m_device10Parameters, askFirst); return;}
			else if(command == connectionsGeneratorSettingsCommand || command == connectionsConnectGeneratorCommand)
			{
				// Defaults to Yes, so the settings dialog opens without asking unless the
				// generator is connected and generating, purging or purging in bypass.
				DialogResult result = DialogResult.Yes;
				if(m_generator.CommunicationEstablished)
				{
					if(m_generator.IsGenerating || m_generator.IsPurging || m_generator.IsPurgingBypass)
					{
						result = MessageBox.Show("The system is currently running.  Changing the communication settings will cause an interruption in the storage and display of data.  Are you sure you want to change the settings?", "Change Settings?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					}
				}
				if(result == DialogResult.Yes)
				{
					// The generator is disconnected before the settings dialog is shown. Once the
					// user agrees, communication is interrupted whatever the dialog's outcome.
					DisconnectFromGenerator();
					ConnectionPropertiesForm connectionProperties = new ConnectionPropertiesForm(m_generator.Name, ConnectionPropertiesForm.Page.GeneratorSettings);
					// The dialog edits the current generator configuration. It is written back to
					// m_generatorConfig only when the dialog returns OK.
					connectionProperties.GeneratorConfiguration = m_generatorConfig;
					result = connectionProperties.ShowDialog();
					if(result == DialogResult.OK)
					{
						m_generatorConfig = connectionProperties.GeneratorConfiguration;
						// The generator's access interval is the lower bound for both storage
						// intervals. Example: an access interval of 500 ms raises a 250 ms
						// generate or purge storage interval to 500 ms, while a 2 s interval is
						// kept.
						Time generatorInterval = new Time(m_generatorConfig.AccessIntervalMilliSeconds, Time.Unit.milliSecond);
						if(m_settings.DataStorageIntervalDuringGenerate < generatorInterval)
							m_settings.DataStorageIntervalDuringGenerate = generatorInterval;
						if(m_settings.DataStorageIntervalDuringPurge < generatorInterval)
							m_settings.DataStorageIntervalDuringPurge = generatorInterval;
					}
					// The settings command reconnects even when the dialog is cancelled, restoring
					// the link dropped above. The connect command reconnects only on OK, so a
					// cancelled connect leaves the generator disconnected.
					if(result == DialogResult.OK || command == connectionsGeneratorSettingsCommand)
					{
						// Assume Generator TabData
						ConnectToGenerator();
						return;
					}
				}
			}

			//--------------------------------------
			//	Debug Console
			//--------------------------------------
			else if(command == connectionsDebugConsoleCommand)
			{
				m_debugConsole.Select();
				return;
			}

			//--------------------------------------
			//	Console
			//--------------------------------------
			else if(command == connectionsOpenConsoleCommand)
			{
				// An open console is brought forward without asking for the password again.
				if(m_console.IsOpen)
				{
					m_console.Select();
					return;
				}

				// The password form is constructed from the generator name with ".1" appended. The
				// calibration command uses the bare name.
				PasswordForm passwordDialog = new PasswordForm(m_generator.Name + ".1");
				passwordDialog.ShowDialog();

				if(passwordDialog.IsPasswordCorrect())
				{
					m_console.Select();
					return;
				}
				else
				{
					// The error is shown only when the dialog was confirmed with OK. Cancelling
					// the password prompt closes it silently.
					if (passwordDialog.DialogResult == DialogResult.OK)
					{
						MessageBox.Show("The entered password is incorrect.", "Incorrect password", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Handles the Utilities menu. Only the calibration command does any work, and it is gated
		/// by a password.
		/// </summary>
		private void ProcessUtilitiesMenuCommand(C1Command command)
		{
			// Diagnostics Command
			if (command == utilitiesDiagnosticsCommand)
			{
				return;
			}

			// Fluid Level Command
			else if (command == utilitiesFluidLevelCommand)
			{
				return;
			}

			// Pressure Alignment Command
			else if (command == utilitiesPressureAlignmentCommand)
			{
				return;
			}

			// Calibration Command
			else if (command == utilitiesCalibrationCommand)
			{
				// The password form is built from the generator name; the console command appends
				// ".1" to it.
				PasswordForm passwordDialog = new PasswordForm(m_generator.Name);
				passwordDialog.ShowDialog();

				if(passwordDialog.IsPasswordCorrect())
				{
					// The calibration window is shown modeless with Show, so the main form stays
					// usable. Its IsOpen state is read by the Run and Profile availability methods
					// to disable commands while it is open.
					m_calibrationDialog = CalibrationForm.Create();
					m_calibrationDialog.Show();
					return;
				}
				else
				{
					if (passwordDialog.DialogResult == DialogResult.OK)
					{
						MessageBox.Show("The entered password is incorrect.", "Incorrect password", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Handles the Help menu. Help Topics and the web page are opened through the shell, and
		/// failures are reported in a message box instead of being thrown.
		/// </summary>
		private void ProcessHelpMenuCommand(C1Command command)
		{
			//--------------------------------------
			//	Help Topics
			//--------------------------------------
			if (command == helpTopicsCommand)
			{
				try
				{
					// Process.Start opens the help file with the application associated with its
					// file type. Any failure shows the exception message to the user.
					Process.Start(m_helpFileName);
				}
				catch (Exception e)
				{
					MessageBox.Show("Unable to Open Help File. " + e.Message, "Error Opening Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (command == helpOnTheWebCommand)
			{
				try
				{
					// The web address is opened with the default browser. Any exception is
					// reported as a missing browser, without detail.
					Process.Start("http://www.instrument-maker.example/");
				}
				catch
				{
					MessageBox.Show("Unable to Locate Internet Browser.", "Error Opening Website", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (command == helpAboutCommand)
			{
				// The About dialog is a form field reused for each showing, and it is shown
				// modally.
				m_aboutControLog.ShowDialog();
			}
		}
		#endregion
		//*****************************************************************
		//*****************************************************************
		#region UI Processing
		//---------------------------------------------------------
		//	User Interface Control
		//---------------------------------------------------------

		// Graph Double Click
		private void graph_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking one of the axis strips of a chart opens graph properties on the Axis
			// page. Clicks inside the plot area do nothing, and exceptions go to the status log.
			try
			{
				C1Chart graph = sender as C1Chart;
				System.Drawing.Point cursor = System.Windows.Forms.Cursor.Position;
				// The Y strip runs from the left edge of the chart area to the left edge of the
				// plot area, over the plot's height. Example: with the chart area at (10,10) sized
				// 400x300 and the plot area at (60,20) sized 330x240, it is X=10, Y=20, W=50,
				// H=240.
				Rectangle ySelectionRectangle = new Rectangle();
				ySelectionRectangle.X = graph.ChartArea.Location.X;
				ySelectionRectangle.Y = graph.ChartArea.PlotArea.Location.Y;
				ySelectionRectangle.Width = graph.ChartArea.PlotArea.Location.X - graph.ChartArea.Location.X;
				ySelectionRectangle.Height = graph.ChartArea.PlotArea.Size.Height;
				// Cursor.Position is in screen coordinates, so both strips are converted with
				// RectangleToScreen before comparing.
				Rectangle ySelection = graph.RectangleToScreen(ySelectionRectangle);
				// The X strip starts under the plot area and spans the Y strip plus the plot
				// width, down to the chart area's bottom. With the numbers above it is X=10,
				// Y=260, W=380, H=10+300-(20+240)=50.
				Rectangle xSelectionRectangle = new Rectangle();
				xSelectionRectangle.X = ySelectionRectangle.X;
				xSelectionRectangle.Y = ySelectionRectangle.Y + graph.ChartArea.PlotArea.Size.Height;
				xSelectionRectangle.Width = ySelectionRectangle.Width + graph.ChartArea.PlotArea.Size.Width;
				xSelectionRectangle.Height = graph.ChartArea.Location.Y + graph.ChartArea.Size.Height - (graph.ChartArea.PlotArea.Location.Y + graph.ChartArea.PlotArea.Size.Height);
				Rectangle xSelection = graph.RectangleToScreen(xSelectionRectangle);

				// The comparisons are strict, so a cursor exactly on a strip's edge does not count
				// as a hit.
				if((cursor.X > ySelection.Left && cursor.X < ySelection.Right && cursor.Y < ySelection.Bottom && cursor.Y > ySelection.Top) ||
				   (cursor.X > xSelection.Left && cursor.X < xSelection.Right && cursor.Y < xSelection.Bottom && cursor.Y > xSelection.Top))
					ProcessGraphMenuCommand("Properties", GraphPropertiesForm.Page.Axis);
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		// Graph Context Menu 
		private void graphContextMenuStrip_ItemClicked(object sender,  ToolStripItemClickedEventArgs e)
		{
			try
			{
				// The menu is closed before the command runs, so it is not left open behind any
				// dialog that the command shows.
				ContextMenuStrip contextMenu = sender as ContextMenuStrip;
				contextMenu.Close();
				// The clicked item's text selects the graph command, and a properties dialog, if
				// one opens, starts on the Properties page.
				ProcessGraphMenuCommand(e.ClickedItem.Text, GraphPropertiesForm.Page.Properties);
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		private void dataContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				// The "Record Data Point" item is not forwarded from here.
				// dataRecordDataPointToolStripMenuItem_Click forwards a menu item's text to
				// ProcessDataMenuCommand in the same way.
				if (e.ClickedItem.Text != "Record Data Point")
				{
					ContextMenuStrip contextMenu = sender as ContextMenuStrip;
					contextMenu.Close();
					ProcessDataMenuCommand(e.ClickedItem.Text);
				}
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		private void dataRecordDataPointToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
				// Closes the data context menu by its field, because the sender here is the menu
				// item, not the strip.
				dataContextMenuStrip.Close();
				ProcessDataMenuCommand(menuItem.Text);
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		private void profileContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				ContextMenuStrip contextMenu = sender as ContextMenuStrip;
				contextMenu.Close();
				ProcessProfileMenuCommand(e.ClickedItem.Text);
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		private void logContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				ContextMenuStrip contextMenu = sender as ContextMenuStrip;
				LogTab tabForContextMenu = null;
				// Finds the log tab whose control opened the menu; the first match wins. If no tab
				// matches, the menu still closes and nothing else happens.
				foreach(LogTab tab in m_logs)
					if(tab.IsThisTab(contextMenu.SourceControl))
					{
						tabForContextMenu = tab;
						break;
					}

				contextMenu.Close();
				if(tabForContextMenu != null)
				{
					// Items are told apart by their display text, so renaming a menu item in the
					// designer also requires changing these strings.
					if(e.ClickedItem.Text == "Close")
						tabForContextMenu.CloseTab();
					else if(e.ClickedItem.Text == "Clear")
						tabForContextMenu.Clear(true);
					else if(e.ClickedItem.Text == "Save")
						tabForContextMenu.Save();
					else if(e.ClickedItem.Text == "Print")
						tabForContextMenu.Print();
				}
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		/// <summary>
		/// Translates "Close Connection" and "Connection Settings" on a device or generator tab
		/// into the matching ribbon command. ProcessConnectionsMenuCommand then runs it with
		/// askFirst set to true.
		/// </summary>
		private void deviceContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				ContextMenuStrip contextMenu = sender as ContextMenuStrip;
				ParameterTab tabForContextMenu = null;
				// Finds the parameter tab under the menu by its source control. The tab is then
				// matched by reference against the generator tab and the ten device tabs.
				foreach(ParameterTab tab in m_parameters)
					if(tab.IsThisTab(contextMenu.SourceControl))
					{
						tabForContextMenu = tab;
						break;
					}

				contextMenu.Close();
				if(e.ClickedItem.Text == "Close Connection")
				{
					if(tabForContextMenu == m_generatorParameters)
						ProcessConnectionsMenuCommand(connectionsCloseGeneratorCommand, true);
					else if(tabForContextMenu == m_device1Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice1Command, true);
					else if(tabForContextMenu == m_device2Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice2Command, true);
					else if(tabForContextMenu == m_device3Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice3Command, true);
					else if(tabForContextMenu == m_device4Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice4Command, true);
					else if(tabForContextMenu == m_device5Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice5Command, true);
					else if(tabForContextMenu == m_device6Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice6Command, true);
					else if(tabForContextMenu == m_device7Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice7Command, true);
					else if(tabForContextMenu == m_device8Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice8Command, true);
					else if(tabForContextMenu == m_device9Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice9Command, true);
					else if(tabForContextMenu == m_device10Parameters)
						ProcessConnectionsMenuCommand(connectionsCloseDevice10Command, true);
				}
				else if(e.ClickedItem.Text == "Connection Settings")
				{
					if(tabForContextMenu == m_generatorParameters)
						ProcessConnectionsMenuCommand(connectionsGeneratorSettingsCommand, true);
					else if(tabForContextMenu == m_device1Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice1SettingsCommand, true);
					else if(tabForContextMenu == m_device2Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice2SettingsCommand, true);
					else if(tabForContextMenu == m_device3Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice3SettingsCommand, true);
					else if(tabForContextMenu == m_device4Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice4SettingsCommand, true);
					else if(tabForContextMenu == m_device5Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice5SettingsCommand, true);
					else if(tabForContextMenu == m_device6Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice6SettingsCommand, true);
					else if(tabForContextMenu == m_device7Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice7SettingsCommand, true);
					else if(tabForContextMenu == m_device8Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice8SettingsCommand, true);
					else if(tabForContextMenu == m_device9Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice9SettingsCommand, true);
					else if(tabForContextMenu == m_device10Parameters)
						ProcessConnectionsMenuCommand(connectionsDevice10SettingsCommand, true);
				}
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		/// <summary>
		/// Before the data menu shows, its items copy the enabled and visible state of the
		/// corresponding ribbon commands. Recording and taking points are then enabled from the
		/// connection state.
		/// </summary>
		private void dataContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				ContextMenuStrip contextMenu = sender as ContextMenuStrip;
				DataTab tabForContextMenu = null;
				foreach(DataTab tab in m_dataTabs)
					if(tab.IsThisTab(contextMenu.SourceControl))
					{
						tabForContextMenu = tab;
						break;
					}

				dataCreateSummaryToolStripMenuItem.Enabled = dataCreateSummaryCommand.Enabled;
				dataDeleteToolStripMenuItem.Visible = dataCloseCommand.Visible;
				dataSaveToolStripMenuItem.Enabled = dataSaveCommand.Enabled;
				dataClearToolStripMenuItem.Enabled = dataClearCommand.Enabled;
				dataClearToolStripMenuItem.Visible = dataClearCommand.Visible;
				dataPrintToolStripMenuItem.Enabled = dataPrintCommand.Enabled;

				// Set to true when at least one device tab has communication established.
				bool deviceCommunicationEstablished = false;
				if(!deviceCommunicationEstablished)
					foreach(DeviceParameterTab deviceTab in m_deviceParameters)
						if(deviceTab.CommunicationEstablished)
						{
							deviceCommunicationEstablished = true;
							break;
						}

				// The storage interval item and its separator are shown only while the generator
				// or any device is connected.
				dataStorageIntervalToolStripMenuItem.Visible = dataToolStripSeparator2.Visible = deviceCommunicationEstablished || m_generator.CommunicationEstablished;
				dataRecordDataPointToolStripMenuItem.Enabled = deviceCommunicationEstablished || m_generator.CommunicationEstablished;
				// && binds tighter than ||. Taking a point is therefore allowed with devices
				// connected but no generator, or with the generator connected and not shut down.
				dataTakeDataPointToolStripMenuItem.Enabled = !m_generator.CommunicationEstablished && deviceCommunicationEstablished || (m_generator.CommunicationEstablished && !m_generator.IsShutdown);
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		private void profileContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				// With no profile loaded, the profile menu items keep whatever state they had
				// before.
				if (m_profile != null)
				{
					// Running a profile needs both a connected generator and a valid profile. It
					// is disabled while the calibration window is open.
					bool profileNeeded = m_generator.CommunicationEstablished && m_profile.IsValid;
					profileRunToolStripMenuItem.Visible = profileNeeded;
					profileRunToolStripMenuItem.Enabled = !m_calibrationDialog.IsOpen;
					profileSeperatorToolStrip2.Visible = profileNeeded;
					// Text and image are reassigned only when the text differs from the one
					// wanted, so the image is not reloaded on every opening.
					if (m_profile.IsRunning && (profileRunToolStripMenuItem.Text != "Stop Auto Profile"))
					{
						profileRunToolStripMenuItem.Text = "Stop Auto Profile";
						profileRunToolStripMenuItem.Image = Properties.Resources.StopAutoProfile16;
					}
					else if (!m_profile.IsRunning && (profileRunToolStripMenuItem.Text != "Run Auto Profile"))
					{
						profileRunToolStripMenuItem.Text = "Run Auto Profile";
						profileRunToolStripMenuItem.Image = Properties.Resources.StartAutoProfile16;
					}

					profileNewToolStripMenuItem.Visible = !m_profile.IsRunning;
					profileOpenToolStripMenuItem.Visible = !m_profile.IsRunning;
					profileCloseToolStripMenuItem.Visible = !m_profile.IsRunning;
					profileSaveToolStripMenuItem.Visible = m_profile.IsValid;
					profilePrintToolStripMenuItem.Visible = m_profile.IsValid;


					// Inserting and deleting points is offered only while the profile is not
					// running and a point is selected.
					profileNeeded = !m_profile.IsRunning && m_profile.PointSelected();
					profileInsertPointToolStripMenuItem.Visible = profileNeeded;
					profileDeletePointToolStripMenuItem.Visible = profileNeeded;
					profileSeperatorToolStrip1.Visible = profileNeeded;
				}
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		private void logContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				// Finds the log tab under the menu; if there is none, the item states are left
				// unchanged.
				ContextMenuStrip contextMenu = sender as ContextMenuStrip;
				LogTab tabForContextMenu = null;
				foreach (LogTab tab in m_logs)
					if (tab.IsThisTab(contextMenu.SourceControl))
					{
						tabForContextMenu = tab;
						break;
					}

				if (tabForContextMenu != null)
				{
					// Clear is shown only for logs that keep history, and Close only for logs that
					// can be closed. Clear, Save and Print are disabled for an empty log.
					logClearToolStripMenuItem.Visible = tabForContextMenu.KeepHistory;
					logCloseToolStripMenuItem.Visible = tabForContextMenu.CanClose;
					logClearToolStripMenuItem.Enabled = !tabForContextMenu.IsEmpty;
					logSaveToolStripMenuItem.Enabled = !tabForContextMenu.IsEmpty;
					logPrintToolStripMenuItem.Enabled = !tabForContextMenu.IsEmpty;
				}
			}
			catch (Exception exception)
			{
				StatusLog.ApplicationError(exception);
			}
		}

		//--------------------------------------------
		//	File Menu
		// -------------------------------------------
		private void UpdateFileMenuAvailability()
		{
			bool someDataToSave = false;
			// Save All is enabled when any open data tab holds data. The loop stops at the first
			// such tab.
			foreach (DataTab dataTab in m_dataTabs)
				if (dataTab.IsOpen && !dataTab.IsEmpty)
				{
					someDataToSave = true;
					break;
				}
			fileSaveAllCommand.Enabled = someDataToSave;

			// Close All needs the generator disconnected or shut down, and also a selected tab in
			// dockingTabDataGraph that is visible.
			fileCloseAllCommand.Enabled = (!m_generator.CommunicationEstablished || m_generator.IsShutdown) && (dockingTabDataGraph.SelectedTab != null && dockingTabDataGraph.SelectedTab.Visible);

			fileClearStatusLogCommand.Enabled = !m_statusLog.IsEmpty;
			fileSaveStatusLogCommand.Enabled = !m_statusLog.IsEmpty;
			filePrintStatusLogCommand.Enabled = !m_statusLog.IsEmpty;

			// Importing uncertainty requires a connected generator.
			fileImportUncertaintyCommand.Enabled = m_generator.CommunicationEstablished;
		}


		//--------------------------------------------
		//	Mode Menu
		// -------------------------------------------
		private void UpdateModeMenuAvailability()
		{
			bool autoProfileInProgress = m_profile != null ? m_profile.IsRunning : false;

			foreach (C1CommandLink commandLink in modeCommandMenu.CommandLinks)
			{
				commandLink.Command.Enabled = m_generator.CommunicationEstablished && !autoProfileInProgress;
				// On disconnect every mode is also unchecked, so a reconnect does not show a stale
				// checked mode.
				if(!m_generator.CommunicationEstablished)
					commandLink.Command.Checked = false;
			}
		}


		//--------------------------------------------
		//	Run Menu
		// -------------------------------------------
		private void UpdateRunMenuAvailability()
		{
			runPurgeCommand.Enabled = m_generator.CommunicationEstablished && !m_calibrationDialog.IsOpen;
			runPurgeBypassCommand.Enabled = m_generator.CommunicationEstablished && !m_calibrationDialog.IsOpen;
			runGenerateCommand.Enabled = m_generator.CommunicationEstablished && !m_calibrationDialog.IsOpen;
			runShutdownCommand.Enabled = m_generator.CommunicationEstablished && !m_calibrationDialog.IsOpen;
		}

		
		//--------------------------------------------------
		//	Profile Menu
		//--------------------------------------------------
		private void UpdateProfileMenuAvailability()
		{
			if (m_profile != null)
			{
				// Run Auto Profile command
				profileAutoProfileCommand.Visible = m_generator.CommunicationEstablished && m_profile.IsValid;
				// Enabled depends only on the calibration window; visibility above depends on
				// connection and profile validity.
				profileAutoProfileCommand.Enabled = !m_calibrationDialog.IsOpen;

				// Hold Point command
				profileHoldPointCommand.Visible = m_profile.IsRunning;

				// Next Point Command
				profileNextPointCommand.Visible = m_profile.IsRunning;

				// Next Phase command
				profileNextPhaseCommand.Visible = m_profile.IsRunning;

				// Title and icon
				if (m_profile.IsRunning && (profileAutoProfileCommand.Text != "Stop Auto Profile"))
				{
					// The command link and the command carry separate text, so both are set
					// together.
					profileAutoProfileCommandLink.Text = profileAutoProfileCommand.Text = "Stop Auto Profile";
					profileAutoProfileCommand.Image = Properties.Resources.StopAutoProfile32;
				}
				else if (!m_profile.IsRunning && (profileAutoProfileCommand.Text != "Run Auto Profile"))
				{
					profileAutoProfileCommandLink.Text = profileAutoProfileCommand.Text = "Run Auto Profile";
					profileAutoProfileCommand.Image = Properties.Resources.StartAutoProfile32;
				}

				// New Command
				profileNewCommand.Enabled = !m_profile.IsRunning;

				// Open Command
				profileOpenCommand.Enabled = !m_profile.IsRunning;

				// Close Command
				profileCloseCommand.Enabled = !m_profile.IsRunning;

				// Save Command
				profileSaveCommand.Enabled = m_profile.IsValid;
				
				// Print Command
				profilePrintCommand.Enabled = m_profile.IsValid;

				// Conditional commands
				profileCloseCommand.Visible = m_profile.IsSelected;
				// Close, Save and Print are hidden when no profile is selected, apart from their
				// enabled states set above.
				profileSaveCommand.Visible = m_profile.IsSelected;
				profilePrintCommand.Visible = m_profile.IsSelected;

				
				// Ribbon buttons
				// Auto Profile Status
				autoProfileStatus.Visible = m_profile.IsRunning;

				// Hold Point Button
				holdPointButton.Visible = m_profile.IsRunning;

				// Next Point Button
				nextPointButton.Visible = m_profile.IsRunning;

				// Next Phase Button
				nextPhaseButton.Visible = m_profile.IsRunning;

				// Ribbon Separator
				profileRibbonSeparator.Visible = m_profile.IsRunning;


				// Conditional button Enable states
				if (m_profile.IsRunning)
				{
					// Recording that the profile has run lets the else branch below detect
					// completion once the profile stops.
					m_profile.WasRunning = true;
					profileNextPointCommand.Enabled = !m_profile.IsOnHold;
					profileNextPhaseCommand.Enabled = !m_profile.IsOnHold;
					nextPointButton.Enabled = !m_profile.IsOnHold;
					nextPhaseButton.Enabled = !m_profile.IsOnHold;

					// Conditional hold/resume buttons
					if (m_profile.IsOnHold && !m_profile.WasOnHold)
					{
						m_profile.WasOnHold = true;
						// The status text is updated only at hold transitions, with " (On Hold)"
						// appended while held.
						autoProfileStatus.Text = m_profile.Status + " (On Hold)";

						// Menu Command
						profileHoldPointCommandLink.Text = "Resume Point";
						profileHoldPointCommand.Image = Properties.Resources.ResumePoint32;
						
						// Ribbon Button
						holdPointButton.ToolTip = "Resume the Current Point";
						holdPointButton.SmallImage = Properties.Resources.ResumePoint16;
					}
					else if(!m_profile.IsOnHold && m_profile.WasOnHold)
					{
						m_profile.WasOnHold = false;
						autoProfileStatus.Text = m_profile.Status;


						// Menu Command
						profileHoldPointCommandLink.Text = "Hold Point";
						profileHoldPointCommand.Image = Properties.Resources.HoldPoint32;

						// Ribbon Button
						holdPointButton.ToolTip = "Hold the Current Point";
						holdPointButton.SmallImage = Properties.Resources.HoldPoint16;
					}
				}
				else if (m_profile.WasRunning)
				{
					// Profile run has completed
					m_profile.WasRunning = false;
					m_statusLog.Add("Auto Profile Complete");
					m_systemTiming.Hide();
				}
			}
		}

		//-------------------------------------------------
		//	Graph Menu
		// ------------------------------------------------
		private void UpdateGraphMenuAvailability()
		{
			if (m_graphs != null)
			{
				bool graphSelected = false;
				bool graphOpened = false;

				// A selection counts only on an open graph, so a selected but closed graph hides
				// the per-graph commands.
				foreach (GraphTab graphTab in m_graphs)
				{
					// Check if any graphs are opened
					if (graphTab.IsOpen)
					{
						graphOpened = true;

						// Check if a graph tab is selected
						if (graphTab.IsSelected)
							graphSelected = true;
					}
				}

				// Per-graph commands need a selected open graph. Close All needs any open graph.
				closeGraphCommand.Visible = graphSelected;
				closeAllGraphCommand.Visible = graphOpened;
				saveGraphCommand.Visible = graphSelected;
				printGraphCommand.Visible = graphSelected;
				zoomGraphCommand.Visible = graphSelected;
				zoomXGraphCommand.Visible = graphSelected;
				zoomYGraphCommand.Visible = graphSelected;
				autoGraphCommand.Visible = graphSelected;
				scaleGraphCommand.Visible = graphSelected;
				scaleXGraphCommand.Visible = graphSelected;
				scaleYGraphCommand.Visible = graphSelected;
				propertiesGraphCommand.Visible = graphSelected;
			}
		}

		#endregion
	}
	#endregion
	//*****************************************************************
	//*****************************************************************
}
