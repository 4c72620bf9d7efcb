/*
 * Drives a multi-page wizard that builds a device configuration, one tab at a time. Next and Back
 * first check the fields on the current tab. They then write those fields into the shared command
 * list m_commands, at the position given by m_commandIndex and m_dataItemIndex, and move to
 * another tab only while m_valid stays true. When a command has several data items, the same
 * data-item tab is reused: the index moves and m_valid is cleared so the tab stays put.
 * UpdateDataItemFields then reloads the controls from the model for the new position. Save turns
 * the collected state into a DeviceConfiguration, and the remaining handlers check integer entry,
 * clear grid cells and check that data item names are unique.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ControLog
{
	public partial class ConnectionPropertiesForm : WizardForm
	{
		/// <summary>
		/// Copies the model for the current command and data item into the controls of the tab
		/// group that matches m_deviceType. Next and Back both call it last, after they may have
		/// moved the indices, so the controls show the item the user is now on.
		/// </summary>
		private void UpdateDataItemFields()
		{
			if (SelectedTab == tabPagePortSettings)
			{
				// The COM port list is refreshed whenever the port settings tab is shown, before
				// the index guard, so this happens even when there are no commands yet.
				UpdateAvailableComPortList();
			}

			// With no command list or a command index out of range, nothing else is filled in.
			if (m_commands == null || m_commandIndex < 0 || m_commandIndex >= m_commands.Count)
			{
				return;
			}

			if (m_deviceType == DeviceInterfaceLibrary.DeviceTypes.Serial || m_deviceType == DeviceInterfaceLibrary.DeviceTypes.GPIB)
			{
				// Each stored setup command is written back followed by a newline, so "A" and "B"
				// become two lines. Next reads the textbox back line by line and drops empty
				// lines, so the trailing newline does not create an empty command.
				textBoxSetupCommand.Value = "";

				foreach (string setupCommand in m_commands[m_commandIndex].EncodedSetupCommands)
				{
					textBoxSetupCommand.Value += setupCommand + Environment.NewLine;
				}

				textBoxCommand.Value = m_commands[m_commandIndex].EncodedCommand;
				textBoxEOT.Value = m_commands[m_commandIndex].EncodedDataEOT;
				textBoxDelimiter.Value = m_commands[m_commandIndex].EncodedDelimiter;
				// The "delimiter needed" checkbox is derived from whether the stored delimiter is
				// empty, not stored on its own.
				checkBoxNeedDelimiterYes.Checked = (textBoxDelimiter.Text != "");
				responseDataItemCountNumericEdit.Value = m_commands[m_commandIndex].Tokens.Count ;

				// Data item fields are filled only when the index points at an existing token.
				// With zero tokens, only the command-level fields above are shown.
				if (m_dataItemIndex < m_commands[m_commandIndex].Tokens.Count)
				{
					textBoxResponseId.Value = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Identifier;
					textBoxSerialDataItem.Value = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Name;
					textBoxDataItemSyntax.Value = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Syntax;

					if (m_commands[m_commandIndex].Tokens[m_dataItemIndex].DataType == GeneratorInterfaceLibrary.DataItem.Type.Double)
					{
						// Double (no unit) items always show "None", and the unit combo is left unchanged.
						comboBoxSerialDataItemUnitType.SelectedIndex = comboBoxSerialDataItemUnitType.Items.IndexOf("None");
					}
					else
					{
						// The unit type combo is matched by the enum name from ToString. If no
						// item matches, IndexOf gives -1 and the combo's selection is cleared.
						string type = m_commands[m_commandIndex].Tokens[m_dataItemIndex].DataType.ToString();
						comboBoxSerialDataItemUnitType.SelectedIndex = comboBoxSerialDataItemUnitType.Items.IndexOf(type);
						comboBoxSerialDataItemUnit.SelectedIndex = comboBoxSerialDataItemUnit.Items.IndexOf(m_commands[m_commandIndex].Tokens[m_dataItemIndex].Unit);
					}

					checkBoxSerialCalculateRH.Checked = m_commands[m_commandIndex].Tokens[m_dataItemIndex].AlsoCalculateRelativeHumidity;

					// Keeps only row 0. The loops below treat row 0 as the header, because data
					// starts at row 1.
					gridFlagDefinitionsTable.Rows.Count = 1;

					// Each hardware flag maps to a numeric value. The description is then looked
					// up in UserDefinitions by that numeric value, not by the flag text.
					foreach (string flag in m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.HardwareDefinitions.Keys)
					{
						C1.Win.C1FlexGrid.Row newRow = gridFlagDefinitionsTable.Rows.Add();
						newRow["Flag"] = flag;

						double signal = (double)m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.HardwareDefinitions[flag];
						newRow["Numeric Value"] = signal;
						newRow["Description"] = (string)m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.UserDefinitions[signal];
					}

					// Rows are sorted ascending on the column range from Flag to Description, so
					// the flag text decides the order.
					gridFlagDefinitionsTable.Sort(C1.Win.C1FlexGrid.SortFlags.Ascending, gridFlagDefinitionsTable.Cols["Flag"].Index, gridFlagDefinitionsTable.Cols["Description"].Index);

					// Old scaling values are blanked in place rather than removed, so the grid
					// keeps its row count and rows past the new data stay empty.
					for (int i = 1; i < gridSerialScalingTable.Rows.Count; i++)
					{
						gridSerialScalingTable.Cols["Signal Value"][i] = null;
						gridSerialScalingTable.Cols["Data Value"][i] = null;
					}

					// Scaling pair i goes to grid row i+1, past the header. For example, X[0]=0
					// and Y[0]=100 fill row 1.
					for (int i = 0; i < m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.X.Count; i++)
					{
						gridSerialScalingTable.Cols["Signal Value"][i+1] = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.X[i];
						gridSerialScalingTable.Cols["Data Value"][i+1] = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.Y[i];
					}
				}
				// The response syntax display is refreshed for Serial and GPIB even when there is
				// no current data item.
				UpdateResponseSyntax();
			}
			else if (m_deviceType == DeviceInterfaceLibrary.DeviceTypes.Analog)
			{
				// For analog devices the count editor shows how many channels (tokens) the current
				// command has.
				analogSignalCountNumericEdit.Value = m_commands[m_commandIndex].Tokens.Count;

				if (m_dataItemIndex < m_commands[m_commandIndex].Tokens.Count)
				{
					if (m_commands[m_commandIndex].Tokens[m_dataItemIndex].DataType == GeneratorInterfaceLibrary.DataItem.Type.Double)
					{
						comboBoxAnalogDataItemUnitType.SelectedIndex = comboBoxAnalogDataItemUnitType.Items.IndexOf("None");
					}
					else
					{
						string type = m_commands[m_commandIndex].Tokens[m_dataItemIndex].DataType.ToString();
						comboBoxAnalogDataItemUnitType.SelectedIndex = comboBoxAnalogDataItemUnitType.Items.IndexOf(type);
						comboBoxAnalogDataItemUnit.SelectedIndex = comboBoxAnalogDataItemUnit.Items.IndexOf(m_commands[m_commandIndex].Tokens[m_dataItemIndex].Unit);
					}

					checkBoxAnalogCalculateRH.Checked = m_commands[m_commandIndex].Tokens[m_dataItemIndex].AlsoCalculateRelativeHumidity;

					// Analog devices hold one setup command per data item, at the same index. The
					// function and range are recovered by searching that command's text.
					if (m_dataItemIndex < m_commands[m_commandIndex].EncodedSetupCommands.Count)
					{
						// Starts from the first function. The first table entry whose setup string
						// appears in the stored command then wins, and the loop stops.
						comboBoxAnalogFunction.SelectedIndex = 0;

						foreach (string functionString in m_analogFunctionSetupTable.Keys)
						{
							if (m_commands[m_commandIndex].EncodedSetupCommands[m_dataItemIndex].Contains((string)m_analogFunctionSetupTable[functionString]))
							{
								comboBoxAnalogFunction.SelectedIndex = comboBoxAnalogFunction.Items.IndexOf(functionString);
								break;
							}
						}

						// The range list depends on the chosen function. The range picked is the
						// first one where function string plus range appears in the setup command.
						// If none match, the range selection is left as it was.
						string[] ranges = (string[])m_analogRangeSetupTable[comboBoxAnalogFunction.Text];

						int index = 0;
						foreach (string range in ranges)
						{
							string analogFunctionSetupString = (string)m_analogFunctionSetupTable[comboBoxAnalogFunction.Text] + range;
							if (m_commands[m_commandIndex].EncodedSetupCommands[m_dataItemIndex].Contains(analogFunctionSetupString))
							{
								comboBoxAnalogRange.SelectedIndex = index;
								break;
							}
							index++;
						}
					}

					textBoxAnalogDataItem.Value = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Name;

					// A Channel of -1 marks a token with no channel assigned, and the channel
					// combo is then left untouched.
					if (m_commands[m_commandIndex].Tokens[m_dataItemIndex].Channel != -1)
					{
						comboBoxAnalogChannel.SelectedIndex = comboBoxAnalogChannel.Items.IndexOf(m_commands[m_commandIndex].Tokens[m_dataItemIndex].Channel);
					}

					for (int i = 1; i < gridAnalogScalingTable.Rows.Count; i++)
					{
						gridAnalogScalingTable.Cols["Signal Value"][i] = null;
						gridAnalogScalingTable.Cols["Data Value"][i] = null;
					}

					for (int i = 0; i < m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.X.Count; i++)
					{
						gridAnalogScalingTable.Cols["Signal Value"][i + 1] = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.X[i];
						gridAnalogScalingTable.Cols["Data Value"][i + 1] = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Dictionary.Y[i];
					}
				}
			}
			else if (m_deviceType == DeviceInterfaceLibrary.DeviceTypes.Manual)
			{
				// Manual devices store only a name and a unit type per data item; there is no
				// scaling or setup.
				manualDeviceCountNumericEdit.Value = m_commands[m_commandIndex].Tokens.Count;

				if (m_dataItemIndex < m_commands[m_commandIndex].Tokens.Count)
				{
					textBoxManualDataItem.Value = m_commands[m_commandIndex].Tokens[m_dataItemIndex].Name;

					if (m_commands[m_commandIndex].Tokens[m_dataItemIndex].DataType == GeneratorInterfaceLibrary.DataItem.Type.Double)
					{
						comboBoxManualDataItemUnitType.SelectedIndex = comboBoxManualDataItemUnitType.Items.IndexOf("None");
					}
					else
					{
						string type = m_commands[m_commandIndex].Tokens[m_dataItemIndex].DataType.ToString();
						comboBoxManualDataItemUnitType.SelectedIndex = comboBoxManualDataItemUnitType.Items.IndexOf(type);
					}
				}
			}
		}

		/// <summary>
		/// Sets m_valid to true, then lets the check for the current tab clear it and show a
		/// message. Data-item and EOT tabs also clear it on purpose after moving an index, so the
		/// wizard stays on the tab for the next item. base.Next runs only when m_valid is still
		/// true, and the fields are always reloaded afterwards.
		/// </summary>
		protected override void Next()
		{
			m_valid = true;

			if (SelectedTab == tabPageConnectionType)
			{
				if (m_deviceType == DeviceInterfaceLibrary.DeviceTypes.Unknown)
				{
					m_valid = false;
					MessageBox.Show("Please select the type of connection the device uses", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (SelectedTab == tabPageDeviceName)
			{
				if (m_deviceName == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a name for this device", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// FileNameIsValid returns the offending characters, so any non-empty result
					// rejects the name.
					string invalidCharsString = FileNameIsValid(m_deviceName);
					if (invalidCharsString != "")
					{
						m_valid = false;
						MessageBox.Show("Please choose another device name.\n" + m_deviceName + " is an invalid device name.", "Invalid Device Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			else if (SelectedTab == tabPageSetupCommands)
			{
				if (textBoxSetupCommand.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a setup command for this device", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// Replaces the command's setup list with the textbox's non-empty lines, so
					// blank lines never become commands.
					m_commands[m_commandIndex].EncodedSetupCommands = new List<string>();
					foreach (string setupCommand in textBoxSetupCommand.Lines)
					{
						if (setupCommand != "")
						{
							m_commands[m_commandIndex].EncodedSetupCommands.Add(setupCommand);
						}
					}
				}
			}
			else if (SelectedTab == tabPageCommandSyntax || SelectedTab == tabPageResponseIdentification)
			{
				if (SelectedTab == tabPageCommandSyntax && textBoxCommand.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a command to send", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (SelectedTab == tabPageResponseIdentification && textBoxResponseId.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a response identification", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (SelectedTab == tabPageNumberOfDataItems || 
				SelectedTab == tabPageNumberOfAnalogDataItems ||
				SelectedTab == tabPageNumberOfManualDataItems)
			{
				// Adds up tokens across every command, not just the current one. For example,
				// three commands with 4 tokens each give 12, which is compared with
				// MAX_NUMBER_DATA_ITEMS.
				int count = 0;
				foreach (DeviceInterfaceLibrary.DeviceCommand command in m_commands)
				{
					count += command.Tokens.Count;
				}
				if (count > MAX_NUMBER_DATA_ITEMS)
				{
					m_valid = false;
					MessageBox.Show("There can only be a maximum total of " + MAX_NUMBER_DATA_ITEMS + " data items", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (SelectedTab == tabPageSerialDataItem)
			{
				if (textBoxSerialDataItem.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a name for data item", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (textBoxDataItemSyntax.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a data item syntax for this data item", "Invalid Syntax", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (textBoxDataItemSyntax.Text.Contains("X") && !textBoxDataItemSyntax.Text.Contains("N") && !textBoxDataItemSyntax.Text.Contains("A"))
				{
					// A syntax made only of "X" positions, such as "XXX", is rejected. Any "N" or
					// "A" makes it acceptable.
					m_valid = false;
					MessageBox.Show("Please enter a data item syntax that contains at least one flag or numeric character", "Invalid Syntax", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (!NameIsUnique(textBoxSerialDataItem.Text))
				{
					m_valid = false;
					MessageBox.Show("The selected name is already used by another data item.  Please enter a unique name for this data item", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				if (m_valid)
				{
					ProcessSerialSettings();

					// Stores the item, then, if the command has more tokens, steps to the next one
					// and cancels the tab change. With 3 tokens, indices 0 and 1 advance in place,
					// and only at index 2 does base.Next move on.
					if (m_dataItemIndex < m_commands[m_commandIndex].Tokens.Count - 1)
					{
						m_dataItemIndex++;
						m_valid = false;
					}
				}
			}
			else if (SelectedTab == tabPageResponseEOT)
			{
				if (textBoxEOT.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a non-blank EOT", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (m_commandIndex < m_commands.Count - 1)
				{
					// prepare for next command
					m_commandIndex++;
					// The next command starts at its first data item. The channel list is rebuilt
					// so its in-use marks match that command.
					m_dataItemIndex = 0;
					BuildChannelList();
					// The jump to the next command is made by setting SelectedTab directly.
					// Clearing m_valid stops base.Next from moving again, and the start tab
					// depends on whether a command is sent.
					m_valid = false;
					if (checkBoxSendCommandYes.Checked)
					{
						SelectedTab = tabPageCommandSyntax;
					}
					else
					{
						SelectedTab = tabPageResponseIdentification;
					}
				}
			}
			else if (SelectedTab == tabPageAnalogDataItem)
			{
				// The in-use tag is stripped before parsing. If parsing fails, TryParse sets
				// number to 0. The paired 4-wire channel is ten higher, so channel 3 pairs with
				// 13.
				string numberString = comboBoxAnalogChannel.Text.Replace(IN_USE_TAG, "");
				int number = 0;
				int.TryParse(numberString, out number);
				int fourWireChannel = number + 10;

				if (textBoxAnalogDataItem.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a name for this data item", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (comboBoxAnalogChannel.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please select a channel", "Invalid Channel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (comboBoxAnalogChannel.Text.Contains(IN_USE_TAG))
				{
					m_valid = false;
					MessageBox.Show("Please select a channel that is not in use", "Invalid Channel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (comboBoxAnalogFunction.Text.Contains("4 Wire") && ChannelInUse(fourWireChannel))
				{
					// A 4-wire function also needs its paired channel free, so the channel is
					// rejected if the pair is taken, even when the chosen channel itself is free.
					m_valid = false;
					MessageBox.Show("Please select another channel.  For 4-wire measurements, the instrument automatically pairs channel " + number + " with channel " + fourWireChannel + " to provide the source and sense connections, but channel " + fourWireChannel + " is in use", "Invalid Channel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (comboBoxAnalogFunction.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please select a function", "Invalid Function", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (comboBoxAnalogRange.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please select a range", "Invalid Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (!NameIsUnique(textBoxAnalogDataItem.Text))
				{
					m_valid = false;
					MessageBox.Show("The selected name is already used by another data item.  Please enter a unique name for this data item", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				if (m_valid)
				{
					ProcessAnalogSettings();

					if (m_dataItemIndex < m_commands[m_commandIndex].Tokens.Count - 1)
					{
						m_dataItemIndex++;
						// The channel list is rebuilt after storing the item, so the channel just
						// assigned shows as in use for the next data item.
						BuildChannelList();
						m_valid = false;
					}
				}
			}
			else if (SelectedTab == tabPageManualDataItem)
			{
				if (textBoxManualDataItem.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a name for data item", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (!NameIsUnique(textBoxManualDataItem.Text))
				{
					m_valid = false;
					MessageBox.Show("The selected name is already used by another data item.  Please enter a unique name for this data item", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				if (m_valid)
				{
					ProcessManualSettings();

					if (m_dataItemIndex < m_commands[m_commandIndex].Tokens.Count - 1)
					{
						m_dataItemIndex++;
						m_valid = false;
					}
				}
			}
			else if (SelectedTab == tabPageSave)
			{
				if (textBoxFileName.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please enter a file name to save this device configuration to", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// take care of bad path
					if (textBoxFileName.Text.Contains(".device") == false)
					{
						// The extension is added only when ".device" appears nowhere in the text.
						// So "cfg" becomes "cfg.device", while "cfg.device.bak" is left as it is.
						textBoxFileName.Text += ".device";
					}

					// A name with no backslash is treated as a bare file name and placed in
					// ControLogForm.DevicePath. If that folder does not exist, the user is warned
					// and the tab is kept.
					if (!textBoxFileName.Text.Contains("\\"))
					{
						if (!System.IO.Directory.Exists(ControLogForm.DevicePath))
						{
							MessageBox.Show("The current path is not avaliable or is invalid." + Environment.NewLine + "Please browse to the desired location to save this file.", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							m_valid = false;
						}
						else
						{
							textBoxFileName.Text = System.IO.Path.Combine(ControLogForm.DevicePath, textBoxFileName.Text);
						}
					}

					if (m_valid)
					{
						// Runs only if the folder step above succeeded. An invalid path clears the
						// textbox; an existing file needs the user to confirm, and answering No
						// keeps the wizard on this tab.
						string invalidCharsString = FilePathIsValid(textBoxFileName.Text);
						if (invalidCharsString != "")
						{
							m_valid = false;
							MessageBox.Show(invalidCharsString, "Invalid File Path", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							textBoxFileName.Text = "";
						}
						else if (System.IO.File.Exists(textBoxFileName.Text))
						{
							string temp = System.IO.Path.GetFileName(textBoxFileName.Text);
							DialogResult result = MessageBox.Show(temp + " already exists\nDo you want to replace it?", "Confirm Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
							m_valid = (result == DialogResult.Yes);
						}
					}
				}
			}
			else if (SelectedTab == tabPagePortSettings)
			{
				// The in-use tag is checked before the empty check, so a taken port gets the more
				// specific message.
				if (portComboBox.Text.Contains(IN_USE_TAG))
				{
					m_valid = false;
					MessageBox.Show("Please select a COM port that is not in use", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (portComboBox.Text == "")
				{
					m_valid = false;
					MessageBox.Show("Please select a COM port", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			
			if (m_valid)
			{
				base.Next();
			}

			// Runs whether or not the tab changed, so an in-place index change from above is shown
			// at once.
			UpdateDataItemFields();
		}

		/// <summary>
		/// Mirrors Next for the data-item tabs, but never blocks going back. The current item is
		/// stored only if it passes the same checks Next uses, and no message is shown when it
		/// fails. Within a data-item tab, the index steps back and the tab is kept until item 0 is
		/// reached.
		/// </summary>
		protected override void Back()
		{
			m_valid = true;

			if (SelectedTab == tabPageSerialDataItem)
			{
				bool validEntry = true;
				// save off data item settings
				if (textBoxSerialDataItem.Text == "")
				{
					validEntry = false;
				}
				else if (textBoxDataItemSyntax.Text == "")
				{
					validEntry = false;
				}
				else if (textBoxDataItemSyntax.Text.Contains("X") && !textBoxDataItemSyntax.Text.Contains("N") && !textBoxDataItemSyntax.Text.Contains("A"))
				{
					validEntry = false;
				}
				else if (!NameIsUnique(textBoxSerialDataItem.Text))
				{
					validEntry = false;
				}

				if (validEntry)
				{
					ProcessSerialSettings();
				}

				// m_valid is still true at this point, so whether the wizard steps back within the
				// tab depends only on the index being above 0.
				if (m_valid && m_dataItemIndex > 0)
				{
					m_dataItemIndex--;
					BuildChannelList();
					m_valid = false;
				}
			}
			else if (SelectedTab == tabPageAnalogDataItem)
			{
				string numberString = comboBoxAnalogChannel.Text.Replace(IN_USE_TAG, "");
				int number = 0;
				int.TryParse(numberString, out number);
				// The entry checks below match Next, including the 4-wire pairing check on channel
				// plus ten, but they only decide whether the item is stored.
				int fourWireChannel = number + 10;


				bool validEntry = true;
				// save off data item settings
				if (textBoxAnalogDataItem.Text == "")
				{
					validEntry = false;
				}
				else if (comboBoxAnalogChannel.Text == "")
				{
					validEntry = false;
				}
				else if (comboBoxAnalogChannel.Text.Contains(IN_USE_TAG))
				{
					validEntry = false;
				}else if (comboBoxAnalogFunction.Text.Contains("4 Wire") && ChannelInUse(fourWireChannel)) {
					validEntry = false;
				}
				else if (comboBoxAnalogFunction.Text == "")
				{
					validEntry = false;
				}
				else if (comboBoxAnalogRange.Text == "")
				{
					validEntry = false;
				}
				else if (!NameIsUnique(textBoxAnalogDataItem.Text))
				{
					validEntry = false;
				}


				if (validEntry)
				{
					ProcessAnalogSettings();
				}

				if (m_valid && m_dataItemIndex > 0)
				{
					m_dataItemIndex--;
					BuildChannelList();
					m_valid = false;
				}
			}
			else if (SelectedTab == tabPageManualDataItem)
			{
				bool validEntry = true;
				// save off data item settings
				if (textBoxManualDataItem.Text == "")
				{
					validEntry = false;
				}
				else if (!NameIsUnique(textBoxManualDataItem.Text))
				{
					validEntry = false;
				}

				if (validEntry)
				{
					ProcessManualSettings();
				}

				if (m_valid && m_dataItemIndex > 0)
				{
					m_dataItemIndex--;
					m_valid = false;
				}
			}
			else if (SelectedTab == tabPageCommandSyntax || SelectedTab == tabPageResponseIdentification)
			{
				// Going back from the first page of a later command returns to the previous
				// command's EOT tab, at its last data item. Clearing m_valid stops base.Back from
				// moving again.
				if (m_commandIndex > 0)
				{
					// prepare for previous command
					m_commandIndex--;
					// The index is set to the previous command's last token. If that command has
					// zero tokens, this gives -1.
					m_dataItemIndex = m_commands[m_commandIndex].Tokens.Count - 1;
					BuildChannelList();
					SelectedTab = tabPageResponseEOT;
					m_valid = false;
				}
			}

			if (m_valid)
			{
				base.Back();
			}

			UpdateDataItemFields();
		}

		private void Save()
		{
			// Shows a wait cursor while the configuration object is assembled and restores the
			// default cursor at the end.
			Cursor.Current = Cursors.WaitCursor;

			if (DeviceType == DeviceInterfaceLibrary.DeviceTypes.Analog)
			{
				foreach (DeviceInterfaceLibrary.DeviceCommand command in m_commands)
				{
					// Analog commands have their token list replaced by the sorted result of
					// DeviceToken.Sort before being stored.
					command.Tokens = DeviceInterfaceLibrary.DeviceToken.Sort(command.Tokens);
				}
			}

			DeviceInterfaceLibrary.DeviceConfiguration deviceConfiguration = new DeviceInterfaceLibrary.DeviceConfiguration(textBoxFileName.Text);
			deviceConfiguration.DeviceType = DeviceType;
			deviceConfiguration.DeviceName = m_deviceName;
			deviceConfiguration.Commands = m_commands;

			if (m_deviceType == DeviceInterfaceLibrary.DeviceTypes.Serial || m_deviceType == DeviceInterfaceLibrary.DeviceTypes.Analog)
			{
				// Serial and Analog devices both record a COM port. GPIB devices record a board
				// and addresses instead, and Manual devices record neither.
				deviceConfiguration.CommPort = SerialPort;
			}
			else if (m_deviceType == DeviceInterfaceLibrary.DeviceTypes.GPIB)
			{
				deviceConfiguration.Board_ID = (byte)boardIDNumericEdit.Value;
				deviceConfiguration.PrimaryAddress = (byte)primaryAddressNumericEdit.Value;

				byte secondaryAddress = 0;
				// The first secondary address entry means 0. Any other selection is converted to a
				// byte with Convert.ToByte.
				if (comboBoxSecondaryAddress.SelectedIndex != 0)
				{
					secondaryAddress = Convert.ToByte(comboBoxSecondaryAddress.SelectedItem);
				}

				deviceConfiguration.SecondaryAddress = secondaryAddress;
			}

			deviceConfiguration.AccessIntervalMilliSeconds = m_accessInterval.MilliSeconds;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Accepts only positive integers. Zero or a negative number throws a FormatException,
		/// which is caught here, as is the FormatException from Convert.ToInt32 for non-numeric
		/// text. For example, "0" resets the value and shows "Value must be greater than zero",
		/// while CanLoseFocus still lets the user leave the field.
		/// </summary>
		private void IntegerNumericEdit_Parsing(object sender, C1.Win.C1Input.ParseEventArgs e)
		{
			try
			{
				int tempInt = Convert.ToInt32(e.Text);

				if (tempInt > 0)
				{
					e.Value = tempInt;
				}
				else
				{
					throw new FormatException("Value must be greater than zero");
				}
			}
			catch (FormatException fe)
			{
				e.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
				e.ErrorInfo.CanLoseFocus = true;
				e.ErrorInfo.ErrorMessage = fe.Message;
				e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
				e.Succeeded = false;
			}
		}

		private void IntegerNumericEdit_Formatting(object sender, C1.Win.C1Input.FormatEventArgs e)
		{
			// Any value below 1 is shown as "1", so 0 and -5 both display as "1". The cast assumes
			// the editor holds a boxed int.
			int value = (int)e.Value;
			if (value < 1)
			{
				e.Text = "1";
				return;
			}
			
			e.Text = value.ToString();
		}

		/// <summary>
		/// The Delete key clears every selected cell. On three-column grids, rows left completely
		/// empty are then removed. The new-row template and row 0 are never removed, and the scan
		/// runs bottom-up so each removal does not shift rows not yet checked.
		/// </summary>
		private void GridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				C1.Win.C1FlexGrid.C1FlexGrid temp = sender as C1.Win.C1FlexGrid.C1FlexGrid;

				temp.SetData(temp.Selection, null);

				// find "orphaned" rows
				if (temp.Cols.Count == 3)
				{
					for (int rowNumber = temp.Rows.Count - 1; rowNumber >= 1; rowNumber--)
					{
						if (temp.Rows[rowNumber].IsNew == false && temp[rowNumber, 0] == null && temp[rowNumber, 1] == null && temp[rowNumber, 2] == null)
						{
							temp.RemoveItem(rowNumber);
						}
					}
				}
			}
		}

		/// <summary>
		/// Compares the name (case-sensitive) with every token in every command, skipping the token
		/// at the current command and data item position, so an item can be saved again under its
		/// own name. The break only leaves the inner loop, but a false result stays false.
		/// </summary>
		private bool NameIsUnique(string name)
		{
			bool unique = true;

			int commandIndexTemp = 0;
			foreach (DeviceInterfaceLibrary.DeviceCommand command in m_commands)
			{
				int dataItemIndexTemp = 0;
				foreach (DeviceInterfaceLibrary.DeviceToken token in command.Tokens)
				{
					if (token.Name == name)
					{
						if (commandIndexTemp != m_commandIndex || dataItemIndexTemp != m_dataItemIndex)
						{
							unique = false;
							break;
						}
					}
					dataItemIndexTemp++;
				}
				commandIndexTemp++;
			}

			return unique;
		}
	}
}
