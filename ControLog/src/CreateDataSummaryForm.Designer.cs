using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ControLog.Properties;

namespace ControLog 
{
	/// <summary>
	/// Wizard form that creates a data summary from the logged device data.
	/// </summary>
	public class CreateDataSummaryForm : WizardForm 
	{
		/// <summary>
		/// Constant used for marking strings where other constants can be inserted.
		/// </summary>
		private const string INSERT_MARKER_DEVICE = "XXXX";

		/// <summary>
		/// Constant used for marking strings where other constants can be inserted.
		/// </summary>
		private const string INSERT_MARKER_STANDARD = "YYYY";

		/// <summary>
		/// Title to use in the data selection group box when the application is prompting
		/// the user to select the data for a specific device which has XXXX inserted where
		/// the device name would go.
		/// </summary>
		private const string SELECT_DATA_TAB_TITLE = "Select the " +
			INSERT_MARKER_DEVICE + " data to use in the summary:";
		
		/// <summary>
		/// Title to use in the data pairing group box when the application is prompting
		/// the user to pair the data for a specific device to the standard which has XXXX 
		/// inserted where the device name would go and YYYY inserted where the name of the
		/// standard would go device.
		/// </summary>
		private const string PAIR_DATA_TAB_TITLE = "Pair the " + INSERT_MARKER_DEVICE +
			" data with its corresponding " + INSERT_MARKER_STANDARD + " data:";

		/// <summary>
		/// Default milliseconds of time to use as the interval between timestamps in the summary.
		/// </summary>
		private const int MINIMUM_INTERVAL_MS = 500;

		/// <summary>
		/// Name given to this summary by the user.
		/// </summary>
		private string m_name;

		/// <summary>
		/// Unique name given to this summary by the user.
		/// </summary>
		private string m_uniqueName;

		/// <summary>
		/// SummaryDataTab to fill with the summary data.
		/// </summary>
		private SummaryDataTab m_summaryTab;

		/// <summary>
		/// Message displayed while creating the summary data.
		/// </summary>
		private StatusMessage m_creatingMessage;

		/// <summary>
		/// Time interval used within the summary data.
		/// </summary>
		private Time m_dataInterval;

		/// <summary>
		/// Minimum allowable interval used within the summary data.
		/// </summary>
		private Time m_minimumInterval;

		/// <summary>
		/// Flag that indicates the user canceled creating the summary data.
		/// </summary>
		private bool m_canceled;

		/// <summary>
		/// Index of the summary device being configured for data and time range information.
		/// </summary>
		private int m_deviceIndex;

		/// <summary>
		/// Hashtable of the DataTabs that can be included in the summary data.
		/// </summary>
		private Hashtable m_availableDevices;

		/// <summary>
		/// List of the devices to use in the summary.
		/// </summary>
		private List<SummaryDevice> m_devices;

		/// <summary>
		/// Start time for the range of data that can be included in the summary based on
		/// the selected device.
		/// </summary>
		private DateTime m_timeRangeMinimum = DateTime.MaxValue;

		/// <summary>
		/// End time for the range of data that can be included in the summary based on
		/// the selected device.
		/// </summary>
		private DateTime m_timeRangeMaximum = DateTime.MinValue;

		/// <summary>
		/// Flag that indicates if the contents of the selections on the current page are valid.
		/// </summary>
		private bool m_valid = true;

		/// <summary>
		/// Flag that indicates if the application is updating the controls in the
		/// Time Range Selection tab.  This is used to prevent the time range from
		/// being changed in other parts of this class.
		/// </summary>
		private bool m_updatingTimePicker;

		/// <summary>
		/// Index of the device used when utilizing the Data Pairing page for a summary.
		/// </summary>
		private int m_devicePairIndex = 1;

		/// <summary>
		/// Default constructor for the data summary field creation form.
		/// </summary>
		public CreateDataSummaryForm() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//
			// Create default name and interval that are displayed in the form
			//
			m_name = "Data Summary";
			m_dataInterval = new Time(1, Time.Unit.minute);
			m_minimumInterval = new Time(MINIMUM_INTERVAL_MS, Time.Unit.milliSecond);

			//
			// Create the message used while creating the data summary
			//
			m_creatingMessage = new StatusMessage("Creating", 
				"Generating Data Summary", CancelCreate);

			//
			// Load the time interval unit combo box with all the unit strings from the
			// Time class
			//
			timeIntervalUnitComboBox.Items.Clear();
			foreach( Time.Unit unit in Enum.GetValues( typeof( Time.Unit ) ) )
			{
				timeIntervalUnitComboBox.Items.Add( Time.UnitToString( unit ) );
			}

			listBoxAvailableStandards.Items.Clear();
			listBoxStandardToUse.Items.Clear();

			listBoxAvailableDevices.Items.Clear();
			listBoxDevicesToUse.Items.Clear();

			listBoxAvailableData.Items.Clear();
			listBoxDataToUse.Items.Clear();

			listBoxDeviceData.Items.Clear();
			listBoxStandardData.Items.Clear();
			listBoxPairedData.Items.Clear();

			m_devices = new List<SummaryDevice>();

			//
			// Examine all the data tabs to determine what type of summary we 
			// are supporting (single or multi-device)
			//
			bool standardSelected = false;
			m_availableDevices = new Hashtable();

			foreach (DataTab dataTab in ControLogForm.DataTabs)
			{
				if (!dataTab.IsEmpty && !dataTab.IsRecordedDataPointsTab
					&& !( dataTab is SummaryDataTab ))
				{
					listBoxAvailableStandards.Items.Add(dataTab.DeviceName);
					m_availableDevices.Add(dataTab.DeviceName, dataTab);

					// Start with the first device as the standard
					if (!standardSelected)
					{
						listBoxAvailableStandards.SelectedIndex = 
							listBoxAvailableStandards.FindString(dataTab.DeviceName);
						standardSelected = true;
					}
				}
			}
			
			//
			// Allow ourselves to add pages to the wizard for completing the form
			//
			AddForwardPage(tabPageTimeRangeSelections);
			AddForwardPage(tabPageDataPairing);
			AddForwardPage(tabPageDataSelection);
			AddForwardPage(tabPageDeviceSelection);
			AddForwardPage(tabPageStandarSelection);
			AddForwardPage(tabPageSummaryName);

			//
			// Disable the pages that are not needed based on the number of devices that
			// were found through the loop above
			//
			if (m_availableDevices.Count == 1)
			{
				// We only found one device so there are no other devices to
				// select or pair with the standard
				DisablePage(tabPageDataPairing);
				DisablePage(tabPageDeviceSelection);
			}

			//
			// Finish the wizard based on individual pages (Vs. the entire wizard) so
			// that they self adjust based on the users input
			//
			AllowFinishAnytime = false;
			SetDockingTab( summaryDockingTab );
		}

		/// <summary>
		/// Gets the name given to the data summary for this summary
		/// </summary>
		public string SummaryName
		{
			get
			{
				return m_name;
			}
		}

		/// <summary>
		/// Fills out the summary tab with the data created by this form.
		/// </summary>
		public void CreateSummary(string uniqueName, SummaryDataTab summaryTab)
		{
			m_creatingMessage.ShowMessage();
			m_uniqueName = uniqueName;
			m_summaryTab = summaryTab;

			// create the summary data in the background
			backgroundWorker.RunWorkerAsync( new object[] { listBoxDeviceTimeRange.SelectedIndex,
				startTimePicker.Value, endTimePicker.Value } );
		}

		/// <summary>
		/// Combines the full names for paired data.
		/// </summary>
		/// <param name="name">The first name to combine.</param>
		/// <param name="pairedName">The other name to combine.</param>
		/// <returns>The combined name</returns>
		private string PairedCombinedName( string name, string pairedName )
		{
			return name + " = " + pairedName;
		}

		/// <summary>
		/// Removes the selected items from the list box.
		/// </summary>
		/// <param name="listbox">The lisx box to remove items from.</param>
		/// <returns>The removed items.</returns>
		private List<string> RemoveSelectedItems( ListBox listbox )
		{
			List<string> removed = new List<string>();
			// build a list of the selected items to remove
			foreach ( string item in listbox.SelectedItems )
			{
				removed.Add( item );
			}
			// remove them based on their values
			foreach ( string s in removed )
			{
				listbox.Items.Remove( s );
			}

			return removed;
		}

		/// <summary>
		/// Updates the fields in the data pages to reflect the device selected.
		/// </summary>
		private void UpdateDataSelectionFields()
		{
			if ( SelectedTab == tabPageDataSelection )
			{
				// protect against indexes out of range because of the standard tabs are saved as devices
				if ( ( m_deviceIndex >= 0 ) && ( m_deviceIndex < m_devices.Count ) 
					&& m_availableDevices.ContainsKey( m_devices[ m_deviceIndex ].Name ) )
				{
					// based on the data tabs and the selected device
					// populate the available data item lists
					DataTab dataTab = m_availableDevices[ m_devices[ m_deviceIndex ].Name ] as DataTab;

					groupBoxDataSelection.Text = SELECT_DATA_TAB_TITLE
						.Replace( INSERT_MARKER_DEVICE, dataTab.DeviceName );

					// setup the data items available for selection
					listBoxAvailableData.Items.Clear();
					foreach ( string dataItemName in dataTab.DataItemNames )
					{
						listBoxAvailableData.Items.Add( dataItemName );
					}

					// show any previously chosen data for this tab
					listBoxDataToUse.Items.Clear();
					foreach ( PairedDataItem item in m_devices[ m_deviceIndex ].PairedData )
					{
						listBoxDataToUse.Items.Add( item.DataName );
					}
				}
			}
			else if ( SelectedTab == tabPageDataPairing )
			{
				// protect against indexes out of range because of the standard tabs are saved as devices
				if ( ( m_devicePairIndex >= 0 ) && ( m_devicePairIndex < m_devices.Count )
					&& m_availableDevices.ContainsKey( m_devices[ m_devicePairIndex ].Name ) )
				{
					// based on the data tabs and the selected device
					// populate the available data item lists
					DataTab dataTab = m_availableDevices[ m_devices[ m_devicePairIndex ].Name ] as DataTab;

					string title = PAIR_DATA_TAB_TITLE
						.Replace( INSERT_MARKER_DEVICE, dataTab.DeviceName );

					// replace the name of the standard in the title
					groupBoxPairData.Text = title.Replace( INSERT_MARKER_STANDARD,  m_devices[ 0 ].Name );
					
					// clear out any existing devices
					listBoxDeviceData.Items.Clear();
					listBoxPairedData.Items.Clear();

					// load the device data
					foreach ( PairedDataItem item in m_devices[ m_devicePairIndex ].PairedData )
					{
						// add to the device data list
						listBoxDeviceData.Items.Add( item.DataName );
						// if existing devices were loaded to fill out
						// the paired data then add them to the paired data list
						if ( item.IsPaired )
						{
							listBoxPairedData.Items.Add( PairedCombinedName( item.DataName, item.PairedDataName ) );
						}
					}
					// clear out any existing standard data
					listBoxStandardData.Items.Clear();
					
					// load the standard data
					foreach ( PairedDataItem item in m_devices[ 0 ].PairedData )
					{
						// add to the device data list
						listBoxStandardData.Items.Add( item.DataName );
					}
					
					// select the first items in each list box
					listBoxDeviceData.SelectedIndex = 0;
				}
			}
			else if ( SelectedTab == tabPageTimeRangeSelections )
			{
				// setup the device list with all the devices
				listBoxDeviceTimeRange.Items.Clear();
				foreach ( SummaryDevice item in m_devices )
				{
					listBoxDeviceTimeRange.Items.Add( item.Name );
				}
				// select the standard
				listBoxDeviceTimeRange.SelectedIndex = 
					listBoxDeviceTimeRange.FindString( m_devices[ 0 ].Name );
			}
		}

		/// <summary>
		/// Overridden so the pages of this wizard adjust by device
		/// </summary>
		protected override void Next()
		{
			// reset the valid flag before moving to the next page
			m_valid = true;

			if (SelectedTab == tabPageSummaryName)
			{
				// name must have entered a name
				if ( textBoxSummaryName.Text == "" )
				{
					m_valid = false;
					MessageBox.Show("Please enter a name for this data summary.",
						"Invalid Entry",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else if (SelectedTab == tabPageStandarSelection)
			{
				// standard must have at least on item selected
				if ( listBoxStandardToUse.Items.Count <= 0 )
				{
					m_valid = false;
					MessageBox.Show("Please select a device to use as the standard in the summary.",
						"Invalid Entry",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else if (SelectedTab == tabPageDeviceSelection)
			{
				// without any devices there is nothing to pair with the standard
				if ( listBoxDevicesToUse.Items.Count <= 0 )
				{
					DisablePage(tabPageDataPairing);
				}
				else
				{
					EnablePage(tabPageDataPairing);
				}
			}
			else if (SelectedTab == tabPageDataSelection)
			{
				// data must be selected for the device
				if ( listBoxDataToUse.Items.Count <= 0)
				{
					m_valid = false;
					MessageBox.Show("Please select the data for this device that you want to include in the summary.",
						"Invalid Entry",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// move on to the next device on this page
				if ( m_valid && ( m_deviceIndex < m_devices.Count - 1 ))
				{
					m_deviceIndex++;
					m_valid = false; // we want to keep the current tab displayed
				}
			}
			else if (SelectedTab == tabPageDataPairing)
			{
				// move on to the next device on this page
				if ( m_devicePairIndex < m_devices.Count - 1 )
				{
					m_devicePairIndex++;
					m_valid = false; // we want to keep the current tab displayed
				}
			}

			// go to the next page of this wizard if everything is valid
			if (m_valid)
			{
				// find the next page to go to based on how many devices are
				// to be included in the summary data
				base.Next();
			}
			
			// update the controls on the device selection page
			UpdateDataSelectionFields();
		}

		/// <summary>
		/// Overridden so the pages of this wizard adjust by device
		/// </summary>
		protected override void Back()
		{
			// reset the valid flag before moving to the previous page
			m_valid = true;

			if (SelectedTab == tabPageDataSelection)
			{
				// move back to the previous device on this page
				if ( m_deviceIndex > 0 ) 
				{
					m_deviceIndex--;
					m_valid = false; // we want to keep the current tab displayed
				}
			}
			else if (SelectedTab == tabPageDataPairing)
			{
				// move back to the previous device on this page
				if ( m_devicePairIndex > 1 ) 
				{
					m_devicePairIndex--;
					m_valid = false; // we want to keep the current tab displayed
				}
			}

			// go to the previous page of this wizard if everything is valid
			if (m_valid)
			{
				// find the previous page to go to based on how many devices are
				// to be included in the summary data
				base.Back();
			}

			// update the controls on the device selection page
			UpdateDataSelectionFields();
		}

		/// <summary>
		/// Handles the add standard button click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void buttonAddStandard_Click(object sender, EventArgs e)
		{
			// move the device to the list of devices to include (unless it's already there)
			if (listBoxAvailableStandards.SelectedItem != null)
			{
				string selectedDevice = listBoxAvailableStandards.SelectedItem.ToString();
				
				// clear out all the existing values in case one was saved before
				listBoxStandardToUse.Items.Clear();
				listBoxDevicesToUse.Items.Clear();
				// add the available standard to the standard list
				listBoxStandardToUse.Items.Add( selectedDevice );
				// clear the selection
				listBoxAvailableStandards.SelectedIndex = -1;

				// reset our number of devices
				m_devices = new List<SummaryDevice>();
				// add the standard device
				m_devices.Add( new SummaryDevice( listBoxStandardToUse.Items[ 0 ].ToString() ) );
				// prime the device data for the standard as we go
				m_deviceIndex = 0;

				// clear out the available devices to start with
				listBoxAvailableDevices.Items.Clear();

				// add all the devices to the available device list that haven't been chosen
				foreach ( string port in m_availableDevices.Keys )
				{
					// if the device wasn't selected as the standard then add it to the list
					if ( port != m_devices[ m_deviceIndex ].Name )
					{
						listBoxAvailableDevices.Items.Add( port );
					}
				}
				// if there is one device left to select it then select it
				if ( listBoxAvailableDevices.Items.Count == 1 )
				{
					listBoxAvailableDevices.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Handles the remove standard button click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void buttonRemoveStandard_Click(object sender, EventArgs e)
		{
			// remove the standard from the list, only allow one standard
			RemoveSelectedItems( listBoxStandardToUse );
		}

		/// <summary>
		/// Handles the add device button click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void buttonAddDevice_Click(object sender, EventArgs e)
		{
			// move the device to the list of devices to include (unless it's already there)
			if (listBoxAvailableDevices.SelectedItem != null)
			{
				foreach ( string item in listBoxAvailableDevices.SelectedItems )
				{
					// don't add duplicates
					if ( !listBoxDevicesToUse.Items.Contains( item ) )
					{
						// add to the device use list
						listBoxDevicesToUse.Items.Add( item );
						// add to the device list
						m_devices.Add( new SummaryDevice( item ) );
					}
				}
				// clear the selection
				listBoxAvailableDevices.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Handles the remove device button click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void buttonRemoveDevice_Click(object sender, EventArgs e)
		{
			List<string> removed = RemoveSelectedItems( listBoxDevicesToUse );

			List<SummaryDevice> removeDevices = new List<SummaryDevice>();
			// remove the devices from the list of paired devices
			foreach ( string item in removed )
			{
				foreach ( SummaryDevice summary in m_devices )
				{
					if ( summary.Name == item )
					{
						removeDevices.Add( summary );
					}
				}
			}
			// remove the devices from the list
			foreach ( SummaryDevice summary in removeDevices )
			{
				m_devices.Remove( summary );
			}
		}

		/// <summary>
		/// Handles the add data button click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void buttonAddData_Click(object sender, EventArgs e)
		{
			// move the device data from the available to the paired lists
			// (unless it's already there)
			if (listBoxAvailableData.SelectedItem != null)
			{
				foreach ( string item in listBoxAvailableData.SelectedItems )
				{
					// don't add duplicates
					if ( !listBoxDataToUse.Items.Contains( item ) )
					{
						// add to the device data list
						listBoxDataToUse.Items.Add( item );
						// add the selected data to the device
						m_devices[ m_deviceIndex ].AddDeviceData( item );
					}
				}
				// clear the selection
				listBoxAvailableData.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Handles the remove data button click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void buttonRemoveData_Click(object sender, EventArgs e)
		{
			List<string> removed = RemoveSelectedItems( listBoxDataToUse );
			
			// remove the devices from the list of paired devices
			foreach ( string item in removed )
			{
				m_devices[ m_deviceIndex ].RemoveDeviceData( item );
			}
		}

		/// <summary>
		/// Handles the device data selection index changed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void listBoxDeviceData_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxDeviceData.SelectedIndex != -1)
			{
				// try to automatically match the device datum with it's standard counterpart
				foreach ( PairedDataItem item in m_devices[ 0 ].PairedData )
				{
					if ( item.DataName == listBoxDeviceData.SelectedItem.ToString() )
					{
						// found the counterpart, check for it in the standard device
						listBoxStandardData.SelectedIndex = listBoxStandardData.FindString( item.DataName );
						break;
					}
				}
			}
		}

		/// <summary>
		/// Handles the add paired device data button click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void buttonAddPairedData_Click(object sender, EventArgs e)
		{
			// move the device data from the available to the paired lists
			// (unless it's already there)
			if ((listBoxDeviceData.SelectedItem != null) && (listBoxStandardData.SelectedItem != null))
			{
				string deviceValue = listBoxDeviceData.SelectedItem.ToString();
				string standardValue = listBoxStandardData.SelectedItem.ToString();
				
				// create the paired data value
				string pairedData = PairedCombinedName( deviceValue, standardValue );
				
				if ( !listBoxPairedData.Items.Contains( pairedData ))
				{
					// pair the data
					m_devices[ m_devicePairIndex ].PairDeviceData( deviceValue, standardValue );

					// load the device data pairs
					listBoxPairedData.Items.Clear();
					foreach ( PairedDataItem item in m_devices[ m_devicePairIndex ].PairedData )
					{
						// add to the device data list
						if ( item.IsPaired )
						{
							listBoxPairedData.Items.Add( PairedCombinedName( item.DataName, item.PairedDataName ) );
						}
					}

					// deselect the selected items
					if ( listBoxDeviceData.SelectedIndex < ( listBoxDeviceData.Items.Count - 1 ) )
					{
						// move the selected inde to the next item
						listBoxDeviceData.SelectedIndex += 1;
					}
					else
					{
						listBoxDeviceData.SelectedIndex = -1;
						listBoxStandardData.SelectedIndex = -1;
					}
				}
			}
		}

		/// <summary>
		/// Handles the remove paired device data button click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void buttonRemovePariedData_Click(object sender, EventArgs e)
		{
			List<string> removed = RemoveSelectedItems( listBoxPairedData );

			// remove the devices from the list of paired devices
			foreach ( PairedDataItem item in m_devices[ m_devicePairIndex ].PairedData )
			{
				string name = PairedCombinedName( item.DataName, item.PairedDataName );
				foreach ( string s in removed )
				{
					if ( name == s )
					{
						item.PairedDataName = "";
					}
				}
			}
		}

		/// <summary>
		/// Handles the device list selection index changed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void listBoxDeviceTimeRange_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( listBoxDeviceTimeRange.SelectedItem == null )
			{
				return;
			}

			// get the device
			string dataTabName = listBoxDeviceTimeRange.SelectedItem.ToString();

			if (m_availableDevices.ContainsKey(dataTabName))
			{
				// find the maximum and minimum time range for this data tab
				m_timeRangeMinimum = DateTime.MinValue;
				m_timeRangeMaximum = DateTime.MaxValue;

				// get the data tab
				DataTab dataTab = m_availableDevices[dataTabName] as DataTab;

				// Determine the range of timestamps that are in the logging
				// Start by getting all the timestamps of logged data
				DateTime[] timeStamps = dataTab.TimeStamps();
				int numberOfTimeStamps = timeStamps.GetLength(0);

				if (numberOfTimeStamps > 0)
				{
					// The minimum time stamp will the the first time stamp of logged data
					if (timeStamps[0] > m_timeRangeMinimum)
					{
						m_timeRangeMinimum = timeStamps[0];
					}

					// The maximum time stamp will be the last time stamp of logged data
					if (timeStamps[numberOfTimeStamps - 1] < m_timeRangeMaximum)
					{
						m_timeRangeMaximum = timeStamps[numberOfTimeStamps - 1];
					}
				}
			}

			// turn off the event handlers that check for valid entries to
			// the time pickers
			m_updatingTimePicker = true;

			// setup the time pickers
			startTimePicker.Value = m_timeRangeMinimum;
			endTimePicker.Value = m_timeRangeMaximum;

			// turn back on the event handlers that check for valid entries to
			// the time pickers
			m_updatingTimePicker = false;

			// setup the interval		
			Time.Unit timeDisplayUnit = Time.BestUnit(m_dataInterval);
			timeIntervalUnitComboBox.SelectedItem = Time.UnitToString(timeDisplayUnit);			
			timeIntervalNumericEdit.Value = m_dataInterval.Value(timeDisplayUnit);
		}

		/// <summary>
		/// Handles the start time picker value changed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void startTimePicker_ValueChanged(object sender, EventArgs e)
		{
			if (!m_updatingTimePicker)
			{
				// start time must be before end time, if not
				// adjust the time
				if (startTimePicker.Value > endTimePicker.Value)
				{
					startTimePicker.Value = endTimePicker.Value;
				}
				else if (startTimePicker.Value < m_timeRangeMinimum)
				{
					startTimePicker.Value = m_timeRangeMinimum;
				}
			}
		}

		/// <summary>
		/// Handles the end time picker value changed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void endTimePicker_ValueChanged(object sender, EventArgs e)
		{
			if (!m_updatingTimePicker)
			{
				// end time must be after start time, if not
				// adjust the time
				if (endTimePicker.Value < startTimePicker.Value)
				{
					endTimePicker.Value = startTimePicker.Value;
				}
				else if (endTimePicker.Value > m_timeRangeMaximum)
				{
					endTimePicker.Value = m_timeRangeMaximum;
				}
			}
		}

		/// <summary>
		/// Handles the time interval unit combo box selection index changed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void timeIntervalUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Change the time displayed to be consistent with the units
			Time.Unit displayUnit = Time.StringToUnit(timeIntervalUnitComboBox.Text);
			timeIntervalNumericEdit.Value = m_dataInterval.Value(displayUnit);
		}

		/// <summary>
		/// Handles the time interval numeric edit value changed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void timeIntervalNumericEdit_ValueChanged(object sender, EventArgs e)
		{	
			// Interval must be at least MINIMUM_INTERVAL_MS milliseconds (0.5 seconds)
			Time.Unit displayUnit = Time.StringToUnit( timeIntervalUnitComboBox.Text );
			Time interval = new Time( ( double )timeIntervalNumericEdit.Value, displayUnit );
			// if the time interval is less than the minimum then revert to the previous value
			if ( interval >= m_minimumInterval )
			{
				m_dataInterval = interval;
			}
			else
			{
				// reset the field
				timeIntervalNumericEdit.Value = m_dataInterval.Value( displayUnit );

				// convert the minimum
				double minimum = m_minimumInterval.Value( displayUnit );
				// if the minimum rounds to 1.0 then remove the plural/s from the unit
				string unit = Time.UnitToString( displayUnit, ( minimum == 1.0 ) ? false : true );
				// tell the user
				MessageBox.Show( "The Time Interval must be greater than or equal to "
					+ minimum + " " + unit, "Invalid Entry", MessageBoxButtons.OK,
					MessageBoxIcon.Warning );

				m_valid = false;
			}
		}

		/// <summary>
		/// Handles the list box mouse up events to catch when the right mouse button
		/// is clicked and inverts the selection.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void listBox_MouseUp(object sender, MouseEventArgs e)
		{
			ListBox listbox = sender as ListBox;
			if ( e.Button.Equals( MouseButtons.Right ) )
			{
				// save the current selection
				List<string> selected = new List<string>();
				foreach( string item in listbox.SelectedItems )
				{
					selected.Add( item );
				}
				
				// build a new selection list with all the items that
				// weren't in the previous list
				List<string> unselected = new List<string>();
				foreach ( string item in listbox.Items )
				{
					if ( !selected.Contains( item ) )
					{
						unselected.Add( item );
					}
				}

				// invert the selection with the list values
				listbox.SelectedItems.Clear();
				foreach ( string item in unselected )
				{
					listbox.SelectedItems.Add( item );
				}
			}
		}

		/// <summary>
		/// Handles the update timer tick event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void updateTimer_Tick(object sender, EventArgs e)
		{
			// customize which buttons are enabled based on what is selected
			if (SelectedTab == tabPageStandarSelection)
			{
				// select an item in the left to be able to add it
				if (listBoxAvailableStandards.SelectedItems.Count > 0)
				{
					buttonAddStandard.Enabled = true;
				}
				else
				{
					buttonAddStandard.Enabled = false;
				}

				// select an item in the right to be able to remove it
				if (listBoxStandardToUse.SelectedItems.Count > 0)
				{
					buttonRemoveStandard.Enabled = true;
				}
				else
				{
					buttonRemoveStandard.Enabled = false;
				}
			}
			else if (SelectedTab == tabPageDeviceSelection)
			{
				// select an item in the left to be able to add it
				if (listBoxAvailableDevices.SelectedItems.Count > 0)
				{
					buttonAddDevice.Enabled = true;
				}
				else
				{
					buttonAddDevice.Enabled = false;
				}

				// select an item in the right to be able to remove it
				if (listBoxDevicesToUse.SelectedItems.Count > 0)
				{
					buttonRemoveDevice.Enabled = true;
				}
				else
				{
					buttonRemoveDevice.Enabled = false;
				}
			}
			else if (SelectedTab == tabPageDataSelection)
			{
				// select an item in the left to be able to add it
				if (listBoxAvailableData.SelectedItems.Count > 0)
				{
					buttonAddData.Enabled = true;
				}
				else
				{
					buttonAddData.Enabled = false;
				}

				// select an item in the right to be able to remove it
				if (listBoxDataToUse.SelectedItems.Count > 0)
				{
					buttonRemoveData.Enabled = true;
				}
				else
				{
					buttonRemoveData.Enabled = false;
				}
			}
			else if (SelectedTab == tabPageDataPairing)
			{
				// select items of device and stantard data to be able to set up a pair
				if ( ( listBoxDeviceData.SelectedItems.Count > 0 ) 
					&& ( listBoxStandardData.SelectedItems.Count > 0 ) )
				{
					buttonAddPairedData.Enabled = true;
				}
				else
				{
					buttonAddPairedData.Enabled = false;
				}
				
				// select an item in the paired data to be able to remove it
				if ( listBoxPairedData.SelectedItems.Count > 0 )
				{
					buttonRemovePariedData.Enabled = true;
				}
				else
				{
					buttonRemovePariedData.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Handles the form shown event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void CreateDataSummaryForm_Shown(object sender, EventArgs e)
		{
			// enable the update timer to turn on/off buttons as the
			// selected items change
			updateTimer.Enabled = true;
		}

		/// <summary>
		/// Handles the form closing event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void CreateDataSummaryForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// disable the update timer as the form closes
			updateTimer.Enabled = false;
		}

		/// <summary>
		/// Creates the data summary in the background.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			m_canceled = false;
			object[] args = ( object[] )e.Argument;
			// create the data summary
			m_summaryTab.Create( backgroundWorker, m_uniqueName, m_devices,
				( int )args[ 0 ], ( DateTime )args[ 1 ],
				( DateTime )args[ 2 ], m_dataInterval );
		}

		/// <summary>
		/// Handles data summary created event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			m_creatingMessage.ClearMessage();
			if ( m_summaryTab.IsValid )
			{
				// select the newly created tab
				m_summaryTab.Select();

				// note the sucessful creation
				ControLogForm.StatusLog.Add( m_uniqueName + " Created" );
			}
			else if ( m_canceled )
			{
				ControLogForm.StatusLog.Add( "User canceled creating data summary" );
			}
			else
			{
				ControLogForm.StatusLog.Add( "Error creating " + m_uniqueName );
				// report the problem
				MessageBox.Show( "There was an error creating the summary.  Please try again.",
					"Error Creating Summary", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Cancels creating the data summary.
		/// </summary>
		private void CancelCreate()
		{
			// stop creating the summary tab
			m_canceled = true;
			backgroundWorker.CancelAsync();
		}

		/// <summary>
		/// Handles the name text box text changed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void textBoxSummaryName_TextChanged(object sender, EventArgs e)
		{
			m_name = textBoxSummaryName.Text;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDataSummaryForm));
			this.summaryDockingTab = new C1.Win.C1Command.C1DockingTab();
			this.tabPageSummaryName = new C1.Win.C1Command.C1DockingTabPage();
			this.groupBoxSummaryName = new System.Windows.Forms.GroupBox();
			this.textBoxSummaryName = new C1.Win.C1Input.C1TextBox();
			this.tabPageStandarSelection = new C1.Win.C1Command.C1DockingTabPage();
			this.groupBoxStandardSelection = new System.Windows.Forms.GroupBox();
			this.groupBoxStandardToUse = new System.Windows.Forms.GroupBox();
			this.listBoxStandardToUse = new System.Windows.Forms.ListBox();
			this.labelStandardSelectionInstructions = new System.Windows.Forms.Label();
			this.buttonRemoveStandard = new C1.Win.C1Input.C1Button();
			this.buttonAddStandard = new C1.Win.C1Input.C1Button();
			this.groupBoxAvailableStandards = new System.Windows.Forms.GroupBox();
			this.listBoxAvailableStandards = new System.Windows.Forms.ListBox();
			this.tabPageDeviceSelection = new C1.Win.C1Command.C1DockingTabPage();
			this.groupBoxDeviceSelection = new System.Windows.Forms.GroupBox();
			this.groupBoxDevicesToUse = new System.Windows.Forms.GroupBox();
			this.listBoxDevicesToUse = new System.Windows.Forms.ListBox();
			this.labelDeviceSelectionInstructions = new System.Windows.Forms.Label();
			this.buttonRemoveDevice = new C1.Win.C1Input.C1Button();
			this.buttonAddDevice = new C1.Win.C1Input.C1Button();
			this.groupBoxAvailableDevices = new System.Windows.Forms.GroupBox();
			this.listBoxAvailableDevices = new System.Windows.Forms.ListBox();
			this.tabPageDataSelection = new C1.Win.C1Command.C1DockingTabPage();
			this.groupBoxDataSelection = new System.Windows.Forms.GroupBox();
			this.groupBoxDataToUse = new System.Windows.Forms.GroupBox();
			this.listBoxDataToUse = new System.Windows.Forms.ListBox();
			this.labelDataSelectionInstructions = new System.Windows.Forms.Label();
			this.buttonRemoveData = new C1.Win.C1Input.C1Button();
			this.buttonAddData = new C1.Win.C1Input.C1Button();
			this.groupBoxAvailableData = new System.Windows.Forms.GroupBox();
			this.listBoxAvailableData = new System.Windows.Forms.ListBox();
			this.tabPageDataPairing = new C1.Win.C1Command.C1DockingTabPage();
			this.groupBoxPairData = new System.Windows.Forms.GroupBox();
			this.groupBoxDeviceData = new System.Windows.Forms.GroupBox();
			this.listBoxDeviceData = new System.Windows.Forms.ListBox();
			this.groupBoxPairedData = new System.Windows.Forms.GroupBox();
			this.listBoxPairedData = new System.Windows.Forms.ListBox();
			this.labelDeviceDataSelectionInstructions = new System.Windows.Forms.Label();
			this.buttonRemovePariedData = new C1.Win.C1Input.C1Button();
			this.buttonAddPairedData = new C1.Win.C1Input.C1Button();
			this.groupBoxStandardData = new System.Windows.Forms.GroupBox();
			this.listBoxStandardData = new System.Windows.Forms.ListBox();
			this.tabPageTimeRangeSelections = new C1.Win.C1Command.C1DockingTabPage();
			this.groupBoxTimeRangeSelection = new System.Windows.Forms.GroupBox();
			this.groupBoxDeviceTimeRange = new System.Windows.Forms.GroupBox();
			this.listBoxDeviceTimeRange = new System.Windows.Forms.ListBox();
			this.labelManualDeviceNote = new System.Windows.Forms.Label();
			this.groupBoxStartTime = new System.Windows.Forms.GroupBox();
			this.startTimePicker = new System.Windows.Forms.DateTimePicker();
			this.groupBoxTimeInterval = new System.Windows.Forms.GroupBox();
			this.timeIntervalNumericEdit = new C1.Win.C1Input.C1NumericEdit();
			this.timeIntervalUnitComboBox = new System.Windows.Forms.ComboBox();
			this.labelTimeRangeInstructions = new System.Windows.Forms.Label();
			this.groupBoxEndTime = new System.Windows.Forms.GroupBox();
			this.endTimePicker = new System.Windows.Forms.DateTimePicker();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.summaryDockingTab)).BeginInit();
			this.summaryDockingTab.SuspendLayout();
			this.tabPageSummaryName.SuspendLayout();
			this.groupBoxSummaryName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSummaryName)).BeginInit();
			this.tabPageStandarSelection.SuspendLayout();
			this.groupBoxStandardSelection.SuspendLayout();
			this.groupBoxStandardToUse.SuspendLayout();
			this.groupBoxAvailableStandards.SuspendLayout();
			this.tabPageDeviceSelection.SuspendLayout();
			this.groupBoxDeviceSelection.SuspendLayout();
			this.groupBoxDevicesToUse.SuspendLayout();
			this.groupBoxAvailableDevices.SuspendLayout();
			this.tabPageDataSelection.SuspendLayout();
			this.groupBoxDataSelection.SuspendLayout();
			this.groupBoxDataToUse.SuspendLayout();
			this.groupBoxAvailableData.SuspendLayout();
			this.tabPageDataPairing.SuspendLayout();
			this.groupBoxPairData.SuspendLayout();
			this.groupBoxDeviceData.SuspendLayout();
			this.groupBoxPairedData.SuspendLayout();
			this.groupBoxStandardData.SuspendLayout();
			this.tabPageTimeRangeSelections.SuspendLayout();
			this.groupBoxTimeRangeSelection.SuspendLayout();
			this.groupBoxDeviceTimeRange.SuspendLayout();
			this.groupBoxStartTime.SuspendLayout();
			this.groupBoxTimeInterval.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeIntervalNumericEdit)).BeginInit();
			this.groupBoxEndTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// summaryDockingTab
			// 
			this.summaryDockingTab.Animate = false;
			this.summaryDockingTab.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.summaryDockingTab.Controls.Add(this.tabPageSummaryName);
			this.summaryDockingTab.Controls.Add(this.tabPageStandarSelection);
			this.summaryDockingTab.Controls.Add(this.tabPageDeviceSelection);
			this.summaryDockingTab.Controls.Add(this.tabPageDataSelection);
			this.summaryDockingTab.Controls.Add(this.tabPageDataPairing);
			this.summaryDockingTab.Controls.Add(this.tabPageTimeRangeSelections);
			this.summaryDockingTab.KeepClosedPages = false;
			this.summaryDockingTab.Location = new System.Drawing.Point(0, 0);
			this.summaryDockingTab.Name = "summaryDockingTab";
			this.summaryDockingTab.ShowSingleTab = false;
			this.summaryDockingTab.Size = new System.Drawing.Size(649, 280);
			this.summaryDockingTab.TabIndex = 5;
			this.summaryDockingTab.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.FitSize;
			this.summaryDockingTab.TabsSpacing = 5;
			this.summaryDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.List;
			this.summaryDockingTab.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Black;
			this.summaryDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Black;
			// 
			// tabPageSummaryName
			// 
			this.tabPageSummaryName.Controls.Add(this.groupBoxSummaryName);
			this.tabPageSummaryName.Location = new System.Drawing.Point(0, 24);
			this.tabPageSummaryName.Name = "tabPageSummaryName";
			this.tabPageSummaryName.Size = new System.Drawing.Size(649, 256);
			this.tabPageSummaryName.TabIndex = 9;
			this.tabPageSummaryName.Text = "Summary Name";
			// 
			// groupBoxSummaryName
			// 
			this.groupBoxSummaryName.Controls.Add(this.textBoxSummaryName);
			this.groupBoxSummaryName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxSummaryName.ForeColor = System.Drawing.Color.Black;
			this.groupBoxSummaryName.Location = new System.Drawing.Point(184, 69);
			this.groupBoxSummaryName.Name = "groupBoxSummaryName";
			this.groupBoxSummaryName.Size = new System.Drawing.Size(280, 118);
			this.groupBoxSummaryName.TabIndex = 9;
			this.groupBoxSummaryName.TabStop = false;
			this.groupBoxSummaryName.Text = "Enter a name for the data summary";
			// 
			// textBoxSummaryName
			// 
			this.textBoxSummaryName.BackColor = System.Drawing.Color.White;
			this.textBoxSummaryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxSummaryName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxSummaryName.Location = new System.Drawing.Point(14, 49);
			this.textBoxSummaryName.Name = "textBoxSummaryName";
			this.textBoxSummaryName.Size = new System.Drawing.Size(251, 21);
			this.textBoxSummaryName.TabIndex = 7;
			this.textBoxSummaryName.Tag = null;
			this.textBoxSummaryName.Value = "Data Summary";
			this.textBoxSummaryName.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
			this.textBoxSummaryName.TextChanged += new System.EventHandler(this.textBoxSummaryName_TextChanged);
			// 
			// tabPageStandarSelection
			// 
			this.tabPageStandarSelection.Controls.Add(this.groupBoxStandardSelection);
			this.tabPageStandarSelection.Location = new System.Drawing.Point(0, 24);
			this.tabPageStandarSelection.Name = "tabPageStandarSelection";
			this.tabPageStandarSelection.Size = new System.Drawing.Size(649, 256);
			this.tabPageStandarSelection.TabIndex = 5;
			this.tabPageStandarSelection.Text = "Standard Selection";
			// 
			// groupBoxStandardSelection
			// 
			this.groupBoxStandardSelection.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxStandardSelection.Controls.Add(this.groupBoxStandardToUse);
			this.groupBoxStandardSelection.Controls.Add(this.labelStandardSelectionInstructions);
			this.groupBoxStandardSelection.Controls.Add(this.buttonRemoveStandard);
			this.groupBoxStandardSelection.Controls.Add(this.buttonAddStandard);
			this.groupBoxStandardSelection.Controls.Add(this.groupBoxAvailableStandards);
			this.groupBoxStandardSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxStandardSelection.ForeColor = System.Drawing.Color.Black;
			this.groupBoxStandardSelection.Location = new System.Drawing.Point(3, 4);
			this.groupBoxStandardSelection.Name = "groupBoxStandardSelection";
			this.groupBoxStandardSelection.Size = new System.Drawing.Size(643, 249);
			this.groupBoxStandardSelection.TabIndex = 21;
			this.groupBoxStandardSelection.TabStop = false;
			this.groupBoxStandardSelection.Text = "Select the standard to include in the summary:";
			// 
			// groupBoxStandardToUse
			// 
			this.groupBoxStandardToUse.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxStandardToUse.Controls.Add(this.listBoxStandardToUse);
			this.groupBoxStandardToUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxStandardToUse.ForeColor = System.Drawing.Color.Black;
			this.groupBoxStandardToUse.Location = new System.Drawing.Point(362, 86);
			this.groupBoxStandardToUse.Name = "groupBoxStandardToUse";
			this.groupBoxStandardToUse.Size = new System.Drawing.Size(272, 157);
			this.groupBoxStandardToUse.TabIndex = 40;
			this.groupBoxStandardToUse.TabStop = false;
			this.groupBoxStandardToUse.Text = "Standard to add to the summary:";
			// 
			// listBoxStandardToUse
			// 
			this.listBoxStandardToUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxStandardToUse.FormattingEnabled = true;
			this.listBoxStandardToUse.HorizontalScrollbar = true;
			this.listBoxStandardToUse.Items.AddRange(new object[] {
            "3900"});
			this.listBoxStandardToUse.Location = new System.Drawing.Point(6, 19);
			this.listBoxStandardToUse.Name = "listBoxStandardToUse";
			this.listBoxStandardToUse.Size = new System.Drawing.Size(260, 134);
			this.listBoxStandardToUse.TabIndex = 4;
			this.listBoxStandardToUse.DoubleClick += new System.EventHandler(this.buttonRemoveStandard_Click);
			// 
			// labelStandardSelectionInstructions
			// 
			this.labelStandardSelectionInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStandardSelectionInstructions.Location = new System.Drawing.Point(9, 36);
			this.labelStandardSelectionInstructions.Name = "labelStandardSelectionInstructions";
			this.labelStandardSelectionInstructions.Size = new System.Drawing.Size(625, 40);
			this.labelStandardSelectionInstructions.TabIndex = 28;
			this.labelStandardSelectionInstructions.Text = resources.GetString("labelStandardSelectionInstructions.Text");
			// 
			// buttonRemoveStandard
			// 
			this.buttonRemoveStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRemoveStandard.Image = global::ControLog.Properties.Resources.Minus48;
			this.buttonRemoveStandard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonRemoveStandard.Location = new System.Drawing.Point(286, 172);
			this.buttonRemoveStandard.Name = "buttonRemoveStandard";
			this.buttonRemoveStandard.Size = new System.Drawing.Size(70, 71);
			this.buttonRemoveStandard.TabIndex = 38;
			this.buttonRemoveStandard.Text = "REMOVE";
			this.buttonRemoveStandard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonRemoveStandard.UseVisualStyleBackColor = true;
			this.buttonRemoveStandard.Click += new System.EventHandler(this.buttonRemoveStandard_Click);
			// 
			// buttonAddStandard
			// 
			this.buttonAddStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonAddStandard.Image = global::ControLog.Properties.Resources.Plus48;
			this.buttonAddStandard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonAddStandard.Location = new System.Drawing.Point(286, 95);
			this.buttonAddStandard.Name = "buttonAddStandard";
			this.buttonAddStandard.Size = new System.Drawing.Size(70, 71);
			this.buttonAddStandard.TabIndex = 37;
			this.buttonAddStandard.Text = "ADD";
			this.buttonAddStandard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonAddStandard.UseVisualStyleBackColor = true;
			this.buttonAddStandard.Click += new System.EventHandler(this.buttonAddStandard_Click);
			// 
			// groupBoxAvailableStandards
			// 
			this.groupBoxAvailableStandards.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxAvailableStandards.Controls.Add(this.listBoxAvailableStandards);
			this.groupBoxAvailableStandards.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxAvailableStandards.ForeColor = System.Drawing.Color.Black;
			this.groupBoxAvailableStandards.Location = new System.Drawing.Point(9, 86);
			this.groupBoxAvailableStandards.Name = "groupBoxAvailableStandards";
			this.groupBoxAvailableStandards.Size = new System.Drawing.Size(272, 157);
			this.groupBoxAvailableStandards.TabIndex = 36;
			this.groupBoxAvailableStandards.TabStop = false;
			this.groupBoxAvailableStandards.Text = "Available Standards:";
			// 
			// listBoxAvailableStandards
			// 
			this.listBoxAvailableStandards.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxAvailableStandards.FormattingEnabled = true;
			this.listBoxAvailableStandards.HorizontalScrollbar = true;
			this.listBoxAvailableStandards.Items.AddRange(new object[] {
            "3900",
            "Device 1",
            "Device 2",
            "Device 3"});
			this.listBoxAvailableStandards.Location = new System.Drawing.Point(6, 18);
			this.listBoxAvailableStandards.Name = "listBoxAvailableStandards";
			this.listBoxAvailableStandards.Size = new System.Drawing.Size(260, 134);
			this.listBoxAvailableStandards.TabIndex = 1;
			this.listBoxAvailableStandards.DoubleClick += new System.EventHandler(this.buttonAddStandard_Click);
			// 
			// tabPageDeviceSelection
			// 
			this.tabPageDeviceSelection.Controls.Add(this.groupBoxDeviceSelection);
			this.tabPageDeviceSelection.Location = new System.Drawing.Point(0, 24);
			this.tabPageDeviceSelection.Name = "tabPageDeviceSelection";
			this.tabPageDeviceSelection.Size = new System.Drawing.Size(649, 256);
			this.tabPageDeviceSelection.TabIndex = 6;
			this.tabPageDeviceSelection.Text = "Device Selection";
			// 
			// groupBoxDeviceSelection
			// 
			this.groupBoxDeviceSelection.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDeviceSelection.Controls.Add(this.groupBoxDevicesToUse);
			this.groupBoxDeviceSelection.Controls.Add(this.labelDeviceSelectionInstructions);
			this.groupBoxDeviceSelection.Controls.Add(this.buttonRemoveDevice);
			this.groupBoxDeviceSelection.Controls.Add(this.buttonAddDevice);
			this.groupBoxDeviceSelection.Controls.Add(this.groupBoxAvailableDevices);
			this.groupBoxDeviceSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDeviceSelection.ForeColor = System.Drawing.Color.Black;
			this.groupBoxDeviceSelection.Location = new System.Drawing.Point(3, 4);
			this.groupBoxDeviceSelection.Name = "groupBoxDeviceSelection";
			this.groupBoxDeviceSelection.Size = new System.Drawing.Size(643, 249);
			this.groupBoxDeviceSelection.TabIndex = 22;
			this.groupBoxDeviceSelection.TabStop = false;
			this.groupBoxDeviceSelection.Text = "Select each device to include in the summary:";
			// 
			// groupBoxDevicesToUse
			// 
			this.groupBoxDevicesToUse.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDevicesToUse.Controls.Add(this.listBoxDevicesToUse);
			this.groupBoxDevicesToUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDevicesToUse.ForeColor = System.Drawing.Color.Black;
			this.groupBoxDevicesToUse.Location = new System.Drawing.Point(362, 86);
			this.groupBoxDevicesToUse.Name = "groupBoxDevicesToUse";
			this.groupBoxDevicesToUse.Size = new System.Drawing.Size(272, 157);
			this.groupBoxDevicesToUse.TabIndex = 40;
			this.groupBoxDevicesToUse.TabStop = false;
			this.groupBoxDevicesToUse.Text = "Devices to add to the summary:";
			// 
			// listBoxDevicesToUse
			// 
			this.listBoxDevicesToUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxDevicesToUse.FormattingEnabled = true;
			this.listBoxDevicesToUse.HorizontalScrollbar = true;
			this.listBoxDevicesToUse.Items.AddRange(new object[] {
            "Device 1",
            "Device 2",
            "Device 3"});
			this.listBoxDevicesToUse.Location = new System.Drawing.Point(6, 19);
			this.listBoxDevicesToUse.Name = "listBoxDevicesToUse";
			this.listBoxDevicesToUse.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxDevicesToUse.Size = new System.Drawing.Size(260, 134);
			this.listBoxDevicesToUse.TabIndex = 4;
			this.listBoxDevicesToUse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
			this.listBoxDevicesToUse.DoubleClick += new System.EventHandler(this.buttonRemoveDevice_Click);
			// 
			// labelDeviceSelectionInstructions
			// 
			this.labelDeviceSelectionInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDeviceSelectionInstructions.Location = new System.Drawing.Point(9, 36);
			this.labelDeviceSelectionInstructions.Name = "labelDeviceSelectionInstructions";
			this.labelDeviceSelectionInstructions.Size = new System.Drawing.Size(625, 40);
			this.labelDeviceSelectionInstructions.TabIndex = 28;
			this.labelDeviceSelectionInstructions.Text = "Select each device you would like to include in the summary.";
			// 
			// buttonRemoveDevice
			// 
			this.buttonRemoveDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRemoveDevice.Image = global::ControLog.Properties.Resources.Minus48;
			this.buttonRemoveDevice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonRemoveDevice.Location = new System.Drawing.Point(286, 172);
			this.buttonRemoveDevice.Name = "buttonRemoveDevice";
			this.buttonRemoveDevice.Size = new System.Drawing.Size(70, 71);
			this.buttonRemoveDevice.TabIndex = 38;
			this.buttonRemoveDevice.Text = "REMOVE";
			this.buttonRemoveDevice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonRemoveDevice.UseVisualStyleBackColor = true;
			this.buttonRemoveDevice.Click += new System.EventHandler(this.buttonRemoveDevice_Click);
			// 
			// buttonAddDevice
			// 
			this.buttonAddDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonAddDevice.Image = global::ControLog.Properties.Resources.Plus48;
			this.buttonAddDevice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonAddDevice.Location = new System.Drawing.Point(286, 95);
			this.buttonAddDevice.Name = "buttonAddDevice";
			this.buttonAddDevice.Size = new System.Drawing.Size(70, 71);
			this.buttonAddDevice.TabIndex = 37;
			this.buttonAddDevice.Text = "ADD";
			this.buttonAddDevice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonAddDevice.UseVisualStyleBackColor = true;
			this.buttonAddDevice.Click += new System.EventHandler(this.buttonAddDevice_Click);
			// 
			// groupBoxAvailableDevices
			// 
			this.groupBoxAvailableDevices.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxAvailableDevices.Controls.Add(this.listBoxAvailableDevices);
			this.groupBoxAvailableDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxAvailableDevices.ForeColor = System.Drawing.Color.Black;
			this.groupBoxAvailableDevices.Location = new System.Drawing.Point(9, 86);
			this.groupBoxAvailableDevices.Name = "groupBoxAvailableDevices";
			this.groupBoxAvailableDevices.Size = new System.Drawing.Size(272, 157);
			this.groupBoxAvailableDevices.TabIndex = 36;
			this.groupBoxAvailableDevices.TabStop = false;
			this.groupBoxAvailableDevices.Text = "Available Devices:";
			// 
			// listBoxAvailableDevices
			// 
			this.listBoxAvailableDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxAvailableDevices.FormattingEnabled = true;
			this.listBoxAvailableDevices.HorizontalScrollbar = true;
			this.listBoxAvailableDevices.Items.AddRange(new object[] {
            "3900",
            "Device 1",
            "Device 2",
            "Device 3"});
			this.listBoxAvailableDevices.Location = new System.Drawing.Point(6, 18);
			this.listBoxAvailableDevices.Name = "listBoxAvailableDevices";
			this.listBoxAvailableDevices.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxAvailableDevices.Size = new System.Drawing.Size(260, 134);
			this.listBoxAvailableDevices.TabIndex = 1;
			this.listBoxAvailableDevices.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
			this.listBoxAvailableDevices.DoubleClick += new System.EventHandler(this.buttonAddDevice_Click);
			// 
			// tabPageDataSelection
			// 
			this.tabPageDataSelection.Controls.Add(this.groupBoxDataSelection);
			this.tabPageDataSelection.Location = new System.Drawing.Point(0, 24);
			this.tabPageDataSelection.Name = "tabPageDataSelection";
			this.tabPageDataSelection.Size = new System.Drawing.Size(649, 256);
			this.tabPageDataSelection.TabIndex = 7;
			this.tabPageDataSelection.Text = "Data Selection";
			// 
			// groupBoxDataSelection
			// 
			this.groupBoxDataSelection.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDataSelection.Controls.Add(this.groupBoxDataToUse);
			this.groupBoxDataSelection.Controls.Add(this.labelDataSelectionInstructions);
			this.groupBoxDataSelection.Controls.Add(this.buttonRemoveData);
			this.groupBoxDataSelection.Controls.Add(this.buttonAddData);
			this.groupBoxDataSelection.Controls.Add(this.groupBoxAvailableData);
			this.groupBoxDataSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDataSelection.ForeColor = System.Drawing.Color.Black;
			this.groupBoxDataSelection.Location = new System.Drawing.Point(3, 4);
			this.groupBoxDataSelection.Name = "groupBoxDataSelection";
			this.groupBoxDataSelection.Size = new System.Drawing.Size(643, 249);
			this.groupBoxDataSelection.TabIndex = 22;
			this.groupBoxDataSelection.TabStop = false;
			this.groupBoxDataSelection.Text = "Select the XXXX data to use in the summary:";
			// 
			// groupBoxDataToUse
			// 
			this.groupBoxDataToUse.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDataToUse.Controls.Add(this.listBoxDataToUse);
			this.groupBoxDataToUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDataToUse.ForeColor = System.Drawing.Color.Black;
			this.groupBoxDataToUse.Location = new System.Drawing.Point(362, 86);
			this.groupBoxDataToUse.Name = "groupBoxDataToUse";
			this.groupBoxDataToUse.Size = new System.Drawing.Size(272, 157);
			this.groupBoxDataToUse.TabIndex = 40;
			this.groupBoxDataToUse.TabStop = false;
			this.groupBoxDataToUse.Text = "Data to add to the summary:";
			// 
			// listBoxDataToUse
			// 
			this.listBoxDataToUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxDataToUse.FormattingEnabled = true;
			this.listBoxDataToUse.HorizontalScrollbar = true;
			this.listBoxDataToUse.Items.AddRange(new object[] {
            "Saturation Pressure",
            "Saturation Temperature",
            "Saturation Temperature Setpoint",
            "Specific Humidity",
            "SVP@Td",
            "SVP@Ts",
            "SVP@Tt"});
			this.listBoxDataToUse.Location = new System.Drawing.Point(6, 19);
			this.listBoxDataToUse.Name = "listBoxDataToUse";
			this.listBoxDataToUse.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxDataToUse.Size = new System.Drawing.Size(260, 134);
			this.listBoxDataToUse.TabIndex = 4;
			this.listBoxDataToUse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
			this.listBoxDataToUse.DoubleClick += new System.EventHandler(this.buttonRemoveData_Click);
			// 
			// labelDataSelectionInstructions
			// 
			this.labelDataSelectionInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDataSelectionInstructions.Location = new System.Drawing.Point(9, 36);
			this.labelDataSelectionInstructions.Name = "labelDataSelectionInstructions";
			this.labelDataSelectionInstructions.Size = new System.Drawing.Size(549, 40);
			this.labelDataSelectionInstructions.TabIndex = 28;
			this.labelDataSelectionInstructions.Text = "Select each data item for this device that you would like to include in the summar" +
				"y.";
			// 
			// buttonRemoveData
			// 
			this.buttonRemoveData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRemoveData.Image = global::ControLog.Properties.Resources.Minus48;
			this.buttonRemoveData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonRemoveData.Location = new System.Drawing.Point(286, 172);
			this.buttonRemoveData.Name = "buttonRemoveData";
			this.buttonRemoveData.Size = new System.Drawing.Size(70, 71);
			this.buttonRemoveData.TabIndex = 38;
			this.buttonRemoveData.Text = "REMOVE";
			this.buttonRemoveData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonRemoveData.UseVisualStyleBackColor = true;
			this.buttonRemoveData.Click += new System.EventHandler(this.buttonRemoveData_Click);
			// 
			// buttonAddData
			// 
			this.buttonAddData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonAddData.Image = global::ControLog.Properties.Resources.Plus48;
			this.buttonAddData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonAddData.Location = new System.Drawing.Point(286, 95);
			this.buttonAddData.Name = "buttonAddData";
			this.buttonAddData.Size = new System.Drawing.Size(70, 71);
			this.buttonAddData.TabIndex = 37;
			this.buttonAddData.Text = "ADD";
			this.buttonAddData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonAddData.UseVisualStyleBackColor = true;
			this.buttonAddData.Click += new System.EventHandler(this.buttonAddData_Click);
			// 
			// groupBoxAvailableData
			// 
			this.groupBoxAvailableData.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxAvailableData.Controls.Add(this.listBoxAvailableData);
			this.groupBoxAvailableData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxAvailableData.ForeColor = System.Drawing.Color.Black;
			this.groupBoxAvailableData.Location = new System.Drawing.Point(9, 86);
			this.groupBoxAvailableData.Name = "groupBoxAvailableData";
			this.groupBoxAvailableData.Size = new System.Drawing.Size(272, 157);
			this.groupBoxAvailableData.TabIndex = 36;
			this.groupBoxAvailableData.TabStop = false;
			this.groupBoxAvailableData.Text = "Available Data:";
			// 
			// listBoxAvailableData
			// 
			this.listBoxAvailableData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxAvailableData.FormattingEnabled = true;
			this.listBoxAvailableData.HorizontalScrollbar = true;
			this.listBoxAvailableData.Items.AddRange(new object[] {
            "%RH",
            "Saturation Pressure",
            "Saturation Temperature",
            "Saturation Temperature Setpoint",
            "Specific Humidity",
            "SVP@Td",
            "SVP@Ts",
            "SVP@Tt",
            "Vapor Mole Fraction",
            "Wet Bulb Temperature"});
			this.listBoxAvailableData.Location = new System.Drawing.Point(6, 18);
			this.listBoxAvailableData.Name = "listBoxAvailableData";
			this.listBoxAvailableData.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxAvailableData.Size = new System.Drawing.Size(260, 134);
			this.listBoxAvailableData.Sorted = true;
			this.listBoxAvailableData.TabIndex = 1;
			this.listBoxAvailableData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
			this.listBoxAvailableData.DoubleClick += new System.EventHandler(this.buttonAddData_Click);
			// 
			// tabPageDataPairing
			// 
			this.tabPageDataPairing.Controls.Add(this.groupBoxPairData);
			this.tabPageDataPairing.Location = new System.Drawing.Point(0, 24);
			this.tabPageDataPairing.Name = "tabPageDataPairing";
			this.tabPageDataPairing.Size = new System.Drawing.Size(649, 256);
			this.tabPageDataPairing.TabIndex = 2;
			this.tabPageDataPairing.Text = "Data Pairing";
			// 
			// groupBoxPairData
			// 
			this.groupBoxPairData.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxPairData.Controls.Add(this.groupBoxDeviceData);
			this.groupBoxPairData.Controls.Add(this.groupBoxPairedData);
			this.groupBoxPairData.Controls.Add(this.labelDeviceDataSelectionInstructions);
			this.groupBoxPairData.Controls.Add(this.buttonRemovePariedData);
			this.groupBoxPairData.Controls.Add(this.buttonAddPairedData);
			this.groupBoxPairData.Controls.Add(this.groupBoxStandardData);
			this.groupBoxPairData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxPairData.ForeColor = System.Drawing.Color.Black;
			this.groupBoxPairData.Location = new System.Drawing.Point(3, 4);
			this.groupBoxPairData.Name = "groupBoxPairData";
			this.groupBoxPairData.Size = new System.Drawing.Size(643, 249);
			this.groupBoxPairData.TabIndex = 23;
			this.groupBoxPairData.TabStop = false;
			this.groupBoxPairData.Text = "Pair the XXXX data with its corresponding YYYY data:";
			// 
			// groupBoxDeviceData
			// 
			this.groupBoxDeviceData.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDeviceData.Controls.Add(this.listBoxDeviceData);
			this.groupBoxDeviceData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDeviceData.ForeColor = System.Drawing.Color.Black;
			this.groupBoxDeviceData.Location = new System.Drawing.Point(8, 86);
			this.groupBoxDeviceData.Name = "groupBoxDeviceData";
			this.groupBoxDeviceData.Size = new System.Drawing.Size(179, 157);
			this.groupBoxDeviceData.TabIndex = 41;
			this.groupBoxDeviceData.TabStop = false;
			this.groupBoxDeviceData.Text = "Device Data:";
			// 
			// listBoxDeviceData
			// 
			this.listBoxDeviceData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxDeviceData.FormattingEnabled = true;
			this.listBoxDeviceData.HorizontalScrollbar = true;
			this.listBoxDeviceData.Items.AddRange(new object[] {
            "%RH",
            "Saturation Pressure",
            "Saturation Temperature",
            "Saturation Temperature Setpoint",
            "Specific Humidity",
            "SVP@Td",
            "SVP@Ts",
            "SVP@Tt",
            "Vapor Mole Fraction",
            "Wet Bulb Temperature"});
			this.listBoxDeviceData.Location = new System.Drawing.Point(6, 18);
			this.listBoxDeviceData.Name = "listBoxDeviceData";
			this.listBoxDeviceData.Size = new System.Drawing.Size(167, 134);
			this.listBoxDeviceData.Sorted = true;
			this.listBoxDeviceData.TabIndex = 1;
			this.listBoxDeviceData.SelectedIndexChanged += new System.EventHandler(this.listBoxDeviceData_SelectedIndexChanged);
			// 
			// groupBoxPairedData
			// 
			this.groupBoxPairedData.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxPairedData.Controls.Add(this.listBoxPairedData);
			this.groupBoxPairedData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxPairedData.ForeColor = System.Drawing.Color.Black;
			this.groupBoxPairedData.Location = new System.Drawing.Point(448, 86);
			this.groupBoxPairedData.Name = "groupBoxPairedData";
			this.groupBoxPairedData.Size = new System.Drawing.Size(186, 157);
			this.groupBoxPairedData.TabIndex = 40;
			this.groupBoxPairedData.TabStop = false;
			this.groupBoxPairedData.Text = "Paired Data:";
			// 
			// listBoxPairedData
			// 
			this.listBoxPairedData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxPairedData.FormattingEnabled = true;
			this.listBoxPairedData.HorizontalScrollbar = true;
			this.listBoxPairedData.Items.AddRange(new object[] {
            "Saturation Pressure",
            "Saturation Temperature",
            "Saturation Temperature Setpoint",
            "Specific Humidity",
            "SVP@Td",
            "SVP@Ts",
            "SVP@Tt"});
			this.listBoxPairedData.Location = new System.Drawing.Point(6, 17);
			this.listBoxPairedData.Name = "listBoxPairedData";
			this.listBoxPairedData.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxPairedData.Size = new System.Drawing.Size(174, 134);
			this.listBoxPairedData.TabIndex = 4;
			this.listBoxPairedData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
			this.listBoxPairedData.DoubleClick += new System.EventHandler(this.buttonRemovePariedData_Click);
			// 
			// labelDeviceDataSelectionInstructions
			// 
			this.labelDeviceDataSelectionInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDeviceDataSelectionInstructions.Location = new System.Drawing.Point(9, 36);
			this.labelDeviceDataSelectionInstructions.Name = "labelDeviceDataSelectionInstructions";
			this.labelDeviceDataSelectionInstructions.Size = new System.Drawing.Size(626, 45);
			this.labelDeviceDataSelectionInstructions.TabIndex = 28;
			this.labelDeviceDataSelectionInstructions.Text = resources.GetString("labelDeviceDataSelectionInstructions.Text");
			// 
			// buttonRemovePariedData
			// 
			this.buttonRemovePariedData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRemovePariedData.Image = global::ControLog.Properties.Resources.Minus48;
			this.buttonRemovePariedData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonRemovePariedData.Location = new System.Drawing.Point(372, 172);
			this.buttonRemovePariedData.Name = "buttonRemovePariedData";
			this.buttonRemovePariedData.Size = new System.Drawing.Size(70, 71);
			this.buttonRemovePariedData.TabIndex = 38;
			this.buttonRemovePariedData.Text = "REMOVE";
			this.buttonRemovePariedData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonRemovePariedData.UseVisualStyleBackColor = true;
			this.buttonRemovePariedData.Click += new System.EventHandler(this.buttonRemovePariedData_Click);
			// 
			// buttonAddPairedData
			// 
			this.buttonAddPairedData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonAddPairedData.Image = global::ControLog.Properties.Resources.Plus48;
			this.buttonAddPairedData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonAddPairedData.Location = new System.Drawing.Point(372, 95);
			this.buttonAddPairedData.Name = "buttonAddPairedData";
			this.buttonAddPairedData.Size = new System.Drawing.Size(70, 71);
			this.buttonAddPairedData.TabIndex = 37;
			this.buttonAddPairedData.Text = "ADD";
			this.buttonAddPairedData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonAddPairedData.UseVisualStyleBackColor = true;
			this.buttonAddPairedData.Click += new System.EventHandler(this.buttonAddPairedData_Click);
			// 
			// groupBoxStandardData
			// 
			this.groupBoxStandardData.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxStandardData.Controls.Add(this.listBoxStandardData);
			this.groupBoxStandardData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxStandardData.ForeColor = System.Drawing.Color.Black;
			this.groupBoxStandardData.Location = new System.Drawing.Point(187, 86);
			this.groupBoxStandardData.Name = "groupBoxStandardData";
			this.groupBoxStandardData.Size = new System.Drawing.Size(179, 157);
			this.groupBoxStandardData.TabIndex = 36;
			this.groupBoxStandardData.TabStop = false;
			this.groupBoxStandardData.Text = "Standard Data:";
			// 
			// listBoxStandardData
			// 
			this.listBoxStandardData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxStandardData.FormattingEnabled = true;
			this.listBoxStandardData.HorizontalScrollbar = true;
			this.listBoxStandardData.Items.AddRange(new object[] {
            "%RH",
            "Saturation Pressure",
            "Saturation Temperature",
            "Saturation Temperature Setpoint",
            "Specific Humidity",
            "SVP@Td",
            "SVP@Ts",
            "SVP@Tt",
            "Vapor Mole Fraction",
            "Wet Bulb Temperature"});
			this.listBoxStandardData.Location = new System.Drawing.Point(6, 18);
			this.listBoxStandardData.Name = "listBoxStandardData";
			this.listBoxStandardData.Size = new System.Drawing.Size(167, 134);
			this.listBoxStandardData.Sorted = true;
			this.listBoxStandardData.TabIndex = 1;
			this.listBoxStandardData.DoubleClick += new System.EventHandler(this.buttonAddPairedData_Click);
			// 
			// tabPageTimeRangeSelections
			// 
			this.tabPageTimeRangeSelections.Controls.Add(this.groupBoxTimeRangeSelection);
			this.tabPageTimeRangeSelections.Location = new System.Drawing.Point(0, 24);
			this.tabPageTimeRangeSelections.Name = "tabPageTimeRangeSelections";
			this.tabPageTimeRangeSelections.Size = new System.Drawing.Size(649, 256);
			this.tabPageTimeRangeSelections.TabIndex = 8;
			this.tabPageTimeRangeSelections.Text = "Time Range Selection";
			// 
			// groupBoxTimeRangeSelection
			// 
			this.groupBoxTimeRangeSelection.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxTimeRangeSelection.Controls.Add(this.groupBoxDeviceTimeRange);
			this.groupBoxTimeRangeSelection.Controls.Add(this.labelManualDeviceNote);
			this.groupBoxTimeRangeSelection.Controls.Add(this.groupBoxStartTime);
			this.groupBoxTimeRangeSelection.Controls.Add(this.groupBoxTimeInterval);
			this.groupBoxTimeRangeSelection.Controls.Add(this.labelTimeRangeInstructions);
			this.groupBoxTimeRangeSelection.Controls.Add(this.groupBoxEndTime);
			this.groupBoxTimeRangeSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxTimeRangeSelection.ForeColor = System.Drawing.Color.Black;
			this.groupBoxTimeRangeSelection.Location = new System.Drawing.Point(3, 4);
			this.groupBoxTimeRangeSelection.Name = "groupBoxTimeRangeSelection";
			this.groupBoxTimeRangeSelection.Size = new System.Drawing.Size(643, 249);
			this.groupBoxTimeRangeSelection.TabIndex = 24;
			this.groupBoxTimeRangeSelection.TabStop = false;
			this.groupBoxTimeRangeSelection.Text = "Select the time range the summary will cover:";
			// 
			// groupBoxDeviceTimeRange
			// 
			this.groupBoxDeviceTimeRange.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDeviceTimeRange.Controls.Add(this.listBoxDeviceTimeRange);
			this.groupBoxDeviceTimeRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDeviceTimeRange.ForeColor = System.Drawing.Color.Black;
			this.groupBoxDeviceTimeRange.Location = new System.Drawing.Point(9, 86);
			this.groupBoxDeviceTimeRange.Name = "groupBoxDeviceTimeRange";
			this.groupBoxDeviceTimeRange.Size = new System.Drawing.Size(236, 157);
			this.groupBoxDeviceTimeRange.TabIndex = 43;
			this.groupBoxDeviceTimeRange.TabStop = false;
			this.groupBoxDeviceTimeRange.Text = "Device Time Range to Use:";
			// 
			// listBoxDeviceTimeRange
			// 
			this.listBoxDeviceTimeRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxDeviceTimeRange.FormattingEnabled = true;
			this.listBoxDeviceTimeRange.HorizontalScrollbar = true;
			this.listBoxDeviceTimeRange.Items.AddRange(new object[] {
            "3900",
            "Device 1",
            "Device 2",
            "Device 3"});
			this.listBoxDeviceTimeRange.Location = new System.Drawing.Point(6, 17);
			this.listBoxDeviceTimeRange.Name = "listBoxDeviceTimeRange";
			this.listBoxDeviceTimeRange.Size = new System.Drawing.Size(224, 134);
			this.listBoxDeviceTimeRange.TabIndex = 1;
			this.listBoxDeviceTimeRange.SelectedIndexChanged += new System.EventHandler(this.listBoxDeviceTimeRange_SelectedIndexChanged);
			// 
			// labelManualDeviceNote
			// 
			this.labelManualDeviceNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelManualDeviceNote.Location = new System.Drawing.Point(443, 86);
			this.labelManualDeviceNote.Name = "labelManualDeviceNote";
			this.labelManualDeviceNote.Size = new System.Drawing.Size(191, 146);
			this.labelManualDeviceNote.TabIndex = 42;
			this.labelManualDeviceNote.Text = resources.GetString("labelManualDeviceNote.Text");
			// 
			// groupBoxStartTime
			// 
			this.groupBoxStartTime.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxStartTime.Controls.Add(this.startTimePicker);
			this.groupBoxStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxStartTime.ForeColor = System.Drawing.Color.Black;
			this.groupBoxStartTime.Location = new System.Drawing.Point(251, 86);
			this.groupBoxStartTime.Name = "groupBoxStartTime";
			this.groupBoxStartTime.Size = new System.Drawing.Size(186, 49);
			this.groupBoxStartTime.TabIndex = 41;
			this.groupBoxStartTime.TabStop = false;
			this.groupBoxStartTime.Text = "Start Time:";
			// 
			// startTimePicker
			// 
			this.startTimePicker.CustomFormat = "MM/dd/yy h:mm:ss tt";
			this.startTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.startTimePicker.Location = new System.Drawing.Point(6, 22);
			this.startTimePicker.Name = "startTimePicker";
			this.startTimePicker.ShowUpDown = true;
			this.startTimePicker.Size = new System.Drawing.Size(173, 20);
			this.startTimePicker.TabIndex = 3;
			this.startTimePicker.ValueChanged += new System.EventHandler(this.startTimePicker_ValueChanged);
			// 
			// groupBoxTimeInterval
			// 
			this.groupBoxTimeInterval.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxTimeInterval.Controls.Add(this.timeIntervalNumericEdit);
			this.groupBoxTimeInterval.Controls.Add(this.timeIntervalUnitComboBox);
			this.groupBoxTimeInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxTimeInterval.ForeColor = System.Drawing.Color.Black;
			this.groupBoxTimeInterval.Location = new System.Drawing.Point(251, 193);
			this.groupBoxTimeInterval.Name = "groupBoxTimeInterval";
			this.groupBoxTimeInterval.Size = new System.Drawing.Size(186, 50);
			this.groupBoxTimeInterval.TabIndex = 40;
			this.groupBoxTimeInterval.TabStop = false;
			this.groupBoxTimeInterval.Text = "Time Interval:";
			// 
			// timeIntervalNumericEdit
			// 
			this.timeIntervalNumericEdit.DataType = typeof(double);
			this.timeIntervalNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.timeIntervalNumericEdit.Location = new System.Drawing.Point(6, 22);
			this.timeIntervalNumericEdit.Name = "timeIntervalNumericEdit";
			this.timeIntervalNumericEdit.Size = new System.Drawing.Size(86, 20);
			this.timeIntervalNumericEdit.TabIndex = 18;
			this.timeIntervalNumericEdit.Tag = null;
			this.timeIntervalNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
			this.timeIntervalNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
			this.timeIntervalNumericEdit.ValueChanged += new System.EventHandler(this.timeIntervalNumericEdit_ValueChanged);
			// 
			// timeIntervalUnitComboBox
			// 
			this.timeIntervalUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timeIntervalUnitComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.timeIntervalUnitComboBox.Items.AddRange(new object[] {
            "Seconds",
            "Minutes"});
			this.timeIntervalUnitComboBox.Location = new System.Drawing.Point(98, 21);
			this.timeIntervalUnitComboBox.Name = "timeIntervalUnitComboBox";
			this.timeIntervalUnitComboBox.Size = new System.Drawing.Size(81, 21);
			this.timeIntervalUnitComboBox.TabIndex = 17;
			this.timeIntervalUnitComboBox.TabStop = false;
			this.timeIntervalUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.timeIntervalUnitComboBox_SelectedIndexChanged);
			// 
			// labelTimeRangeInstructions
			// 
			this.labelTimeRangeInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTimeRangeInstructions.Location = new System.Drawing.Point(9, 36);
			this.labelTimeRangeInstructions.Name = "labelTimeRangeInstructions";
			this.labelTimeRangeInstructions.Size = new System.Drawing.Size(613, 40);
			this.labelTimeRangeInstructions.TabIndex = 28;
			this.labelTimeRangeInstructions.Text = resources.GetString("labelTimeRangeInstructions.Text");
			// 
			// groupBoxEndTime
			// 
			this.groupBoxEndTime.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxEndTime.Controls.Add(this.endTimePicker);
			this.groupBoxEndTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxEndTime.ForeColor = System.Drawing.Color.Black;
			this.groupBoxEndTime.Location = new System.Drawing.Point(251, 139);
			this.groupBoxEndTime.Name = "groupBoxEndTime";
			this.groupBoxEndTime.Size = new System.Drawing.Size(186, 50);
			this.groupBoxEndTime.TabIndex = 36;
			this.groupBoxEndTime.TabStop = false;
			this.groupBoxEndTime.Text = "End Time:";
			// 
			// endTimePicker
			// 
			this.endTimePicker.CustomFormat = "MM/dd/yy h:mm:ss tt";
			this.endTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.endTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.endTimePicker.Location = new System.Drawing.Point(6, 22);
			this.endTimePicker.Name = "endTimePicker";
			this.endTimePicker.ShowUpDown = true;
			this.endTimePicker.Size = new System.Drawing.Size(173, 20);
			this.endTimePicker.TabIndex = 4;
			this.endTimePicker.ValueChanged += new System.EventHandler(this.endTimePicker_ValueChanged);
			// 
			// updateTimer
			// 
			this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// CreateDataSummaryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
			this.ClientSize = new System.Drawing.Size(649, 313);
			this.Controls.Add(this.summaryDockingTab);
			this.Name = "CreateDataSummaryForm";
			this.Text = "Data Summary";
			this.Shown += new System.EventHandler(this.CreateDataSummaryForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateDataSummaryForm_FormClosing);
			this.Controls.SetChildIndex(this.summaryDockingTab, 0);
			((System.ComponentModel.ISupportInitialize)(this.summaryDockingTab)).EndInit();
			this.summaryDockingTab.ResumeLayout(false);
			this.tabPageSummaryName.ResumeLayout(false);
			this.groupBoxSummaryName.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textBoxSummaryName)).EndInit();
			this.tabPageStandarSelection.ResumeLayout(false);
			this.groupBoxStandardSelection.ResumeLayout(false);
			this.groupBoxStandardToUse.ResumeLayout(false);
			this.groupBoxAvailableStandards.ResumeLayout(false);
			this.tabPageDeviceSelection.ResumeLayout(false);
			this.groupBoxDeviceSelection.ResumeLayout(false);
			this.groupBoxDevicesToUse.ResumeLayout(false);
			this.groupBoxAvailableDevices.ResumeLayout(false);
			this.tabPageDataSelection.ResumeLayout(false);
			this.groupBoxDataSelection.ResumeLayout(false);
			this.groupBoxDataToUse.ResumeLayout(false);
			this.groupBoxAvailableData.ResumeLayout(false);
			this.tabPageDataPairing.ResumeLayout(false);
			this.groupBoxPairData.ResumeLayout(false);
			this.groupBoxDeviceData.ResumeLayout(false);
			this.groupBoxPairedData.ResumeLayout(false);
			this.groupBoxStandardData.ResumeLayout(false);
			this.tabPageTimeRangeSelections.ResumeLayout(false);
			this.groupBoxTimeRangeSelection.ResumeLayout(false);
			this.groupBoxDeviceTimeRange.ResumeLayout(false);
			this.groupBoxStartTime.ResumeLayout(false);
			this.groupBoxTimeInterval.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timeIntervalNumericEdit)).EndInit();
			this.groupBoxEndTime.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private C1.Win.C1Command.C1DockingTab summaryDockingTab;
		private C1.Win.C1Command.C1DockingTabPage tabPageDataPairing;
		private C1.Win.C1Command.C1DockingTabPage tabPageStandarSelection;
		private System.Windows.Forms.GroupBox groupBoxStandardSelection;
		private System.Windows.Forms.GroupBox groupBoxStandardToUse;
		private System.Windows.Forms.ListBox listBoxStandardToUse;
		private C1.Win.C1Input.C1Button buttonRemoveStandard;
		private C1.Win.C1Input.C1Button buttonAddStandard;
		private System.Windows.Forms.GroupBox groupBoxAvailableStandards;
		private System.Windows.Forms.ListBox listBoxAvailableStandards;
		private System.Windows.Forms.Label labelStandardSelectionInstructions;
		private C1.Win.C1Command.C1DockingTabPage tabPageDeviceSelection;
		private System.Windows.Forms.GroupBox groupBoxDeviceSelection;
		private System.Windows.Forms.GroupBox groupBoxDevicesToUse;
		private System.Windows.Forms.ListBox listBoxDevicesToUse;
		private System.Windows.Forms.Label labelDeviceSelectionInstructions;
		private C1.Win.C1Input.C1Button buttonRemoveDevice;
		private C1.Win.C1Input.C1Button buttonAddDevice;
		private System.Windows.Forms.GroupBox groupBoxAvailableDevices;
		private System.Windows.Forms.ListBox listBoxAvailableDevices;
		private C1.Win.C1Command.C1DockingTabPage tabPageDataSelection;
		private System.Windows.Forms.GroupBox groupBoxDataSelection;
		private System.Windows.Forms.GroupBox groupBoxDataToUse;
		private System.Windows.Forms.ListBox listBoxDataToUse;
		private System.Windows.Forms.Label labelDataSelectionInstructions;
		private C1.Win.C1Input.C1Button buttonRemoveData;
		private C1.Win.C1Input.C1Button buttonAddData;
		private System.Windows.Forms.GroupBox groupBoxAvailableData;
		private System.Windows.Forms.ListBox listBoxAvailableData;
		private System.Windows.Forms.GroupBox groupBoxPairData;
		private System.Windows.Forms.GroupBox groupBoxPairedData;
		private System.Windows.Forms.ListBox listBoxPairedData;
		private System.Windows.Forms.Label labelDeviceDataSelectionInstructions;
		private C1.Win.C1Input.C1Button buttonRemovePariedData;
		private C1.Win.C1Input.C1Button buttonAddPairedData;
		private System.Windows.Forms.GroupBox groupBoxStandardData;
		private System.Windows.Forms.ListBox listBoxStandardData;
		private System.Windows.Forms.GroupBox groupBoxDeviceData;
		private System.Windows.Forms.ListBox listBoxDeviceData;
		private C1.Win.C1Command.C1DockingTabPage tabPageTimeRangeSelections;
		private System.Windows.Forms.GroupBox groupBoxTimeRangeSelection;
		private System.Windows.Forms.GroupBox groupBoxStartTime;
		private System.Windows.Forms.GroupBox groupBoxTimeInterval;
		private System.Windows.Forms.Label labelTimeRangeInstructions;
		private System.Windows.Forms.GroupBox groupBoxEndTime;
		private System.Windows.Forms.DateTimePicker startTimePicker;
		private System.Windows.Forms.DateTimePicker endTimePicker;
		private C1.Win.C1Input.C1NumericEdit timeIntervalNumericEdit;
		private System.Windows.Forms.ComboBox timeIntervalUnitComboBox;
		private System.Windows.Forms.Timer updateTimer;
		private System.Windows.Forms.Label labelManualDeviceNote;
		private System.Windows.Forms.GroupBox groupBoxDeviceTimeRange;
		private System.Windows.Forms.ListBox listBoxDeviceTimeRange;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private C1.Win.C1Command.C1DockingTabPage tabPageSummaryName;
		private System.Windows.Forms.GroupBox groupBoxSummaryName;
		private C1.Win.C1Input.C1TextBox textBoxSummaryName;
	}
}
