namespace ControLog
{
    public partial class ConnectionPropertiesForm : WizardForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionPropertiesForm));
            this.propertiesDockingTab = new C1.Win.C1Command.C1DockingTab();
            this.tabPageConnectionType = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxConnectionType = new System.Windows.Forms.GroupBox();
            this.checkBoxManualDevice = new System.Windows.Forms.CheckBox();
            this.checkBoxSerialDevice = new System.Windows.Forms.CheckBox();
            this.checkBox488Device = new System.Windows.Forms.CheckBox();
            this.checkBoxAnalogDevice = new System.Windows.Forms.CheckBox();
            this.tabPageDeviceName = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxDeviceName = new System.Windows.Forms.GroupBox();
            this.textBoxDeviceName = new C1.Win.C1Input.C1TextBox();
            this.tabPageSendSetupCommand = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxNeedToSendSetupCommand = new System.Windows.Forms.GroupBox();
            this.labelNeedToSendSetupCommandInstructions = new System.Windows.Forms.Label();
            this.checkBoxSendSetupCommandNo = new System.Windows.Forms.CheckBox();
            this.checkBoxSendSetupCommandYes = new System.Windows.Forms.CheckBox();
            this.tabPageSetupCommands = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxSetupCommands = new System.Windows.Forms.GroupBox();
            this.groupBoxLegendSetupCommand = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSetupCommandInstructions = new System.Windows.Forms.Label();
            this.textBoxSetupCommand = new C1.Win.C1Input.C1TextBox();
            this.tabPageNumberOfResponses = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxNumberResponses = new System.Windows.Forms.GroupBox();
            this.labelNumberResponsesInstructions = new System.Windows.Forms.Label();
            this.responseCountNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.tabPageSendCommand = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxNeedToSendCommand = new System.Windows.Forms.GroupBox();
            this.labelNeedToSendCommandInstructions = new System.Windows.Forms.Label();
            this.checkBoxSendCommandNo = new System.Windows.Forms.CheckBox();
            this.checkBoxSendCommandYes = new System.Windows.Forms.CheckBox();
            this.tabPageCommandSyntax = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxCommandToSend = new System.Windows.Forms.GroupBox();
            this.groupBoxLegendCommand = new System.Windows.Forms.GroupBox();
            this.labelLegendCommand = new System.Windows.Forms.Label();
            this.labelCommandInstructions = new System.Windows.Forms.Label();
            this.textBoxCommand = new C1.Win.C1Input.C1TextBox();
            this.tabPageResponseIdentification = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxResponseIdentification = new System.Windows.Forms.GroupBox();
            this.labelResponseInstructions = new System.Windows.Forms.Label();
            this.textBoxResponseId = new C1.Win.C1Input.C1TextBox();
            this.tabPageResponseNeedDelimiter = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxNeedDelimiter = new System.Windows.Forms.GroupBox();
            this.labelNeedDelimiterInstructions = new System.Windows.Forms.Label();
            this.checkBoxNeedDelimiterNo = new System.Windows.Forms.CheckBox();
            this.checkBoxNeedDelimiterYes = new System.Windows.Forms.CheckBox();
            this.tabPageResponseDelimiter = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxDelimiter = new System.Windows.Forms.GroupBox();
            this.groupBoxLegendDelimiter = new System.Windows.Forms.GroupBox();
            this.labelLegendDelimiter = new System.Windows.Forms.Label();
            this.labelDelimiterInstructions = new System.Windows.Forms.Label();
            this.textBoxDelimiter = new C1.Win.C1Input.C1TextBox();
            this.tabPageNumberOfDataItems = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxNumberOfSerialDataItems = new System.Windows.Forms.GroupBox();
            this.labelNumberOfSerialDataItemsInstructions = new System.Windows.Forms.Label();
            this.responseDataItemCountNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.tabPageSerialDataItem = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxSerialScaling = new System.Windows.Forms.GroupBox();
            this.gridSerialScalingTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBoxFlagDefinitions = new System.Windows.Forms.GroupBox();
            this.gridFlagDefinitionsTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.checkBoxSerialCalculateRH = new System.Windows.Forms.CheckBox();
            this.groupBoxSerialDataItemUnit = new System.Windows.Forms.GroupBox();
            this.comboBoxSerialDataItemUnit = new System.Windows.Forms.ComboBox();
            this.comboBoxSerialDataItemUnitType = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panelResponseSyntax = new System.Windows.Forms.Panel();
            this.responseSyntax = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.groupBoxSerialItemName = new System.Windows.Forms.GroupBox();
            this.textBoxSerialDataItem = new C1.Win.C1Input.C1TextBox();
            this.labelSerialDataItemInstructions = new System.Windows.Forms.Label();
            this.groupBoxLegend = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxDataItemSyntax = new System.Windows.Forms.GroupBox();
            this.textBoxDataItemSyntax = new C1.Win.C1Input.C1TextBox();
            this.tabPageResponseEOT = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxEOT = new System.Windows.Forms.GroupBox();
            this.groupBoxLegendEOT = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelSerialEOTInstructions = new System.Windows.Forms.Label();
            this.textBoxEOT = new C1.Win.C1Input.C1TextBox();
            this.tabPageNumberOfAnalogDataItems = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxNumberOfAnalogDataItems = new System.Windows.Forms.GroupBox();
            this.labelNumberOfAnalogDataItemsInstructions = new System.Windows.Forms.Label();
            this.analogSignalCountNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.tabPageAnalogDataItem = new C1.Win.C1Command.C1DockingTabPage();
            this.checkBoxAnalogCalculateRH = new System.Windows.Forms.CheckBox();
            this.groupBoxAnalogUnit = new System.Windows.Forms.GroupBox();
            this.comboBoxAnalogDataItemUnit = new System.Windows.Forms.ComboBox();
            this.comboBoxAnalogDataItemUnitType = new System.Windows.Forms.ComboBox();
            this.groupBoxAnalogRange = new System.Windows.Forms.GroupBox();
            this.comboBoxAnalogRange = new System.Windows.Forms.ComboBox();
            this.groupBoxAnalogScaling = new System.Windows.Forms.GroupBox();
            this.gridAnalogScalingTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBoxAnalogFunction = new System.Windows.Forms.GroupBox();
            this.comboBoxAnalogFunction = new System.Windows.Forms.ComboBox();
            this.labelAnalogDataItemInstructions = new System.Windows.Forms.Label();
            this.groupBoxAnalogItemName = new System.Windows.Forms.GroupBox();
            this.textBoxAnalogDataItem = new C1.Win.C1Input.C1TextBox();
            this.groupBoxAnalogChannel = new System.Windows.Forms.GroupBox();
            this.comboBoxAnalogChannel = new System.Windows.Forms.ComboBox();
            this.tabPageNumberOfManualDataItems = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelNumberOfManualDataItemsInstructions = new System.Windows.Forms.Label();
            this.manualDeviceCountNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.tabPageManualDataItem = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxManualDataItemUnit = new System.Windows.Forms.GroupBox();
            this.comboBoxManualDataItemUnitType = new System.Windows.Forms.ComboBox();
            this.groupBoxManualItemName = new System.Windows.Forms.GroupBox();
            this.textBoxManualDataItem = new C1.Win.C1Input.C1TextBox();
            this.labelManualDataItemInstructions = new System.Windows.Forms.Label();
            this.tabPageSave = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxSave = new System.Windows.Forms.GroupBox();
            this.buttonBrowse = new C1.Win.C1Input.C1Button();
            this.labelSaveInstructions = new System.Windows.Forms.Label();
            this.textBoxFileName = new C1.Win.C1Input.C1TextBox();
            this.tabPageConnect = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxConnectNow = new System.Windows.Forms.GroupBox();
            this.labelConnectNowInstructions = new System.Windows.Forms.Label();
            this.checkBoxConnectNo = new System.Windows.Forms.CheckBox();
            this.checkBoxConnectYes = new System.Windows.Forms.CheckBox();
            this.tabPageGeneratorConnectionType = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxGeneratorConnectionType = new System.Windows.Forms.GroupBox();
            this.labelGeneratorConnectionTypeInstructions = new System.Windows.Forms.Label();
            this.checkBoxSerialGenerator = new System.Windows.Forms.CheckBox();
            this.checkBox488Generator = new System.Windows.Forms.CheckBox();
            this.tabPagePortSettings = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxSerialPort = new System.Windows.Forms.GroupBox();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.groupBoxSerialPortSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableDTR = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableRTS = new System.Windows.Forms.CheckBox();
            this.flowControlComboBox = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.stopBitsComboBox = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.labelFlowControl = new System.Windows.Forms.Label();
            this.parityComboBox = new System.Windows.Forms.ComboBox();
            this.labelDataBits = new System.Windows.Forms.Label();
            this.dataBitsComboBox = new System.Windows.Forms.ComboBox();
            this.baudComboBox = new System.Windows.Forms.ComboBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.tabPageGPIBSettings = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxGPIBSettings = new System.Windows.Forms.GroupBox();
            this.primaryAddressNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.boardIDNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.labelSecondaryAddress = new System.Windows.Forms.Label();
            this.comboBoxSecondaryAddress = new System.Windows.Forms.ComboBox();
            this.labelPrimaryAddress = new System.Windows.Forms.Label();
            this.labelBoardID = new System.Windows.Forms.Label();
            this.tabPageAccessRates = new C1.Win.C1Command.C1DockingTabPage();
            this.checkBoxShowInterfaceConsole = new System.Windows.Forms.CheckBox();
            this.groupBoxAccessRate = new System.Windows.Forms.GroupBox();
            this.labelAccessRateInstructions = new System.Windows.Forms.Label();
            this.accessRateNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.accessRateUnitComboBox = new System.Windows.Forms.ComboBox();
            this.tabPageDataStorageInterval = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxDataStorageRatePurge = new System.Windows.Forms.GroupBox();
            this.labelDataStorageIntervalPurge = new System.Windows.Forms.Label();
            this.dataRateNumericEditPurge = new C1.Win.C1Input.C1NumericEdit();
            this.dataRateUnitComboBoxPurge = new System.Windows.Forms.ComboBox();
            this.groupBoxDataStorageRate = new System.Windows.Forms.GroupBox();
            this.labelDataStorageInterval = new System.Windows.Forms.Label();
            this.dataRateNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.dataRateUnitComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).BeginInit();
            this.propertiesDockingTab.SuspendLayout();
            this.tabPageConnectionType.SuspendLayout();
            this.groupBoxConnectionType.SuspendLayout();
            this.tabPageDeviceName.SuspendLayout();
            this.groupBoxDeviceName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDeviceName)).BeginInit();
            this.tabPageSendSetupCommand.SuspendLayout();
            this.groupBoxNeedToSendSetupCommand.SuspendLayout();
            this.tabPageSetupCommands.SuspendLayout();
            this.groupBoxSetupCommands.SuspendLayout();
            this.groupBoxLegendSetupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSetupCommand)).BeginInit();
            this.tabPageNumberOfResponses.SuspendLayout();
            this.groupBoxNumberResponses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.responseCountNumericEdit)).BeginInit();
            this.tabPageSendCommand.SuspendLayout();
            this.groupBoxNeedToSendCommand.SuspendLayout();
            this.tabPageCommandSyntax.SuspendLayout();
            this.groupBoxCommandToSend.SuspendLayout();
            this.groupBoxLegendCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCommand)).BeginInit();
            this.tabPageResponseIdentification.SuspendLayout();
            this.groupBoxResponseIdentification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxResponseId)).BeginInit();
            this.tabPageResponseNeedDelimiter.SuspendLayout();
            this.groupBoxNeedDelimiter.SuspendLayout();
            this.tabPageResponseDelimiter.SuspendLayout();
            this.groupBoxDelimiter.SuspendLayout();
            this.groupBoxLegendDelimiter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDelimiter)).BeginInit();
            this.tabPageNumberOfDataItems.SuspendLayout();
            this.groupBoxNumberOfSerialDataItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.responseDataItemCountNumericEdit)).BeginInit();
            this.tabPageSerialDataItem.SuspendLayout();
            this.groupBoxSerialScaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSerialScalingTable)).BeginInit();
            this.groupBoxFlagDefinitions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFlagDefinitionsTable)).BeginInit();
            this.groupBoxSerialDataItemUnit.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panelResponseSyntax.SuspendLayout();
            this.groupBoxSerialItemName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSerialDataItem)).BeginInit();
            this.groupBoxLegend.SuspendLayout();
            this.groupBoxDataItemSyntax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDataItemSyntax)).BeginInit();
            this.tabPageResponseEOT.SuspendLayout();
            this.groupBoxEOT.SuspendLayout();
            this.groupBoxLegendEOT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEOT)).BeginInit();
            this.tabPageNumberOfAnalogDataItems.SuspendLayout();
            this.groupBoxNumberOfAnalogDataItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.analogSignalCountNumericEdit)).BeginInit();
            this.tabPageAnalogDataItem.SuspendLayout();
            this.groupBoxAnalogUnit.SuspendLayout();
            this.groupBoxAnalogRange.SuspendLayout();
            this.groupBoxAnalogScaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalogScalingTable)).BeginInit();
            this.groupBoxAnalogFunction.SuspendLayout();
            this.groupBoxAnalogItemName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAnalogDataItem)).BeginInit();
            this.groupBoxAnalogChannel.SuspendLayout();
            this.tabPageNumberOfManualDataItems.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manualDeviceCountNumericEdit)).BeginInit();
            this.tabPageManualDataItem.SuspendLayout();
            this.groupBoxManualDataItemUnit.SuspendLayout();
            this.groupBoxManualItemName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManualDataItem)).BeginInit();
            this.tabPageSave.SuspendLayout();
            this.groupBoxSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName)).BeginInit();
            this.tabPageConnect.SuspendLayout();
            this.groupBoxConnectNow.SuspendLayout();
            this.tabPageGeneratorConnectionType.SuspendLayout();
            this.groupBoxGeneratorConnectionType.SuspendLayout();
            this.tabPagePortSettings.SuspendLayout();
            this.groupBoxSerialPort.SuspendLayout();
            this.groupBoxSerialPortSettings.SuspendLayout();
            this.tabPageGPIBSettings.SuspendLayout();
            this.groupBoxGPIBSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.primaryAddressNumericEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardIDNumericEdit)).BeginInit();
            this.tabPageAccessRates.SuspendLayout();
            this.groupBoxAccessRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessRateNumericEdit)).BeginInit();
            this.tabPageDataStorageInterval.SuspendLayout();
            this.groupBoxDataStorageRatePurge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataRateNumericEditPurge)).BeginInit();
            this.groupBoxDataStorageRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataRateNumericEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // propertiesDockingTab
            // 
            this.propertiesDockingTab.Animate = false;
            this.propertiesDockingTab.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propertiesDockingTab.Controls.Add(this.tabPageConnectionType);
            this.propertiesDockingTab.Controls.Add(this.tabPageDeviceName);
            this.propertiesDockingTab.Controls.Add(this.tabPageSendSetupCommand);
            this.propertiesDockingTab.Controls.Add(this.tabPageSetupCommands);
            this.propertiesDockingTab.Controls.Add(this.tabPageNumberOfResponses);
            this.propertiesDockingTab.Controls.Add(this.tabPageSendCommand);
            this.propertiesDockingTab.Controls.Add(this.tabPageCommandSyntax);
            this.propertiesDockingTab.Controls.Add(this.tabPageResponseIdentification);
            this.propertiesDockingTab.Controls.Add(this.tabPageResponseNeedDelimiter);
            this.propertiesDockingTab.Controls.Add(this.tabPageResponseDelimiter);
            this.propertiesDockingTab.Controls.Add(this.tabPageNumberOfDataItems);
            this.propertiesDockingTab.Controls.Add(this.tabPageSerialDataItem);
            this.propertiesDockingTab.Controls.Add(this.tabPageResponseEOT);
            this.propertiesDockingTab.Controls.Add(this.tabPageNumberOfAnalogDataItems);
            this.propertiesDockingTab.Controls.Add(this.tabPageAnalogDataItem);
            this.propertiesDockingTab.Controls.Add(this.tabPageNumberOfManualDataItems);
            this.propertiesDockingTab.Controls.Add(this.tabPageManualDataItem);
            this.propertiesDockingTab.Controls.Add(this.tabPageSave);
            this.propertiesDockingTab.Controls.Add(this.tabPageConnect);
            this.propertiesDockingTab.Controls.Add(this.tabPageGeneratorConnectionType);
            this.propertiesDockingTab.Controls.Add(this.tabPagePortSettings);
            this.propertiesDockingTab.Controls.Add(this.tabPageGPIBSettings);
            this.propertiesDockingTab.Controls.Add(this.tabPageAccessRates);
            this.propertiesDockingTab.Controls.Add(this.tabPageDataStorageInterval);
            this.propertiesDockingTab.KeepClosedPages = false;
            this.propertiesDockingTab.Location = new System.Drawing.Point(0, 0);
            this.propertiesDockingTab.Name = "propertiesDockingTab";
            this.propertiesDockingTab.SelectedIndex = 6;
            this.propertiesDockingTab.ShowSingleTab = false;
            this.propertiesDockingTab.Size = new System.Drawing.Size(649, 283);
            this.propertiesDockingTab.TabIndex = 0;
            this.propertiesDockingTab.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.Stretch;
            this.propertiesDockingTab.TabsSpacing = 5;
            this.propertiesDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.propertiesDockingTab.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Silver;
            this.propertiesDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Silver;
            // 
            // tabPageConnectionType
            // 
            this.tabPageConnectionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageConnectionType.Controls.Add(this.groupBoxConnectionType);
            this.tabPageConnectionType.Location = new System.Drawing.Point(0, 24);
            this.tabPageConnectionType.Name = "tabPageConnectionType";
            this.tabPageConnectionType.Size = new System.Drawing.Size(649, 256);
            this.tabPageConnectionType.TabIndex = 0;
            this.tabPageConnectionType.Text = "Connection Type";
            // 
            // groupBoxConnectionType
            // 
            this.groupBoxConnectionType.Controls.Add(this.checkBoxManualDevice);
            this.groupBoxConnectionType.Controls.Add(this.checkBoxSerialDevice);
            this.groupBoxConnectionType.Controls.Add(this.checkBox488Device);
            this.groupBoxConnectionType.Controls.Add(this.checkBoxAnalogDevice);
            this.groupBoxConnectionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxConnectionType.ForeColor = System.Drawing.Color.Black;
            this.groupBoxConnectionType.Location = new System.Drawing.Point(147, 20);
            this.groupBoxConnectionType.Name = "groupBoxConnectionType";
            this.groupBoxConnectionType.Size = new System.Drawing.Size(355, 216);
            this.groupBoxConnectionType.TabIndex = 6;
            this.groupBoxConnectionType.TabStop = false;
            this.groupBoxConnectionType.Text = "Select the type of connection the device uses";
            // 
            // checkBoxManualDevice
            // 
            this.checkBoxManualDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkBoxManualDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxManualDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxManualDevice.Location = new System.Drawing.Point(22, 160);
            this.checkBoxManualDevice.Name = "checkBoxManualDevice";
            this.checkBoxManualDevice.Size = new System.Drawing.Size(309, 36);
            this.checkBoxManualDevice.TabIndex = 5;
            this.checkBoxManualDevice.Text = "Manual (user enters data points manually)";
            this.checkBoxManualDevice.UseVisualStyleBackColor = true;
            this.checkBoxManualDevice.CheckedChanged += new System.EventHandler(this.checkBoxDeviceType_CheckedChanged);
            // 
            // checkBoxSerialDevice
            // 
            this.checkBoxSerialDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkBoxSerialDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSerialDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSerialDevice.Location = new System.Drawing.Point(22, 34);
            this.checkBoxSerialDevice.Name = "checkBoxSerialDevice";
            this.checkBoxSerialDevice.Size = new System.Drawing.Size(309, 36);
            this.checkBoxSerialDevice.TabIndex = 1;
            this.checkBoxSerialDevice.Text = "Serial (using RS-232/485 interface)";
            this.checkBoxSerialDevice.UseVisualStyleBackColor = true;
            this.checkBoxSerialDevice.CheckedChanged += new System.EventHandler(this.checkBoxDeviceType_CheckedChanged);
            // 
            // checkBox488Device
            // 
            this.checkBox488Device.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkBox488Device.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox488Device.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox488Device.Location = new System.Drawing.Point(22, 118);
            this.checkBox488Device.Name = "checkBox488Device";
            this.checkBox488Device.Size = new System.Drawing.Size(309, 36);
            this.checkBox488Device.TabIndex = 4;
            this.checkBox488Device.Text = "General Purpose Interface Bus (using IEEE 488.2 interface)";
            this.checkBox488Device.UseVisualStyleBackColor = true;
            this.checkBox488Device.CheckedChanged += new System.EventHandler(this.checkBoxDeviceType_CheckedChanged);
            // 
            // checkBoxAnalogDevice
            // 
            this.checkBoxAnalogDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkBoxAnalogDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAnalogDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAnalogDevice.Location = new System.Drawing.Point(22, 76);
            this.checkBoxAnalogDevice.Name = "checkBoxAnalogDevice";
            this.checkBoxAnalogDevice.Size = new System.Drawing.Size(309, 36);
            this.checkBoxAnalogDevice.TabIndex = 3;
            this.checkBoxAnalogDevice.Text = "Analog (using data acquisition unit)\r\n";
            this.checkBoxAnalogDevice.UseVisualStyleBackColor = true;
            this.checkBoxAnalogDevice.CheckedChanged += new System.EventHandler(this.checkBoxDeviceType_CheckedChanged);
            // 
            // tabPageDeviceName
            // 
            this.tabPageDeviceName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageDeviceName.Controls.Add(this.groupBoxDeviceName);
            this.tabPageDeviceName.Location = new System.Drawing.Point(0, 24);
            this.tabPageDeviceName.Name = "tabPageDeviceName";
            this.tabPageDeviceName.Size = new System.Drawing.Size(649, 256);
            this.tabPageDeviceName.TabIndex = 13;
            this.tabPageDeviceName.Text = "Device Name";
            // 
            // groupBoxDeviceName
            // 
            this.groupBoxDeviceName.Controls.Add(this.textBoxDeviceName);
            this.groupBoxDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDeviceName.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDeviceName.Location = new System.Drawing.Point(202, 69);
            this.groupBoxDeviceName.Name = "groupBoxDeviceName";
            this.groupBoxDeviceName.Size = new System.Drawing.Size(245, 118);
            this.groupBoxDeviceName.TabIndex = 8;
            this.groupBoxDeviceName.TabStop = false;
            this.groupBoxDeviceName.Text = "Enter a name for the device";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.BackColor = System.Drawing.Color.White;
            this.textBoxDeviceName.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxDeviceName.Location = new System.Drawing.Point(14, 49);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(217, 21);
            this.textBoxDeviceName.TabIndex = 7;
            this.textBoxDeviceName.Tag = null;
            this.textBoxDeviceName.Value = "Device";
            this.textBoxDeviceName.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBoxDeviceName.TextChanged += new System.EventHandler(this.textBoxDeviceName_TextChanged);
            // 
            // tabPageSendSetupCommand
            // 
            this.tabPageSendSetupCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageSendSetupCommand.Controls.Add(this.groupBoxNeedToSendSetupCommand);
            this.tabPageSendSetupCommand.Location = new System.Drawing.Point(0, 24);
            this.tabPageSendSetupCommand.Name = "tabPageSendSetupCommand";
            this.tabPageSendSetupCommand.Size = new System.Drawing.Size(649, 256);
            this.tabPageSendSetupCommand.TabIndex = 19;
            this.tabPageSendSetupCommand.Text = "Send Setup Command?";
            // 
            // groupBoxNeedToSendSetupCommand
            // 
            this.groupBoxNeedToSendSetupCommand.Controls.Add(this.labelNeedToSendSetupCommandInstructions);
            this.groupBoxNeedToSendSetupCommand.Controls.Add(this.checkBoxSendSetupCommandNo);
            this.groupBoxNeedToSendSetupCommand.Controls.Add(this.checkBoxSendSetupCommandYes);
            this.groupBoxNeedToSendSetupCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNeedToSendSetupCommand.ForeColor = System.Drawing.Color.Black;
            this.groupBoxNeedToSendSetupCommand.Location = new System.Drawing.Point(29, 20);
            this.groupBoxNeedToSendSetupCommand.Name = "groupBoxNeedToSendSetupCommand";
            this.groupBoxNeedToSendSetupCommand.Size = new System.Drawing.Size(590, 216);
            this.groupBoxNeedToSendSetupCommand.TabIndex = 14;
            this.groupBoxNeedToSendSetupCommand.TabStop = false;
            this.groupBoxNeedToSendSetupCommand.Text = "Do you need to send a setup command or commands to configure this device?";
            // 
            // labelNeedToSendSetupCommandInstructions
            // 
            this.labelNeedToSendSetupCommandInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNeedToSendSetupCommandInstructions.Location = new System.Drawing.Point(35, 106);
            this.labelNeedToSendSetupCommandInstructions.Name = "labelNeedToSendSetupCommandInstructions";
            this.labelNeedToSendSetupCommandInstructions.Size = new System.Drawing.Size(520, 97);
            this.labelNeedToSendSetupCommandInstructions.TabIndex = 20;
            this.labelNeedToSendSetupCommandInstructions.Text = resources.GetString("labelNeedToSendSetupCommandInstructions.Text");
            // 
            // checkBoxSendSetupCommandNo
            // 
            this.checkBoxSendSetupCommandNo.AutoSize = true;
            this.checkBoxSendSetupCommandNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSendSetupCommandNo.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSendSetupCommandNo.Location = new System.Drawing.Point(268, 65);
            this.checkBoxSendSetupCommandNo.Name = "checkBoxSendSetupCommandNo";
            this.checkBoxSendSetupCommandNo.Size = new System.Drawing.Size(47, 21);
            this.checkBoxSendSetupCommandNo.TabIndex = 12;
            this.checkBoxSendSetupCommandNo.Text = "No";
            this.checkBoxSendSetupCommandNo.UseVisualStyleBackColor = true;
            this.checkBoxSendSetupCommandNo.CheckedChanged += new System.EventHandler(this.checkBoxSendSetupCommands_CheckedChanged);
            // 
            // checkBoxSendSetupCommandYes
            // 
            this.checkBoxSendSetupCommandYes.AutoSize = true;
            this.checkBoxSendSetupCommandYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSendSetupCommandYes.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSendSetupCommandYes.Location = new System.Drawing.Point(268, 38);
            this.checkBoxSendSetupCommandYes.Name = "checkBoxSendSetupCommandYes";
            this.checkBoxSendSetupCommandYes.Size = new System.Drawing.Size(54, 21);
            this.checkBoxSendSetupCommandYes.TabIndex = 11;
            this.checkBoxSendSetupCommandYes.Text = "Yes";
            this.checkBoxSendSetupCommandYes.UseVisualStyleBackColor = true;
            this.checkBoxSendSetupCommandYes.CheckedChanged += new System.EventHandler(this.checkBoxSendSetupCommands_CheckedChanged);
            // 
            // tabPageSetupCommands
            // 
            this.tabPageSetupCommands.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageSetupCommands.Controls.Add(this.groupBoxSetupCommands);
            this.tabPageSetupCommands.Location = new System.Drawing.Point(0, 24);
            this.tabPageSetupCommands.Name = "tabPageSetupCommands";
            this.tabPageSetupCommands.Size = new System.Drawing.Size(649, 256);
            this.tabPageSetupCommands.TabIndex = 18;
            this.tabPageSetupCommands.Text = "Setup Commands";
            // 
            // groupBoxSetupCommands
            // 
            this.groupBoxSetupCommands.Controls.Add(this.groupBoxLegendSetupCommand);
            this.groupBoxSetupCommands.Controls.Add(this.labelSetupCommandInstructions);
            this.groupBoxSetupCommands.Controls.Add(this.textBoxSetupCommand);
            this.groupBoxSetupCommands.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSetupCommands.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSetupCommands.Location = new System.Drawing.Point(12, 20);
            this.groupBoxSetupCommands.Name = "groupBoxSetupCommands";
            this.groupBoxSetupCommands.Size = new System.Drawing.Size(625, 216);
            this.groupBoxSetupCommands.TabIndex = 1;
            this.groupBoxSetupCommands.TabStop = false;
            this.groupBoxSetupCommands.Text = "Setup Command or Commands to send";
            // 
            // groupBoxLegendSetupCommand
            // 
            this.groupBoxLegendSetupCommand.Controls.Add(this.label1);
            this.groupBoxLegendSetupCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLegendSetupCommand.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLegendSetupCommand.Location = new System.Drawing.Point(399, 79);
            this.groupBoxLegendSetupCommand.Name = "groupBoxLegendSetupCommand";
            this.groupBoxLegendSetupCommand.Size = new System.Drawing.Size(207, 124);
            this.groupBoxLegendSetupCommand.TabIndex = 1;
            this.groupBoxLegendSetupCommand.TabStop = false;
            this.groupBoxLegendSetupCommand.Text = "Legend";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 85);
            this.label1.TabIndex = 12;
            this.label1.Text = "<CR> = Carriage Return\r\n\r\n<LF> = Line Feed\r\n\r\n<T>  = Tab";
            // 
            // labelSetupCommandInstructions
            // 
            this.labelSetupCommandInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupCommandInstructions.Location = new System.Drawing.Point(15, 89);
            this.labelSetupCommandInstructions.Name = "labelSetupCommandInstructions";
            this.labelSetupCommandInstructions.Size = new System.Drawing.Size(375, 114);
            this.labelSetupCommandInstructions.TabIndex = 20;
            this.labelSetupCommandInstructions.Text = resources.GetString("labelSetupCommandInstructions.Text");
            // 
            // textBoxSetupCommand
            // 
            this.textBoxSetupCommand.AcceptsReturn = true;
            this.textBoxSetupCommand.BackColor = System.Drawing.Color.White;
            this.textBoxSetupCommand.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxSetupCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSetupCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxSetupCommand.Location = new System.Drawing.Point(18, 22);
            this.textBoxSetupCommand.Multiline = true;
            this.textBoxSetupCommand.Name = "textBoxSetupCommand";
            this.textBoxSetupCommand.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxSetupCommand.Size = new System.Drawing.Size(588, 51);
            this.textBoxSetupCommand.TabIndex = 0;
            this.textBoxSetupCommand.TabStop = false;
            this.textBoxSetupCommand.Tag = null;
            this.textBoxSetupCommand.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // tabPageNumberOfResponses
            // 
            this.tabPageNumberOfResponses.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageNumberOfResponses.Controls.Add(this.groupBoxNumberResponses);
            this.tabPageNumberOfResponses.Location = new System.Drawing.Point(0, 24);
            this.tabPageNumberOfResponses.Name = "tabPageNumberOfResponses";
            this.tabPageNumberOfResponses.Size = new System.Drawing.Size(649, 256);
            this.tabPageNumberOfResponses.TabIndex = 15;
            this.tabPageNumberOfResponses.Text = "Number of Responses?";
            // 
            // groupBoxNumberResponses
            // 
            this.groupBoxNumberResponses.Controls.Add(this.labelNumberResponsesInstructions);
            this.groupBoxNumberResponses.Controls.Add(this.responseCountNumericEdit);
            this.groupBoxNumberResponses.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNumberResponses.ForeColor = System.Drawing.Color.Black;
            this.groupBoxNumberResponses.Location = new System.Drawing.Point(138, 20);
            this.groupBoxNumberResponses.Name = "groupBoxNumberResponses";
            this.groupBoxNumberResponses.Size = new System.Drawing.Size(367, 216);
            this.groupBoxNumberResponses.TabIndex = 8;
            this.groupBoxNumberResponses.TabStop = false;
            this.groupBoxNumberResponses.Text = "How many responses do you expect to receive?";
            // 
            // labelNumberResponsesInstructions
            // 
            this.labelNumberResponsesInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberResponsesInstructions.Location = new System.Drawing.Point(16, 83);
            this.labelNumberResponsesInstructions.Name = "labelNumberResponsesInstructions";
            this.labelNumberResponsesInstructions.Size = new System.Drawing.Size(334, 119);
            this.labelNumberResponsesInstructions.TabIndex = 20;
            this.labelNumberResponsesInstructions.Text = resources.GetString("labelNumberResponsesInstructions.Text");
            // 
            // responseCountNumericEdit
            // 
            this.responseCountNumericEdit.BackColor = System.Drawing.Color.White;
            this.responseCountNumericEdit.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.responseCountNumericEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // responseCountNumericEdit.Calculator
            // 
            this.responseCountNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.responseCountNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.responseCountNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.responseCountNumericEdit.DataType = typeof(int);
            this.responseCountNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.responseCountNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.responseCountNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.responseCountNumericEdit.Location = new System.Drawing.Point(151, 43);
            this.responseCountNumericEdit.Name = "responseCountNumericEdit";
            this.responseCountNumericEdit.Size = new System.Drawing.Size(65, 21);
            this.responseCountNumericEdit.TabIndex = 7;
            this.responseCountNumericEdit.Tag = null;
            this.responseCountNumericEdit.Value = 0;
            this.responseCountNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.responseCountNumericEdit.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.responseCountNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.IntegerNumericEdit_Formatting);
            this.responseCountNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.IntegerNumericEdit_Parsing);
            this.responseCountNumericEdit.ValueChanged += new System.EventHandler(this.responseCountNumericEdit_ValueChanged);
            // 
            // tabPageSendCommand
            // 
            this.tabPageSendCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageSendCommand.Controls.Add(this.groupBoxNeedToSendCommand);
            this.tabPageSendCommand.Location = new System.Drawing.Point(0, 24);
            this.tabPageSendCommand.Name = "tabPageSendCommand";
            this.tabPageSendCommand.Size = new System.Drawing.Size(649, 256);
            this.tabPageSendCommand.TabBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageSendCommand.TabBackColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageSendCommand.TabIndex = 3;
            this.tabPageSendCommand.Text = "Send Command?";
            // 
            // groupBoxNeedToSendCommand
            // 
            this.groupBoxNeedToSendCommand.Controls.Add(this.labelNeedToSendCommandInstructions);
            this.groupBoxNeedToSendCommand.Controls.Add(this.checkBoxSendCommandNo);
            this.groupBoxNeedToSendCommand.Controls.Add(this.checkBoxSendCommandYes);
            this.groupBoxNeedToSendCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNeedToSendCommand.ForeColor = System.Drawing.Color.Black;
            this.groupBoxNeedToSendCommand.Location = new System.Drawing.Point(47, 20);
            this.groupBoxNeedToSendCommand.Name = "groupBoxNeedToSendCommand";
            this.groupBoxNeedToSendCommand.Size = new System.Drawing.Size(554, 216);
            this.groupBoxNeedToSendCommand.TabIndex = 13;
            this.groupBoxNeedToSendCommand.TabStop = false;
            this.groupBoxNeedToSendCommand.Text = "Do you need to send a command to receive a response from this device?";
            // 
            // labelNeedToSendCommandInstructions
            // 
            this.labelNeedToSendCommandInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNeedToSendCommandInstructions.Location = new System.Drawing.Point(17, 106);
            this.labelNeedToSendCommandInstructions.Name = "labelNeedToSendCommandInstructions";
            this.labelNeedToSendCommandInstructions.Size = new System.Drawing.Size(520, 97);
            this.labelNeedToSendCommandInstructions.TabIndex = 20;
            this.labelNeedToSendCommandInstructions.Text = "Select ‘Yes’ if you need to send a command to request data from the device.  \r\n\r\nSelect ‘No’ if the device automatically transmits data periodically.\r\n";
            // 
            // checkBoxSendCommandNo
            // 
            this.checkBoxSendCommandNo.AutoSize = true;
            this.checkBoxSendCommandNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSendCommandNo.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSendCommandNo.Location = new System.Drawing.Point(250, 65);
            this.checkBoxSendCommandNo.Name = "checkBoxSendCommandNo";
            this.checkBoxSendCommandNo.Size = new System.Drawing.Size(47, 21);
            this.checkBoxSendCommandNo.TabIndex = 12;
            this.checkBoxSendCommandNo.Text = "No";
            this.checkBoxSendCommandNo.UseVisualStyleBackColor = true;
            this.checkBoxSendCommandNo.CheckedChanged += new System.EventHandler(this.checkBoxSendCommand_CheckedChanged);
            // 
            // checkBoxSendCommandYes
            // 
            this.checkBoxSendCommandYes.AutoSize = true;
            this.checkBoxSendCommandYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSendCommandYes.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSendCommandYes.Location = new System.Drawing.Point(250, 38);
            this.checkBoxSendCommandYes.Name = "checkBoxSendCommandYes";
            this.checkBoxSendCommandYes.Size = new System.Drawing.Size(54, 21);
            this.checkBoxSendCommandYes.TabIndex = 11;
            this.checkBoxSendCommandYes.Text = "Yes";
            this.checkBoxSendCommandYes.UseVisualStyleBackColor = true;
            this.checkBoxSendCommandYes.CheckedChanged += new System.EventHandler(this.checkBoxSendCommand_CheckedChanged);
            // 
            // tabPageCommandSyntax
            // 
            this.tabPageCommandSyntax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageCommandSyntax.Controls.Add(this.groupBoxCommandToSend);
            this.tabPageCommandSyntax.Location = new System.Drawing.Point(0, 24);
            this.tabPageCommandSyntax.Name = "tabPageCommandSyntax";
            this.tabPageCommandSyntax.Size = new System.Drawing.Size(649, 256);
            this.tabPageCommandSyntax.TabBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageCommandSyntax.TabBackColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageCommandSyntax.TabIndex = 7;
            this.tabPageCommandSyntax.Text = "Command Syntax";
            // 
            // groupBoxCommandToSend
            // 
            this.groupBoxCommandToSend.Controls.Add(this.groupBoxLegendCommand);
            this.groupBoxCommandToSend.Controls.Add(this.labelCommandInstructions);
            this.groupBoxCommandToSend.Controls.Add(this.textBoxCommand);
            this.groupBoxCommandToSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCommandToSend.ForeColor = System.Drawing.Color.Black;
            this.groupBoxCommandToSend.Location = new System.Drawing.Point(12, 20);
            this.groupBoxCommandToSend.Name = "groupBoxCommandToSend";
            this.groupBoxCommandToSend.Size = new System.Drawing.Size(625, 216);
            this.groupBoxCommandToSend.TabIndex = 0;
            this.groupBoxCommandToSend.TabStop = false;
            this.groupBoxCommandToSend.Text = "Command or Commands to send";
            // 
            // groupBoxLegendCommand
            // 
            this.groupBoxLegendCommand.Controls.Add(this.labelLegendCommand);
            this.groupBoxLegendCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLegendCommand.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLegendCommand.Location = new System.Drawing.Point(399, 79);
            this.groupBoxLegendCommand.Name = "groupBoxLegendCommand";
            this.groupBoxLegendCommand.Size = new System.Drawing.Size(207, 124);
            this.groupBoxLegendCommand.TabIndex = 1;
            this.groupBoxLegendCommand.TabStop = false;
            this.groupBoxLegendCommand.Text = "Legend";
            // 
            // labelLegendCommand
            // 
            this.labelLegendCommand.AutoSize = true;
            this.labelLegendCommand.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLegendCommand.Location = new System.Drawing.Point(12, 28);
            this.labelLegendCommand.Name = "labelLegendCommand";
            this.labelLegendCommand.Size = new System.Drawing.Size(184, 85);
            this.labelLegendCommand.TabIndex = 12;
            this.labelLegendCommand.Text = "<CR> = Carriage Return\r\n\r\n<LF> = Line Feed\r\n\r\n<T>  = Tab";
            // 
            // labelCommandInstructions
            // 
            this.labelCommandInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCommandInstructions.Location = new System.Drawing.Point(15, 89);
            this.labelCommandInstructions.Name = "labelCommandInstructions";
            this.labelCommandInstructions.Size = new System.Drawing.Size(375, 114);
            this.labelCommandInstructions.TabIndex = 20;
            this.labelCommandInstructions.Text = "Enter the ASCII command or commands to request the desired data from the device.  " +
    "Refer to the legend to enter special characters such as carriage returns or line" +
    " feeds.";
            // 
            // textBoxCommand
            // 
            this.textBoxCommand.AcceptsReturn = true;
            this.textBoxCommand.BackColor = System.Drawing.Color.White;
            this.textBoxCommand.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxCommand.Location = new System.Drawing.Point(18, 22);
            this.textBoxCommand.Multiline = true;
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.Size = new System.Drawing.Size(588, 51);
            this.textBoxCommand.TabIndex = 0;
            this.textBoxCommand.TabStop = false;
            this.textBoxCommand.Tag = null;
            this.textBoxCommand.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBoxCommand.TextChanged += new System.EventHandler(this.textBoxCommand_TextChanged);
            // 
            // tabPageResponseIdentification
            // 
            this.tabPageResponseIdentification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageResponseIdentification.Controls.Add(this.groupBoxResponseIdentification);
            this.tabPageResponseIdentification.Location = new System.Drawing.Point(0, 24);
            this.tabPageResponseIdentification.Name = "tabPageResponseIdentification";
            this.tabPageResponseIdentification.Size = new System.Drawing.Size(649, 256);
            this.tabPageResponseIdentification.TabIndex = 11;
            this.tabPageResponseIdentification.Text = "Response Identification";
            // 
            // groupBoxResponseIdentification
            // 
            this.groupBoxResponseIdentification.Controls.Add(this.labelResponseInstructions);
            this.groupBoxResponseIdentification.Controls.Add(this.textBoxResponseId);
            this.groupBoxResponseIdentification.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxResponseIdentification.ForeColor = System.Drawing.Color.Black;
            this.groupBoxResponseIdentification.Location = new System.Drawing.Point(125, 20);
            this.groupBoxResponseIdentification.Name = "groupBoxResponseIdentification";
            this.groupBoxResponseIdentification.Size = new System.Drawing.Size(399, 216);
            this.groupBoxResponseIdentification.TabIndex = 13;
            this.groupBoxResponseIdentification.TabStop = false;
            this.groupBoxResponseIdentification.Text = "Response Identification";
            // 
            // labelResponseInstructions
            // 
            this.labelResponseInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResponseInstructions.Location = new System.Drawing.Point(16, 89);
            this.labelResponseInstructions.Name = "labelResponseInstructions";
            this.labelResponseInstructions.Size = new System.Drawing.Size(363, 86);
            this.labelResponseInstructions.TabIndex = 21;
            this.labelResponseInstructions.Text = resources.GetString("labelResponseInstructions.Text");
            // 
            // textBoxResponseId
            // 
            this.textBoxResponseId.BackColor = System.Drawing.Color.White;
            this.textBoxResponseId.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxResponseId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxResponseId.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxResponseId.Location = new System.Drawing.Point(19, 38);
            this.textBoxResponseId.Name = "textBoxResponseId";
            this.textBoxResponseId.Size = new System.Drawing.Size(360, 21);
            this.textBoxResponseId.TabIndex = 9;
            this.textBoxResponseId.Tag = null;
            this.textBoxResponseId.Value = "ID";
            this.textBoxResponseId.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBoxResponseId.TextChanged += new System.EventHandler(this.textBoxResponseId_TextChanged);
            // 
            // tabPageResponseNeedDelimiter
            // 
            this.tabPageResponseNeedDelimiter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageResponseNeedDelimiter.Controls.Add(this.groupBoxNeedDelimiter);
            this.tabPageResponseNeedDelimiter.Location = new System.Drawing.Point(0, 24);
            this.tabPageResponseNeedDelimiter.Name = "tabPageResponseNeedDelimiter";
            this.tabPageResponseNeedDelimiter.Size = new System.Drawing.Size(649, 256);
            this.tabPageResponseNeedDelimiter.TabIndex = 9;
            this.tabPageResponseNeedDelimiter.Text = "Need Data Delimiter?";
            // 
            // groupBoxNeedDelimiter
            // 
            this.groupBoxNeedDelimiter.Controls.Add(this.labelNeedDelimiterInstructions);
            this.groupBoxNeedDelimiter.Controls.Add(this.checkBoxNeedDelimiterNo);
            this.groupBoxNeedDelimiter.Controls.Add(this.checkBoxNeedDelimiterYes);
            this.groupBoxNeedDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNeedDelimiter.ForeColor = System.Drawing.Color.Black;
            this.groupBoxNeedDelimiter.Location = new System.Drawing.Point(116, 20);
            this.groupBoxNeedDelimiter.Name = "groupBoxNeedDelimiter";
            this.groupBoxNeedDelimiter.Size = new System.Drawing.Size(417, 216);
            this.groupBoxNeedDelimiter.TabIndex = 15;
            this.groupBoxNeedDelimiter.TabStop = false;
            this.groupBoxNeedDelimiter.Text = "Are the response data items separated by a delimiter?";
            // 
            // labelNeedDelimiterInstructions
            // 
            this.labelNeedDelimiterInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNeedDelimiterInstructions.Location = new System.Drawing.Point(18, 104);
            this.labelNeedDelimiterInstructions.Name = "labelNeedDelimiterInstructions";
            this.labelNeedDelimiterInstructions.Size = new System.Drawing.Size(381, 99);
            this.labelNeedDelimiterInstructions.TabIndex = 20;
            this.labelNeedDelimiterInstructions.Text = resources.GetString("labelNeedDelimiterInstructions.Text");
            // 
            // checkBoxNeedDelimiterNo
            // 
            this.checkBoxNeedDelimiterNo.AutoSize = true;
            this.checkBoxNeedDelimiterNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNeedDelimiterNo.ForeColor = System.Drawing.Color.Black;
            this.checkBoxNeedDelimiterNo.Location = new System.Drawing.Point(181, 65);
            this.checkBoxNeedDelimiterNo.Name = "checkBoxNeedDelimiterNo";
            this.checkBoxNeedDelimiterNo.Size = new System.Drawing.Size(47, 21);
            this.checkBoxNeedDelimiterNo.TabIndex = 14;
            this.checkBoxNeedDelimiterNo.Text = "No";
            this.checkBoxNeedDelimiterNo.UseVisualStyleBackColor = true;
            this.checkBoxNeedDelimiterNo.CheckedChanged += new System.EventHandler(this.checkBoxNeedDelimiter_CheckedChanged);
            // 
            // checkBoxNeedDelimiterYes
            // 
            this.checkBoxNeedDelimiterYes.AutoSize = true;
            this.checkBoxNeedDelimiterYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNeedDelimiterYes.ForeColor = System.Drawing.Color.Black;
            this.checkBoxNeedDelimiterYes.Location = new System.Drawing.Point(181, 38);
            this.checkBoxNeedDelimiterYes.Name = "checkBoxNeedDelimiterYes";
            this.checkBoxNeedDelimiterYes.Size = new System.Drawing.Size(54, 21);
            this.checkBoxNeedDelimiterYes.TabIndex = 13;
            this.checkBoxNeedDelimiterYes.Text = "Yes";
            this.checkBoxNeedDelimiterYes.UseVisualStyleBackColor = true;
            this.checkBoxNeedDelimiterYes.CheckedChanged += new System.EventHandler(this.checkBoxNeedDelimiter_CheckedChanged);
            // 
            // tabPageResponseDelimiter
            // 
            this.tabPageResponseDelimiter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageResponseDelimiter.Controls.Add(this.groupBoxDelimiter);
            this.tabPageResponseDelimiter.Location = new System.Drawing.Point(0, 24);
            this.tabPageResponseDelimiter.Name = "tabPageResponseDelimiter";
            this.tabPageResponseDelimiter.Size = new System.Drawing.Size(649, 256);
            this.tabPageResponseDelimiter.TabIndex = 14;
            this.tabPageResponseDelimiter.Text = "Delimiter";
            // 
            // groupBoxDelimiter
            // 
            this.groupBoxDelimiter.Controls.Add(this.groupBoxLegendDelimiter);
            this.groupBoxDelimiter.Controls.Add(this.labelDelimiterInstructions);
            this.groupBoxDelimiter.Controls.Add(this.textBoxDelimiter);
            this.groupBoxDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDelimiter.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDelimiter.Location = new System.Drawing.Point(65, 20);
            this.groupBoxDelimiter.Name = "groupBoxDelimiter";
            this.groupBoxDelimiter.Size = new System.Drawing.Size(519, 216);
            this.groupBoxDelimiter.TabIndex = 12;
            this.groupBoxDelimiter.TabStop = false;
            this.groupBoxDelimiter.Text = "Delimiter";
            // 
            // groupBoxLegendDelimiter
            // 
            this.groupBoxLegendDelimiter.Controls.Add(this.labelLegendDelimiter);
            this.groupBoxLegendDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLegendDelimiter.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLegendDelimiter.Location = new System.Drawing.Point(293, 75);
            this.groupBoxLegendDelimiter.Name = "groupBoxLegendDelimiter";
            this.groupBoxLegendDelimiter.Size = new System.Drawing.Size(207, 124);
            this.groupBoxLegendDelimiter.TabIndex = 26;
            this.groupBoxLegendDelimiter.TabStop = false;
            this.groupBoxLegendDelimiter.Text = "Legend";
            // 
            // labelLegendDelimiter
            // 
            this.labelLegendDelimiter.AutoSize = true;
            this.labelLegendDelimiter.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLegendDelimiter.Location = new System.Drawing.Point(12, 28);
            this.labelLegendDelimiter.Name = "labelLegendDelimiter";
            this.labelLegendDelimiter.Size = new System.Drawing.Size(184, 85);
            this.labelLegendDelimiter.TabIndex = 12;
            this.labelLegendDelimiter.Text = "<CR> = Carriage Return\r\n\r\n<LF> = Line Feed\r\n\r\n<T>  = Tab";
            // 
            // labelDelimiterInstructions
            // 
            this.labelDelimiterInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDelimiterInstructions.Location = new System.Drawing.Point(16, 89);
            this.labelDelimiterInstructions.Name = "labelDelimiterInstructions";
            this.labelDelimiterInstructions.Size = new System.Drawing.Size(256, 110);
            this.labelDelimiterInstructions.TabIndex = 21;
            this.labelDelimiterInstructions.Text = "Select the ASCII character that separates each data item within the response stri" +
    "ng. Refer to the legend to enter special characters such as tabs.";
            // 
            // textBoxDelimiter
            // 
            this.textBoxDelimiter.BackColor = System.Drawing.Color.White;
            this.textBoxDelimiter.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxDelimiter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxDelimiter.Location = new System.Drawing.Point(19, 38);
            this.textBoxDelimiter.Name = "textBoxDelimiter";
            this.textBoxDelimiter.Size = new System.Drawing.Size(481, 21);
            this.textBoxDelimiter.TabIndex = 9;
            this.textBoxDelimiter.Tag = null;
            this.textBoxDelimiter.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBoxDelimiter.TextChanged += new System.EventHandler(this.textBoxDelimiter_TextChanged);
            // 
            // tabPageNumberOfDataItems
            // 
            this.tabPageNumberOfDataItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageNumberOfDataItems.Controls.Add(this.groupBoxNumberOfSerialDataItems);
            this.tabPageNumberOfDataItems.Location = new System.Drawing.Point(0, 24);
            this.tabPageNumberOfDataItems.Name = "tabPageNumberOfDataItems";
            this.tabPageNumberOfDataItems.Size = new System.Drawing.Size(649, 256);
            this.tabPageNumberOfDataItems.TabIndex = 8;
            this.tabPageNumberOfDataItems.Text = "Number of Data Items?";
            // 
            // groupBoxNumberOfSerialDataItems
            // 
            this.groupBoxNumberOfSerialDataItems.Controls.Add(this.labelNumberOfSerialDataItemsInstructions);
            this.groupBoxNumberOfSerialDataItems.Controls.Add(this.responseDataItemCountNumericEdit);
            this.groupBoxNumberOfSerialDataItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNumberOfSerialDataItems.ForeColor = System.Drawing.Color.Black;
            this.groupBoxNumberOfSerialDataItems.Location = new System.Drawing.Point(133, 20);
            this.groupBoxNumberOfSerialDataItems.Name = "groupBoxNumberOfSerialDataItems";
            this.groupBoxNumberOfSerialDataItems.Size = new System.Drawing.Size(382, 216);
            this.groupBoxNumberOfSerialDataItems.TabIndex = 9;
            this.groupBoxNumberOfSerialDataItems.TabStop = false;
            this.groupBoxNumberOfSerialDataItems.Text = "How many data items does the response contain?";
            // 
            // labelNumberOfSerialDataItemsInstructions
            // 
            this.labelNumberOfSerialDataItemsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfSerialDataItemsInstructions.Location = new System.Drawing.Point(24, 83);
            this.labelNumberOfSerialDataItemsInstructions.Name = "labelNumberOfSerialDataItemsInstructions";
            this.labelNumberOfSerialDataItemsInstructions.Size = new System.Drawing.Size(334, 119);
            this.labelNumberOfSerialDataItemsInstructions.TabIndex = 20;
            this.labelNumberOfSerialDataItemsInstructions.Text = resources.GetString("labelNumberOfSerialDataItemsInstructions.Text");
            // 
            // responseDataItemCountNumericEdit
            // 
            this.responseDataItemCountNumericEdit.BackColor = System.Drawing.Color.White;
            this.responseDataItemCountNumericEdit.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.responseDataItemCountNumericEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // responseDataItemCountNumericEdit.Calculator
            // 
            this.responseDataItemCountNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.responseDataItemCountNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.responseDataItemCountNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.responseDataItemCountNumericEdit.DataType = typeof(int);
            this.responseDataItemCountNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.responseDataItemCountNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.responseDataItemCountNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.responseDataItemCountNumericEdit.Location = new System.Drawing.Point(159, 46);
            this.responseDataItemCountNumericEdit.Name = "responseDataItemCountNumericEdit";
            this.responseDataItemCountNumericEdit.Size = new System.Drawing.Size(65, 21);
            this.responseDataItemCountNumericEdit.TabIndex = 5;
            this.responseDataItemCountNumericEdit.Tag = null;
            this.responseDataItemCountNumericEdit.Value = 0;
            this.responseDataItemCountNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.responseDataItemCountNumericEdit.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.responseDataItemCountNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.IntegerNumericEdit_Formatting);
            this.responseDataItemCountNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.IntegerNumericEdit_Parsing);
            this.responseDataItemCountNumericEdit.ValueChanged += new System.EventHandler(this.responseDataItemCountNumericEdit_ValueChanged);
            // 
            // tabPageSerialDataItem
            // 
            this.tabPageSerialDataItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageSerialDataItem.Controls.Add(this.groupBoxSerialScaling);
            this.tabPageSerialDataItem.Controls.Add(this.groupBoxFlagDefinitions);
            this.tabPageSerialDataItem.Controls.Add(this.checkBoxSerialCalculateRH);
            this.tabPageSerialDataItem.Controls.Add(this.groupBoxSerialDataItemUnit);
            this.tabPageSerialDataItem.Controls.Add(this.groupBox8);
            this.tabPageSerialDataItem.Controls.Add(this.groupBoxSerialItemName);
            this.tabPageSerialDataItem.Controls.Add(this.labelSerialDataItemInstructions);
            this.tabPageSerialDataItem.Controls.Add(this.groupBoxLegend);
            this.tabPageSerialDataItem.Controls.Add(this.groupBoxDataItemSyntax);
            this.tabPageSerialDataItem.Location = new System.Drawing.Point(0, 24);
            this.tabPageSerialDataItem.Name = "tabPageSerialDataItem";
            this.tabPageSerialDataItem.Size = new System.Drawing.Size(649, 256);
            this.tabPageSerialDataItem.TabIndex = 4;
            this.tabPageSerialDataItem.Text = "Response Syntax";
            // 
            // groupBoxSerialScaling
            // 
            this.groupBoxSerialScaling.Controls.Add(this.gridSerialScalingTable);
            this.groupBoxSerialScaling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSerialScaling.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSerialScaling.Location = new System.Drawing.Point(201, 72);
            this.groupBoxSerialScaling.Name = "groupBoxSerialScaling";
            this.groupBoxSerialScaling.Size = new System.Drawing.Size(325, 126);
            this.groupBoxSerialScaling.TabIndex = 19;
            this.groupBoxSerialScaling.TabStop = false;
            this.groupBoxSerialScaling.Text = "Scaling";
            // 
            // gridSerialScalingTable
            // 
            this.gridSerialScalingTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridSerialScalingTable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridSerialScalingTable.AutoClipboard = true;
            this.gridSerialScalingTable.ColumnInfo = resources.GetString("gridSerialScalingTable.ColumnInfo");
            this.gridSerialScalingTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSerialScalingTable.ExtendLastCol = true;
            this.gridSerialScalingTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.gridSerialScalingTable.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.gridSerialScalingTable.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridSerialScalingTable.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridSerialScalingTable.Location = new System.Drawing.Point(3, 19);
            this.gridSerialScalingTable.Name = "gridSerialScalingTable";
            this.gridSerialScalingTable.Rows.Count = 8;
            this.gridSerialScalingTable.Rows.DefaultSize = 22;
            this.gridSerialScalingTable.ShowCellLabels = true;
            this.gridSerialScalingTable.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gridSerialScalingTable.Size = new System.Drawing.Size(319, 104);
            this.gridSerialScalingTable.StyleInfo = resources.GetString("gridSerialScalingTable.StyleInfo");
            this.gridSerialScalingTable.TabIndex = 8;
            this.gridSerialScalingTable.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2010Blue;
            this.gridSerialScalingTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridKeyDown);
            // 
            // groupBoxFlagDefinitions
            // 
            this.groupBoxFlagDefinitions.Controls.Add(this.gridFlagDefinitionsTable);
            this.groupBoxFlagDefinitions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFlagDefinitions.ForeColor = System.Drawing.Color.Black;
            this.groupBoxFlagDefinitions.Location = new System.Drawing.Point(201, 72);
            this.groupBoxFlagDefinitions.Name = "groupBoxFlagDefinitions";
            this.groupBoxFlagDefinitions.Size = new System.Drawing.Size(325, 126);
            this.groupBoxFlagDefinitions.TabIndex = 8;
            this.groupBoxFlagDefinitions.TabStop = false;
            this.groupBoxFlagDefinitions.Text = "Flag Definitions";
            this.groupBoxFlagDefinitions.Visible = false;
            // 
            // gridFlagDefinitionsTable
            // 
            this.gridFlagDefinitionsTable.AllowAddNew = true;
            this.gridFlagDefinitionsTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridFlagDefinitionsTable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridFlagDefinitionsTable.AutoClipboard = true;
            this.gridFlagDefinitionsTable.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataOnly;
            this.gridFlagDefinitionsTable.ColumnInfo = resources.GetString("gridFlagDefinitionsTable.ColumnInfo");
            this.gridFlagDefinitionsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFlagDefinitionsTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.gridFlagDefinitionsTable.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.gridFlagDefinitionsTable.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridFlagDefinitionsTable.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridFlagDefinitionsTable.Location = new System.Drawing.Point(3, 19);
            this.gridFlagDefinitionsTable.Name = "gridFlagDefinitionsTable";
            this.gridFlagDefinitionsTable.Rows.Count = 1;
            this.gridFlagDefinitionsTable.Rows.DefaultSize = 22;
            this.gridFlagDefinitionsTable.ShowCellLabels = true;
            this.gridFlagDefinitionsTable.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gridFlagDefinitionsTable.Size = new System.Drawing.Size(319, 104);
            this.gridFlagDefinitionsTable.StyleInfo = resources.GetString("gridFlagDefinitionsTable.StyleInfo");
            this.gridFlagDefinitionsTable.TabIndex = 7;
            this.gridFlagDefinitionsTable.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2010Blue;
            this.gridFlagDefinitionsTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridKeyDown);
            this.gridFlagDefinitionsTable.Validated += new System.EventHandler(this.gridFlagDefinitionsTable_Validated);
            // 
            // checkBoxSerialCalculateRH
            // 
            this.checkBoxSerialCalculateRH.AutoSize = true;
            this.checkBoxSerialCalculateRH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSerialCalculateRH.Location = new System.Drawing.Point(385, 58);
            this.checkBoxSerialCalculateRH.Name = "checkBoxSerialCalculateRH";
            this.checkBoxSerialCalculateRH.Size = new System.Drawing.Size(252, 17);
            this.checkBoxSerialCalculateRH.TabIndex = 6;
            this.checkBoxSerialCalculateRH.Text = "Also Calculate %RH at this Temperature";
            this.checkBoxSerialCalculateRH.UseVisualStyleBackColor = true;
            this.checkBoxSerialCalculateRH.Visible = false;
            // 
            // groupBoxSerialDataItemUnit
            // 
            this.groupBoxSerialDataItemUnit.Controls.Add(this.comboBoxSerialDataItemUnit);
            this.groupBoxSerialDataItemUnit.Controls.Add(this.comboBoxSerialDataItemUnitType);
            this.groupBoxSerialDataItemUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSerialDataItemUnit.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSerialDataItemUnit.Location = new System.Drawing.Point(419, 6);
            this.groupBoxSerialDataItemUnit.Name = "groupBoxSerialDataItemUnit";
            this.groupBoxSerialDataItemUnit.Size = new System.Drawing.Size(218, 50);
            this.groupBoxSerialDataItemUnit.TabIndex = 6;
            this.groupBoxSerialDataItemUnit.TabStop = false;
            this.groupBoxSerialDataItemUnit.Text = "Data Item Unit";
            // 
            // comboBoxSerialDataItemUnit
            // 
            this.comboBoxSerialDataItemUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSerialDataItemUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSerialDataItemUnit.Location = new System.Drawing.Point(117, 22);
            this.comboBoxSerialDataItemUnit.Name = "comboBoxSerialDataItemUnit";
            this.comboBoxSerialDataItemUnit.Size = new System.Drawing.Size(92, 21);
            this.comboBoxSerialDataItemUnit.TabIndex = 5;
            this.comboBoxSerialDataItemUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataItemUnit_SelectedIndexChanged);
            // 
            // comboBoxSerialDataItemUnitType
            // 
            this.comboBoxSerialDataItemUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSerialDataItemUnitType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSerialDataItemUnitType.Location = new System.Drawing.Point(6, 22);
            this.comboBoxSerialDataItemUnitType.Name = "comboBoxSerialDataItemUnitType";
            this.comboBoxSerialDataItemUnitType.Size = new System.Drawing.Size(105, 21);
            this.comboBoxSerialDataItemUnitType.TabIndex = 4;
            this.comboBoxSerialDataItemUnitType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataItemUnitType_SelectedIndexChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panelResponseSyntax);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.ForeColor = System.Drawing.Color.Black;
            this.groupBox8.Location = new System.Drawing.Point(12, 198);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(625, 68);
            this.groupBox8.TabIndex = 18;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Response Syntax";
            // 
            // panelResponseSyntax
            // 
            this.panelResponseSyntax.AutoScroll = true;
            this.panelResponseSyntax.Controls.Add(this.responseSyntax);
            this.panelResponseSyntax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResponseSyntax.Location = new System.Drawing.Point(3, 19);
            this.panelResponseSyntax.Name = "panelResponseSyntax";
            this.panelResponseSyntax.Size = new System.Drawing.Size(619, 46);
            this.panelResponseSyntax.TabIndex = 18;
            // 
            // responseSyntax
            // 
            this.responseSyntax.AutoSize = true;
            this.responseSyntax.Location = new System.Drawing.Point(3, 3);
            this.responseSyntax.Name = "responseSyntax";
            this.responseSyntax.Size = new System.Drawing.Size(129, 25);
            this.responseSyntax.TabIndex = 17;
            this.responseSyntax.Text = "<span style=\'color:DarkGray; font: bold 12pt Arial\'>AAA</span><span style=\'color:Bl" +
    "ack; font: bold 12pt Arial\'>A</span><span style=\'color:DarkGray; font: bold 12pt A" +
    "rial\'>A+XXX.XX</span>";
            this.responseSyntax.UseMnemonic = true;
            // 
            // groupBoxSerialItemName
            // 
            this.groupBoxSerialItemName.Controls.Add(this.textBoxSerialDataItem);
            this.groupBoxSerialItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSerialItemName.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSerialItemName.Location = new System.Drawing.Point(12, 6);
            this.groupBoxSerialItemName.Name = "groupBoxSerialItemName";
            this.groupBoxSerialItemName.Size = new System.Drawing.Size(165, 50);
            this.groupBoxSerialItemName.TabIndex = 1;
            this.groupBoxSerialItemName.TabStop = false;
            this.groupBoxSerialItemName.Text = "Data Item Name";
            // 
            // textBoxSerialDataItem
            // 
            this.textBoxSerialDataItem.BackColor = System.Drawing.Color.White;
            this.textBoxSerialDataItem.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxSerialDataItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSerialDataItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxSerialDataItem.Location = new System.Drawing.Point(6, 22);
            this.textBoxSerialDataItem.Name = "textBoxSerialDataItem";
            this.textBoxSerialDataItem.Size = new System.Drawing.Size(153, 21);
            this.textBoxSerialDataItem.TabIndex = 0;
            this.textBoxSerialDataItem.Tag = null;
            this.textBoxSerialDataItem.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // labelSerialDataItemInstructions
            // 
            this.labelSerialDataItemInstructions.ForeColor = System.Drawing.Color.Black;
            this.labelSerialDataItemInstructions.Location = new System.Drawing.Point(12, 70);
            this.labelSerialDataItemInstructions.Name = "labelSerialDataItemInstructions";
            this.labelSerialDataItemInstructions.Size = new System.Drawing.Size(183, 128);
            this.labelSerialDataItemInstructions.TabIndex = 14;
            this.labelSerialDataItemInstructions.Text = resources.GetString("labelSerialDataItemInstructions.Text");
            // 
            // groupBoxLegend
            // 
            this.groupBoxLegend.Controls.Add(this.label3);
            this.groupBoxLegend.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLegend.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLegend.Location = new System.Drawing.Point(526, 72);
            this.groupBoxLegend.Name = "groupBoxLegend";
            this.groupBoxLegend.Size = new System.Drawing.Size(111, 126);
            this.groupBoxLegend.TabIndex = 13;
            this.groupBoxLegend.TabStop = false;
            this.groupBoxLegend.Text = "Legend";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 85);
            this.label3.TabIndex = 11;
            this.label3.Text = "X = Ignore\r\n\r\nN = Numeric\r\n\r\nA = Flag";
            // 
            // groupBoxDataItemSyntax
            // 
            this.groupBoxDataItemSyntax.Controls.Add(this.textBoxDataItemSyntax);
            this.groupBoxDataItemSyntax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDataItemSyntax.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDataItemSyntax.Location = new System.Drawing.Point(183, 6);
            this.groupBoxDataItemSyntax.Name = "groupBoxDataItemSyntax";
            this.groupBoxDataItemSyntax.Size = new System.Drawing.Size(230, 50);
            this.groupBoxDataItemSyntax.TabIndex = 3;
            this.groupBoxDataItemSyntax.TabStop = false;
            this.groupBoxDataItemSyntax.Text = "Data Item Syntax";
            // 
            // textBoxDataItemSyntax
            // 
            this.textBoxDataItemSyntax.BackColor = System.Drawing.Color.White;
            this.textBoxDataItemSyntax.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxDataItemSyntax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDataItemSyntax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxDataItemSyntax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxDataItemSyntax.Location = new System.Drawing.Point(6, 22);
            this.textBoxDataItemSyntax.Name = "textBoxDataItemSyntax";
            this.textBoxDataItemSyntax.Size = new System.Drawing.Size(218, 21);
            this.textBoxDataItemSyntax.TabIndex = 2;
            this.textBoxDataItemSyntax.Tag = null;
            this.textBoxDataItemSyntax.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBoxDataItemSyntax.TextChanged += new System.EventHandler(this.textBoxDataItemSyntax_TextChanged);
            // 
            // tabPageResponseEOT
            // 
            this.tabPageResponseEOT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageResponseEOT.Controls.Add(this.groupBoxEOT);
            this.tabPageResponseEOT.Location = new System.Drawing.Point(0, 24);
            this.tabPageResponseEOT.Name = "tabPageResponseEOT";
            this.tabPageResponseEOT.Size = new System.Drawing.Size(649, 256);
            this.tabPageResponseEOT.TabIndex = 10;
            this.tabPageResponseEOT.Text = "Response EOT";
            // 
            // groupBoxEOT
            // 
            this.groupBoxEOT.Controls.Add(this.groupBoxLegendEOT);
            this.groupBoxEOT.Controls.Add(this.labelSerialEOTInstructions);
            this.groupBoxEOT.Controls.Add(this.textBoxEOT);
            this.groupBoxEOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxEOT.ForeColor = System.Drawing.Color.Black;
            this.groupBoxEOT.Location = new System.Drawing.Point(65, 20);
            this.groupBoxEOT.Name = "groupBoxEOT";
            this.groupBoxEOT.Size = new System.Drawing.Size(519, 216);
            this.groupBoxEOT.TabIndex = 13;
            this.groupBoxEOT.TabStop = false;
            this.groupBoxEOT.Text = "End of Transmit (EOT) character sent after the response";
            // 
            // groupBoxLegendEOT
            // 
            this.groupBoxLegendEOT.Controls.Add(this.label9);
            this.groupBoxLegendEOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLegendEOT.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLegendEOT.Location = new System.Drawing.Point(291, 75);
            this.groupBoxLegendEOT.Name = "groupBoxLegendEOT";
            this.groupBoxLegendEOT.Size = new System.Drawing.Size(207, 124);
            this.groupBoxLegendEOT.TabIndex = 26;
            this.groupBoxLegendEOT.TabStop = false;
            this.groupBoxLegendEOT.Text = "Legend";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(12, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(184, 85);
            this.label9.TabIndex = 12;
            this.label9.Text = "<CR> = Carriage Return\r\n\r\n<LF> = Line Feed\r\n\r\n<T>  = Tab";
            // 
            // labelSerialEOTInstructions
            // 
            this.labelSerialEOTInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSerialEOTInstructions.Location = new System.Drawing.Point(17, 89);
            this.labelSerialEOTInstructions.Name = "labelSerialEOTInstructions";
            this.labelSerialEOTInstructions.Size = new System.Drawing.Size(256, 110);
            this.labelSerialEOTInstructions.TabIndex = 21;
            this.labelSerialEOTInstructions.Text = "Select the ASCII character that is sent at the end of transmission of the respons" +
    "e. Refer to the legend to enter special characters such as carriage returns or l" +
    "ine feeds.";
            // 
            // textBoxEOT
            // 
            this.textBoxEOT.BackColor = System.Drawing.Color.White;
            this.textBoxEOT.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxEOT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxEOT.Location = new System.Drawing.Point(17, 38);
            this.textBoxEOT.Name = "textBoxEOT";
            this.textBoxEOT.Size = new System.Drawing.Size(481, 21);
            this.textBoxEOT.TabIndex = 9;
            this.textBoxEOT.Tag = null;
            this.textBoxEOT.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBoxEOT.TextChanged += new System.EventHandler(this.textBoxEOT_TextChanged);
            // 
            // tabPageNumberOfAnalogDataItems
            // 
            this.tabPageNumberOfAnalogDataItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageNumberOfAnalogDataItems.Controls.Add(this.groupBoxNumberOfAnalogDataItems);
            this.tabPageNumberOfAnalogDataItems.Location = new System.Drawing.Point(0, 24);
            this.tabPageNumberOfAnalogDataItems.Name = "tabPageNumberOfAnalogDataItems";
            this.tabPageNumberOfAnalogDataItems.Size = new System.Drawing.Size(649, 256);
            this.tabPageNumberOfAnalogDataItems.TabIndex = 17;
            this.tabPageNumberOfAnalogDataItems.Text = "Number of Analog Signals?";
            // 
            // groupBoxNumberOfAnalogDataItems
            // 
            this.groupBoxNumberOfAnalogDataItems.Controls.Add(this.labelNumberOfAnalogDataItemsInstructions);
            this.groupBoxNumberOfAnalogDataItems.Controls.Add(this.analogSignalCountNumericEdit);
            this.groupBoxNumberOfAnalogDataItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNumberOfAnalogDataItems.ForeColor = System.Drawing.Color.Black;
            this.groupBoxNumberOfAnalogDataItems.Location = new System.Drawing.Point(132, 20);
            this.groupBoxNumberOfAnalogDataItems.Name = "groupBoxNumberOfAnalogDataItems";
            this.groupBoxNumberOfAnalogDataItems.Size = new System.Drawing.Size(384, 216);
            this.groupBoxNumberOfAnalogDataItems.TabIndex = 10;
            this.groupBoxNumberOfAnalogDataItems.TabStop = false;
            this.groupBoxNumberOfAnalogDataItems.Text = "How many analog signals do you want to monitor?";
            // 
            // labelNumberOfAnalogDataItemsInstructions
            // 
            this.labelNumberOfAnalogDataItemsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfAnalogDataItemsInstructions.Location = new System.Drawing.Point(24, 83);
            this.labelNumberOfAnalogDataItemsInstructions.Name = "labelNumberOfAnalogDataItemsInstructions";
            this.labelNumberOfAnalogDataItemsInstructions.Size = new System.Drawing.Size(334, 119);
            this.labelNumberOfAnalogDataItemsInstructions.TabIndex = 20;
            this.labelNumberOfAnalogDataItemsInstructions.Text = "Enter the number of analog signals that you want to monitor.  Each analog signal c" +
    "onnected to the 34970A will represent a single data item parameter.  \r\n";
            // 
            // analogSignalCountNumericEdit
            // 
            this.analogSignalCountNumericEdit.BackColor = System.Drawing.Color.White;
            this.analogSignalCountNumericEdit.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.analogSignalCountNumericEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // analogSignalCountNumericEdit.Calculator
            // 
            this.analogSignalCountNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.analogSignalCountNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.analogSignalCountNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.analogSignalCountNumericEdit.DataType = typeof(int);
            this.analogSignalCountNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.analogSignalCountNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.analogSignalCountNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.analogSignalCountNumericEdit.Location = new System.Drawing.Point(159, 46);
            this.analogSignalCountNumericEdit.Name = "analogSignalCountNumericEdit";
            this.analogSignalCountNumericEdit.Size = new System.Drawing.Size(65, 21);
            this.analogSignalCountNumericEdit.TabIndex = 5;
            this.analogSignalCountNumericEdit.Tag = null;
            this.analogSignalCountNumericEdit.Value = 0;
            this.analogSignalCountNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.analogSignalCountNumericEdit.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.analogSignalCountNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.IntegerNumericEdit_Formatting);
            this.analogSignalCountNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.IntegerNumericEdit_Parsing);
            this.analogSignalCountNumericEdit.ValueChanged += new System.EventHandler(this.analogSignalCountNumericEdit_ValueChanged);
            // 
            // tabPageAnalogDataItem
            // 
            this.tabPageAnalogDataItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageAnalogDataItem.Controls.Add(this.checkBoxAnalogCalculateRH);
            this.tabPageAnalogDataItem.Controls.Add(this.groupBoxAnalogUnit);
            this.tabPageAnalogDataItem.Controls.Add(this.groupBoxAnalogRange);
            this.tabPageAnalogDataItem.Controls.Add(this.groupBoxAnalogScaling);
            this.tabPageAnalogDataItem.Controls.Add(this.groupBoxAnalogFunction);
            this.tabPageAnalogDataItem.Controls.Add(this.labelAnalogDataItemInstructions);
            this.tabPageAnalogDataItem.Controls.Add(this.groupBoxAnalogItemName);
            this.tabPageAnalogDataItem.Controls.Add(this.groupBoxAnalogChannel);
            this.tabPageAnalogDataItem.Location = new System.Drawing.Point(0, 24);
            this.tabPageAnalogDataItem.Name = "tabPageAnalogDataItem";
            this.tabPageAnalogDataItem.Size = new System.Drawing.Size(649, 256);
            this.tabPageAnalogDataItem.TabIndex = 2;
            this.tabPageAnalogDataItem.Text = "Analog Settings";
            // 
            // checkBoxAnalogCalculateRH
            // 
            this.checkBoxAnalogCalculateRH.AutoSize = true;
            this.checkBoxAnalogCalculateRH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAnalogCalculateRH.Location = new System.Drawing.Point(382, 114);
            this.checkBoxAnalogCalculateRH.Name = "checkBoxAnalogCalculateRH";
            this.checkBoxAnalogCalculateRH.Size = new System.Drawing.Size(252, 17);
            this.checkBoxAnalogCalculateRH.TabIndex = 20;
            this.checkBoxAnalogCalculateRH.Text = "Also Calculate %RH at this Temperature";
            this.checkBoxAnalogCalculateRH.UseVisualStyleBackColor = true;
            this.checkBoxAnalogCalculateRH.Visible = false;
            // 
            // groupBoxAnalogUnit
            // 
            this.groupBoxAnalogUnit.Controls.Add(this.comboBoxAnalogDataItemUnit);
            this.groupBoxAnalogUnit.Controls.Add(this.comboBoxAnalogDataItemUnitType);
            this.groupBoxAnalogUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAnalogUnit.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAnalogUnit.Location = new System.Drawing.Point(355, 62);
            this.groupBoxAnalogUnit.Name = "groupBoxAnalogUnit";
            this.groupBoxAnalogUnit.Size = new System.Drawing.Size(279, 50);
            this.groupBoxAnalogUnit.TabIndex = 19;
            this.groupBoxAnalogUnit.TabStop = false;
            this.groupBoxAnalogUnit.Text = "Data Item Unit";
            // 
            // comboBoxAnalogDataItemUnit
            // 
            this.comboBoxAnalogDataItemUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogDataItemUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAnalogDataItemUnit.Location = new System.Drawing.Point(178, 22);
            this.comboBoxAnalogDataItemUnit.Name = "comboBoxAnalogDataItemUnit";
            this.comboBoxAnalogDataItemUnit.Size = new System.Drawing.Size(92, 21);
            this.comboBoxAnalogDataItemUnit.TabIndex = 5;
            this.comboBoxAnalogDataItemUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataItemUnit_SelectedIndexChanged);
            // 
            // comboBoxAnalogDataItemUnitType
            // 
            this.comboBoxAnalogDataItemUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogDataItemUnitType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAnalogDataItemUnitType.Location = new System.Drawing.Point(8, 22);
            this.comboBoxAnalogDataItemUnitType.Name = "comboBoxAnalogDataItemUnitType";
            this.comboBoxAnalogDataItemUnitType.Size = new System.Drawing.Size(158, 21);
            this.comboBoxAnalogDataItemUnitType.TabIndex = 4;
            this.comboBoxAnalogDataItemUnitType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataItemUnitType_SelectedIndexChanged);
            // 
            // groupBoxAnalogRange
            // 
            this.groupBoxAnalogRange.Controls.Add(this.comboBoxAnalogRange);
            this.groupBoxAnalogRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAnalogRange.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAnalogRange.Location = new System.Drawing.Point(527, 6);
            this.groupBoxAnalogRange.Name = "groupBoxAnalogRange";
            this.groupBoxAnalogRange.Size = new System.Drawing.Size(107, 50);
            this.groupBoxAnalogRange.TabIndex = 18;
            this.groupBoxAnalogRange.TabStop = false;
            this.groupBoxAnalogRange.Text = "Range";
            // 
            // comboBoxAnalogRange
            // 
            this.comboBoxAnalogRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAnalogRange.Location = new System.Drawing.Point(6, 22);
            this.comboBoxAnalogRange.Name = "comboBoxAnalogRange";
            this.comboBoxAnalogRange.Size = new System.Drawing.Size(92, 21);
            this.comboBoxAnalogRange.TabIndex = 4;
            // 
            // groupBoxAnalogScaling
            // 
            this.groupBoxAnalogScaling.Controls.Add(this.gridAnalogScalingTable);
            this.groupBoxAnalogScaling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAnalogScaling.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAnalogScaling.Location = new System.Drawing.Point(355, 130);
            this.groupBoxAnalogScaling.Name = "groupBoxAnalogScaling";
            this.groupBoxAnalogScaling.Size = new System.Drawing.Size(279, 126);
            this.groupBoxAnalogScaling.TabIndex = 15;
            this.groupBoxAnalogScaling.TabStop = false;
            this.groupBoxAnalogScaling.Text = "Scaling";
            // 
            // gridAnalogScalingTable
            // 
            this.gridAnalogScalingTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridAnalogScalingTable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridAnalogScalingTable.AutoClipboard = true;
            this.gridAnalogScalingTable.ColumnInfo = resources.GetString("gridAnalogScalingTable.ColumnInfo");
            this.gridAnalogScalingTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAnalogScalingTable.ExtendLastCol = true;
            this.gridAnalogScalingTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.gridAnalogScalingTable.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.gridAnalogScalingTable.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridAnalogScalingTable.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridAnalogScalingTable.Location = new System.Drawing.Point(3, 19);
            this.gridAnalogScalingTable.Name = "gridAnalogScalingTable";
            this.gridAnalogScalingTable.Rows.Count = 8;
            this.gridAnalogScalingTable.Rows.DefaultSize = 22;
            this.gridAnalogScalingTable.ShowCellLabels = true;
            this.gridAnalogScalingTable.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gridAnalogScalingTable.Size = new System.Drawing.Size(273, 104);
            this.gridAnalogScalingTable.StyleInfo = resources.GetString("gridAnalogScalingTable.StyleInfo");
            this.gridAnalogScalingTable.TabIndex = 8;
            this.gridAnalogScalingTable.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2010Blue;
            this.gridAnalogScalingTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridKeyDown);
            // 
            // groupBoxAnalogFunction
            // 
            this.groupBoxAnalogFunction.Controls.Add(this.comboBoxAnalogFunction);
            this.groupBoxAnalogFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAnalogFunction.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAnalogFunction.Location = new System.Drawing.Point(355, 6);
            this.groupBoxAnalogFunction.Name = "groupBoxAnalogFunction";
            this.groupBoxAnalogFunction.Size = new System.Drawing.Size(172, 50);
            this.groupBoxAnalogFunction.TabIndex = 17;
            this.groupBoxAnalogFunction.TabStop = false;
            this.groupBoxAnalogFunction.Text = "Function";
            // 
            // comboBoxAnalogFunction
            // 
            this.comboBoxAnalogFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAnalogFunction.Items.AddRange(new object[] {
            "Volts DC",
            "Volts AC",
            "Resistance",
            "4w Resistance",
            "Temperature TC",
            "Temp. RTD",
            "Temp. Thermist.",
            "DC Current",
            "AC Current"});
            this.comboBoxAnalogFunction.Location = new System.Drawing.Point(8, 22);
            this.comboBoxAnalogFunction.Name = "comboBoxAnalogFunction";
            this.comboBoxAnalogFunction.Size = new System.Drawing.Size(158, 21);
            this.comboBoxAnalogFunction.TabIndex = 4;
            this.comboBoxAnalogFunction.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalogFunction_SelectedIndexChanged);
            // 
            // labelAnalogDataItemInstructions
            // 
            this.labelAnalogDataItemInstructions.ForeColor = System.Drawing.Color.Black;
            this.labelAnalogDataItemInstructions.Location = new System.Drawing.Point(15, 62);
            this.labelAnalogDataItemInstructions.Name = "labelAnalogDataItemInstructions";
            this.labelAnalogDataItemInstructions.Size = new System.Drawing.Size(334, 194);
            this.labelAnalogDataItemInstructions.TabIndex = 16;
            this.labelAnalogDataItemInstructions.Text = resources.GetString("labelAnalogDataItemInstructions.Text");
            // 
            // groupBoxAnalogItemName
            // 
            this.groupBoxAnalogItemName.Controls.Add(this.textBoxAnalogDataItem);
            this.groupBoxAnalogItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAnalogItemName.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAnalogItemName.Location = new System.Drawing.Point(18, 6);
            this.groupBoxAnalogItemName.Name = "groupBoxAnalogItemName";
            this.groupBoxAnalogItemName.Size = new System.Drawing.Size(210, 50);
            this.groupBoxAnalogItemName.TabIndex = 8;
            this.groupBoxAnalogItemName.TabStop = false;
            this.groupBoxAnalogItemName.Text = "Data Item Name";
            // 
            // textBoxAnalogDataItem
            // 
            this.textBoxAnalogDataItem.BackColor = System.Drawing.Color.White;
            this.textBoxAnalogDataItem.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxAnalogDataItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAnalogDataItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxAnalogDataItem.Location = new System.Drawing.Point(6, 22);
            this.textBoxAnalogDataItem.Name = "textBoxAnalogDataItem";
            this.textBoxAnalogDataItem.Size = new System.Drawing.Size(198, 21);
            this.textBoxAnalogDataItem.TabIndex = 0;
            this.textBoxAnalogDataItem.Tag = null;
            this.textBoxAnalogDataItem.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // groupBoxAnalogChannel
            // 
            this.groupBoxAnalogChannel.Controls.Add(this.comboBoxAnalogChannel);
            this.groupBoxAnalogChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAnalogChannel.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAnalogChannel.Location = new System.Drawing.Point(228, 6);
            this.groupBoxAnalogChannel.Name = "groupBoxAnalogChannel";
            this.groupBoxAnalogChannel.Size = new System.Drawing.Size(121, 50);
            this.groupBoxAnalogChannel.TabIndex = 7;
            this.groupBoxAnalogChannel.TabStop = false;
            this.groupBoxAnalogChannel.Text = "Channel";
            // 
            // comboBoxAnalogChannel
            // 
            this.comboBoxAnalogChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAnalogChannel.Location = new System.Drawing.Point(6, 22);
            this.comboBoxAnalogChannel.Name = "comboBoxAnalogChannel";
            this.comboBoxAnalogChannel.Size = new System.Drawing.Size(109, 21);
            this.comboBoxAnalogChannel.TabIndex = 4;
            // 
            // tabPageNumberOfManualDataItems
            // 
            this.tabPageNumberOfManualDataItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageNumberOfManualDataItems.Controls.Add(this.groupBox1);
            this.tabPageNumberOfManualDataItems.Location = new System.Drawing.Point(0, 24);
            this.tabPageNumberOfManualDataItems.Name = "tabPageNumberOfManualDataItems";
            this.tabPageNumberOfManualDataItems.Size = new System.Drawing.Size(649, 256);
            this.tabPageNumberOfManualDataItems.TabIndex = 21;
            this.tabPageNumberOfManualDataItems.Text = "Number of Manual Devices?";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelNumberOfManualDataItemsInstructions);
            this.groupBox1.Controls.Add(this.manualDeviceCountNumericEdit);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(88, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(472, 216);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "How many data items do you want to manually enter data for?";
            // 
            // labelNumberOfManualDataItemsInstructions
            // 
            this.labelNumberOfManualDataItemsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfManualDataItemsInstructions.Location = new System.Drawing.Point(6, 83);
            this.labelNumberOfManualDataItemsInstructions.Name = "labelNumberOfManualDataItemsInstructions";
            this.labelNumberOfManualDataItemsInstructions.Size = new System.Drawing.Size(460, 119);
            this.labelNumberOfManualDataItemsInstructions.TabIndex = 20;
            this.labelNumberOfManualDataItemsInstructions.Text = resources.GetString("labelNumberOfManualDataItemsInstructions.Text");
            // 
            // manualDeviceCountNumericEdit
            // 
            this.manualDeviceCountNumericEdit.BackColor = System.Drawing.Color.White;
            this.manualDeviceCountNumericEdit.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.manualDeviceCountNumericEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // manualDeviceCountNumericEdit.Calculator
            // 
            this.manualDeviceCountNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.manualDeviceCountNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.manualDeviceCountNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.manualDeviceCountNumericEdit.DataType = typeof(int);
            this.manualDeviceCountNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.manualDeviceCountNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.manualDeviceCountNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.manualDeviceCountNumericEdit.Location = new System.Drawing.Point(204, 46);
            this.manualDeviceCountNumericEdit.Name = "manualDeviceCountNumericEdit";
            this.manualDeviceCountNumericEdit.Size = new System.Drawing.Size(65, 21);
            this.manualDeviceCountNumericEdit.TabIndex = 5;
            this.manualDeviceCountNumericEdit.Tag = null;
            this.manualDeviceCountNumericEdit.Value = 0;
            this.manualDeviceCountNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.manualDeviceCountNumericEdit.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.manualDeviceCountNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.IntegerNumericEdit_Formatting);
            this.manualDeviceCountNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.IntegerNumericEdit_Parsing);
            this.manualDeviceCountNumericEdit.ValueChanged += new System.EventHandler(this.manualDeviceCountNumericEdit_ValueChanged);
            // 
            // tabPageManualDataItem
            // 
            this.tabPageManualDataItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageManualDataItem.Controls.Add(this.groupBoxManualDataItemUnit);
            this.tabPageManualDataItem.Controls.Add(this.groupBoxManualItemName);
            this.tabPageManualDataItem.Controls.Add(this.labelManualDataItemInstructions);
            this.tabPageManualDataItem.Location = new System.Drawing.Point(0, 24);
            this.tabPageManualDataItem.Name = "tabPageManualDataItem";
            this.tabPageManualDataItem.Size = new System.Drawing.Size(649, 256);
            this.tabPageManualDataItem.TabIndex = 22;
            this.tabPageManualDataItem.Text = "Manual Devices";
            // 
            // groupBoxManualDataItemUnit
            // 
            this.groupBoxManualDataItemUnit.Controls.Add(this.comboBoxManualDataItemUnitType);
            this.groupBoxManualDataItemUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxManualDataItemUnit.ForeColor = System.Drawing.Color.Black;
            this.groupBoxManualDataItemUnit.Location = new System.Drawing.Point(346, 30);
            this.groupBoxManualDataItemUnit.Name = "groupBoxManualDataItemUnit";
            this.groupBoxManualDataItemUnit.Size = new System.Drawing.Size(127, 50);
            this.groupBoxManualDataItemUnit.TabIndex = 16;
            this.groupBoxManualDataItemUnit.TabStop = false;
            this.groupBoxManualDataItemUnit.Text = "Data Item Unit";
            // 
            // comboBoxManualDataItemUnitType
            // 
            this.comboBoxManualDataItemUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxManualDataItemUnitType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxManualDataItemUnitType.Location = new System.Drawing.Point(6, 22);
            this.comboBoxManualDataItemUnitType.Name = "comboBoxManualDataItemUnitType";
            this.comboBoxManualDataItemUnitType.Size = new System.Drawing.Size(115, 21);
            this.comboBoxManualDataItemUnitType.TabIndex = 4;
            this.comboBoxManualDataItemUnitType.SelectedIndexChanged += new System.EventHandler(this.comboBoxManualDataItemUnitType_SelectedIndexChanged);
            // 
            // groupBoxManualItemName
            // 
            this.groupBoxManualItemName.Controls.Add(this.textBoxManualDataItem);
            this.groupBoxManualItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxManualItemName.ForeColor = System.Drawing.Color.Black;
            this.groupBoxManualItemName.Location = new System.Drawing.Point(175, 30);
            this.groupBoxManualItemName.Name = "groupBoxManualItemName";
            this.groupBoxManualItemName.Size = new System.Drawing.Size(165, 50);
            this.groupBoxManualItemName.TabIndex = 15;
            this.groupBoxManualItemName.TabStop = false;
            this.groupBoxManualItemName.Text = "Data Item Name";
            // 
            // textBoxManualDataItem
            // 
            this.textBoxManualDataItem.BackColor = System.Drawing.Color.White;
            this.textBoxManualDataItem.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxManualDataItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxManualDataItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxManualDataItem.Location = new System.Drawing.Point(6, 22);
            this.textBoxManualDataItem.Name = "textBoxManualDataItem";
            this.textBoxManualDataItem.Size = new System.Drawing.Size(153, 21);
            this.textBoxManualDataItem.TabIndex = 0;
            this.textBoxManualDataItem.Tag = null;
            this.textBoxManualDataItem.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // labelManualDataItemInstructions
            // 
            this.labelManualDataItemInstructions.ForeColor = System.Drawing.Color.Black;
            this.labelManualDataItemInstructions.Location = new System.Drawing.Point(181, 95);
            this.labelManualDataItemInstructions.Name = "labelManualDataItemInstructions";
            this.labelManualDataItemInstructions.Size = new System.Drawing.Size(286, 124);
            this.labelManualDataItemInstructions.TabIndex = 17;
            this.labelManualDataItemInstructions.Text = "Enter a name or description of the manual device data item and specify the type of" +
    " unit that you will be entering the data in. ";
            // 
            // tabPageSave
            // 
            this.tabPageSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageSave.Controls.Add(this.groupBoxSave);
            this.tabPageSave.Location = new System.Drawing.Point(0, 24);
            this.tabPageSave.Name = "tabPageSave";
            this.tabPageSave.Size = new System.Drawing.Size(649, 256);
            this.tabPageSave.TabIndex = 12;
            this.tabPageSave.Text = "Save";
            // 
            // groupBoxSave
            // 
            this.groupBoxSave.Controls.Add(this.buttonBrowse);
            this.groupBoxSave.Controls.Add(this.labelSaveInstructions);
            this.groupBoxSave.Controls.Add(this.textBoxFileName);
            this.groupBoxSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSave.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSave.Location = new System.Drawing.Point(144, 20);
            this.groupBoxSave.Name = "groupBoxSave";
            this.groupBoxSave.Size = new System.Drawing.Size(360, 216);
            this.groupBoxSave.TabIndex = 13;
            this.groupBoxSave.TabStop = false;
            this.groupBoxSave.Text = "Save Device Configuration as";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowse.Location = new System.Drawing.Point(272, 38);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(72, 21);
            this.buttonBrowse.TabIndex = 22;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelSaveInstructions
            // 
            this.labelSaveInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSaveInstructions.Location = new System.Drawing.Point(16, 89);
            this.labelSaveInstructions.Name = "labelSaveInstructions";
            this.labelSaveInstructions.Size = new System.Drawing.Size(328, 110);
            this.labelSaveInstructions.TabIndex = 21;
            this.labelSaveInstructions.Text = "Select the name and location to save this device configuration to.";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.BackColor = System.Drawing.Color.White;
            this.textBoxFileName.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxFileName.Location = new System.Drawing.Point(19, 38);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(247, 21);
            this.textBoxFileName.TabIndex = 9;
            this.textBoxFileName.Tag = null;
            this.textBoxFileName.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // tabPageConnect
            // 
            this.tabPageConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageConnect.Controls.Add(this.groupBoxConnectNow);
            this.tabPageConnect.Location = new System.Drawing.Point(0, 24);
            this.tabPageConnect.Name = "tabPageConnect";
            this.tabPageConnect.Size = new System.Drawing.Size(649, 256);
            this.tabPageConnect.TabIndex = 16;
            this.tabPageConnect.Text = "Connect Now?";
            // 
            // groupBoxConnectNow
            // 
            this.groupBoxConnectNow.Controls.Add(this.labelConnectNowInstructions);
            this.groupBoxConnectNow.Controls.Add(this.checkBoxConnectNo);
            this.groupBoxConnectNow.Controls.Add(this.checkBoxConnectYes);
            this.groupBoxConnectNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxConnectNow.ForeColor = System.Drawing.Color.Black;
            this.groupBoxConnectNow.Location = new System.Drawing.Point(147, 24);
            this.groupBoxConnectNow.Name = "groupBoxConnectNow";
            this.groupBoxConnectNow.Size = new System.Drawing.Size(354, 216);
            this.groupBoxConnectNow.TabIndex = 16;
            this.groupBoxConnectNow.TabStop = false;
            this.groupBoxConnectNow.Text = "Would you like to connect to this device now?";
            // 
            // labelConnectNowInstructions
            // 
            this.labelConnectNowInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnectNowInstructions.Location = new System.Drawing.Point(19, 96);
            this.labelConnectNowInstructions.Name = "labelConnectNowInstructions";
            this.labelConnectNowInstructions.Size = new System.Drawing.Size(317, 107);
            this.labelConnectNowInstructions.TabIndex = 20;
            this.labelConnectNowInstructions.Text = resources.GetString("labelConnectNowInstructions.Text");
            // 
            // checkBoxConnectNo
            // 
            this.checkBoxConnectNo.AutoSize = true;
            this.checkBoxConnectNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxConnectNo.ForeColor = System.Drawing.Color.Black;
            this.checkBoxConnectNo.Location = new System.Drawing.Point(150, MAX_NUMBER_DATA_ITEMS);
            this.checkBoxConnectNo.Name = "checkBoxConnectNo";
            this.checkBoxConnectNo.Size = new System.Drawing.Size(47, 21);
            this.checkBoxConnectNo.TabIndex = 13;
            this.checkBoxConnectNo.Text = "No";
            this.checkBoxConnectNo.UseVisualStyleBackColor = true;
            this.checkBoxConnectNo.CheckedChanged += new System.EventHandler(this.checkBoxSave_ConnectNowChanged);
            // 
            // checkBoxConnectYes
            // 
            this.checkBoxConnectYes.AutoSize = true;
            this.checkBoxConnectYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxConnectYes.ForeColor = System.Drawing.Color.Black;
            this.checkBoxConnectYes.Location = new System.Drawing.Point(150, 33);
            this.checkBoxConnectYes.Name = "checkBoxConnectYes";
            this.checkBoxConnectYes.Size = new System.Drawing.Size(54, 21);
            this.checkBoxConnectYes.TabIndex = 12;
            this.checkBoxConnectYes.Text = "Yes";
            this.checkBoxConnectYes.UseVisualStyleBackColor = true;
            this.checkBoxConnectYes.CheckedChanged += new System.EventHandler(this.checkBoxSave_ConnectNowChanged);
            // 
            // tabPageGeneratorConnectionType
            // 
            this.tabPageGeneratorConnectionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageGeneratorConnectionType.Controls.Add(this.groupBoxGeneratorConnectionType);
            this.tabPageGeneratorConnectionType.Location = new System.Drawing.Point(0, 24);
            this.tabPageGeneratorConnectionType.Name = "tabPageGeneratorConnectionType";
            this.tabPageGeneratorConnectionType.Size = new System.Drawing.Size(649, 256);
            this.tabPageGeneratorConnectionType.TabIndex = 23;
            this.tabPageGeneratorConnectionType.Text = "Generator Connection Type";
            // 
            // groupBoxGeneratorConnectionType
            // 
            this.groupBoxGeneratorConnectionType.Controls.Add(this.labelGeneratorConnectionTypeInstructions);
            this.groupBoxGeneratorConnectionType.Controls.Add(this.checkBoxSerialGenerator);
            this.groupBoxGeneratorConnectionType.Controls.Add(this.checkBox488Generator);
            this.groupBoxGeneratorConnectionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGeneratorConnectionType.ForeColor = System.Drawing.Color.Black;
            this.groupBoxGeneratorConnectionType.Location = new System.Drawing.Point(147, 20);
            this.groupBoxGeneratorConnectionType.Name = "groupBoxGeneratorConnectionType";
            this.groupBoxGeneratorConnectionType.Size = new System.Drawing.Size(355, 216);
            this.groupBoxGeneratorConnectionType.TabIndex = 7;
            this.groupBoxGeneratorConnectionType.TabStop = false;
            this.groupBoxGeneratorConnectionType.Text = "Select the type of connection to use";
            // 
            // labelGeneratorConnectionTypeInstructions
            // 
            this.labelGeneratorConnectionTypeInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneratorConnectionTypeInstructions.Location = new System.Drawing.Point(19, 150);
            this.labelGeneratorConnectionTypeInstructions.Name = "labelGeneratorConnectionTypeInstructions";
            this.labelGeneratorConnectionTypeInstructions.Size = new System.Drawing.Size(317, 63);
            this.labelGeneratorConnectionTypeInstructions.TabIndex = 21;
            this.labelGeneratorConnectionTypeInstructions.Text = "Select which type of connection you would like to use to connect to the device.";
            // 
            // checkBoxSerialGenerator
            // 
            this.checkBoxSerialGenerator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkBoxSerialGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSerialGenerator.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSerialGenerator.Location = new System.Drawing.Point(22, 34);
            this.checkBoxSerialGenerator.Name = "checkBoxSerialGenerator";
            this.checkBoxSerialGenerator.Size = new System.Drawing.Size(309, 36);
            this.checkBoxSerialGenerator.TabIndex = 1;
            this.checkBoxSerialGenerator.Text = "Serial (using RS-232 interface)";
            this.checkBoxSerialGenerator.UseVisualStyleBackColor = true;
            this.checkBoxSerialGenerator.CheckedChanged += new System.EventHandler(this.checkBoxGeneratorConnectionTypeChanged);
            // 
            // checkBox488Generator
            // 
            this.checkBox488Generator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkBox488Generator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox488Generator.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox488Generator.Location = new System.Drawing.Point(22, 76);
            this.checkBox488Generator.Name = "checkBox488Generator";
            this.checkBox488Generator.Size = new System.Drawing.Size(309, 36);
            this.checkBox488Generator.TabIndex = 4;
            this.checkBox488Generator.Text = "General Purpose Interface Bus (using IEEE 488.2 interface)";
            this.checkBox488Generator.UseVisualStyleBackColor = true;
            this.checkBox488Generator.CheckedChanged += new System.EventHandler(this.checkBoxGeneratorConnectionTypeChanged);
            // 
            // tabPagePortSettings
            // 
            this.tabPagePortSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPagePortSettings.Controls.Add(this.groupBoxSerialPort);
            this.tabPagePortSettings.Controls.Add(this.groupBoxSerialPortSettings);
            this.tabPagePortSettings.Location = new System.Drawing.Point(0, 24);
            this.tabPagePortSettings.Name = "tabPagePortSettings";
            this.tabPagePortSettings.Size = new System.Drawing.Size(649, 256);
            this.tabPagePortSettings.TabIndex = 1;
            this.tabPagePortSettings.Text = "Serial Port Settings";
            // 
            // groupBoxSerialPort
            // 
            this.groupBoxSerialPort.Controls.Add(this.portComboBox);
            this.groupBoxSerialPort.Controls.Add(this.labelPort);
            this.groupBoxSerialPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSerialPort.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSerialPort.Location = new System.Drawing.Point(64, 20);
            this.groupBoxSerialPort.Name = "groupBoxSerialPort";
            this.groupBoxSerialPort.Size = new System.Drawing.Size(254, 216);
            this.groupBoxSerialPort.TabIndex = 1;
            this.groupBoxSerialPort.TabStop = false;
            this.groupBoxSerialPort.Text = "Select the port the device is connected to";
            // 
            // portComboBox
            // 
            this.portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portComboBox.Location = new System.Drawing.Point(91, 75);
            this.portComboBox.Name = "portComboBox";
            this.portComboBox.Size = new System.Drawing.Size(157, 21);
            this.portComboBox.TabIndex = 8;
            this.portComboBox.TabStop = false;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort.Location = new System.Drawing.Point(10, 78);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(75, 13);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Connect using";
            // 
            // groupBoxSerialPortSettings
            // 
            this.groupBoxSerialPortSettings.Controls.Add(this.checkBoxEnableDTR);
            this.groupBoxSerialPortSettings.Controls.Add(this.checkBoxEnableRTS);
            this.groupBoxSerialPortSettings.Controls.Add(this.flowControlComboBox);
            this.groupBoxSerialPortSettings.Controls.Add(this.labelStopBits);
            this.groupBoxSerialPortSettings.Controls.Add(this.stopBitsComboBox);
            this.groupBoxSerialPortSettings.Controls.Add(this.labelParity);
            this.groupBoxSerialPortSettings.Controls.Add(this.labelFlowControl);
            this.groupBoxSerialPortSettings.Controls.Add(this.parityComboBox);
            this.groupBoxSerialPortSettings.Controls.Add(this.labelDataBits);
            this.groupBoxSerialPortSettings.Controls.Add(this.dataBitsComboBox);
            this.groupBoxSerialPortSettings.Controls.Add(this.baudComboBox);
            this.groupBoxSerialPortSettings.Controls.Add(this.labelBaud);
            this.groupBoxSerialPortSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSerialPortSettings.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSerialPortSettings.Location = new System.Drawing.Point(330, 20);
            this.groupBoxSerialPortSettings.Name = "groupBoxSerialPortSettings";
            this.groupBoxSerialPortSettings.Size = new System.Drawing.Size(254, 216);
            this.groupBoxSerialPortSettings.TabIndex = 0;
            this.groupBoxSerialPortSettings.TabStop = false;
            this.groupBoxSerialPortSettings.Text = "Select the port settings for the device";
            // 
            // checkBoxEnableDTR
            // 
            this.checkBoxEnableDTR.AutoSize = true;
            this.checkBoxEnableDTR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableDTR.Location = new System.Drawing.Point(103, 193);
            this.checkBoxEnableDTR.Name = "checkBoxEnableDTR";
            this.checkBoxEnableDTR.Size = new System.Drawing.Size(85, 17);
            this.checkBoxEnableDTR.TabIndex = 20;
            this.checkBoxEnableDTR.Text = "Enable DTR";
            this.checkBoxEnableDTR.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableRTS
            // 
            this.checkBoxEnableRTS.AutoSize = true;
            this.checkBoxEnableRTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableRTS.Location = new System.Drawing.Point(13, 193);
            this.checkBoxEnableRTS.Name = "checkBoxEnableRTS";
            this.checkBoxEnableRTS.Size = new System.Drawing.Size(84, 17);
            this.checkBoxEnableRTS.TabIndex = 19;
            this.checkBoxEnableRTS.Text = "Enable RTS";
            this.checkBoxEnableRTS.UseVisualStyleBackColor = true;
            // 
            // flowControlComboBox
            // 
            this.flowControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowControlComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowControlComboBox.Location = new System.Drawing.Point(91, 162);
            this.flowControlComboBox.Name = "flowControlComboBox";
            this.flowControlComboBox.Size = new System.Drawing.Size(157, 21);
            this.flowControlComboBox.TabIndex = 18;
            this.flowControlComboBox.TabStop = false;
            // 
            // labelStopBits
            // 
            this.labelStopBits.AutoSize = true;
            this.labelStopBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStopBits.Location = new System.Drawing.Point(10, 136);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.Size = new System.Drawing.Size(49, 13);
            this.labelStopBits.TabIndex = 12;
            this.labelStopBits.Text = "Stop Bits";
            // 
            // stopBitsComboBox
            // 
            this.stopBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopBitsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopBitsComboBox.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.stopBitsComboBox.Location = new System.Drawing.Point(91, 133);
            this.stopBitsComboBox.Name = "stopBitsComboBox";
            this.stopBitsComboBox.Size = new System.Drawing.Size(157, 21);
            this.stopBitsComboBox.TabIndex = 17;
            this.stopBitsComboBox.TabStop = false;
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelParity.Location = new System.Drawing.Point(10, 107);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(33, 13);
            this.labelParity.TabIndex = 11;
            this.labelParity.Text = "Parity";
            // 
            // labelFlowControl
            // 
            this.labelFlowControl.AutoSize = true;
            this.labelFlowControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFlowControl.Location = new System.Drawing.Point(10, 165);
            this.labelFlowControl.Name = "labelFlowControl";
            this.labelFlowControl.Size = new System.Drawing.Size(62, 13);
            this.labelFlowControl.TabIndex = 13;
            this.labelFlowControl.Text = "Handshake";
            // 
            // parityComboBox
            // 
            this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parityComboBox.Location = new System.Drawing.Point(91, 104);
            this.parityComboBox.Name = "parityComboBox";
            this.parityComboBox.Size = new System.Drawing.Size(157, 21);
            this.parityComboBox.TabIndex = 16;
            this.parityComboBox.TabStop = false;
            // 
            // labelDataBits
            // 
            this.labelDataBits.AutoSize = true;
            this.labelDataBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataBits.Location = new System.Drawing.Point(10, 78);
            this.labelDataBits.Name = "labelDataBits";
            this.labelDataBits.Size = new System.Drawing.Size(50, 13);
            this.labelDataBits.TabIndex = 10;
            this.labelDataBits.Text = "Data Bits";
            // 
            // dataBitsComboBox
            // 
            this.dataBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataBitsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBitsComboBox.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.dataBitsComboBox.Location = new System.Drawing.Point(91, 75);
            this.dataBitsComboBox.Name = "dataBitsComboBox";
            this.dataBitsComboBox.Size = new System.Drawing.Size(157, 21);
            this.dataBitsComboBox.TabIndex = 15;
            this.dataBitsComboBox.TabStop = false;
            // 
            // baudComboBox
            // 
            this.baudComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.baudComboBox.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "1800",
            "2400",
            "3600",
            "4800",
            "7200",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.baudComboBox.Location = new System.Drawing.Point(91, 46);
            this.baudComboBox.Name = "baudComboBox";
            this.baudComboBox.Size = new System.Drawing.Size(157, 21);
            this.baudComboBox.TabIndex = 14;
            this.baudComboBox.TabStop = false;
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBaud.Location = new System.Drawing.Point(10, 49);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(58, 13);
            this.labelBaud.TabIndex = 9;
            this.labelBaud.Text = "Baud Rate";
            // 
            // tabPageGPIBSettings
            // 
            this.tabPageGPIBSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageGPIBSettings.Controls.Add(this.groupBoxGPIBSettings);
            this.tabPageGPIBSettings.Location = new System.Drawing.Point(0, 24);
            this.tabPageGPIBSettings.Name = "tabPageGPIBSettings";
            this.tabPageGPIBSettings.Size = new System.Drawing.Size(649, 256);
            this.tabPageGPIBSettings.TabIndex = 20;
            this.tabPageGPIBSettings.Text = "GPIB Settings";
            // 
            // groupBoxGPIBSettings
            // 
            this.groupBoxGPIBSettings.Controls.Add(this.primaryAddressNumericEdit);
            this.groupBoxGPIBSettings.Controls.Add(this.boardIDNumericEdit);
            this.groupBoxGPIBSettings.Controls.Add(this.labelSecondaryAddress);
            this.groupBoxGPIBSettings.Controls.Add(this.comboBoxSecondaryAddress);
            this.groupBoxGPIBSettings.Controls.Add(this.labelPrimaryAddress);
            this.groupBoxGPIBSettings.Controls.Add(this.labelBoardID);
            this.groupBoxGPIBSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGPIBSettings.ForeColor = System.Drawing.Color.Black;
            this.groupBoxGPIBSettings.Location = new System.Drawing.Point(173, 20);
            this.groupBoxGPIBSettings.Name = "groupBoxGPIBSettings";
            this.groupBoxGPIBSettings.Size = new System.Drawing.Size(303, 216);
            this.groupBoxGPIBSettings.TabIndex = 1;
            this.groupBoxGPIBSettings.TabStop = false;
            this.groupBoxGPIBSettings.Text = "Select the GPIB settings for the device";
            // 
            // primaryAddressNumericEdit
            // 
            this.primaryAddressNumericEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // primaryAddressNumericEdit.Calculator
            // 
            this.primaryAddressNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.primaryAddressNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.Custom;
            this.primaryAddressNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Custom;
            this.primaryAddressNumericEdit.DataType = typeof(byte);
            this.primaryAddressNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.primaryAddressNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.primaryAddressNumericEdit.Location = new System.Drawing.Point(172, 86);
            this.primaryAddressNumericEdit.Name = "primaryAddressNumericEdit";
            this.primaryAddressNumericEdit.Size = new System.Drawing.Size(64, 18);
            this.primaryAddressNumericEdit.TabIndex = 18;
            this.primaryAddressNumericEdit.Tag = null;
            this.primaryAddressNumericEdit.Value = ((byte)(9));
            this.primaryAddressNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // boardIDNumericEdit
            // 
            this.boardIDNumericEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // boardIDNumericEdit.Calculator
            // 
            this.boardIDNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.boardIDNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.Custom;
            this.boardIDNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Custom;
            this.boardIDNumericEdit.DataType = typeof(byte);
            this.boardIDNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.boardIDNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.boardIDNumericEdit.Location = new System.Drawing.Point(172, 56);
            this.boardIDNumericEdit.Name = "boardIDNumericEdit";
            this.boardIDNumericEdit.Size = new System.Drawing.Size(64, 18);
            this.boardIDNumericEdit.TabIndex = 17;
            this.boardIDNumericEdit.Tag = null;
            this.boardIDNumericEdit.Value = ((byte)(0));
            this.boardIDNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // labelSecondaryAddress
            // 
            this.labelSecondaryAddress.AutoSize = true;
            this.labelSecondaryAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSecondaryAddress.Location = new System.Drawing.Point(67, 118);
            this.labelSecondaryAddress.Name = "labelSecondaryAddress";
            this.labelSecondaryAddress.Size = new System.Drawing.Size(99, 13);
            this.labelSecondaryAddress.TabIndex = 11;
            this.labelSecondaryAddress.Text = "Secondary Address";
            // 
            // comboBoxSecondaryAddress
            // 
            this.comboBoxSecondaryAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondaryAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSecondaryAddress.Location = new System.Drawing.Point(172, 114);
            this.comboBoxSecondaryAddress.Name = "comboBoxSecondaryAddress";
            this.comboBoxSecondaryAddress.Size = new System.Drawing.Size(64, 21);
            this.comboBoxSecondaryAddress.TabIndex = 16;
            this.comboBoxSecondaryAddress.TabStop = false;
            // 
            // labelPrimaryAddress
            // 
            this.labelPrimaryAddress.AutoSize = true;
            this.labelPrimaryAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrimaryAddress.Location = new System.Drawing.Point(67, 89);
            this.labelPrimaryAddress.Name = "labelPrimaryAddress";
            this.labelPrimaryAddress.Size = new System.Drawing.Size(82, 13);
            this.labelPrimaryAddress.TabIndex = 10;
            this.labelPrimaryAddress.Text = "Primary Address";
            // 
            // labelBoardID
            // 
            this.labelBoardID.AutoSize = true;
            this.labelBoardID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBoardID.Location = new System.Drawing.Point(67, MAX_NUMBER_DATA_ITEMS);
            this.labelBoardID.Name = "labelBoardID";
            this.labelBoardID.Size = new System.Drawing.Size(49, 13);
            this.labelBoardID.TabIndex = 9;
            this.labelBoardID.Text = "Board ID";
            // 
            // tabPageAccessRates
            // 
            this.tabPageAccessRates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageAccessRates.Controls.Add(this.checkBoxShowInterfaceConsole);
            this.tabPageAccessRates.Controls.Add(this.groupBoxAccessRate);
            this.tabPageAccessRates.Location = new System.Drawing.Point(0, 24);
            this.tabPageAccessRates.Name = "tabPageAccessRates";
            this.tabPageAccessRates.Size = new System.Drawing.Size(649, 256);
            this.tabPageAccessRates.TabIndex = 5;
            this.tabPageAccessRates.Text = "Access Rates";
            // 
            // checkBoxShowInterfaceConsole
            // 
            this.checkBoxShowInterfaceConsole.AutoSize = true;
            this.checkBoxShowInterfaceConsole.Location = new System.Drawing.Point(503, 219);
            this.checkBoxShowInterfaceConsole.Name = "checkBoxShowInterfaceConsole";
            this.checkBoxShowInterfaceConsole.Size = new System.Drawing.Size(139, 17);
            this.checkBoxShowInterfaceConsole.TabIndex = 2;
            this.checkBoxShowInterfaceConsole.Text = "Show Interface Console";
            this.checkBoxShowInterfaceConsole.UseVisualStyleBackColor = true;
            this.checkBoxShowInterfaceConsole.Visible = false;
            // 
            // groupBoxAccessRate
            // 
            this.groupBoxAccessRate.Controls.Add(this.labelAccessRateInstructions);
            this.groupBoxAccessRate.Controls.Add(this.accessRateNumericEdit);
            this.groupBoxAccessRate.Controls.Add(this.accessRateUnitComboBox);
            this.groupBoxAccessRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAccessRate.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAccessRate.Location = new System.Drawing.Point(151, 20);
            this.groupBoxAccessRate.Name = "groupBoxAccessRate";
            this.groupBoxAccessRate.Size = new System.Drawing.Size(346, 216);
            this.groupBoxAccessRate.TabIndex = 1;
            this.groupBoxAccessRate.TabStop = false;
            this.groupBoxAccessRate.Text = "Access interval to the device";
            // 
            // labelAccessRateInstructions
            // 
            this.labelAccessRateInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccessRateInstructions.Location = new System.Drawing.Point(6, 85);
            this.labelAccessRateInstructions.Name = "labelAccessRateInstructions";
            this.labelAccessRateInstructions.Size = new System.Drawing.Size(334, 21);
            this.labelAccessRateInstructions.TabIndex = 19;
            this.labelAccessRateInstructions.Text = "This is the rate at which ControLog will communicate with the device.";
            // 
            // accessRateNumericEdit
            // 
            this.accessRateNumericEdit.DataType = typeof(double);
            this.accessRateNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.accessRateNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.accessRateNumericEdit.Location = new System.Drawing.Point(45, 39);
            this.accessRateNumericEdit.Name = "accessRateNumericEdit";
            this.accessRateNumericEdit.Size = new System.Drawing.Size(173, 18);
            this.accessRateNumericEdit.TabIndex = 18;
            this.accessRateNumericEdit.Tag = null;
            this.accessRateNumericEdit.Value = 1D;
            this.accessRateNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.accessRateNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.accessRateNumericEdit.ValueChanged += new System.EventHandler(this.accessRateNumericEdit_ValueChanged);
            // 
            // accessRateUnitComboBox
            // 
            this.accessRateUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accessRateUnitComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accessRateUnitComboBox.Items.AddRange(new object[] {
            "Seconds",
            "Minutes"});
            this.accessRateUnitComboBox.Location = new System.Drawing.Point(224, 38);
            this.accessRateUnitComboBox.Name = "accessRateUnitComboBox";
            this.accessRateUnitComboBox.Size = new System.Drawing.Size(81, 21);
            this.accessRateUnitComboBox.TabIndex = 17;
            this.accessRateUnitComboBox.TabStop = false;
            this.accessRateUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.accessRateUnitComboBox_SelectedIndexChanged);
            // 
            // tabPageDataStorageInterval
            // 
            this.tabPageDataStorageInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.tabPageDataStorageInterval.Controls.Add(this.groupBoxDataStorageRatePurge);
            this.tabPageDataStorageInterval.Controls.Add(this.groupBoxDataStorageRate);
            this.tabPageDataStorageInterval.Location = new System.Drawing.Point(0, 24);
            this.tabPageDataStorageInterval.Name = "tabPageDataStorageInterval";
            this.tabPageDataStorageInterval.Size = new System.Drawing.Size(649, 256);
            this.tabPageDataStorageInterval.TabIndex = 6;
            this.tabPageDataStorageInterval.Text = "Data Storage Interval";
            // 
            // groupBoxDataStorageRatePurge
            // 
            this.groupBoxDataStorageRatePurge.Controls.Add(this.labelDataStorageIntervalPurge);
            this.groupBoxDataStorageRatePurge.Controls.Add(this.dataRateNumericEditPurge);
            this.groupBoxDataStorageRatePurge.Controls.Add(this.dataRateUnitComboBoxPurge);
            this.groupBoxDataStorageRatePurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDataStorageRatePurge.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDataStorageRatePurge.Location = new System.Drawing.Point(327, 20);
            this.groupBoxDataStorageRatePurge.Name = "groupBoxDataStorageRatePurge";
            this.groupBoxDataStorageRatePurge.Size = new System.Drawing.Size(274, 216);
            this.groupBoxDataStorageRatePurge.TabIndex = 4;
            this.groupBoxDataStorageRatePurge.TabStop = false;
            this.groupBoxDataStorageRatePurge.Text = "Data storage interval for all devices during purge";
            // 
            // labelDataStorageIntervalPurge
            // 
            this.labelDataStorageIntervalPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataStorageIntervalPurge.Location = new System.Drawing.Point(6, 113);
            this.labelDataStorageIntervalPurge.Name = "labelDataStorageIntervalPurge";
            this.labelDataStorageIntervalPurge.Size = new System.Drawing.Size(260, 31);
            this.labelDataStorageIntervalPurge.TabIndex = 20;
            this.labelDataStorageIntervalPurge.Text = "This is the rate at which ControLog will record and graph data from all devices du" +
    "ring purge.\r\n";
            // 
            // dataRateNumericEditPurge
            // 
            this.dataRateNumericEditPurge.DataType = typeof(double);
            this.dataRateNumericEditPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataRateNumericEditPurge.ImagePadding = new System.Windows.Forms.Padding(0);
            this.dataRateNumericEditPurge.Location = new System.Drawing.Point(6, 63);
            this.dataRateNumericEditPurge.Name = "dataRateNumericEditPurge";
            this.dataRateNumericEditPurge.Size = new System.Drawing.Size(173, 18);
            this.dataRateNumericEditPurge.TabIndex = 16;
            this.dataRateNumericEditPurge.Tag = null;
            this.dataRateNumericEditPurge.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.dataRateNumericEditPurge.VisualStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.dataRateNumericEditPurge.ValueChanged += new System.EventHandler(this.dataRateNumericEditPurge_ValueChanged);
            // 
            // dataRateUnitComboBoxPurge
            // 
            this.dataRateUnitComboBoxPurge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataRateUnitComboBoxPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataRateUnitComboBoxPurge.Items.AddRange(new object[] {
            "Seconds",
            "Minutes"});
            this.dataRateUnitComboBoxPurge.Location = new System.Drawing.Point(185, 62);
            this.dataRateUnitComboBoxPurge.Name = "dataRateUnitComboBoxPurge";
            this.dataRateUnitComboBoxPurge.Size = new System.Drawing.Size(81, 21);
            this.dataRateUnitComboBoxPurge.TabIndex = 9;
            this.dataRateUnitComboBoxPurge.TabStop = false;
            this.dataRateUnitComboBoxPurge.SelectedIndexChanged += new System.EventHandler(this.dataRateUnitComboBoxPurge_SelectedIndexChanged);
            // 
            // groupBoxDataStorageRate
            // 
            this.groupBoxDataStorageRate.Controls.Add(this.labelDataStorageInterval);
            this.groupBoxDataStorageRate.Controls.Add(this.dataRateNumericEdit);
            this.groupBoxDataStorageRate.Controls.Add(this.dataRateUnitComboBox);
            this.groupBoxDataStorageRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDataStorageRate.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDataStorageRate.Location = new System.Drawing.Point(47, 20);
            this.groupBoxDataStorageRate.Name = "groupBoxDataStorageRate";
            this.groupBoxDataStorageRate.Size = new System.Drawing.Size(274, 216);
            this.groupBoxDataStorageRate.TabIndex = 3;
            this.groupBoxDataStorageRate.TabStop = false;
            this.groupBoxDataStorageRate.Text = "Data storage interval for all devices during generate";
            // 
            // labelDataStorageInterval
            // 
            this.labelDataStorageInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataStorageInterval.Location = new System.Drawing.Point(6, 113);
            this.labelDataStorageInterval.Name = "labelDataStorageInterval";
            this.labelDataStorageInterval.Size = new System.Drawing.Size(260, 31);
            this.labelDataStorageInterval.TabIndex = 20;
            this.labelDataStorageInterval.Text = "This is the rate at which ControLog will record and graph data from all devices du" +
    "ring generate.";
            // 
            // dataRateNumericEdit
            // 
            this.dataRateNumericEdit.DataType = typeof(double);
            this.dataRateNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataRateNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.dataRateNumericEdit.Location = new System.Drawing.Point(6, 63);
            this.dataRateNumericEdit.Name = "dataRateNumericEdit";
            this.dataRateNumericEdit.Size = new System.Drawing.Size(173, 18);
            this.dataRateNumericEdit.TabIndex = 16;
            this.dataRateNumericEdit.Tag = null;
            this.dataRateNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.dataRateNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.dataRateNumericEdit.ValueChanged += new System.EventHandler(this.dataRateNumericEdit_ValueChanged);
            // 
            // dataRateUnitComboBox
            // 
            this.dataRateUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataRateUnitComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataRateUnitComboBox.Items.AddRange(new object[] {
            "Seconds",
            "Minutes"});
            this.dataRateUnitComboBox.Location = new System.Drawing.Point(185, 62);
            this.dataRateUnitComboBox.Name = "dataRateUnitComboBox";
            this.dataRateUnitComboBox.Size = new System.Drawing.Size(81, 21);
            this.dataRateUnitComboBox.TabIndex = 9;
            this.dataRateUnitComboBox.TabStop = false;
            this.dataRateUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.dataRateUnitComboBox_SelectedIndexChanged);
            // 
            // ConnectionPropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(649, 313);
            this.Controls.Add(this.propertiesDockingTab);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ConnectionPropertiesForm";
            this.Text = "Connection Properties";
            this.Controls.SetChildIndex(this.propertiesDockingTab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).EndInit();
            this.propertiesDockingTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).EndInit();
            this.propertiesDockingTab.ResumeLayout(false);
            this.tabPageConnectionType.ResumeLayout(false);
            this.groupBoxConnectionType.ResumeLayout(false);
            this.tabPageDeviceName.ResumeLayout(false);
            this.groupBoxDeviceName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDeviceName)).EndInit();
            this.tabPageSendSetupCommand.ResumeLayout(false);
            this.groupBoxNeedToSendSetupCommand.ResumeLayout(false);
            this.groupBoxNeedToSendSetupCommand.PerformLayout();
            this.tabPageSetupCommands.ResumeLayout(false);
            this.groupBoxSetupCommands.ResumeLayout(false);
            this.groupBoxLegendSetupCommand.ResumeLayout(false);
            this.groupBoxLegendSetupCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSetupCommand)).EndInit();
            this.tabPageNumberOfResponses.ResumeLayout(false);
            this.groupBoxNumberResponses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.responseCountNumericEdit)).EndInit();
            this.tabPageSendCommand.ResumeLayout(false);
            this.groupBoxNeedToSendCommand.ResumeLayout(false);
            this.groupBoxNeedToSendCommand.PerformLayout();
            this.tabPageCommandSyntax.ResumeLayout(false);
            this.groupBoxCommandToSend.ResumeLayout(false);
            this.groupBoxLegendCommand.ResumeLayout(false);
            this.groupBoxLegendCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCommand)).EndInit();
            this.tabPageResponseIdentification.ResumeLayout(false);
            this.groupBoxResponseIdentification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxResponseId)).EndInit();
            this.tabPageResponseNeedDelimiter.ResumeLayout(false);
            this.groupBoxNeedDelimiter.ResumeLayout(false);
            this.groupBoxNeedDelimiter.PerformLayout();
            this.tabPageResponseDelimiter.ResumeLayout(false);
            this.groupBoxDelimiter.ResumeLayout(false);
            this.groupBoxLegendDelimiter.ResumeLayout(false);
            this.groupBoxLegendDelimiter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDelimiter)).EndInit();
            this.tabPageNumberOfDataItems.ResumeLayout(false);
            this.groupBoxNumberOfSerialDataItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.responseDataItemCountNumericEdit)).EndInit();
            this.tabPageSerialDataItem.ResumeLayout(false);
            this.tabPageSerialDataItem.PerformLayout();
            this.groupBoxSerialScaling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSerialScalingTable)).EndInit();
            this.groupBoxFlagDefinitions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFlagDefinitionsTable)).EndInit();
            this.groupBoxSerialDataItemUnit.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.panelResponseSyntax.ResumeLayout(false);
            this.panelResponseSyntax.PerformLayout();
            this.groupBoxSerialItemName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSerialDataItem)).EndInit();
            this.groupBoxLegend.ResumeLayout(false);
            this.groupBoxLegend.PerformLayout();
            this.groupBoxDataItemSyntax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDataItemSyntax)).EndInit();
            this.tabPageResponseEOT.ResumeLayout(false);
            this.groupBoxEOT.ResumeLayout(false);
            this.groupBoxLegendEOT.ResumeLayout(false);
            this.groupBoxLegendEOT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEOT)).EndInit();
            this.tabPageNumberOfAnalogDataItems.ResumeLayout(false);
            this.groupBoxNumberOfAnalogDataItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.analogSignalCountNumericEdit)).EndInit();
            this.tabPageAnalogDataItem.ResumeLayout(false);
            this.tabPageAnalogDataItem.PerformLayout();
            this.groupBoxAnalogUnit.ResumeLayout(false);
            this.groupBoxAnalogRange.ResumeLayout(false);
            this.groupBoxAnalogScaling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAnalogScalingTable)).EndInit();
            this.groupBoxAnalogFunction.ResumeLayout(false);
            this.groupBoxAnalogItemName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAnalogDataItem)).EndInit();
            this.groupBoxAnalogChannel.ResumeLayout(false);
            this.tabPageNumberOfManualDataItems.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.manualDeviceCountNumericEdit)).EndInit();
            this.tabPageManualDataItem.ResumeLayout(false);
            this.groupBoxManualDataItemUnit.ResumeLayout(false);
            this.groupBoxManualItemName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManualDataItem)).EndInit();
            this.tabPageSave.ResumeLayout(false);
            this.groupBoxSave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName)).EndInit();
            this.tabPageConnect.ResumeLayout(false);
            this.groupBoxConnectNow.ResumeLayout(false);
            this.groupBoxConnectNow.PerformLayout();
            this.tabPageGeneratorConnectionType.ResumeLayout(false);
            this.groupBoxGeneratorConnectionType.ResumeLayout(false);
            this.tabPagePortSettings.ResumeLayout(false);
            this.groupBoxSerialPort.ResumeLayout(false);
            this.groupBoxSerialPort.PerformLayout();
            this.groupBoxSerialPortSettings.ResumeLayout(false);
            this.groupBoxSerialPortSettings.PerformLayout();
            this.tabPageGPIBSettings.ResumeLayout(false);
            this.groupBoxGPIBSettings.ResumeLayout(false);
            this.groupBoxGPIBSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.primaryAddressNumericEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardIDNumericEdit)).EndInit();
            this.tabPageAccessRates.ResumeLayout(false);
            this.tabPageAccessRates.PerformLayout();
            this.groupBoxAccessRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accessRateNumericEdit)).EndInit();
            this.tabPageDataStorageInterval.ResumeLayout(false);
            this.groupBoxDataStorageRatePurge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataRateNumericEditPurge)).EndInit();
            this.groupBoxDataStorageRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataRateNumericEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
