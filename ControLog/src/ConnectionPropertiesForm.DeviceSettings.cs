/*
 * Turns the wizard's serial, analog or manual settings into a DeviceToken for the current command,
 * stored in the slot given by m_commandIndex and m_dataItemIndex. Grid rows are checked and copied
 * into a DataItemDictionary of status flags or calibration pairs. Any error shows a message and
 * sets m_valid to false, and tokens are built only while m_valid is true; nothing here sets it
 * back to true. The analog path also builds a setup command string and stores it at the same index
 * as its token. Helpers refresh the COM port list, format and parse numeric input cells, and check
 * file paths and names.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using C1.Win.C1Input;
using DeviceInterfaceLibrary;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    public partial class ConnectionPropertiesForm : WizardForm
    {
        //###################################################
        //#################  C O N T R O L S  ###############
        //###################################################

        private void ProcessSerialSettings()
        {
            // If flag definitions are hidden and scaling is disabled, this stays empty and the
            // token gets neither flags nor calibration.
            DataItemDictionary dictionary = new DataItemDictionary();

            try
            {
                //Process flag definitions if they are visable, otherwise process data scaling settings

                if (groupBoxFlagDefinitions.Visible)
                {
                    //Add Dictionary Items for Status Flags
                    foreach (C1.Win.C1FlexGrid.Row row in gridFlagDefinitionsTable.Rows)
                    {
                        // Row 0 is skipped, and so is the grid's blank new-entry row.
                        if (row.Index > 0 && !row.IsNew)
                        {
                            // A null cell casts to a null string and fails here too, so one blank
                            // flag aborts the whole loop.
                            if (string.IsNullOrEmpty((string) row["Flag"]))
                                throw new Exception("Invalid Flag Definition");

                            if (row["Numeric Value"] == null)
                                throw new Exception("Invalid Numeric Value Definition");

                            // Both casts need the cells to hold a string and a boxed double;
                            // anything else throws InvalidCastException, which the catch below
                            // reports like any other error.
                            dictionary.Add((string)row["Flag"], (double)row["Numeric Value"], (string)row["Description"]);
                        }
                    }
                }
                else if (groupBoxSerialScaling.Enabled)
                {
                    // Signal and data values are gathered separately, so a row with only one of
                    // them filled makes the two counts differ.
                    List<double> tmpRaw = new List<double>();
                    List<double> tmpCooked = new List<double>();

                    foreach (C1.Win.C1FlexGrid.Row row in gridSerialScalingTable.Rows)
                    {
                        if (row.Index > 0 && !row.IsNew)
                        {
                            if (row["Signal Value"] != null)
                                tmpRaw.Add((double)row["Signal Value"]);
                            if (row["Data Value"] != null)
                                tmpCooked.Add((double)row["Data Value"]);
                        }
                    }

                    //Add Scaling Configuration to Dictionary
                    if (tmpRaw.Count > 1 && tmpRaw.Count == tmpCooked.Count)
                    {
                        // Calibration is set only for two or more complete pairs. Three signal
                        // values with two data values throws. Empty columns on both sides leave
                        // the token unscaled and raise no error.
                        dictionary.Calibration.X = tmpRaw;
                        dictionary.Calibration.Y = tmpCooked;
                    }
                    else if (tmpRaw.Count > 0 || tmpCooked.Count > 0)
                        throw new Exception("Invalid Scaling Definition." + Environment.NewLine + "You must have either two or three Signal and Data Value pairs.");
                }

            }
            catch (Exception exception)
            {
                // Flags rows added before the failure stay in the dictionary, but clearing m_valid
                // means it is never used.
                m_valid = false;
                MessageBox.Show(exception.Message, "Invalid Definition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (m_valid)
            {
                //Create new serial device token with associated data parsing definitions

                int index = m_dataItemIndex;

                // RS-Serial response will be fixed width

                if (m_commands[m_commandIndex].Delimiter == "")
                {

                    // With no delimiter the fields are fixed width, so the offset is the device id
                    // length plus the syntax lengths of all earlier tokens. For example, id "01"
                    // and earlier syntaxes of 5 and 7 characters give 2+5+7 = 14. Every earlier
                    // token must already exist. With a delimiter, the offset stays the field
                    // number m_dataItemIndex.
                    index = m_deviceId.Length;

                    for (int i = 0; i < m_dataItemIndex; i++)
                    {
                        index += m_commands[m_commandIndex].Tokens[i].Syntax.Length;
                    }
                }

                // Replaces whatever token already held this slot.
                m_commands[m_commandIndex].Tokens[m_dataItemIndex] =
                    new DeviceToken(
                    m_commands[m_commandIndex],
                    index,
                    m_deviceId,
                    m_dataItemSyntax,
                    dictionary,
                    textBoxSerialDataItem.Text,
                    m_dataItemType,
                    m_dataItemUnit);


                // Set after construction because the constructor takes no relative humidity
                // argument.
                m_commands[m_commandIndex].Tokens[m_dataItemIndex].UserRequestToCalculateRelativeHumidity = checkBoxSerialCalculateRH.Checked;
            }
        }

        private void ProcessAnalogSettings()
        {
            DataItemDictionary dictionary = new DataItemDictionary();

            // Scaling is checked only while its group is enabled; if it is disabled the token is
            // built with an empty dictionary.
            if (groupBoxAnalogScaling.Enabled)
            {
                try
                {
                    List<double> tmpRaw = new List<double>();
                    List<double> tmpCooked = new List<double>();

                    foreach (C1.Win.C1FlexGrid.Row row in gridAnalogScalingTable.Rows)
                    {
                        if (row.Index > 0 && !row.IsNew)
                        {
                            if (row["Signal Value"] != null)
                                tmpRaw.Add((double)row["Signal Value"]);
                            if (row["Data Value"] != null)
                                tmpCooked.Add((double)row["Data Value"]);
                        }
                    }

                    //Add Scaling Configuration to Dictionary
                    if (tmpRaw.Count > 1 && tmpRaw.Count == tmpCooked.Count)
                    {
                        dictionary.Calibration.X = tmpRaw;
                        dictionary.Calibration.Y = tmpCooked;
                    }
                    else if (tmpRaw.Count > 0 || tmpCooked.Count > 0)
                        throw new Exception("Invalid Scaling Definition." + Environment.NewLine + "You must have either two or three Signal and Data Value pairs.");
                }
                catch (Exception exception)
                {
                    m_valid = false;
                    MessageBox.Show(exception.Message, "Invalid Definition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (m_valid)
            {

                int index = m_dataItemIndex;
                // The channel text may carry the in-use marker, which must be removed before it is
                // parsed and sent to the device.
                string channelComboBoxText = comboBoxAnalogChannel.Text.Replace(IN_USE_TAG, "");

                // Read-only Analog response will not be fixed width

                int tmpParseIndex = 0;

                // The result of TryParse is ignored, so a channel that is not numeric gives index
                // 0.
                Int32.TryParse(channelComboBoxText, out tmpParseIndex);        

                //Create new Analog device token with associated data parsing definitions

                m_commands[m_commandIndex].Tokens[m_dataItemIndex] =
                    new DeviceToken(
                    m_commands[m_commandIndex],
                    index,
                    tmpParseIndex,
                    dictionary,
                    textBoxAnalogDataItem.Text,
                    m_dataItemType,
                    m_dataItemUnit);

                m_commands[m_commandIndex].Tokens[m_dataItemIndex].UserRequestToCalculateRelativeHumidity = checkBoxAnalogCalculateRH.Checked;

                //Encode Analog device setup commands

                string channel = "(@" + channelComboBoxText + ")";
                // Both lookups use the function's display text as the key. The range combo must
                // have a selection, because its index reads rangeArray directly.
                string[] rangeArray = (string[])m_analogRangeSetupTable[comboBoxAnalogFunction.Text];
                // Assembled as function + range + "(@ch);" + config + optional unit + "(@ch)". For
                // channel 101 the channel string is "(@101)", and it appears twice.
                string setupCommand = (string)m_analogFunctionSetupTable[comboBoxAnalogFunction.Text] + rangeArray[comboBoxAnalogRange.SelectedIndex];
                setupCommand += channel + ";";
                setupCommand += (string)m_analogConfigSetupTable[comboBoxAnalogFunction.Text];

                //Only Temperature Channels require additional "temperature unit" parameter

                if (comboBoxAnalogFunction.Text.Contains("Temperature"))
                    setupCommand += comboBoxAnalogDataItemUnit.Text.Trim('°') + ",";

                // A temperature unit of "°C" adds "C," just before this second channel reference.
                setupCommand += channel;

                // The line end is added as the literal text "<CR><LF>", not as control characters.
                m_commands[m_commandIndex].EncodedSetupCommands[m_dataItemIndex] = setupCommand + "<CR><LF>";
            }
        }

        /// <summary>
        /// Ignores m_valid and replaces the slot every time, using offset 0, a fixed syntax and an
        /// empty dictionary.
        /// </summary>
        private void ProcessManualSettings()
        {
            m_commands[m_commandIndex].Tokens[m_dataItemIndex] =
                    new DeviceToken(
                    m_commands[m_commandIndex],
                    0,
                    "+NNNNNN.NNNNNN",
                    new DataItemDictionary(),
                    textBoxManualDataItem.Text,
                    m_dataItemType,
                    m_dataItemUnit);
        }
    
        
        /// <summary>
        /// The old selection index is kept so that it can be restored if it is still within the
        /// rebuilt list.
        /// </summary>
        private void UpdateAvailableComPortList()
        {
            int index = portComboBox.SelectedIndex;
            portComboBox.Items.Clear();
            
            foreach (string availableComPort in SerialPort.GetPortNames())
            {
                string item = availableComPort;

                //Check if the COM Port is already in use by another process
                if (PortInUse(availableComPort))
                    item = item + IN_USE_TAG;

                //Add the COM Port to the Combo Box
                portComboBox.Items.Add(item);
            }

            // If the list got shorter or nothing was selected, the first port is selected instead.
            if (portComboBox.Items.Count > 0)
                portComboBox.SelectedIndex = (index < 0 || index >= portComboBox.Items.Count) ? 0 : index;
            else
                MessageBox.Show(@"No communication ports were detected.  " + 
                                @"Please check all cables and connections", "No Comm Ports", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private bool PortInUse(string portName)
        {
            // Starts as true, so a port whose check throws is shown as in use, and the error is
            // written to the status log.
            bool portInUse = true;

            try
            {
                //Check if a port is in use by 
                //another process or is missing
                CheckComPort checkCom = new CheckComPort(portName);
                portInUse = checkCom.PortIsInUse;
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.Add(exception.Message);
            }

            return portInUse;
        }

        private void Format(object sender, FormatEventArgs e)
        { 
            try
            {
                // The value must be a boxed double; a NaN shows as a blank cell, and any other
                // type fails the cast and shows "Error".
                if (Double.IsNaN((double)e.Value))
                    e.Text = "";
                else
                    e.Text = e.Value.ToString();
            }
            catch (Exception exception)
            {
                e.ErrorMessage = exception.Message;
                e.Text = "Error";
                e.Succeeded = false;   
            }
        }

        private void Parse(object sender, ParseEventArgs e)
        {
            try
            {
                string sInput = e.Text;
                // A doubled minus sign is reduced to one, so "--5" parses as -5, while "---5"
                // becomes "--5" and still fails.
                sInput = sInput.Replace("--", "-");
                e.Value = Convert.ToDouble(sInput);
            }
            catch (Exception exception)
            {
                // On a failed parse the error value is kept and focus may leave the control, so
                // the user is not locked in the field.
                e.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.SetValueOnError;
                e.ErrorInfo.CanLoseFocus = true;
                e.ErrorInfo.ErrorMessage = exception.Message;
                e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
                e.Succeeded = false;
            }
        }

        private string FilePathIsValid(string filePath)
        {
            string errorString = "";

            try
            {
                // The result is discarded; the call only serves to throw on a path it cannot
                // handle, and that exception message is returned. An empty string means the path
                // passed.
                System.IO.Path.GetFullPath(filePath);
            }
            catch (Exception exception)
            {
                errorString = exception.Message; 
            }

            return errorString;
        }

        private string FileNameIsValid(string filePath)
        {
            string errorString = "";

            try
            {              
                string filename = filePath;
                // The invalid file name characters include directory separators, so a full path
                // fails this check and the input should be a bare file name.
                string badchars = new string(System.IO.Path.GetInvalidFileNameChars());

                foreach (char c in badchars)
                {
                    filename = filename.Replace(c.ToString(), "");
                }

                // Any difference after stripping means at least one invalid character was found.
                if (filename != filePath)
                {
                    errorString = "Invalid Characters";
                }
            }
            catch (Exception exception)
            {
                errorString = exception.Message;
            }

            return errorString;
        }



        //#####################################################################
        //#################  DISPOSE OF THE MEMORY HOG  #######################
        //#####################################################################
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
