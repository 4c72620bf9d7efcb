/*
 * Event handlers for the connection-properties wizard. They keep the per-command data in
 * m_commands in step with the wizard's controls, switch tab pages on and off through paired Yes/No
 * check boxes, check the data item syntax as it is typed, record the chosen data item type and
 * unit, and draw the response-syntax preview. State shared by all handlers: m_commands,
 * m_commandIndex, m_dataItemIndex, m_deviceId, m_dataItemSyntax, m_dataItemType and
 * m_dataItemUnit. The count handlers reset the command or data item index to 0, and most handlers
 * skip their update when m_commandIndex is past the end of m_commands. UpdateResponseSyntax has no
 * such guard and needs a valid current command.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1Input;

using DeviceInterfaceLibrary;
using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;

#endregion // Using Directives

namespace ControLog
{
	public partial class ConnectionPropertiesForm : WizardForm
	{
        /// <summary>
        /// Resizes m_commands to the requested response count. Growing appends new DeviceCommand
        /// objects. Shrinking removes commands from the end, so earlier commands keep their
        /// settings. For example, going from 3 to 1 removes index 2 and then index 1.
        /// </summary>
        private void responseCountNumericEdit_ValueChanged(
            object sender,
            EventArgs e )
        {
            int desiredCount = (int)responseCountNumericEdit.Value;
            int actualCount = m_commands.Count;

            if ( actualCount < desiredCount )
            {
                for ( int i = actualCount; i < desiredCount; i++ )
                    m_commands.Add( new DeviceCommand() );
            }
            else
            {
                // The loop walks downward from the last index, so each RemoveAt leaves the lower
                // indices it has yet to visit unchanged.
                for ( int i = actualCount-1; i >= desiredCount; i-- )
                    m_commands.RemoveAt( i );
            }

            // Editing returns to the first command after any resize. When the count is 0, index 0
            // is past the end, and the guarded handlers then skip their updates.
            m_commandIndex = 0;
            // The wizard always returns to the send-command choice after the response count
            // changes.
            checkBoxSendCommandYes.Checked = true;
        }

        /// <summary>
        /// The Yes and No boxes act as a radio pair, and a click always leaves the clicked box
        /// checked. Setting Checked inside the handler raises CheckedChanged again, and m_changing
        /// makes any such nested call do nothing.
        /// </summary>
        private void checkBoxSendCommand_CheckedChanged(
            object sender,
            EventArgs e )
        {
            if ( !m_changing )
            {
                m_changing = true;

                CheckBox currentCheckBox = sender as CheckBox;
                bool success = false;

                if ( currentCheckBox == checkBoxSendCommandYes )
                {
                    checkBoxSendCommandYes.Checked = true;
                    checkBoxSendCommandNo.Checked = false;
                    EnablePage( tabPageCommandSyntax );
                    DisablePage( tabPageResponseIdentification );
                    success = true;
                }
                else if ( currentCheckBox == checkBoxSendCommandNo )
                {
                    checkBoxSendCommandYes.Checked = false;
                    checkBoxSendCommandNo.Checked = true;
                    DisablePage( tabPageCommandSyntax );
                    // With No chosen, the response identification page is enabled only when there
                    // are two or more commands. With zero or one command, the page is disabled and
                    // the stored device id is cleared.
                    if ( m_commands.Count > 1 )
                        EnablePage( tabPageResponseIdentification );
                    else
                    {
                        DisablePage( tabPageResponseIdentification );
                        m_deviceId = "";
                    }
                    // Choosing not to send a command empties the current command's encoded command
                    // list. The guard skips this when there is no current command.
                    if ( m_commandIndex < m_commands.Count )
                        m_commands[m_commandIndex].EncodedCommands = new List<string>();
                    success = true;
                }

                // success stays false only when the sender is neither box of the pair, and that
                // sender is then forced back to checked.
                if ( !success )
                    currentCheckBox.Checked = true;

                m_changing = false;
            }
        }

        private void textBoxCommand_TextChanged(
            object sender,
            EventArgs e )
        {
            // Each line of the text box becomes one encoded command string, so three lines give a
            // list of three.
            if ( m_commandIndex < m_commands.Count )
                m_commands[m_commandIndex].EncodedCommands = new List<string>( textBoxCommand.Lines );

            // Non-empty command text clears m_deviceId. textBoxResponseId_TextChanged does the
            // reverse, so a command and a response id are not kept together.
            if ( textBoxCommand.Text != "" )
                m_deviceId = "";
        }

        private void textBoxResponseId_TextChanged(
            object sender,
            EventArgs e )
        {
            // The id typed here is copied into the Identifier of every token of the current
            // command. New tokens made by responseDataItemCountNumericEdit_ValueChanged receive
            // the same id.
            m_deviceId = textBoxResponseId.Text;
            if ( m_commands != null && m_commandIndex >= 0 && m_commandIndex < m_commands.Count )
            {
                foreach ( DeviceToken token in m_commands[m_commandIndex].Tokens )
                {
                    token.Identifier = m_deviceId;
                }

			    // A non-empty response id clears the current command's encoded commands, which
			    // mirrors textBoxCommand_TextChanged.
			    if ( m_deviceId != "" )
				    m_commands[m_commandIndex].EncodedCommands = new List<string>();
            }
        }

        /// <summary>
        /// Same radio-pair pattern as checkBoxSendCommand_CheckedChanged, guarded by the same
        /// m_changing flag. Choosing No also resets the current command's delimiter to an empty
        /// string.
        /// </summary>
        private void checkBoxNeedDelimiter_CheckedChanged(
            object sender,
            EventArgs e )
        {
            if ( !m_changing )
            {
                m_changing = true;

                CheckBox currentCheckBox = sender as CheckBox;
                bool success = false;

                if ( currentCheckBox == checkBoxNeedDelimiterYes )
                {
                    checkBoxNeedDelimiterYes.Checked = true;
                    checkBoxNeedDelimiterNo.Checked = false;
                    EnablePage( tabPageResponseDelimiter );
                    success = true;
                }
                else if ( currentCheckBox == checkBoxNeedDelimiterNo )
                {
                    checkBoxNeedDelimiterYes.Checked = false;
                    checkBoxNeedDelimiterNo.Checked = true;
                    if ( m_commandIndex < m_commands.Count )
                        m_commands[m_commandIndex].EncodedDelimiter = "";
                    DisablePage( tabPageResponseDelimiter );
                    success = true;
                }

                if ( !success )
                    currentCheckBox.Checked = true;

                m_changing = false;
            }
        }

        private void textBoxDelimiter_TextChanged(
            object sender,
            EventArgs e )
        {
            // The delimiter is stored as typed. UpdateResponseSyntax passes it through
            // LogTab.MakeHTMLFriendly before it is shown.
            if ( m_commandIndex < m_commands.Count )
                m_commands[m_commandIndex].EncodedDelimiter = textBoxDelimiter.Text;
        }

        /// <summary>
        /// Resizes the current command's token list to the data item count. Growth and shrinking
        /// work the same way as in the response count handler.
        /// </summary>
        private void responseDataItemCountNumericEdit_ValueChanged(
            object sender, EventArgs e )
        {
            if ( m_commandIndex < m_commands.Count )
            {
                int desiredCount = (int)responseDataItemCountNumericEdit.Value;
                int actualCount = m_commands[m_commandIndex].Tokens.Count;

                if ( actualCount < desiredCount )
                {
                    for ( int i = actualCount; i < desiredCount; i++ )
                    {
                        m_commands[m_commandIndex].Tokens.Add( new DeviceToken() );
                        // Each new token takes the current m_deviceId, so it matches the id
                        // already given to the existing tokens.
                        m_commands[m_commandIndex].Tokens[i].Identifier = m_deviceId;
                    }
                }
                else
                {
                    for ( int i = actualCount-1; i >= desiredCount; i-- )
                        m_commands[m_commandIndex].Tokens.RemoveAt( i );
                }

                // Selection returns to the first data item, and the channel list is rebuilt from
                // the resized tokens.
                m_dataItemIndex = 0;
                BuildChannelList();
            }
        }

        /// <summary>
        /// Analog variant of the token resize. EncodedSetupCommands is kept index-aligned with
        /// Tokens, so token i pairs with setup command i. Each added token gets an empty setup
        /// string, and both lists lose the same index when the count shrinks.
        /// </summary>
        private void analogSignalCountNumericEdit_ValueChanged(
            object sender, EventArgs e )
        {
            if ( m_commandIndex < m_commands.Count )
            {
                int desiredCount = (int)analogSignalCountNumericEdit.Value;
                int actualCount = m_commands[m_commandIndex].Tokens.Count;

                if ( actualCount < desiredCount )
                {
                    for ( int i = actualCount; i < desiredCount; i++ )
                    {
                        m_commands[m_commandIndex].Tokens.Add( new DeviceToken() );
                        m_commands[m_commandIndex].EncodedSetupCommands.Add( "" );
                    }
                }
                else
                {
                    for ( int i = actualCount-1; i >= desiredCount; i-- )
                    {
                        m_commands[m_commandIndex].Tokens.RemoveAt( i );
                        m_commands[m_commandIndex].EncodedSetupCommands.RemoveAt( i );
                    }
                }

                m_dataItemIndex = 0;
                BuildChannelList();
            }
        }

        /// <summary>
        /// Manual variant of the token resize. It sets no identifier, adds no setup commands and
        /// does not rebuild the channel list.
        /// </summary>
        private void manualDeviceCountNumericEdit_ValueChanged(
            object sender, EventArgs e )
        {
            if ( m_commandIndex < m_commands.Count )
            {
                int desiredCount = (int)manualDeviceCountNumericEdit.Value;
                int actualCount = m_commands[m_commandIndex].Tokens.Count;

                if ( actualCount < desiredCount )
                {
                    for ( int i = actualCount; i < desiredCount; i++ )
                        m_commands[m_commandIndex].Tokens.Add( new DeviceToken() );
                }
                else
                {
                    for ( int i = actualCount-1; i >= desiredCount; i-- )
                        m_commands[m_commandIndex].Tokens.RemoveAt( i );
                }

                m_dataItemIndex = 0;
            }
        }

        private void textBoxDataItemSyntax_TextChanged( object sender, EventArgs e )
        {
            // Three checks run in order, and only the first failing one is reported: characters
            // outside LEGAL_CHARACTERS, an 'X' inside the definition, then A and N together. An
            // accepted syntax picks flag mode or numeric mode.
            string textBoxContents = textBoxDataItemSyntax.Text;

            if ( textBoxContents != "" )
            {
                // The caret sits just after the character just typed. On rejection that one
                // character (or, for an illegal character, the first illegal one) is removed and
                // the caret is put back. Setting Text raises this handler again for the shortened
                // text.
                int currentPosition = textBoxDataItemSyntax.SelectionStart - 1;

                // Trimming the legal characters from both ends gives an empty string only when
                // every character is legal. Otherwise the result starts at the first illegal
                // character from the left.
                string trimmedString = textBoxContents.Trim( DeviceToken.LEGAL_CHARACTERS );
                textBoxContents = textBoxContents.TrimStart( DeviceToken.IGNORED_CHARACTERS );
                textBoxContents = textBoxContents.TrimEnd( DeviceToken.IGNORED_CHARACTERS );
                // Once IGNORED_CHARACTERS are stripped from both ends, any 'X' that is left lies
                // inside the definition, and the split then yields more than one piece.
                string[] outstring = textBoxContents.Split( 'X' );

                if ( trimmedString != "" )
                {
                    MessageBox.Show( "The syntax cannot contain characters other than those defined in the legend.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    // The first illegal character is found in the full text and removed, which may
                    // not be the character just typed.
                    currentPosition = textBoxDataItemSyntax.Text.IndexOf( trimmedString[0] );
                    textBoxDataItemSyntax.Text = textBoxDataItemSyntax.Text.Remove( currentPosition, 1 );
                    textBoxDataItemSyntax.SelectionStart = currentPosition;
                }
                else if ( outstring.GetLength( 0 ) > 1 )
                {
                    MessageBox.Show( "The syntax cannot contain combinations of characters in that order.  Ignored characters can only be at the start and or the end of the syntax definition", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    // Here the character before the caret is removed, whichever character caused
                    // the rejection.
                    textBoxDataItemSyntax.Text = textBoxDataItemSyntax.Text.Remove( currentPosition, 1 );
                    textBoxDataItemSyntax.SelectionStart = currentPosition;
                }
                else if ( textBoxContents.Contains( "A" ) && textBoxContents.Contains( "N" ) )
                {
                    MessageBox.Show( "The syntax cannot contain both a Flag and Numeric syntax definition.  If you require both, then create another data item to define them separately.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    textBoxDataItemSyntax.Text = textBoxDataItemSyntax.Text.Remove( currentPosition, 1 );
                    textBoxDataItemSyntax.SelectionStart = currentPosition;
                }
                else
                {
                    // A syntax containing A is a flag item. It shows the flag definitions grid,
                    // hides scaling, and fixes the unit type to "None".
                    if ( textBoxContents.Contains( "A" ) )
                    {
                        groupBoxFlagDefinitions.Visible = true;
                        groupBoxSerialScaling.Visible = false;
                        comboBoxSerialDataItemUnitType.SelectedIndex = comboBoxSerialDataItemUnitType.Items.IndexOf( "None" );
                        comboBoxSerialDataItemUnitType.Enabled = false;
                    }
                    else
                    {
                        groupBoxFlagDefinitions.Visible = false;
                        groupBoxSerialScaling.Visible = true;
                        comboBoxSerialDataItemUnitType.Enabled = true;
                    }
                    UpdateResponseSyntax();
                }
            }
            else
            {
                groupBoxFlagDefinitions.Visible = false;
                groupBoxSerialScaling.Visible = true;
                comboBoxSerialDataItemUnitType.Enabled = true;
            }

            // The field is stored after the checks, so after a rejection it holds the shortened
            // text. The nested call raised by setting Text has already stored the same value.
            m_dataItemSyntax = textBoxDataItemSyntax.Text;
            UpdateResponseSyntax();
        }

        /// <summary>
        /// Serial and analog type combos share this handler, and the sender decides which unit
        /// combo and which RH check box are updated. The unit list is rebuilt from the enum of the
        /// chosen quantity. The preselected unit is the system-wide unit for that quantity.
        /// </summary>
        private void comboBoxDataItemUnitType_SelectedIndexChanged(
            object sender, EventArgs e )
        {
            ComboBox typeComboBox = sender as ComboBox;
            ComboBox unitComboBox = ( typeComboBox == comboBoxSerialDataItemUnitType ) ? comboBoxSerialDataItemUnit : comboBoxAnalogDataItemUnit;

            unitComboBox.Items.Clear();
            unitComboBox.Visible = true;

            CheckBox calculateRH = ( typeComboBox == comboBoxSerialDataItemUnitType ) ? checkBoxSerialCalculateRH : checkBoxAnalogCalculateRH;
            // The RH check box is hidden for every type except Temperature. For Temperature it is
            // shown only when the generator is not a low-humidity generator.
            calculateRH.Visible = false;
            
            switch ( typeComboBox.Text )
            {
                case "Temperature":
                    m_dataItemType = DataItem.Type.Temperature;
                    foreach ( Temperature.Unit unit in Enum.GetValues( typeof( Temperature.Unit ) ) )
                        unitComboBox.Items.Add( Temperature.UnitToString( unit ) );
                    unitComboBox.SelectedIndex = unitComboBox.Items.IndexOf( Temperature.UnitToString( ControLogForm.SystemUnits.TemperatureUnit ) );
                    calculateRH.Visible = !ControLogForm.Generator.IsLowHumidityGenerator;
                    break;
                case "Pressure":
                    m_dataItemType = DataItem.Type.Pressure;
                    foreach ( Pressure.Unit unit in Enum.GetValues( typeof( Pressure.Unit ) ) )
                        unitComboBox.Items.Add( Pressure.UnitToString( unit ) );
                    unitComboBox.SelectedIndex = unitComboBox.Items.IndexOf( Pressure.UnitToString( ControLogForm.SystemUnits.PressureUnit ) );
                    break;
                case "Enthalpy":
                    m_dataItemType = DataItem.Type.Enthalpy;
                    foreach ( Enthalpy.Unit unit in Enum.GetValues( typeof( Enthalpy.Unit ) ) )
                        unitComboBox.Items.Add( Enthalpy.UnitToString( unit ) );
                    unitComboBox.SelectedIndex = unitComboBox.Items.IndexOf( Enthalpy.UnitToString( ControLogForm.SystemUnits.EnthalpyUnit ) );
                    break;
                case "Density":
                    m_dataItemType = DataItem.Type.Density;
                    foreach ( Density.Unit unit in Enum.GetValues( typeof( Density.Unit ) ) )
                        unitComboBox.Items.Add( Density.UnitToString( unit ) );
                    unitComboBox.SelectedIndex = unitComboBox.Items.IndexOf( Density.UnitToString( ControLogForm.SystemUnits.DensityUnit ) );
                    break;
                case "FlowRate":
                    m_dataItemType = DataItem.Type.FlowRate;
                    foreach ( FlowRate.Unit unit in Enum.GetValues( typeof( FlowRate.Unit ) ) )
                        unitComboBox.Items.Add( FlowRate.UnitToString( unit ) );
                    unitComboBox.SelectedIndex = unitComboBox.Items.IndexOf( FlowRate.UnitToString( ControLogForm.SystemUnits.FlowRateUnit ) );
                    break;
                // Any other type text, including an empty one, makes a plain Double item with no
                // unit and hides the unit combo.
                default:
                    unitComboBox.Visible = false;
                    m_dataItemType = DataItem.Type.Double;
                    m_dataItemUnit = "";
                    break;
            }
        }

        private void comboBoxDataItemUnit_SelectedIndexChanged(
            object sender, EventArgs e )
        {
            ComboBox currentComboBox = sender as ComboBox;
            // Depends on m_dataItemType having been set by the type handler first. The round trip
            // through StringToUnit and UnitToString turns the combo text into the standard unit
            // string.
            switch ( m_dataItemType )
            {
                case DataItem.Type.Temperature:
                    m_dataItemUnit = Temperature.UnitToString( Temperature.StringToUnit( currentComboBox.Text ) );
                    break;
                case DataItem.Type.Pressure:
                    m_dataItemUnit = Pressure.UnitToString( Pressure.StringToUnit( currentComboBox.Text ) );
                    break;
                case DataItem.Type.Enthalpy:
                    m_dataItemUnit = Enthalpy.UnitToString( Enthalpy.StringToUnit( currentComboBox.Text ) );
                    break;
                case DataItem.Type.Density:
                    m_dataItemUnit = Density.UnitToString( Density.StringToUnit( currentComboBox.Text ) );
                    break;
                case DataItem.Type.FlowRate:
                    m_dataItemUnit = FlowRate.UnitToString( FlowRate.StringToUnit( currentComboBox.Text ) );
                    break;
                default:
                    m_dataItemUnit = "";
                    break;
            }
        }

        /// <summary>
        /// Manual data items have no unit picker, so each type gets one fixed unit: C, kPa, J_g,
        /// g_l or l_m. Other text falls back to Double with no unit.
        /// </summary>
        private void comboBoxManualDataItemUnitType_SelectedIndexChanged(
            object sender, EventArgs e )
        {
            ComboBox currentComboBox = sender as ComboBox;
            switch ( currentComboBox.Text )
            {
                case "Temperature":
                    m_dataItemType = DataItem.Type.Temperature;
                    m_dataItemUnit = Temperature.UnitToString( Temperature.Unit.C );
                    break;
                case "Pressure":
                    m_dataItemType = DataItem.Type.Pressure;
                    m_dataItemUnit = Pressure.UnitToString( Pressure.Unit.kPa );
                    break;
                case "Enthalpy":
                    m_dataItemType = DataItem.Type.Enthalpy;
                    m_dataItemUnit = Enthalpy.UnitToString( Enthalpy.Unit.J_g );
                    break;
                case "Density":
                    m_dataItemType = DataItem.Type.Density;
                    m_dataItemUnit = Density.UnitToString( Density.Unit.g_l );
                    break;
                case "FlowRate":
                    m_dataItemType = DataItem.Type.FlowRate;
                    m_dataItemUnit = FlowRate.UnitToString( FlowRate.Unit.l_m );
                    break;
                default:
                    m_dataItemType = DataItem.Type.Double;
                    m_dataItemUnit = "";
                    break;
            }
        }

		private void textBoxEOT_TextChanged(
			object sender,
			EventArgs e )
		{
            // The end-of-transmission text is stored as typed on the current command, and nothing
            // is stored when there is no current command.
            if ( m_commandIndex < m_commands.Count )
			    m_commands[m_commandIndex].EncodedDataEOT = textBoxEOT.Text;
		}

        private void gridFlagDefinitionsTable_Validated(
            object sender,
            EventArgs e )
        {
            // Row 0 and the new-row placeholder are skipped. A data row with no description takes
            // its flag text; for example, a flag "E" with an empty description gets the
            // description "E".
            foreach ( C1.Win.C1FlexGrid.Row row in gridFlagDefinitionsTable.Rows )
            {
                if ( row.Index > 0 && !row.IsNew )
                {
                    if ( row[ "Description" ] == null )
                        row[ "Description" ] = row[ "Flag" ];
                }
            }
        }

        /// <summary>
        /// Same radio-pair pattern, guarded by m_changing. Yes enables the connection pages and No
        /// disables them.
        /// </summary>
        private void checkBoxSave_ConnectNowChanged( object sender, EventArgs e )
        {
            if ( !m_changing )
            {
                m_changing = true;

                CheckBox currentCheckBox = sender as CheckBox;
                bool success = false;

                if ( currentCheckBox == checkBoxConnectYes )
                {
                    checkBoxConnectYes.Checked = true;
                    checkBoxConnectNo.Checked = false;
                    
                    // The device name page is switched only when the wizard is on the LoadDevice
                    // path.
                    if ( m_page == Page.LoadDevice )
                        EnablePage( tabPageDeviceName );

                    // Analog and Serial devices use the port settings page and GPIB devices use
                    // the GPIB page. All three also switch the access rates page, and other device
                    // types switch only the device name page.
                    switch ( m_deviceType )
                    {
                        case DeviceTypes.Analog:
                        case DeviceTypes.Serial:
                            EnablePage( tabPagePortSettings );
                            EnablePage( tabPageAccessRates );
                            break;
                        case DeviceTypes.GPIB:
                            EnablePage( tabPageGPIBSettings );
                            EnablePage( tabPageAccessRates );
                            break;
                    }

                    success = true;
                }
                else if ( currentCheckBox == checkBoxConnectNo )
                {
                    checkBoxConnectYes.Checked = false;
                    checkBoxConnectNo.Checked = true;

                    if ( m_page == Page.LoadDevice )
                        DisablePage( tabPageDeviceName );

                    switch ( m_deviceType )
                    {
                        case DeviceTypes.Analog:
                        case DeviceTypes.Serial:
                            DisablePage( tabPagePortSettings );
                            DisablePage( tabPageAccessRates );
                            break;
                        case DeviceTypes.GPIB:
                            DisablePage( tabPageGPIBSettings );
                            DisablePage( tabPageAccessRates );
                            break;
                    }

                    success = true;
                }

                if ( !success )
                    currentCheckBox.Checked = true;

                m_changing = false;
            }
        }

		/// <summary>
		/// Radio pair for how the generator connects. The 488 choice enables GPIB settings and
		/// disables port settings, and the serial choice does the reverse.
		/// </summary>
		private void checkBoxGeneratorConnectionTypeChanged(
            object sender,
			EventArgs e )
		{
            if ( !m_changing )
            {
                m_changing = true;

                CheckBox currentCheckBox = sender as CheckBox;
                bool success = false;

                if ( currentCheckBox == checkBox488Generator )
                {
                    checkBox488Generator.Checked = true;
                    checkBoxSerialGenerator.Checked = false;
                    EnablePage( tabPageGPIBSettings );
                    DisablePage( tabPagePortSettings );
                    success = true;
                }
                else if ( currentCheckBox == checkBoxSerialGenerator )
                {
                    checkBox488Generator.Checked = false;
                    checkBoxSerialGenerator.Checked = true;
                    DisablePage( tabPageGPIBSettings );
                    EnablePage( tabPagePortSettings );
                    success = true;
                }
                
                if ( !success )
                    currentCheckBox.Checked = true;

                m_changing = false;
            }
		}

        private void buttonBrowse_Click( object sender, EventArgs e )
        {
            // A save dialog is used only to pick a path and writes nothing. OverwritePrompt is
            // off, so choosing an existing file raises no warning.
            SaveFileDialog OpenFileDialog = new SaveFileDialog();
            OpenFileDialog.Title = "Save " + m_deviceName + " Configuration";
            OpenFileDialog.Filter = "ControLog Device Configuration (*.device)|*.device";
            OpenFileDialog.FilterIndex = 1;
            OpenFileDialog.OverwritePrompt = false;
            OpenFileDialog.InitialDirectory = ControLogForm.DevicePath;
            // The current name, without its extension, is filled in only when FilePathIsValid
            // returns an empty string for it.
            if ( FilePathIsValid( textBoxFileName.Text ) == "" )
                OpenFileDialog.FileName = Path.GetFileNameWithoutExtension( textBoxFileName.Text );
            OpenFileDialog.RestoreDirectory = true;

            if ( OpenFileDialog.ShowDialog() == DialogResult.OK )
            {
                textBoxFileName.Value = OpenFileDialog.FileName;
                // The chosen folder is stored in ControLogForm.DevicePath, so the next browse
                // starts there.
                ControLogForm.DevicePath = Path.GetDirectoryName( OpenFileDialog.FileName );
            }
        }

        /// <summary>
        /// Builds the HTML preview of the current command's response. It shows the current token's
        /// identifier, then tokens before the selected data item, then the selected item's syntax
        /// in green, then the remaining tokens, with the delimiter between them. Afterwards the
        /// panel is scrolled so the selected item is in view.
        /// </summary>
        private void UpdateResponseSyntax()
        {
            string encodedDelimiter = LogTab.MakeHTMLFriendly( m_commands[m_commandIndex].EncodedDelimiter );

            string originalText = "";

            // The identifier comes from the token at m_dataItemIndex. It is left out when that
            // index is past the token list, for example when there are no tokens.
            if ( m_dataItemIndex < m_commands[m_commandIndex].Tokens.Count )
                originalText += m_commands[m_commandIndex].Tokens[m_dataItemIndex].Identifier;

            for ( int i = 0; i < m_dataItemIndex; i++ )
                originalText += m_commands[m_commandIndex].Tokens[i].Syntax + encodedDelimiter;

            // Widths are measured on the plain text before it is wrapped in span markup, so the
            // tags are not counted.
            double originalWidth = System.Windows.Forms.TextRenderer.MeasureText( originalText, new Font( "Arial Bold", 12 ) ).Width;

            originalText = "<span style='color:Black; font: bold 12pt Arial'>" + originalText + "</span>";

            // The green part uses m_dataItemSyntax, the text being edited, instead of the stored
            // syntax of the selected token.
            double dataItemWidth = System.Windows.Forms.TextRenderer.MeasureText( m_dataItemSyntax, new Font( "Arial Bold", 12 ) ).Width;

            string dataItemText = "<span style='color:Green; font: bold 12pt Arial'>" + m_dataItemSyntax + "</span>";

            string currentText = "";
            for ( int i = m_dataItemIndex + 1; i < m_commands[m_commandIndex].Tokens.Count; i++ )
                currentText += encodedDelimiter + m_commands[m_commandIndex].Tokens[i].Syntax;

            double remainingWidth = System.Windows.Forms.TextRenderer.MeasureText( currentText, new Font( "Arial Bold", 12 ) ).Width;

            currentText = "<span style='color:Black; font: bold 12pt Arial'>" + currentText + "</span>";

            responseSyntax.Text = originalText + dataItemText + currentText;

            double totalWidth = originalWidth + dataItemWidth + remainingWidth;

            // The scroll fraction is the width before the selected item divided by the total
            // width. For example, 100 px before, 50 px for the item and 50 px after give 0.5, so
            // the panel scrolls to half its maximum. A total width of 0 gives 0 and avoids a
            // division by zero.
            double fractionationPosition = totalWidth > 0 ? originalWidth / totalWidth : 0;

            int x = (int)( fractionationPosition * panelResponseSyntax.HorizontalScroll.Maximum );

            panelResponseSyntax.AutoScrollPosition = new Point( x, 0 );
        }
	}
}
