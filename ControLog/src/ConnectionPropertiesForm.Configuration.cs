/*
 * Binds a wizard form's controls to a device or signal generator connection, in both directions.
 * Property setters take a generator configuration, a device configuration built from a file name,
 * serial port settings or time intervals and fill the pages with them; getters read the controls
 * back into those objects. Event handlers keep related controls consistent: paired check boxes act
 * as radio groups guarded by m_changing, interval edits are checked against
 * m_minimumAccessInterval, and the analog function choice rebuilds the range and channel lists.
 * m_valid is shared state: failed interval edits and unknown device types clear it,
 * OkButtonPressed and ConnectNow read it, and OkButtonPressed sets it back to true. m_commands,
 * with m_commandIndex and m_dataItemIndex, marks the command and data item being edited, and
 * BuildChannelList and ChannelInUse read all three.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using GeneratorInterfaceLibrary;
using DeviceInterfaceLibrary;

using C1.Win.C1Input;
using C1.Win.C1Chart;

namespace ControLog
{
    public partial class ConnectionPropertiesForm : WizardForm
    {
        /// <summary>
        /// The setter stores the interval and then shows it in the unit chosen by UpdateTimeField;
        /// the getter returns the stored Time, not the text in the controls.
        /// </summary>
        public Time StorageIntervalDuringGenerate
        {
            get { return m_dataStorageInterval; }
            set
            {
                // Stored before the controls change, because
                // dataRateUnitComboBox_SelectedIndexChanged recomputes the shown number from this
                // field when the unit selection moves.
                m_dataStorageInterval = value;
                UpdateTimeField(dataRateNumericEdit, dataRateUnitComboBox, m_dataStorageInterval);
            }
        }

        public bool ShowDeviceInterfaceConsole { get { return checkBoxShowInterfaceConsole.Checked; } }

        public GeneratorConfigurationInterface GeneratorConfiguration
        {
            get
            {            
                // Only the checked connection's fields and the link flags are written. All other
                // fields keep what the last setter stored.
                if(checkBoxSerialGenerator.Checked)
                {
                    m_generatorConfiguration.CommPort = SerialPort;
                    m_generatorConfiguration.UseSerial = true;
                    m_generatorConfiguration.UseGPIB = false;
                }
                else if(checkBox488Generator.Checked)
                {
                    // The board ID and primary address are taken from the numeric edits as bytes.
                    m_generatorConfiguration.Board_ID = (byte)boardIDNumericEdit.Value;
                    m_generatorConfiguration.PrimaryAddress = (byte)primaryAddressNumericEdit.Value;
                    // Index 0 of the secondary address list stands for no secondary address and is
                    // stored as 0. Any other item is converted from its text, so selecting "5"
                    // stores 5, and text that is not a byte number makes Convert.ToByte throw.
                    byte secondary = 0;
                    if (comboBoxSecondaryAddress.SelectedIndex != 0)
                        secondary = Convert.ToByte(comboBoxSecondaryAddress.SelectedItem);
                    m_generatorConfiguration.SecondaryAddress = secondary;
                    m_generatorConfiguration.UseGPIB = true;
                    m_generatorConfiguration.UseSerial = false;
                }
                // Written whichever link is checked, so the access interval is always returned in
                // milliseconds.
                m_generatorConfiguration.AccessIntervalMilliSeconds = AccessInterval.MilliSeconds;
                return m_generatorConfiguration;
            }
            set
            {
                m_generatorConfiguration = value;

                // These flags record which group of controls gets loaded. With both links
                // supported, the connection type page stays usable and the boxes mirror UseGPIB
                // and UseSerial. With only one supported, the page is disabled and that box is
                // forced on. With neither, only the access interval below is loaded.
                bool setGPIB = false;
                bool setSerial = false;
                if (m_generatorConfiguration.SupportsGPIB && m_generatorConfiguration.SupportsSerial)
                {
                    EnablePage(tabPageGeneratorConnectionType);
                    checkBox488Generator.Checked = m_generatorConfiguration.UseGPIB;
                    checkBoxSerialGenerator.Checked = m_generatorConfiguration.UseSerial;
                    setGPIB = true;
                    setSerial = true;
                }
                else if (m_generatorConfiguration.SupportsGPIB)
                {
                    DisablePage(tabPageGeneratorConnectionType);
                    checkBox488Generator.Checked = true;
                    setGPIB = true;
                }
                else if (m_generatorConfiguration.SupportsSerial)
                {
                    DisablePage(tabPageGeneratorConnectionType);
                    checkBoxSerialGenerator.Checked = true;
                    setSerial = true;
                }

                if (setGPIB)
                {
                    boardIDNumericEdit.Value = m_generatorConfiguration.Board_ID;
                    primaryAddressNumericEdit.Value = m_generatorConfiguration.PrimaryAddress;
                    // A secondary address of 0 selects the first list entry. Any other value is
                    // matched by its text; a value not in the list gives IndexOf -1, which clears
                    // the selection.
                    if (m_generatorConfiguration.SecondaryAddress == 0)
                        comboBoxSecondaryAddress.SelectedIndex = 0;
                    else
                        comboBoxSecondaryAddress.SelectedIndex = comboBoxSecondaryAddress.Items.IndexOf(m_generatorConfiguration.SecondaryAddress.ToString());
                }
                if (setSerial)
                {
                    SerialPort = m_generatorConfiguration.CommPort;
                }
                // The stored milliseconds are wrapped in a Time so the AccessInterval setter can
                // choose a display unit.
                AccessInterval = new Time(m_generatorConfiguration.AccessIntervalMilliSeconds, Time.Unit.milliSecond);
            }
        }

        /// <summary>
        /// The getter returns the text box contents. The setter builds a DeviceConfiguration from
        /// the name and fills the pages for its device type. Every known type points m_commandIndex
        /// at the last command and m_dataItemIndex at that command's last token; for 3 commands
        /// whose last has 4 tokens, these become 2 and 3. All branches index the last command, so
        /// the configuration must hold at least one command.
        /// </summary>
        public string DeviceConfigurationFileName
        {
            get { return textBoxFileName.Text; }
            set
            {
                textBoxFileName.Value = value;

                DeviceConfiguration device = new DeviceConfiguration(value);
                switch (device.DeviceType)
                {
                    case DeviceTypes.Serial:
                        // Checking the type box can run checkBoxDeviceType_CheckedChanged, which
                        // clears the name and resets the command list. It therefore comes before
                        // the file's name and commands are copied in, so those values are not
                        // overwritten.
                        checkBoxSerialDevice.Checked = true;
                        textBoxDeviceName.Value = device.DeviceName;
                        this.Text = device.DeviceName + " Configuration";

                        m_commands = device.Commands;
                        responseCountNumericEdit.Value = m_commands.Count;
                        m_commandIndex = m_commands.Count - 1;
                        responseDataItemCountNumericEdit.Value = m_commands[m_commandIndex].Tokens.Count;
                        m_dataItemIndex = m_commands[m_commandIndex].Tokens.Count - 1;

                        // Send command is set to yes exactly when the last command has a non-empty
                        // encoded command.
                        if (m_commands[m_commandIndex].EncodedCommand != "")
                            checkBoxSendCommandYes.Checked = true;
                        else
                            checkBoxSendCommandNo.Checked = true;

                        // The text box is rebuilt from the first command's setup commands, one per
                        // line: "A" and "B" give "A", a line break, "B" and a line break. The
                        // yes/no choice then follows from whether any text resulted.
                        textBoxSetupCommand.Value = "";
                        if (device.Commands.Count > 0 && device.Commands[0].EncodedSetupCommands.Count > 0)
                        {
                            foreach (string setupCommand in m_commands[0].EncodedSetupCommands)
                                textBoxSetupCommand.Value += setupCommand + Environment.NewLine;
                        }
                        if (textBoxSetupCommand.Text == "")
                            checkBoxSendSetupCommandNo.Checked = true;
                        else
                            checkBoxSendSetupCommandYes.Checked = true;

                        SerialPort = device.CommPort;

                        AccessInterval = new Time(device.AccessIntervalMilliSeconds, Time.Unit.milliSecond);
                        break;
                    
                    case DeviceTypes.Analog:
                        checkBoxAnalogDevice.Checked = true;
                        textBoxDeviceName.Value = device.DeviceName;
                        this.Text = device.DeviceName + " Configuration";

                        m_commands = device.Commands;
                        // Analog devices have no response count. Only the signal count is loaded,
                        // from the last command's tokens.
                        m_commandIndex = m_commands.Count - 1;

                        analogSignalCountNumericEdit.Value = m_commands[m_commandIndex].Tokens.Count;
                        m_dataItemIndex = m_commands[m_commandIndex].Tokens.Count - 1;

                        // Runs after m_commands and both indices are set, because it reads the
                        // token at those indices to decide which channel to select.
                        BuildChannelList();                       

                        SerialPort = device.CommPort;
                        AccessInterval = new Time(device.AccessIntervalMilliSeconds, Time.Unit.milliSecond);
                        break;

                    // Same steps as the serial case, except the port settings are replaced by the
                    // board ID and the primary and secondary addresses.
                    case DeviceTypes.GPIB:
                        checkBox488Device.Checked = true;
                        textBoxDeviceName.Value = device.DeviceName;
                        this.Text = device.DeviceName + " Configuration";

                        m_commands = device.Commands;
                        responseCountNumericEdit.Value = m_commands.Count;
                        m_commandIndex = m_commands.Count - 1;
                        responseDataItemCountNumericEdit.Value = m_commands[m_commandIndex].Tokens.Count;
                        m_dataItemIndex = m_commands[m_commandIndex].Tokens.Count - 1;

                        if (m_commands[m_commandIndex].EncodedCommand != "")
                            checkBoxSendCommandYes.Checked = true;
                        else
                            checkBoxSendCommandNo.Checked = true;

                        textBoxSetupCommand.Value = "";
                        if (device.Commands.Count > 0 && device.Commands[0].EncodedSetupCommands.Count > 0)
                        {
                            foreach (string setupCommand in m_commands[0].EncodedSetupCommands)
                                textBoxSetupCommand.Value += setupCommand + Environment.NewLine;
                        }
                        if (textBoxSetupCommand.Text == "")
                            checkBoxSendSetupCommandNo.Checked = true;
                        else
                            checkBoxSendSetupCommandYes.Checked = true;

                        // The secondary address follows the same rule as in the generator setter:
                        // 0 selects the first entry, and any other value is matched by its text.
                        boardIDNumericEdit.Value = device.Board_ID;
                        primaryAddressNumericEdit.Value = device.PrimaryAddress;

                        if (device.SecondaryAddress == 0)
                            comboBoxSecondaryAddress.SelectedIndex = 0;
                        else
                            comboBoxSecondaryAddress.SelectedIndex = comboBoxSecondaryAddress.Items.IndexOf(device.SecondaryAddress.ToString());

                        AccessInterval = new Time(device.AccessIntervalMilliSeconds, Time.Unit.milliSecond);
                        break;

                    // Manual devices have no port, addresses or access interval, so only the name
                    // and the item count are loaded.
                    case DeviceTypes.Manual:
                        checkBoxManualDevice.Checked = true;
                        textBoxDeviceName.Value = device.DeviceName;
                        this.Text = device.DeviceName + " Configuration";

                        m_commands = device.Commands;
                        m_commandIndex = m_commands.Count - 1;

                        manualDeviceCountNumericEdit.Value = m_commands[m_commandIndex].Tokens.Count;
                        m_dataItemIndex = m_commands[m_commandIndex].Tokens.Count - 1;
                        // If the wizard is on the device settings page, it steps back until the
                        // device name page is selected.
                        if (m_page == Page.DeviceSettings)
                        {
                            while (SelectedTab != tabPageDeviceName)
                                Back();
                        }
                        // Setting DialogResult to OK on the form ends a modal dialog, so a manual
                        // device is accepted as soon as it is loaded.
                        DialogResult = DialogResult.OK;
                        break;
                    
                    default:
                        // m_valid is cleared before throwing, so a later OK press does not save.
                        // UpdateDataItemFields is skipped because the throw leaves the setter.
                        m_valid = false;
                        throw new Exception("The device is of an unknown type.  The file might be corrupted.");
                }

                // Reached for every known type. It refreshes the data item page for the indices
                // set above.
                UpdateDataItemFields();
            }
        }

        public DeviceTypes DeviceType { get { return m_deviceType; } }
        /// <summary>
        /// The getter returns m_deviceName, which textBoxDeviceName_TextChanged keeps in step with
        /// the text box. The setter only writes the text box and the window title.
        /// </summary>
        public string DeviceName
        {
            get { return m_deviceName; }
            set
            {
                textBoxDeviceName.Value = value;
                this.Text = value + " Configuration";
            }
        }
        /// <summary>
        /// True only while m_valid holds and the connect box is checked. OkButtonPressed sets
        /// m_valid back to true, so after OK this follows the check box alone.
        /// </summary>
        public bool ConnectNow { get { return m_valid && checkBoxConnectYes.Checked; } }

        /// <summary>
        /// DialogResult is set to None first, so the form stays open unless every check passes. The
        /// name check treats an empty message from FileNameIsValid as valid. m_valid can already be
        /// false from a rejected interval entry, and then nothing is saved either. Save runs only
        /// when the save page can be shown. m_valid is set back to true at the end so the next
        /// press is judged afresh.
        /// </summary>
        public override void OkButtonPressed()
        {
            DialogResult = DialogResult.None;

            string message = FileNameIsValid(m_deviceName);
            if (message != "")
            {
                m_valid = false;
                MessageBox.Show("Please choose another device name.\n" + m_deviceName + " is an invalid device name.", "Invalid Device Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            if (m_valid)
            {
                if (PageCanBeShown(tabPageSave))
                    Save();

                DialogResult = DialogResult.OK;
            }
            m_valid = true;
        }

        /// <summary>
        /// The getter builds a new SerialPort object from the combo boxes and does not open it.
        /// With no port chosen, it returns the object with its default settings.
        /// </summary>
        private SerialPort SerialPort
        {
            get
            {
                SerialPort sp = new SerialPort();

                // The in-use marker is removed from the port name, so a port listed with
                // IN_USE_TAG is still returned by its plain name.
                string sPort = portComboBox.Text.Replace(IN_USE_TAG, "");
                if (sPort != "")
                {
                    sp.PortName = sPort;
                    // Baud rate and data bits are parsed from the combo text, so text that is not
                    // a number makes Convert.ToInt32 throw.
                    sp.BaudRate = Convert.ToInt32(baudComboBox.Text);
                    sp.DataBits = Convert.ToInt32(dataBitsComboBox.Text);

                    // Parity and handshake are matched by enum name. If no name matches, the
                    // property keeps the SerialPort default.
                    foreach (Parity parity in Enum.GetValues(typeof(Parity)))
                    {
                        if (parity.ToString() == parityComboBox.Text)
                            sp.Parity = parity;
                    }

                    // Any text other than "1" or "1.5" maps to two stop bits.
                    switch (stopBitsComboBox.Text)
                    {
                        case "1":
                            sp.StopBits = StopBits.One;
                            break;
                        case "1.5":
                            sp.StopBits = StopBits.OnePointFive;
                            break;
                        case "2":
                        default:
                            sp.StopBits = StopBits.Two;
                            break;
                    }

                    foreach (Handshake handshake in Enum.GetValues(typeof(Handshake)))
                    {
                        if (handshake.ToString() == flowControlComboBox.Text)
                            sp.Handshake = handshake;
                    }

                    sp.RtsEnable = checkBoxEnableRTS.Checked;
                    sp.DtrEnable = checkBoxEnableDTR.Checked;
                }
                return sp;
            }

            set
            {
                // The wait cursor covers the port list refresh and is reset to the default cursor
                // at the end.
                Cursor.Current = Cursors.WaitCursor;
                SerialPort sp = value;

                // The available port list is refreshed first, so the name lookup below runs
                // against current entries.
                UpdateAvailableComPortList();
                    
                // The port is matched by its plain name first, then with IN_USE_TAG appended. If
                // neither is listed, IndexOf gives -1 and the selection is cleared.
                portComboBox.SelectedIndex = portComboBox.Items.IndexOf(sp.PortName) != -1 ?
                    portComboBox.Items.IndexOf(sp.PortName) : portComboBox.Items.IndexOf(sp.PortName + IN_USE_TAG);
                
                baudComboBox.SelectedIndex = baudComboBox.Items.IndexOf(sp.BaudRate.ToString());
                dataBitsComboBox.SelectedIndex = dataBitsComboBox.Items.IndexOf(sp.DataBits.ToString());
                parityComboBox.SelectedIndex = parityComboBox.Items.IndexOf(sp.Parity.ToString());

                // Mirrors the getter's mapping. Any stop bits value other than One or OnePointFive
                // is shown as "2".
                switch (sp.StopBits)
                {
                    case StopBits.One:
                        stopBitsComboBox.SelectedIndex = stopBitsComboBox.Items.IndexOf("1");
                        break;
                    case StopBits.OnePointFive:
                        stopBitsComboBox.SelectedIndex = stopBitsComboBox.Items.IndexOf("1.5");
                        break;
                    case StopBits.Two:
                    default:
                        stopBitsComboBox.SelectedIndex = stopBitsComboBox.Items.IndexOf("2");
                        break;
                }

                flowControlComboBox.SelectedIndex = flowControlComboBox.Items.IndexOf(sp.Handshake.ToString());
                
                checkBoxEnableRTS.Checked = sp.RtsEnable;
                checkBoxEnableDTR.Checked = sp.DtrEnable;

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Like StorageIntervalDuringGenerate, the field is stored before the controls are updated,
        /// because the unit change handler reads it.
        /// </summary>
        private Time AccessInterval
        {
            get { return m_accessInterval; }
            set
            {
                m_accessInterval = value;
                UpdateTimeField(accessRateNumericEdit, accessRateUnitComboBox, m_accessInterval);
            }
        }

        /// <summary>
        /// Changing the unit does not change the interval. The stored m_accessInterval is shown
        /// again in the newly chosen unit.
        /// </summary>
        private void accessRateUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Time.Unit currentUnit = Time.StringToUnit(accessRateUnitComboBox.Text);
            accessRateNumericEdit.Value = m_accessInterval.Value(currentUnit);
        }

        private void dataRateUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Time.Unit currentUnit = Time.StringToUnit(dataRateUnitComboBox.Text);
            dataRateNumericEdit.Value = m_dataStorageInterval.Value(currentUnit);
        }

        /// <summary>
        /// Same as the access unit handler, for the storage interval used during purge.
        /// </summary>
        private void dataRateUnitComboBoxPurge_SelectedIndexChanged(object sender, EventArgs e)
        {
            Time.Unit currentUnit = Time.StringToUnit(dataRateUnitComboBoxPurge.Text);
            dataRateNumericEditPurge.Value = m_dataStorageIntervalDuringPurge.Value(currentUnit);
        }

        /// <summary>
        /// Acts only when the function text is a key of m_analogFunctionToRangeTable. The range
        /// list is refilled and its first entry selected. Both scaling columns are cleared from row
        /// 1 on, leaving row 0 unchanged.
        /// </summary>
        private void comboBoxAnalogFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_analogFunctionToRangeTable.ContainsKey(comboBoxAnalogFunction.Text))
            {
                string[] ranges = (string[])m_analogFunctionToRangeTable[comboBoxAnalogFunction.Text];

                comboBoxAnalogRange.Items.Clear();
                foreach(string range in ranges)
                    comboBoxAnalogRange.Items.Add(range);

                comboBoxAnalogRange.SelectedIndex = comboBoxAnalogRange.Items.IndexOf(ranges[0]);

                for(int i = 1; i < gridAnalogScalingTable.Rows.Count; i ++)
                {
                    gridAnalogScalingTable.Cols["Signal Value"][i] = null;
                    gridAnalogScalingTable.Cols["Data Value"][i] = null;
                }

                // Matching is by substring and is tested in order: "Current" first, then "4 Wire",
                // then the general list. Each choice is copied into a new list, so later changes
                // to m_activeChannelList leave AnalogConfig's lists as they are.
                if (comboBoxAnalogFunction.Text.Contains("Current"))
                    m_activeChannelList = new List<int>(ControLogForm.AnalogConfig.AnalogCurrentChannels);
                else if (comboBoxAnalogFunction.Text.Contains("4 Wire"))
                    m_activeChannelList = new List<int>(ControLogForm.AnalogConfig.Analog4WireChannels);
                else
                    m_activeChannelList = new List<int>(ControLogForm.AnalogConfig.AnalogChannels);                

                BuildChannelList();

                // Temperature functions force the unit type to "Temperature" and lock it. Leaving
                // such a function unlocks it and resets it to "None", but only if it was locked,
                // so a unit the user chose for another function is kept.
                if (comboBoxAnalogFunction.Text.Contains("Temperature"))
                {
                    comboBoxAnalogDataItemUnitType.SelectedIndex = comboBoxAnalogDataItemUnitType.Items.IndexOf("Temperature");
                    comboBoxAnalogDataItemUnitType.Enabled = false;
                }
                else
                {
                    if (comboBoxAnalogDataItemUnitType.Enabled == false)
                    {
                        comboBoxAnalogDataItemUnitType.Enabled = true;
                        comboBoxAnalogDataItemUnitType.SelectedIndex = comboBoxAnalogDataItemUnitType.Items.IndexOf("None");
                    }
                }
            }
        }

        /// <summary>
        /// Walks every token of every command, counting commandIndex and dataItemIndex. The item at
        /// m_commandIndex and m_dataItemIndex is skipped, so the item being edited never marks its
        /// own channel as in use. dataItemIndex keeps counting across commands and is not reset for
        /// each command.
        /// </summary>
        private bool ChannelInUse(int channel)
        {
            bool inUse = false;
            int commandIndex = 0;
            int dataItemIndex = 0;
            
            foreach(DeviceCommand command in m_commands)
            {
                foreach(DeviceToken token in command.Tokens)
                {
                    string selection = "";
                    foreach (string item in m_analogFunctionSetupTable.Keys)
                    {
                        // The device type is tested first, so EncodedSetupCommands is indexed only
                        // for analog devices. For them, the list needs an entry at every counted
                        // item index. The function whose setup string appears in that entry
                        // becomes the selection.
                        if (m_deviceType == DeviceTypes.Analog && command.EncodedSetupCommands[dataItemIndex].Contains(
                            (string)m_analogFunctionSetupTable[item]))
                        {
                            selection = item;
                            break;
                        }
                    }

                    // A 4-wire item also occupies the channel 10 above its own: a token on channel
                    // 3 makes channel 13 in use. For non-analog devices the selection stays empty,
                    // so only a direct channel match counts.
                    bool is4WireChannel = selection.Contains("4 Wire") && channel == token.Channel + 10;
                    if ((channel == token.Channel || is4WireChannel) && 
                        (commandIndex != m_commandIndex || dataItemIndex != m_dataItemIndex))
                    {
                        inUse = true;
                        break;
                    }
                    dataItemIndex++;
                }

                if(inUse) 
                    break;

                commandIndex++;
            }
            return inUse;
        }

        /// <summary>
        /// Rebuilds the channel combo from m_activeChannelList, marking channels used by other
        /// items with IN_USE_TAG. It keeps the current channel when that channel is free, and
        /// otherwise chooses another.
        /// </summary>
        private void BuildChannelList()
        {
            int currentValue = -1;
            // The current channel comes from the token being edited when both indices are in
            // range. Otherwise it is parsed from the combo text; TryParse yields 0 when the text
            // is not a number, for example when it carries the in-use tag.
            if (m_commandIndex < m_commands.Count && m_dataItemIndex < m_commands[m_commandIndex].Tokens.Count)
                currentValue = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Channel;

            if(currentValue == -1)
                Int32.TryParse(comboBoxAnalogChannel.Text, out currentValue);

            // The selection starts as settled only if the current channel is in the active list.
            // If the current channel turns out to be in use, the first free channel after it in
            // list order is chosen. With list 1 to 4, current channel 2 in use and 3 free, channel
            // 3 is selected.
            bool selectionSet = m_activeChannelList.Contains(currentValue);

            comboBoxAnalogChannel.Items.Clear();
            foreach(int channel in m_activeChannelList)
            {
                if (ChannelInUse(channel))
                {
                    comboBoxAnalogChannel.Items.Add(channel + IN_USE_TAG);
                    if(channel == currentValue)
                        selectionSet = false;
                }
                else
                {
                    // Free channels are added as numbers and in-use ones as tagged strings, so
                    // each lookup below must use the matching form.
                    comboBoxAnalogChannel.Items.Add(channel);
                    if (!selectionSet)
                    {
                        currentValue = channel;
                        selectionSet = true;
                    }
                }
            }
            if (selectionSet)
                comboBoxAnalogChannel.SelectedIndex = comboBoxAnalogChannel.Items.IndexOf(currentValue);
            else
            {
                // If no free channel followed, the last channel of the list is selected with its
                // tag. With list 1 to 4, where 2, 3 and 4 are in use and current is 2, "4" with
                // the tag is selected even though 1 is free.
                currentValue = m_activeChannelList[m_activeChannelList.Count - 1];
                comboBoxAnalogChannel.SelectedIndex = comboBoxAnalogChannel.Items.IndexOf(currentValue + IN_USE_TAG);
            }
        }

        /// <summary>
        /// The edited number and the selected unit form a Time, which is accepted only if it is at
        /// least m_minimumAccessInterval. Otherwise the edit is reset to the stored interval in the
        /// current unit, and the warning states the minimum in that unit, plural unless it is
        /// exactly 1. m_valid is also cleared, so the next OK press neither saves nor closes.
        /// </summary>
        private void accessRateNumericEdit_ValueChanged(object sender, EventArgs e)
        {
            Time.Unit unit = Time.StringToUnit(accessRateUnitComboBox.Text);
            Time tempInterval = new Time((double)accessRateNumericEdit.Value, unit);

            if (tempInterval >= m_minimumAccessInterval)
                m_accessInterval = tempInterval;
            else
            {
                accessRateNumericEdit.Value = m_accessInterval.Value(unit);
                double minIntervalInCurrentUnit = m_minimumAccessInterval.Value(unit);
                string unitString = Time.UnitToString(unit, minIntervalInCurrentUnit != 1);
                
                MessageBox.Show("The Access Interval must be greater than or equal to " + minIntervalInCurrentUnit + " " + unitString,
					"Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_valid = false;
            }
        }
        /// <summary>
        /// Same checks as the access rate handler, against the same minimum, for the storage
        /// interval.
        /// </summary>
        private void dataRateNumericEdit_ValueChanged(object sender, EventArgs e)
        {
            Time.Unit unit = Time.StringToUnit(dataRateUnitComboBox.Text);
            Time tempInterval = new Time((double)dataRateNumericEdit.Value, unit);

            if (tempInterval >= m_minimumAccessInterval)
                m_dataStorageInterval = tempInterval;
            else
            {
                dataRateNumericEdit.Value = m_dataStorageInterval.Value(unit);
                double minIntervalInCurrentUnit = m_minimumAccessInterval.Value(unit);
                string unitString = Time.UnitToString(unit, minIntervalInCurrentUnit != 1);

				MessageBox.Show("The Storage Interval must be greater than or equal to " + minIntervalInCurrentUnit + " " + unitString,
					"Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);

				m_valid = false;
            }
        }

        /// <summary>
        /// Same checks again, for the storage interval used during purge.
        /// </summary>
        private void dataRateNumericEditPurge_ValueChanged(object sender, EventArgs e)
        {
            Time.Unit unit = Time.StringToUnit(dataRateUnitComboBoxPurge.Text);
            Time tempInterval = new Time((double)dataRateNumericEditPurge.Value, unit);

            if (tempInterval >= m_minimumAccessInterval)
                m_dataStorageIntervalDuringPurge = tempInterval;
            else
            {
                dataRateNumericEditPurge.Value = m_dataStorageIntervalDuringPurge.Value(unit);
                double minIntervalInCurrentUnit = m_minimumAccessInterval.Value(unit);
                string unitString = Time.UnitToString(unit, minIntervalInCurrentUnit != 1);

                MessageBox.Show("The Storage Interval must be greater than or equal to " + minIntervalInCurrentUnit + " " + unitString,
                    "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                m_valid = false;
            }
        }

        /// <summary>
        /// Time.BestUnit picks the display unit. Its name is selected in the combo box and the
        /// value is written in that unit, so the combo must list the name UnitToString returns.
        /// </summary>
        private void UpdateTimeField(C1NumericEdit numericEntry, ComboBox unitComboBox, Time value)
        {
            Time.Unit bestUnit = Time.BestUnit(value);
            unitComboBox.SelectedItem = Time.UnitToString(bestUnit);
            numericEntry.Value = value.Value(bestUnit);
        }

        /// <summary>
        /// Keeps m_deviceName equal to the typed name, which DeviceName and OkButtonPressed read.
        /// </summary>
        private void textBoxDeviceName_TextChanged(object sender, EventArgs e)
        {
            m_deviceName = textBoxDeviceName.Text;
        }

        /// <summary>
        /// Shared handler that makes the four device type boxes act as one radio group. Connect is
        /// set to yes on every call, before the guard. The Checked assignments inside raise
        /// CheckedChanged again, and m_changing makes those nested calls return at once.
        /// </summary>
        private void checkBoxDeviceType_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxConnectYes.Checked = true;

            if (!m_changing)
            {
                m_changing = true;

                CheckBox source = sender as CheckBox;
                bool pageUpdated = false;
                // Each branch checks only its own box, so clicking the checked box checks it again
                // instead of clearing it. Each branch also clears the name and resets m_commands
                // to a single new command, even when the same type is picked again.
                if (source == checkBoxSerialDevice)
                {
                    m_deviceType = DeviceTypes.Serial;

                    checkBoxSerialDevice.Checked = true;
                    checkBoxAnalogDevice.Checked = false;
                    checkBox488Device.Checked = false;
                    checkBoxManualDevice.Checked = false;

                    DisablePage(tabPageNumberOfAnalogDataItems);
                    DisablePage(tabPageAnalogDataItem);
                    DisablePage(tabPageGPIBSettings);
                    DisablePage(tabPageManualDataItem);
                    DisablePage(tabPageNumberOfManualDataItems);

                    EnablePage(tabPageSendSetupCommand);
                    EnablePage(tabPageNumberOfResponses);
                    EnablePage(tabPageSendCommand);
                    EnablePage(tabPageResponseNeedDelimiter);
                    EnablePage(tabPageNumberOfDataItems);
                    EnablePage(tabPageSerialDataItem);
                    EnablePage(tabPageResponseEOT);
                    EnablePage(tabPagePortSettings);
                    EnablePage(tabPageConnect);
                    EnablePage(tabPageAccessRates);

                    textBoxDeviceName.Value = "";
                    m_commands.Clear();
                    m_commands.Add(new DeviceCommand());
                    // Serial devices start at 9600 baud, 8 data bits, no parity, one stop bit, no
                    // flow control, and RTS and DTR off.
                    baudComboBox.SelectedIndex = baudComboBox.Items.IndexOf("9600");
                    dataBitsComboBox.SelectedIndex = dataBitsComboBox.Items.IndexOf("8");
                    parityComboBox.SelectedIndex = parityComboBox.Items.IndexOf(Parity.None.ToString());
                    stopBitsComboBox.SelectedIndex = stopBitsComboBox.Items.IndexOf("1");
                    flowControlComboBox.SelectedIndex = flowControlComboBox.Items.IndexOf(Handshake.None.ToString());
                    checkBoxEnableRTS.Checked = false;
                    checkBoxEnableDTR.Checked = false;

                    pageUpdated = true;
                }
                else if (source == checkBoxAnalogDevice)
                {
                    m_deviceType = DeviceTypes.Analog;

                    checkBoxSerialDevice.Checked = false;
                    checkBoxAnalogDevice.Checked = true;
                    checkBox488Device.Checked = false;
                    checkBoxManualDevice.Checked = false;

                    DisablePage(tabPageSendSetupCommand);
                    DisablePage(tabPageSetupCommands);
                    DisablePage(tabPageNumberOfResponses);
                    DisablePage(tabPageSendCommand);
                    DisablePage(tabPageCommandSyntax);
                    DisablePage(tabPageResponseIdentification);
                    DisablePage(tabPageResponseNeedDelimiter);
                    DisablePage(tabPageResponseDelimiter);
                    DisablePage(tabPageNumberOfDataItems);
                    DisablePage(tabPageSerialDataItem);
                    DisablePage(tabPageResponseEOT);
                    DisablePage(tabPageGPIBSettings);
                    DisablePage(tabPageManualDataItem);
                    DisablePage(tabPageNumberOfManualDataItems);

                    EnablePage(tabPageNumberOfAnalogDataItems);
                    EnablePage(tabPageAnalogDataItem);
                    EnablePage(tabPagePortSettings);
                    EnablePage(tabPageConnect);
                    EnablePage(tabPageAccessRates);

                    textBoxDeviceName.Value = "";
                    m_commands.Clear();

                    // An analog device starts with one command that sends "read?" followed by CR
                    // LF, expects a CR LF terminated reply with comma-separated values, and is
                    // selected as the command being edited. Its port defaults match serial except
                    // for 57600 baud.
                    DeviceCommand command = new DeviceCommand();

                    command.EncodedCommands.Add("read?<CR><LF>");
                    command.EncodedDataEOT = "<CR><LF>";
                    command.EncodedDelimiter = ",";
                    m_commands.Add(command);
                    m_commandIndex = 0;
                    
                    baudComboBox.SelectedIndex = baudComboBox.Items.IndexOf("57600");
                    dataBitsComboBox.SelectedIndex = dataBitsComboBox.Items.IndexOf("8");
                    parityComboBox.SelectedIndex = parityComboBox.Items.IndexOf(Parity.None.ToString());
                    stopBitsComboBox.SelectedIndex = stopBitsComboBox.Items.IndexOf("1");
                    flowControlComboBox.SelectedIndex = flowControlComboBox.Items.IndexOf(Handshake.None.ToString());
                    checkBoxEnableRTS.Checked = false;
                    checkBoxEnableDTR.Checked = false;

                    pageUpdated = true;
                }
                else if (source == checkBox488Device)
                {
                    m_deviceType = DeviceTypes.GPIB;

                    checkBoxSerialDevice.Checked = false;
                    checkBoxAnalogDevice.Checked = false;
                    checkBox488Device.Checked = true;
                    checkBoxManualDevice.Checked = false;

                    // GPIB devices use the address page instead of port settings, so the port
                    // combos are left unchanged.
                    DisablePage(tabPagePortSettings);
                    DisablePage(tabPageNumberOfAnalogDataItems);
                    DisablePage(tabPageAnalogDataItem);
                    DisablePage(tabPageManualDataItem);
                    DisablePage(tabPageNumberOfManualDataItems);

                    EnablePage(tabPageSendSetupCommand);
                    EnablePage(tabPageNumberOfResponses);
                    EnablePage(tabPageSendCommand);
                    EnablePage(tabPageResponseNeedDelimiter);
                    EnablePage(tabPageNumberOfDataItems);
                    EnablePage(tabPageSerialDataItem);
                    EnablePage(tabPageResponseEOT);
                    EnablePage(tabPageGPIBSettings);
                    EnablePage(tabPageConnect);
                    EnablePage(tabPageAccessRates);

                    textBoxDeviceName.Value = "";
                    m_commands.Clear();
                    m_commands.Add(new DeviceCommand());
                    
                    pageUpdated = true;
                }
                else if (source == checkBoxManualDevice)
                {
                    m_deviceType = DeviceTypes.Manual;

                    checkBoxSerialDevice.Checked = false;
                    checkBoxAnalogDevice.Checked = false;
                    checkBox488Device.Checked = false;
                    checkBoxManualDevice.Checked = true;

                    DisablePage(tabPageSendSetupCommand);
                    DisablePage(tabPageSetupCommands);
                    DisablePage(tabPageNumberOfResponses);
                    DisablePage(tabPageSendCommand);
                    DisablePage(tabPageCommandSyntax);
                    DisablePage(tabPageResponseIdentification);
                    DisablePage(tabPageResponseNeedDelimiter);
                    DisablePage(tabPageResponseDelimiter);
                    DisablePage(tabPageNumberOfDataItems);
                    DisablePage(tabPageSerialDataItem);
                    DisablePage(tabPageResponseEOT);
                    DisablePage(tabPagePortSettings);
                    DisablePage(tabPageGPIBSettings);
                    DisablePage(tabPageNumberOfAnalogDataItems);
                    DisablePage(tabPageAnalogDataItem);
                    // Manual devices are not polled, so the access rates page is disabled along
                    // with every port and command page.
                    DisablePage(tabPageAccessRates);

                    EnablePage(tabPageManualDataItem);
                    EnablePage(tabPageNumberOfManualDataItems);
                    EnablePage(tabPageConnect);

                    textBoxDeviceName.Value = "";
                    m_commands.Clear();
                    m_commands.Add(new DeviceCommand());

                    pageUpdated = true;
                }

                if (!pageUpdated)
                    source.Checked = true;

                m_changing = false;
            }
        }

        /// <summary>
        /// Same guarded radio pattern for the yes/no setup command boxes. Yes enables the setup
        /// commands page. No disables it and, when m_commandIndex is in range, replaces that
        /// command's setup commands with an empty list.
        /// </summary>
        private void checkBoxSendSetupCommands_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_changing)
            {
                m_changing = true;

                CheckBox source = sender as CheckBox;
                bool pageUpdated = false;
                if (source == checkBoxSendSetupCommandYes)
                {
                    checkBoxSendSetupCommandYes.Checked = true;
                    checkBoxSendSetupCommandNo.Checked = false;
                    EnablePage(tabPageSetupCommands);
                    pageUpdated = true;
                }
                else if (source == checkBoxSendSetupCommandNo)
                {
                    checkBoxSendSetupCommandYes.Checked = false;
                    checkBoxSendSetupCommandNo.Checked = true;
                    DisablePage(tabPageSetupCommands);
                    if (m_commandIndex < m_commands.Count)
                        m_commands[m_commandIndex].EncodedSetupCommands = new List<string>();
                    pageUpdated = true;
                }
                                
                if (!pageUpdated)
                    source.Checked = true;

                m_changing = false;
            }
        }
    }
}
