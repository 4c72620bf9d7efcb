/*
 * Builds a wizard dialog, derived from WizardForm, that sets up a device or generator connection
 * or the data storage interval. The constructor fills every choice list: parity, handshake, time
 * units, data item types, analog functions and GPIB secondary addresses. It also wires one shared
 * numeric editor into three grids and builds lookup tables keyed by analog function name from
 * ControLogForm.AnalogConfig. The Page value passed in then picks which tab pages join the wizard
 * and which defaults change. Two properties let callers set a minimum access interval, which never
 * drops below the graph update interval, and a storage interval during purge, which is also
 * written to its on-screen fields.
 */
using System;
using System.IO.Ports;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using DeviceInterfaceLibrary;
using GeneratorInterfaceLibrary;
using AnalogDeviceLibrary;
using GPIB_DeviceLibrary;
using SerialDeviceLibrary;
using ManualDeviceLibrary;

using C1.Win.C1SuperTooltip;

namespace ControLog
{
	public partial class ConnectionPropertiesForm : WizardForm
	{
		// Constants.
		public const int MAX_NUMBER_DATA_ITEMS = 60;
		private const string IN_USE_TAG = " (in use)";

		/// <summary>
		/// Lowest access interval in milliseconds. The constructor turns it into the starting
		/// m_minimumAccessInterval; the MinimumInterval setter can later replace that with any
		/// value that is not below the graph update interval.
		/// </summary>
		private const int MINIMUM_ACCESS_INTERVAL_MS = 500;

		// Entry edit control.
		private C1.Win.C1Input.C1NumericEdit m_entryEdit;

		// Generator configuration.
		private GeneratorConfigurationInterface m_generatorConfiguration;

		// Active channel list.
		private List<int> m_activeChannelList;
		private Queue<int> m_analogUsedChannels;

		// Analog maps.
		private Hashtable m_analogFunctionToRangeTable;
		/// <summary>
		/// All four tables are keyed by the function names in
		/// ControLogForm.AnalogConfig.AnalogFunction. The function-setup and config tables get an
		/// entry for every function. The range and range-setup tables get entries only for names
		/// holding a recognised keyword, and always get them together. Hashtable.Add throws on a
		/// repeated key, so the function list must not repeat a name.
		/// </summary>
		private Hashtable m_analogFunctionSetupTable;
		private Hashtable m_analogRangeSetupTable;
		private Hashtable m_analogConfigSetupTable;

		// Validity flag.
		private bool m_valid = true;

		// Time objects.
		private Time m_minimumAccessInterval;
		/// <summary>
		/// The access interval starts at 1500 ms, three times the 500 ms minimum. The purge storage
		/// interval is only assigned through StorageIntervalDuringPurge, which also refreshes its
		/// display fields.
		/// </summary>
		private Time m_accessInterval;
		private Time m_dataStorageInterval;
		private Time m_dataStorageIntervalDuringPurge;

		// Device definition.
		private DeviceTypes m_deviceType = DeviceTypes.Manual;
		private string m_deviceName = "";
		private string m_deviceId = "";

		// Data item definition.
		private string m_dataItemSyntax = "";
		private string m_dataItemUnit = "";
		/// <summary>
		/// Starts as Double, the type that the three unit-type lists show as "None" rather than by
		/// its enum name.
		/// </summary>
		private DataItem.Type m_dataItemType = DataItem.Type.Double;

		// Changing flag.
		bool m_changing = false;

		// Command list.
		private List<DeviceCommand> m_commands = new List<DeviceCommand>();

		// Page flag.
		private ConnectionPropertiesForm.Page m_page;
		private int m_dataItemIndex;
		private int m_commandIndex;

		// Form controls.
		private IContainer components;
		/// <summary>
		/// The docking tab holds one page per wizard step. The constructor decides which of these
		/// pages take part by passing them to AddForwardPage or AddBackwardPage, according to the
		/// Page value.
		/// </summary>
		private C1.Win.C1Command.C1DockingTab propertiesDockingTab;
		private C1.Win.C1Command.C1DockingTabPage tabPageConnectionType;
		private C1.Win.C1Command.C1DockingTabPage tabPagePortSettings;
		private GroupBox groupBoxSerialPortSettings;
		private Label labelPort;
		private ComboBox portComboBox;
		private Label labelDataBits;
		private Label labelBaud;
		private GroupBox groupBoxSerialPort;
		private ComboBox flowControlComboBox;
		private ComboBox stopBitsComboBox;
		private ComboBox parityComboBox;
		private ComboBox dataBitsComboBox;
		private ComboBox baudComboBox;
		private Label labelFlowControl;
		private Label labelStopBits;
		private Label labelParity;
		private CheckBox checkBoxEnableRTS;
		private C1.Win.C1Command.C1DockingTabPage tabPageAnalogDataItem;
		private C1.Win.C1Command.C1DockingTabPage tabPageSendCommand;
		private C1.Win.C1Command.C1DockingTabPage tabPageSerialDataItem;
		private C1.Win.C1Command.C1DockingTabPage tabPageAccessRates;
		private GroupBox groupBoxAccessRate;
		private C1.Win.C1Input.C1NumericEdit accessRateNumericEdit;
		private ComboBox accessRateUnitComboBox;
		private Label labelAccessRateInstructions;
		private C1.Win.C1Command.C1DockingTabPage tabPageDataStorageInterval;
		private GroupBox groupBoxDataStorageRatePurge;
		private Label labelDataStorageIntervalPurge;
		private C1.Win.C1Input.C1NumericEdit dataRateNumericEditPurge;
		private ComboBox dataRateUnitComboBoxPurge;
		private GroupBox groupBoxDataStorageRate;
		private Label labelDataStorageInterval;
		private C1.Win.C1Input.C1NumericEdit dataRateNumericEdit;
		private ComboBox dataRateUnitComboBox;
		private C1.Win.C1Command.C1DockingTabPage tabPageCommandSyntax;
		private GroupBox groupBoxLegendCommand;
		private GroupBox groupBoxCommandToSend;
		private C1.Win.C1Input.C1TextBox textBoxCommand;
		private C1.Win.C1Command.C1DockingTabPage tabPageNumberOfDataItems;
		private C1.Win.C1Input.C1NumericEdit responseDataItemCountNumericEdit;
		private C1.Win.C1Command.C1DockingTabPage tabPageResponseNeedDelimiter;
		private Label label3;
		private GroupBox groupBoxLegend;
		private GroupBox groupBoxDataItemSyntax;
		private C1.Win.C1Input.C1TextBox textBoxDataItemSyntax;
		private GroupBox groupBoxSerialItemName;
		private C1.Win.C1Input.C1TextBox textBoxSerialDataItem;
		private Label labelSerialDataItemInstructions;
		private GroupBox groupBoxFlagDefinitions;
		private C1.Win.C1FlexGrid.C1FlexGrid gridFlagDefinitionsTable;
		private C1.Win.C1Command.C1DockingTabPage tabPageResponseEOT;
		private C1.Win.C1Command.C1DockingTabPage tabPageResponseIdentification;
		private CheckBox checkBoxSerialDevice;
		private CheckBox checkBox488Device;
		private CheckBox checkBoxAnalogDevice;
		private GroupBox groupBoxConnectionType;
		private C1.Win.C1Command.C1DockingTabPage tabPageDeviceName;
		private C1.Win.C1Command.C1DockingTabPage tabPageSave;
		private C1.Win.C1Input.C1TextBox textBoxDeviceName;
		private C1.Win.C1Command.C1DockingTabPage tabPageResponseDelimiter;
		private GroupBox groupBoxDelimiter;
		private C1.Win.C1Input.C1TextBox textBoxDelimiter;
		private Label labelCommandInstructions;
		private Label labelDelimiterInstructions;
		private CheckBox checkBoxSendCommandNo;
		private CheckBox checkBoxSendCommandYes;
		private CheckBox checkBoxNeedDelimiterNo;
		private CheckBox checkBoxNeedDelimiterYes;
		private C1SuperLabel responseSyntax;
		private GroupBox groupBox8;
		private Label labelLegendCommand;
		private GroupBox groupBoxLegendDelimiter;
		private Label labelLegendDelimiter;
		private GroupBox groupBoxEOT;
		private GroupBox groupBoxLegendEOT;
		private Label label9;
		private Label labelSerialEOTInstructions;
		private C1.Win.C1Input.C1TextBox textBoxEOT;
		private GroupBox groupBoxSerialDataItemUnit;
		private ComboBox comboBoxSerialDataItemUnit;
		private ComboBox comboBoxSerialDataItemUnitType;
		private C1.Win.C1Command.C1DockingTabPage tabPageNumberOfResponses;
		private C1.Win.C1Input.C1NumericEdit responseCountNumericEdit;
		private GroupBox groupBoxResponseIdentification;
		private Label labelResponseInstructions;
		private C1.Win.C1Input.C1TextBox textBoxResponseId;
		private C1.Win.C1Command.C1DockingTabPage tabPageConnect;
		private CheckBox checkBoxConnectNo;
		private CheckBox checkBoxConnectYes;
		private GroupBox groupBoxSave;
		private C1.Win.C1Input.C1Button buttonBrowse;
		private Label labelSaveInstructions;
		private C1.Win.C1Input.C1TextBox textBoxFileName;
		private Panel panelResponseSyntax;
		private GroupBox groupBoxNumberResponses;
		private Label labelNumberResponsesInstructions;
		private GroupBox groupBoxNeedToSendCommand;
		private Label labelNeedToSendCommandInstructions;
		private GroupBox groupBoxNeedDelimiter;
		private Label labelNeedDelimiterInstructions;
		private GroupBox groupBoxNumberOfSerialDataItems;
		private Label labelNumberOfSerialDataItemsInstructions;
		private GroupBox groupBoxConnectNow;
		private Label labelConnectNowInstructions;
		private GroupBox groupBoxDeviceName;
		private GroupBox groupBoxAnalogChannel;
		private ComboBox comboBoxAnalogChannel;
		private GroupBox groupBoxAnalogScaling;
		private Label labelAnalogDataItemInstructions;
		private GroupBox groupBoxAnalogItemName;
		private C1.Win.C1Input.C1TextBox textBoxAnalogDataItem;
		private GroupBox groupBoxAnalogRange;
		private ComboBox comboBoxAnalogRange;
		private GroupBox groupBoxAnalogFunction;
		private ComboBox comboBoxAnalogFunction;
		private GroupBox groupBoxAnalogUnit;
		private ComboBox comboBoxAnalogDataItemUnit;
		private ComboBox comboBoxAnalogDataItemUnitType;
		private C1.Win.C1FlexGrid.C1FlexGrid gridAnalogScalingTable;
		private C1.Win.C1Command.C1DockingTabPage tabPageNumberOfAnalogDataItems;
		private GroupBox groupBoxNumberOfAnalogDataItems;
		private Label labelNumberOfAnalogDataItemsInstructions;
		private C1.Win.C1Input.C1NumericEdit analogSignalCountNumericEdit;
		private CheckBox checkBoxEnableDTR;
		private GroupBox groupBoxSerialScaling;
		private C1.Win.C1FlexGrid.C1FlexGrid gridSerialScalingTable;
		private C1.Win.C1Command.C1DockingTabPage tabPageSetupCommands;
		private GroupBox groupBoxSetupCommands;
		private GroupBox groupBoxLegendSetupCommand;
		private Label label1;
		private Label labelSetupCommandInstructions;
		private C1.Win.C1Input.C1TextBox textBoxSetupCommand;
		private C1.Win.C1Command.C1DockingTabPage tabPageSendSetupCommand;
		private GroupBox groupBoxNeedToSendSetupCommand;
		private Label labelNeedToSendSetupCommandInstructions;
		private CheckBox checkBoxSendSetupCommandNo;
		private CheckBox checkBoxSendSetupCommandYes;
		private C1.Win.C1Command.C1DockingTabPage tabPageGPIBSettings;
		private GroupBox groupBoxGPIBSettings;
		private C1.Win.C1Input.C1NumericEdit primaryAddressNumericEdit;
		private C1.Win.C1Input.C1NumericEdit boardIDNumericEdit;
		private Label labelSecondaryAddress;
		private ComboBox comboBoxSecondaryAddress;
		private Label labelPrimaryAddress;
		private Label labelBoardID;
		private CheckBox checkBoxManualDevice;
		private C1.Win.C1Command.C1DockingTabPage tabPageNumberOfManualDataItems;
		private GroupBox groupBox1;
		private Label labelNumberOfManualDataItemsInstructions;
		private C1.Win.C1Input.C1NumericEdit manualDeviceCountNumericEdit;
		private C1.Win.C1Command.C1DockingTabPage tabPageManualDataItem;
		private GroupBox groupBoxManualDataItemUnit;
		private ComboBox comboBoxManualDataItemUnitType;
		private GroupBox groupBoxManualItemName;
		private C1.Win.C1Input.C1TextBox textBoxManualDataItem;
		private Label labelManualDataItemInstructions;
		private CheckBox checkBoxSerialCalculateRH;
		private CheckBox checkBoxAnalogCalculateRH;
		private CheckBox checkBoxShowInterfaceConsole;
		private C1.Win.C1Command.C1DockingTabPage tabPageGeneratorConnectionType;
		private GroupBox groupBoxGeneratorConnectionType;
		private CheckBox checkBoxSerialGenerator;
		private CheckBox checkBox488Generator;
		private Label labelGeneratorConnectionTypeInstructions;

		/// <summary>
		/// deviceName fills the device name box and, when not empty, replaces the word "device" in
		/// several captions. page picks the set of wizard pages, the title and some defaults. The
		/// wait cursor is shown for the whole setup and restored only at the end.
		/// </summary>
		public ConnectionPropertiesForm(string deviceName, ConnectionPropertiesForm.Page page)
		{
			// Necessary for design.
			InitializeComponent();

			// Set cursor.
			Cursor.Current = Cursors.WaitCursor;

			// Create row entry regular expression and numeric edit controls.
			m_entryEdit = new C1.Win.C1Input.C1NumericEdit();

            // Setup provided entry edit control.
            m_entryEdit.DataType = typeof(double);
			// UseEvent hands display formatting to the Formatting event, so the Format and Parse
			// handlers attached below decide how doubles are shown and read back. This single
			// editor instance is the Editor for the numeric columns of all three grids.
			m_entryEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
			m_entryEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
			m_entryEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			m_entryEdit.Formatting += Format;
			m_entryEdit.Parsing += Parse;

			// Create scaling style.
			C1.Win.C1FlexGrid.CellStyle style = gridSerialScalingTable.Styles.Add("SerialScaling");
			// The same double-typed, centred style is applied to both the signal and data columns,
			// so both sides of a scaling pair edit through the shared numeric editor.
			style.DataType = typeof(double);
			style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			style.Editor = m_entryEdit;

			// Associate each added column with numeric edit style.
			gridSerialScalingTable.Cols["Signal Value"].DataType = typeof(double);
			// Columns are looked up by name, so renaming a grid column requires changing these
			// strings to match.
			gridSerialScalingTable.Cols["Signal Value"].Style = style;
			gridSerialScalingTable.Cols["Data Value"].DataType = typeof(double);
			gridSerialScalingTable.Cols["Data Value"].Style = style;

			// Create flag style.
			C1.Win.C1FlexGrid.CellStyle flagStyle = gridFlagDefinitionsTable.Styles.Add("SerialFlag");
			flagStyle.DataType = typeof(double);
			flagStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			flagStyle.Editor = m_entryEdit;

			// Associate each added column with numeric edit style.
			gridFlagDefinitionsTable.Cols["Numeric Value"].DataType = typeof(double);
			// The flag grid only routes its numeric value column through the numeric editor; other
			// columns keep the grid's default editing.
			gridFlagDefinitionsTable.Cols["Numeric Value"].Style = flagStyle;

			// Create scaling style.
			C1.Win.C1FlexGrid.CellStyle analogStyle = gridAnalogScalingTable.Styles.Add("AnalogScaling");
			analogStyle.DataType = typeof(double);
			analogStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			analogStyle.Editor = m_entryEdit;

			// Associate each added column with numeric edit style.
			gridAnalogScalingTable.Cols["Signal Value"].DataType = typeof(double);
			// The analog grid repeats the serial scaling setup with its own named style but the
			// same shared editor.
			gridAnalogScalingTable.Cols["Signal Value"].Style = analogStyle;
			gridAnalogScalingTable.Cols["Data Value"].DataType = typeof(double);
			gridAnalogScalingTable.Cols["Data Value"].Style = analogStyle;

			// Copy generic attributes.
			m_page = page;

			// Initialize parts of form.
			textBoxDeviceName.Value = deviceName;
			// String.Replace swaps every case-sensitive occurrence. For example, a caption "Serial
			// port for device" with deviceName "Meter" becomes "Serial port for Meter". With an
			// empty name the generic wording is left as it is.
			if (deviceName != "")
			{
				labelGeneratorConnectionTypeInstructions.Text = labelGeneratorConnectionTypeInstructions.Text.Replace("device", deviceName);
				groupBoxGPIBSettings.Text = groupBoxGPIBSettings.Text.Replace("device", deviceName);
				groupBoxSerialPort.Text = groupBoxSerialPort.Text.Replace("device", deviceName);
				groupBoxSerialPortSettings.Text = groupBoxSerialPortSettings.Text.Replace("device", deviceName);
				groupBoxAccessRate.Text = groupBoxAccessRate.Text.Replace("device", deviceName);
				labelAccessRateInstructions.Text = labelAccessRateInstructions.Text.Replace("device", deviceName);
			}

			// Each item's text is the enum member name, listed in the order Enum.GetValues
			// returns, which is sorted by underlying value.
			foreach (Parity parity in Enum.GetValues(typeof(Parity)))
			{
				// Add to combo box.
				parityComboBox.Items.Add(parity.ToString());
			}
			foreach (Handshake handshake in Enum.GetValues(typeof(Handshake)))
			{
				// Add to combo box.
				flowControlComboBox.Items.Add(handshake.ToString());
			}

			// Give combo boxes all time units of time.
			dataRateUnitComboBoxPurge.Items.Clear();
			dataRateUnitComboBox.Items.Clear();
			accessRateUnitComboBox.Items.Clear();
			// All three unit lists receive the same texts in the same order, so a given index
			// means the same time unit in each of them.
			foreach (Time.Unit unit in Enum.GetValues(typeof(Time.Unit)))
			{
				dataRateUnitComboBoxPurge.Items.Add(Time.UnitToString(unit));
				dataRateUnitComboBox.Items.Add(Time.UnitToString(unit));
				accessRateUnitComboBox.Items.Add(Time.UnitToString(unit));
			}

			// Initialize access interval.
			m_minimumAccessInterval = new Time(MINIMUM_ACCESS_INTERVAL_MS, Time.Unit.milliSecond);
			// The starting access interval is shown through UpdateTimeField but is not compared
			// with the minimum here.
			m_accessInterval = new Time(1500d, Time.Unit.milliSecond);

			// Update displayed values.
			UpdateTimeField(accessRateNumericEdit, accessRateUnitComboBox, m_accessInterval);

			// Give combo boxes all available data item types.
			comboBoxSerialDataItemUnitType.Items.Clear();
			comboBoxAnalogDataItemUnitType.Items.Clear();
			comboBoxManualDataItemUnitType.Items.Clear();
			// Every list gets the same order, so indices line up across the serial, analog and
			// manual pages.
			foreach (DataItem.Type type in Enum.GetValues(typeof(DataItem.Type)))
			{
				switch (type)
				{
					case DataItem.Type.Double:
						{
							// Double (no unit) is shown as the literal "None". The selections below
							// search for this exact text, so both must change together.
							comboBoxSerialDataItemUnitType.Items.Add("None");
							comboBoxAnalogDataItemUnitType.Items.Add("None");
							comboBoxManualDataItemUnitType.Items.Add("None");
						}; break;
					default:
						{
							// Every type except Double appears under its enum member name, in the
							// same position in all three lists.
							comboBoxSerialDataItemUnitType.Items.Add(type.ToString());
							comboBoxAnalogDataItemUnitType.Items.Add(type.ToString());
							comboBoxManualDataItemUnitType.Items.Add(type.ToString());
						}; break;
				}
			}

			// Select none for combo boxes.
			comboBoxSerialDataItemUnitType.SelectedIndex = comboBoxSerialDataItemUnitType.Items.IndexOf("None");
			comboBoxAnalogDataItemUnitType.SelectedIndex = comboBoxAnalogDataItemUnitType.Items.IndexOf("None");
			comboBoxManualDataItemUnitType.SelectedIndex = comboBoxManualDataItemUnitType.Items.IndexOf("None");

			// Create new used channels list for analog and generator devices.
			m_analogUsedChannels = new Queue<int>();

			// Allocate function setup maps.
			m_analogFunctionToRangeTable = new Hashtable();
			m_analogFunctionSetupTable = new Hashtable();
			m_analogConfigSetupTable = new Hashtable();
			m_analogRangeSetupTable = new Hashtable();

			// Get revised list of analog functions available.
			comboBoxAnalogFunction.Items.Clear();
			{
				// i advances in step with the foreach, so the function at position i pairs with
				// entry i of AnalogFunctionSetup and AnalogFunctionConfig. Those arrays need an
				// entry for every listed function.
				int i = 0;
				foreach (string function in ControLogForm.AnalogConfig.AnalogFunction)
				{
					// Add to combo box.
					comboBoxAnalogFunction.Items.Add(function);

					// Add to maps.
					m_analogFunctionSetupTable.Add(function, ControLogForm.AnalogConfig.AnalogFunctionSetup[i]);
					m_analogConfigSetupTable.Add(function, ControLogForm.AnalogConfig.AnalogFunctionConfig[i]);

					// Check for voltage ranges.
					if (function.Contains("Volts"))
					{
						// Add to map.
						m_analogFunctionToRangeTable.Add(function, ControLogForm.AnalogConfig.AnalogVoltageRange);
						// Only the first keyword found decides the range lists, checked in the
						// order Volts, Resistance, Thermocouple, RTD, Thermistor, Current. For
						// example, a name containing both "Volts" and "Current" gets voltage
						// ranges. A name matching none gets no range entries, so looking it up in
						// the range tables yields null.
						m_analogRangeSetupTable.Add(function, ControLogForm.AnalogConfig.AnalogVoltageRangeSetup);
					}

					// Check for resistance ranges.
					else if (function.Contains("Resistance"))
					{
						// Add to map.
						m_analogFunctionToRangeTable.Add(function, ControLogForm.AnalogConfig.AnalogResistanceRange);
						m_analogRangeSetupTable.Add(function, ControLogForm.AnalogConfig.AnalogResistanceRangeSetup);
					}

					// Check for thermocouple ranges.
					else if (function.Contains("Thermocouple"))
					{
						// Add to map.
						m_analogFunctionToRangeTable.Add(function, ControLogForm.AnalogConfig.AnalogThermocoupleRange);
						m_analogRangeSetupTable.Add(function, ControLogForm.AnalogConfig.AnalogThermocoupleRangeSetup);
					}

					// Check for RTD ranges.
					else if (function.Contains("RTD"))
					{
						// Add to map.
						m_analogFunctionToRangeTable.Add(function, ControLogForm.AnalogConfig.AnalogRTD_Range);
						m_analogRangeSetupTable.Add(function, ControLogForm.AnalogConfig.AnalogRTD_RangeSetup);
					}

					// Check for thermistor ranges.
					else if (function.Contains("Thermistor"))
					{
						// Add to map.
						m_analogFunctionToRangeTable.Add(function, ControLogForm.AnalogConfig.AnalogThermistorRange);
						m_analogRangeSetupTable.Add(function, ControLogForm.AnalogConfig.AnalogThermistorRangeSetup);
                    }

                    // Check for current ranges.
                    else if (function.Contains("Current"))
                    {
                        // Add to map.
                        m_analogFunctionToRangeTable.Add(function, ControLogForm.AnalogConfig.AnalogCurrentRange);
                        m_analogRangeSetupTable.Add(function, ControLogForm.AnalogConfig.AnalogCurrentRangeSetup);
                    }

                    // Increment counter.
                    i++;
				}
				// Starts the function list on the first configured function. This relies on
				// AnalogConfig.AnalogFunction holding at least one entry.
				comboBoxAnalogFunction.SelectedIndex = comboBoxAnalogFunction.Items.IndexOf(ControLogForm.AnalogConfig.AnalogFunction[0]);
			}

			// Select no secondary address.
			comboBoxSecondaryAddress.Items.Add("None");
			// The list holds 32 items: "None" at index 0, then addresses 96 through 126. Index k
			// from 1 up means address 95 + k, so index 1 is 96 and index 31 is 126.
			for (int i = 96; i <= 126; i++)
			{
				// Legal addressing is only from 96 - 126.
				comboBoxSecondaryAddress.Items.Add(i.ToString());
			}
			comboBoxSecondaryAddress.SelectedIndex = 0;

			// Initialize values.
			textBoxFileName.Value = "";
			checkBoxSendCommandYes.Checked = true;
			checkBoxSendSetupCommandNo.Checked = true;
			checkBoxNeedDelimiterNo.Checked = true;
			// Connect Now defaults to No here. The generator, device-settings, load and wizard
			// cases set it to Yes, so only the two storage-interval modes keep No.
			checkBoxConnectNo.Checked = true;
			responseCountNumericEdit.Value = 1;
			responseDataItemCountNumericEdit.Value = 1;
			analogSignalCountNumericEdit.Value = 1;
			manualDeviceCountNumericEdit.Value = 1;
			textBoxResponseId.Value = "";

            // Initialize visibility of tab pages.
            switch (page)
			{
				// Generator settings reuse the access-rate, port and GPIB pages that the device
				// and wizard modes also add first, plus a generator connection-type page.
				case ConnectionPropertiesForm.Page.GeneratorSettings:
					{
						// Insert only pages set for generator connection.
						AddForwardPage(tabPageAccessRates);
						AddForwardPage(tabPagePortSettings);
						AddForwardPage(tabPageGPIBSettings);
						AddForwardPage(tabPageGeneratorConnectionType);

						// Initialize Connect Now to Yes.
						checkBoxConnectYes.Checked = true;

						// Revise title.
						Text = deviceName + " Settings";

					}; break;
				// Shows only the main storage-interval group. The group moves to x = 187 to take
				// the centre left empty by the hidden purge group, and its captions are rewritten
				// to cover all devices.
				case ConnectionPropertiesForm.Page.StorageInterval:
					{
						// Insert only pages set for data storage interval.
						AddForwardPage(tabPageDataStorageInterval);
						// Hide purge rate since analysis app will manage purging.
						groupBoxDataStorageRatePurge.Visible = false;
                        groupBoxDataStorageRate.Location = new Point(187, 20);
                        // Adjust text labels for data sharing means of communication.
                        groupBoxDataStorageRate.Text = "Data storage interval for all devices";
                        labelDataStorageInterval.Text = "This is the rate at which ControLog will record and graph data from all devices.";


						// Revise title.
						Text = "Data Storage Interval";

					}; break;
				case ConnectionPropertiesForm.Page.StorageIntervalWithPurge:
					{
						// Insert only pages set for data storage interval.
						AddForwardPage(tabPageDataStorageInterval);
                        groupBoxDataStorageRatePurge.Visible = true;
                        // With the purge group visible, the main group moves back to x = 47 so the
                        // two groups sit side by side.
                        groupBoxDataStorageRate.Location = new Point(47, 20);

						// Revise title.
						Text = "Data Storage Interval";

					}; break;
				// DeviceSettings and LoadDevice share this branch. LoadDevice adds two extra
				// steps: the device name page at the start and the connect page at the end.
				case ConnectionPropertiesForm.Page.DeviceSettings:
				case ConnectionPropertiesForm.Page.LoadDevice:
					{
						// Insert pages for device settings.
						if (m_page == ConnectionPropertiesForm.Page.LoadDevice)
						{
							AddForwardPage(tabPageDeviceName);
						}
						// In LoadDevice the device name page is passed to both AddForwardPage and
						// AddBackwardPage.
						AddForwardPage(tabPageAccessRates);
						AddForwardPage(tabPagePortSettings);
						AddForwardPage(tabPageGPIBSettings);

						// Insert pages for using ASCII communication.
						AddBackwardPage(tabPageDeviceName);
						// Backward pages are added in step order, from setup commands through
						// response parsing, data items and save. This is the exact reverse of the
						// order the wizard case passes them to AddForwardPage.
						AddBackwardPage(tabPageSendSetupCommand);
						AddBackwardPage(tabPageSetupCommands);
						AddBackwardPage(tabPageNumberOfResponses);
						AddBackwardPage(tabPageSendCommand);
						AddBackwardPage(tabPageCommandSyntax);
						AddBackwardPage(tabPageResponseIdentification);
						AddBackwardPage(tabPageResponseNeedDelimiter);
						AddBackwardPage(tabPageResponseDelimiter);
						AddBackwardPage(tabPageNumberOfDataItems);
						AddBackwardPage(tabPageSerialDataItem);
						AddBackwardPage(tabPageResponseEOT);
						AddBackwardPage(tabPageNumberOfAnalogDataItems);
						AddBackwardPage(tabPageAnalogDataItem);
						AddBackwardPage(tabPageNumberOfManualDataItems);
						AddBackwardPage(tabPageManualDataItem);
						AddBackwardPage(tabPageSave);

						// Insert pages for connect.
						if (m_page == ConnectionPropertiesForm.Page.LoadDevice)
						{
							// Only LoadDevice offers the connect-now step. DeviceSettings still
							// sets Connect Now to Yes below without showing that page.
							AddBackwardPage(tabPageConnect);
						}

						// Initialize Connect Now to Yes.
						checkBoxConnectYes.Checked = true;

						// Finish anytime is not appropriate since communication elements are required.
						AllowFinishAnytime = false;

						// Revise title.
						Text = "Serial Device Settings";

                        // Show serial console button on this page.
                        checkBoxShowInterfaceConsole.Visible = true;
						
					}; break;
				// After the shared access-rate, port and GPIB pages, the pages are added in the
				// reverse of the device-settings backward order, with the connection-type page
				// added last. This is the only mode that refreshes the COM port list here.
				case ConnectionPropertiesForm.Page.Wizard:
					{
						// Insert all pages.
						AddForwardPage(tabPageAccessRates);
						AddForwardPage(tabPagePortSettings);
						AddForwardPage(tabPageGPIBSettings);
						AddForwardPage(tabPageConnect);
						AddForwardPage(tabPageSave);
						AddForwardPage(tabPageManualDataItem);
						AddForwardPage(tabPageNumberOfManualDataItems);
						AddForwardPage(tabPageAnalogDataItem);
						AddForwardPage(tabPageNumberOfAnalogDataItems);
						AddForwardPage(tabPageResponseEOT);
						AddForwardPage(tabPageSerialDataItem);
						AddForwardPage(tabPageNumberOfDataItems);
						AddForwardPage(tabPageResponseDelimiter);
						AddForwardPage(tabPageResponseNeedDelimiter);
						AddForwardPage(tabPageResponseIdentification);
						AddForwardPage(tabPageCommandSyntax);
						AddForwardPage(tabPageSendCommand);
						AddForwardPage(tabPageNumberOfResponses);
						AddForwardPage(tabPageSetupCommands);
						AddForwardPage(tabPageSendSetupCommand);
						AddForwardPage(tabPageDeviceName);
						AddForwardPage(tabPageConnectionType);

						// Initialize Connect Now to Yes.
						checkBoxConnectYes.Checked = true;

						// Finish anytime is not appropriate since communication elements are required.
						AllowFinishAnytime = false;

						// Revise title.
						Text = "Connection Wizard";

						// Update possbile comm port list.
						UpdateAvailableComPortList();

                        // A serial console is available in the connection wizard.
                        checkBoxShowInterfaceConsole.Visible = true;

                    }; break;
			}

			// Set docking tab pointer.
			SetDockingTab(propertiesDockingTab);

			// Create tool for annotating relative humidity ability.
			ToolTip serialToolTip = new ToolTip();
			// Both relative-humidity check boxes share one hint text, each through its own ToolTip
			// instance.
			ToolTip analogToolTip = new ToolTip();
			string annotation = "Check if you would like ControLog to automatically calculate Relative Humidity at this temperature." +
								 Environment.NewLine + "This is useful when compensating for temperature gradients.";
			serialToolTip.SetToolTip(checkBoxSerialCalculateRH, annotation);
			analogToolTip.SetToolTip(checkBoxAnalogCalculateRH, annotation);

			// Release cursor.
			Cursor.Current = Cursors.Default;
		}

		#region Public properties

		/// <summary>
		/// The getter returns 500 ms unless the setter has stored another value.
		/// </summary>
		public Time MinimumInterval
		{
			get
			{
				return this.m_minimumAccessInterval;
			}
			// Values below ControLogForm.GraphUpdateTimerInterval are raised to it, using Time's
			// comparison operator. For example, with a one-second graph interval, setting 500 ms
			// stores one second. The setter does not change m_accessInterval or any displayed
			// field.
			set
			{
				// Require a value larger than the initial interval assigned.
				Time graphUpdateInterval = ControLogForm.GraphUpdateTimerInterval;

				// Save supplied value.
				this.m_minimumAccessInterval = (value < graphUpdateInterval) ? graphUpdateInterval : value;
			}
		}

		public Time StorageIntervalDuringPurge
		{
			get
			{
				return m_dataStorageIntervalDuringPurge;
			}
			// The value is stored without any bound check, then written to the purge numeric field
			// and unit list so the page shows it when opened.
			set
			{
				// Save supplied value.
				m_dataStorageIntervalDuringPurge = value;

				// Update displayed values.
				UpdateTimeField(dataRateNumericEditPurge, dataRateUnitComboBoxPurge, m_dataStorageIntervalDuringPurge);
			}
		}

		#endregion
	}
}
