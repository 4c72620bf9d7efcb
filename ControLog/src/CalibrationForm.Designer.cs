namespace ControLog
{
    /// <summary>
    /// UI for performing device calibrations.
    /// </summary>
    public partial class CalibrationForm : WizardForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationForm));
            this.propertiesDockingTab = new C1.Win.C1Command.C1DockingTab();
            this.tabPageTypeItems = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxCalibrationType = new System.Windows.Forms.GroupBox();
            this.groupBoxItemsToCalibrate = new System.Windows.Forms.GroupBox();
            this.listBoxItemsToCalibrate = new System.Windows.Forms.ListBox();
            this.typeOfCalibrationInstructions = new System.Windows.Forms.Label();
            this.groupBoxTypesOfCalibration = new System.Windows.Forms.GroupBox();
            this.listBoxTypesOfCalibration = new System.Windows.Forms.ListBox();
            this.tabPageWhatToDo = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxWhatToDo = new System.Windows.Forms.GroupBox();
            this.checkBoxViewEditCoefficients = new System.Windows.Forms.CheckBox();
            this.whatToDoInstructions = new System.Windows.Forms.Label();
            this.checkBoxTakeAsLeft = new System.Windows.Forms.CheckBox();
            this.checkBoxTakeAsReceived = new System.Windows.Forms.CheckBox();
            this.tabPageStandard = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxStandard = new System.Windows.Forms.GroupBox();
            this.referenceInstructions = new System.Windows.Forms.Label();
            this.groupBoxAvailableStandardItems = new System.Windows.Forms.GroupBox();
            this.listBoxAvailableStandardItems = new System.Windows.Forms.ListBox();
            this.groupBoxAvailableStandards = new System.Windows.Forms.GroupBox();
            this.listBoxAvailableStandards = new System.Windows.Forms.ListBox();
            this.tabPageStandardInfo = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxStandardInfo = new System.Windows.Forms.GroupBox();
            this.labelStandardID = new System.Windows.Forms.Label();
            this.textBoxStandardID = new C1.Win.C1Input.C1TextBox();
            this.labelStandardName = new System.Windows.Forms.Label();
            this.textBoxStandardName = new C1.Win.C1Input.C1TextBox();
            this.standardInfoInstructions = new System.Windows.Forms.Label();
            this.tabPageTolerance = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxCalTolerance = new System.Windows.Forms.GroupBox();
            this.toleranceNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.PlusMinuslabel = new System.Windows.Forms.Label();
            this.toleranceInstructions = new System.Windows.Forms.Label();
            this.tabPageSampleSize = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxSampleSize = new System.Windows.Forms.GroupBox();
            this.sampleSizeUnitComboBox = new System.Windows.Forms.ComboBox();
            this.sampleSizeNumericEdit = new C1.Win.C1Input.C1NumericEdit();
            this.sampleSizeInstructions = new System.Windows.Forms.Label();
            this.tabPageNumberAsReceivedPoints = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxNumberAsReceivedPoints = new System.Windows.Forms.GroupBox();
            this.listBoxNumberAsReceivedPoints = new System.Windows.Forms.ListBox();
            this.numberAsReceivedPointsInstructions = new System.Windows.Forms.Label();
            this.tabPageTakeAsReceivedPoint = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxTakeAsReceivedPoint = new System.Windows.Forms.GroupBox();
            this.asReceivedPointInstructions = new System.Windows.Forms.Label();
            this.pointTableAsReceived = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.takeAsReceivedPointButton = new C1.Win.C1Input.C1Button();
            this.clearAsReceivedPointButton = new C1.Win.C1Input.C1Button();
            this.tabPageAsReceivedReport = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxAsReceivedReport = new System.Windows.Forms.GroupBox();
            this.asReceivedReportDockingTab = new C1.Win.C1Command.C1DockingTab();
            this.saveAsReceivedReportButton = new C1.Win.C1Input.C1Button();
            this.asReceivedReportInstructions = new System.Windows.Forms.Label();
            this.tabPageCalculateNewCoefficients = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxCalculateCoefficients = new System.Windows.Forms.GroupBox();
            this.calculateCoeffientsInstructions = new System.Windows.Forms.Label();
            this.checkBoxCalculateCoefficientsNo = new System.Windows.Forms.CheckBox();
            this.checkBoxCalculateCoefficientsYes = new System.Windows.Forms.CheckBox();
            this.tabPageCoefficients = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxCoefficients = new System.Windows.Forms.GroupBox();
            this.coefficientsTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabPageCoefficientsReport = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxCoefficientsReport = new System.Windows.Forms.GroupBox();
            this.coefficientsReportDockingTab = new C1.Win.C1Command.C1DockingTab();
            this.saveCoefficientsReportButton = new C1.Win.C1Input.C1Button();
            this.coefficientsReportInstructions = new System.Windows.Forms.Label();
            this.tabPageSaveCoefficients = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxSaveCoefficients = new System.Windows.Forms.GroupBox();
            this.saveCoeffientsInstructions = new System.Windows.Forms.Label();
            this.checkBoxSaveCoefficientsNo = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveCoefficientsYes = new System.Windows.Forms.CheckBox();
            this.tabPagePerformAsLeft = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxTakeAsLeft = new System.Windows.Forms.GroupBox();
            this.takeAsLeftPointsInstructions = new System.Windows.Forms.Label();
            this.checkBoxPerformAsLeftPointsNo = new System.Windows.Forms.CheckBox();
            this.checkBoxPerformAsLeftPointsYes = new System.Windows.Forms.CheckBox();
            this.tabPageNumberAsLeftPoints = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxNumberAsLeftPoints = new System.Windows.Forms.GroupBox();
            this.listBoxNumberAsLeftPoints = new System.Windows.Forms.ListBox();
            this.numberAsLeftPointsInstructions = new System.Windows.Forms.Label();
            this.tabPageTakeAsLeftPoint = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxTakeAsLeftPoint = new System.Windows.Forms.GroupBox();
            this.takeAsLeftPointButton = new C1.Win.C1Input.C1Button();
            this.asLeftPointInstructions = new System.Windows.Forms.Label();
            this.pointTableAsLeft = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.clearAsLeftPointButton = new C1.Win.C1Input.C1Button();
            this.tabPageAsLeftReport = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxAsLeftReport = new System.Windows.Forms.GroupBox();
            this.asLeftReportDockingTab = new C1.Win.C1Command.C1DockingTab();
            this.saveAsLeftReportButton = new C1.Win.C1Input.C1Button();
            this.asLeftReportInstructions = new System.Windows.Forms.Label();
            this.tabPagePerformAnotherCalibration = new C1.Win.C1Command.C1DockingTabPage();
            this.groupBoxPerformAnotherCalibration = new System.Windows.Forms.GroupBox();
            this.perfromAnotherCalibrationInstructions = new System.Windows.Forms.Label();
            this.checkBoxPerformAnotherCalibrationNo = new System.Windows.Forms.CheckBox();
            this.checkBoxPerformAnotherCalibrationYes = new System.Windows.Forms.CheckBox();
            this.tabPageStartOver = new C1.Win.C1Command.C1DockingTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).BeginInit();
            this.propertiesDockingTab.SuspendLayout();
            this.tabPageTypeItems.SuspendLayout();
            this.groupBoxCalibrationType.SuspendLayout();
            this.groupBoxItemsToCalibrate.SuspendLayout();
            this.groupBoxTypesOfCalibration.SuspendLayout();
            this.tabPageWhatToDo.SuspendLayout();
            this.groupBoxWhatToDo.SuspendLayout();
            this.tabPageStandard.SuspendLayout();
            this.groupBoxStandard.SuspendLayout();
            this.groupBoxAvailableStandardItems.SuspendLayout();
            this.groupBoxAvailableStandards.SuspendLayout();
            this.tabPageStandardInfo.SuspendLayout();
            this.groupBoxStandardInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStandardID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStandardName)).BeginInit();
            this.tabPageTolerance.SuspendLayout();
            this.groupBoxCalTolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceNumericEdit)).BeginInit();
            this.tabPageSampleSize.SuspendLayout();
            this.groupBoxSampleSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sampleSizeNumericEdit)).BeginInit();
            this.tabPageNumberAsReceivedPoints.SuspendLayout();
            this.groupBoxNumberAsReceivedPoints.SuspendLayout();
            this.tabPageTakeAsReceivedPoint.SuspendLayout();
            this.groupBoxTakeAsReceivedPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointTableAsReceived)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.takeAsReceivedPointButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearAsReceivedPointButton)).BeginInit();
            this.tabPageAsReceivedReport.SuspendLayout();
            this.groupBoxAsReceivedReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.asReceivedReportDockingTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAsReceivedReportButton)).BeginInit();
            this.tabPageCalculateNewCoefficients.SuspendLayout();
            this.groupBoxCalculateCoefficients.SuspendLayout();
            this.tabPageCoefficients.SuspendLayout();
            this.groupBoxCoefficients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coefficientsTable)).BeginInit();
            this.tabPageCoefficientsReport.SuspendLayout();
            this.groupBoxCoefficientsReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coefficientsReportDockingTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveCoefficientsReportButton)).BeginInit();
            this.tabPageSaveCoefficients.SuspendLayout();
            this.groupBoxSaveCoefficients.SuspendLayout();
            this.tabPagePerformAsLeft.SuspendLayout();
            this.groupBoxTakeAsLeft.SuspendLayout();
            this.tabPageNumberAsLeftPoints.SuspendLayout();
            this.groupBoxNumberAsLeftPoints.SuspendLayout();
            this.tabPageTakeAsLeftPoint.SuspendLayout();
            this.groupBoxTakeAsLeftPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.takeAsLeftPointButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointTableAsLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearAsLeftPointButton)).BeginInit();
            this.tabPageAsLeftReport.SuspendLayout();
            this.groupBoxAsLeftReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.asLeftReportDockingTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAsLeftReportButton)).BeginInit();
            this.tabPagePerformAnotherCalibration.SuspendLayout();
            this.groupBoxPerformAnotherCalibration.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertiesDockingTab
            // 
            this.propertiesDockingTab.Animate = false;
            this.propertiesDockingTab.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propertiesDockingTab.CanAutoHide = true;
            this.propertiesDockingTab.CanCloseTabs = true;
            this.propertiesDockingTab.CanMoveTabs = true;
            this.propertiesDockingTab.Controls.Add(this.tabPageTypeItems);
            this.propertiesDockingTab.Controls.Add(this.tabPageWhatToDo);
            this.propertiesDockingTab.Controls.Add(this.tabPageStandard);
            this.propertiesDockingTab.Controls.Add(this.tabPageStandardInfo);
            this.propertiesDockingTab.Controls.Add(this.tabPageTolerance);
            this.propertiesDockingTab.Controls.Add(this.tabPageSampleSize);
            this.propertiesDockingTab.Controls.Add(this.tabPageNumberAsReceivedPoints);
            this.propertiesDockingTab.Controls.Add(this.tabPageTakeAsReceivedPoint);
            this.propertiesDockingTab.Controls.Add(this.tabPageAsReceivedReport);
            this.propertiesDockingTab.Controls.Add(this.tabPageCalculateNewCoefficients);
            this.propertiesDockingTab.Controls.Add(this.tabPageCoefficients);
            this.propertiesDockingTab.Controls.Add(this.tabPageCoefficientsReport);
            this.propertiesDockingTab.Controls.Add(this.tabPageSaveCoefficients);
            this.propertiesDockingTab.Controls.Add(this.tabPagePerformAsLeft);
            this.propertiesDockingTab.Controls.Add(this.tabPageNumberAsLeftPoints);
            this.propertiesDockingTab.Controls.Add(this.tabPageTakeAsLeftPoint);
            this.propertiesDockingTab.Controls.Add(this.tabPageAsLeftReport);
            this.propertiesDockingTab.Controls.Add(this.tabPagePerformAnotherCalibration);
            this.propertiesDockingTab.Controls.Add(this.tabPageStartOver);
            this.propertiesDockingTab.KeepClosedPages = false;
            this.propertiesDockingTab.Location = new System.Drawing.Point(0, 0);
            this.propertiesDockingTab.Name = "propertiesDockingTab";
            this.propertiesDockingTab.SelectedIndex = 4;
            this.propertiesDockingTab.ShowSingleTab = false;
            this.propertiesDockingTab.Size = new System.Drawing.Size(649, 280);
            this.propertiesDockingTab.TabIndex = 1;
            this.propertiesDockingTab.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.Fixed;
            this.propertiesDockingTab.TabsSpacing = 5;
            this.propertiesDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.OfficeMobile;
            this.propertiesDockingTab.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.propertiesDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // tabPageTypeItems
            // 
            this.tabPageTypeItems.Controls.Add(this.groupBoxCalibrationType);
            this.tabPageTypeItems.Location = new System.Drawing.Point(0, 24);
            this.tabPageTypeItems.Name = "tabPageTypeItems";
            this.tabPageTypeItems.Size = new System.Drawing.Size(649, 253);
            this.tabPageTypeItems.TabIndex = 0;
            this.tabPageTypeItems.Text = "Cal Type and Items";
            // 
            // groupBoxCalibrationType
            // 
            this.groupBoxCalibrationType.Controls.Add(this.groupBoxItemsToCalibrate);
            this.groupBoxCalibrationType.Controls.Add(this.typeOfCalibrationInstructions);
            this.groupBoxCalibrationType.Controls.Add(this.groupBoxTypesOfCalibration);
            this.groupBoxCalibrationType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCalibrationType.Location = new System.Drawing.Point(3, 4);
            this.groupBoxCalibrationType.Name = "groupBoxCalibrationType";
            this.groupBoxCalibrationType.Size = new System.Drawing.Size(643, 249);
            this.groupBoxCalibrationType.TabIndex = 1;
            this.groupBoxCalibrationType.TabStop = false;
            this.groupBoxCalibrationType.Text = "Select the type and items to calibrate";
            // 
            // groupBoxItemsToCalibrate
            // 
            this.groupBoxItemsToCalibrate.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxItemsToCalibrate.Controls.Add(this.listBoxItemsToCalibrate);
            this.groupBoxItemsToCalibrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxItemsToCalibrate.ForeColor = System.Drawing.Color.Black;
            this.groupBoxItemsToCalibrate.Location = new System.Drawing.Point(456, 22);
            this.groupBoxItemsToCalibrate.Name = "groupBoxItemsToCalibrate";
            this.groupBoxItemsToCalibrate.Size = new System.Drawing.Size(178, 221);
            this.groupBoxItemsToCalibrate.TabIndex = 22;
            this.groupBoxItemsToCalibrate.TabStop = false;
            this.groupBoxItemsToCalibrate.Text = "Items to Calibrate:";
            // 
            // listBoxItemsToCalibrate
            // 
            this.listBoxItemsToCalibrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxItemsToCalibrate.FormattingEnabled = true;
            this.listBoxItemsToCalibrate.HorizontalScrollbar = true;
            this.listBoxItemsToCalibrate.Items.AddRange(new object[] {
            "Chamber Temperature",
            "Expansion Valve Temperature",
            "Pre-Sat Temperature",
            "Saturator Temperature"});
            this.listBoxItemsToCalibrate.Location = new System.Drawing.Point(6, 18);
            this.listBoxItemsToCalibrate.Name = "listBoxItemsToCalibrate";
            this.listBoxItemsToCalibrate.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxItemsToCalibrate.Size = new System.Drawing.Size(166, 199);
            this.listBoxItemsToCalibrate.Sorted = true;
            this.listBoxItemsToCalibrate.TabIndex = 2;
            // 
            // typeOfCalibrationInstructions
            // 
            this.typeOfCalibrationInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.typeOfCalibrationInstructions.ForeColor = System.Drawing.Color.Black;
            this.typeOfCalibrationInstructions.Location = new System.Drawing.Point(9, 33);
            this.typeOfCalibrationInstructions.Name = "typeOfCalibrationInstructions";
            this.typeOfCalibrationInstructions.Size = new System.Drawing.Size(240, 210);
            this.typeOfCalibrationInstructions.TabIndex = 21;
            this.typeOfCalibrationInstructions.Text = resources.GetString("typeOfCalibrationInstructions.Text");
            // 
            // groupBoxTypesOfCalibration
            // 
            this.groupBoxTypesOfCalibration.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTypesOfCalibration.Controls.Add(this.listBoxTypesOfCalibration);
            this.groupBoxTypesOfCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTypesOfCalibration.ForeColor = System.Drawing.Color.Black;
            this.groupBoxTypesOfCalibration.Location = new System.Drawing.Point(263, 22);
            this.groupBoxTypesOfCalibration.Name = "groupBoxTypesOfCalibration";
            this.groupBoxTypesOfCalibration.Size = new System.Drawing.Size(178, 221);
            this.groupBoxTypesOfCalibration.TabIndex = 20;
            this.groupBoxTypesOfCalibration.TabStop = false;
            this.groupBoxTypesOfCalibration.Text = "Type of Calibration:";
            // 
            // listBoxTypesOfCalibration
            // 
            this.listBoxTypesOfCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxTypesOfCalibration.FormattingEnabled = true;
            this.listBoxTypesOfCalibration.HorizontalScrollbar = true;
            this.listBoxTypesOfCalibration.Items.AddRange(new object[] {
            "Flow",
            "Pressure",
            "Resistance",
            "Temperature"});
            this.listBoxTypesOfCalibration.Location = new System.Drawing.Point(6, 18);
            this.listBoxTypesOfCalibration.Name = "listBoxTypesOfCalibration";
            this.listBoxTypesOfCalibration.Size = new System.Drawing.Size(166, 199);
            this.listBoxTypesOfCalibration.Sorted = true;
            this.listBoxTypesOfCalibration.TabIndex = 1;
            this.listBoxTypesOfCalibration.SelectedIndexChanged += new System.EventHandler(this.listBoxTypesOfCalibration_SelectedIndexChanged);
            // 
            // tabPageWhatToDo
            // 
            this.tabPageWhatToDo.Controls.Add(this.groupBoxWhatToDo);
            this.tabPageWhatToDo.Location = new System.Drawing.Point(0, 24);
            this.tabPageWhatToDo.Name = "tabPageWhatToDo";
            this.tabPageWhatToDo.Size = new System.Drawing.Size(649, 253);
            this.tabPageWhatToDo.TabIndex = 13;
            this.tabPageWhatToDo.Text = "What to do?";
            // 
            // groupBoxWhatToDo
            // 
            this.groupBoxWhatToDo.Controls.Add(this.checkBoxViewEditCoefficients);
            this.groupBoxWhatToDo.Controls.Add(this.whatToDoInstructions);
            this.groupBoxWhatToDo.Controls.Add(this.checkBoxTakeAsLeft);
            this.groupBoxWhatToDo.Controls.Add(this.checkBoxTakeAsReceived);
            this.groupBoxWhatToDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxWhatToDo.ForeColor = System.Drawing.Color.Black;
            this.groupBoxWhatToDo.Location = new System.Drawing.Point(77, 18);
            this.groupBoxWhatToDo.Name = "groupBoxWhatToDo";
            this.groupBoxWhatToDo.Size = new System.Drawing.Size(494, 216);
            this.groupBoxWhatToDo.TabIndex = 18;
            this.groupBoxWhatToDo.TabStop = false;
            this.groupBoxWhatToDo.Text = "What would you like to do?";
            // 
            // checkBoxViewEditCoefficients
            // 
            this.checkBoxViewEditCoefficients.AutoSize = true;
            this.checkBoxViewEditCoefficients.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxViewEditCoefficients.ForeColor = System.Drawing.Color.Black;
            this.checkBoxViewEditCoefficients.Location = new System.Drawing.Point(138, 76);
            this.checkBoxViewEditCoefficients.Name = "checkBoxViewEditCoefficients";
            this.checkBoxViewEditCoefficients.Size = new System.Drawing.Size(200, 21);
            this.checkBoxViewEditCoefficients.TabIndex = 21;
            this.checkBoxViewEditCoefficients.Text = "View or edit coefficients";
            this.checkBoxViewEditCoefficients.UseVisualStyleBackColor = true;
            this.checkBoxViewEditCoefficients.CheckedChanged += new System.EventHandler(this.checkWhatToDoChanged);
            // 
            // whatToDoInstructions
            // 
            this.whatToDoInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whatToDoInstructions.Location = new System.Drawing.Point(6, 100);
            this.whatToDoInstructions.Name = "whatToDoInstructions";
            this.whatToDoInstructions.Size = new System.Drawing.Size(481, 113);
            this.whatToDoInstructions.TabIndex = 20;
            this.whatToDoInstructions.Text = resources.GetString("whatToDoInstructions.Text");
            // 
            // checkBoxTakeAsLeft
            // 
            this.checkBoxTakeAsLeft.AutoSize = true;
            this.checkBoxTakeAsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTakeAsLeft.ForeColor = System.Drawing.Color.Black;
            this.checkBoxTakeAsLeft.Location = new System.Drawing.Point(138, 49);
            this.checkBoxTakeAsLeft.Name = "checkBoxTakeAsLeft";
            this.checkBoxTakeAsLeft.Size = new System.Drawing.Size(180, 21);
            this.checkBoxTakeAsLeft.TabIndex = 13;
            this.checkBoxTakeAsLeft.Text = "Take “As Left” points";
            this.checkBoxTakeAsLeft.UseVisualStyleBackColor = true;
            this.checkBoxTakeAsLeft.CheckedChanged += new System.EventHandler(this.checkWhatToDoChanged);
            // 
            // checkBoxTakeAsReceived
            // 
            this.checkBoxTakeAsReceived.AutoSize = true;
            this.checkBoxTakeAsReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTakeAsReceived.ForeColor = System.Drawing.Color.Black;
            this.checkBoxTakeAsReceived.Location = new System.Drawing.Point(138, 22);
            this.checkBoxTakeAsReceived.Name = "checkBoxTakeAsReceived";
            this.checkBoxTakeAsReceived.Size = new System.Drawing.Size(219, 21);
            this.checkBoxTakeAsReceived.TabIndex = 12;
            this.checkBoxTakeAsReceived.Text = "Take “As Received” points";
            this.checkBoxTakeAsReceived.UseVisualStyleBackColor = true;
            this.checkBoxTakeAsReceived.CheckedChanged += new System.EventHandler(this.checkWhatToDoChanged);
            // 
            // tabPageStandard
            // 
            this.tabPageStandard.Controls.Add(this.groupBoxStandard);
            this.tabPageStandard.Location = new System.Drawing.Point(0, 24);
            this.tabPageStandard.Name = "tabPageStandard";
            this.tabPageStandard.Size = new System.Drawing.Size(649, 253);
            this.tabPageStandard.TabIndex = 2;
            this.tabPageStandard.Text = STANDARD_DISPLAY_NAME;
            // 
            // groupBoxStandard
            // 
            this.groupBoxStandard.Controls.Add(this.referenceInstructions);
            this.groupBoxStandard.Controls.Add(this.groupBoxAvailableStandardItems);
            this.groupBoxStandard.Controls.Add(this.groupBoxAvailableStandards);
            this.groupBoxStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStandard.Location = new System.Drawing.Point(3, 4);
            this.groupBoxStandard.Name = "groupBoxStandard";
            this.groupBoxStandard.Size = new System.Drawing.Size(643, 249);
            this.groupBoxStandard.TabIndex = 21;
            this.groupBoxStandard.TabStop = false;
            this.groupBoxStandard.Text = "Select the standard to use in the calibration";
            // 
            // referenceInstructions
            // 
            this.referenceInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.referenceInstructions.ForeColor = System.Drawing.Color.Black;
            this.referenceInstructions.Location = new System.Drawing.Point(9, 33);
            this.referenceInstructions.Name = "referenceInstructions";
            this.referenceInstructions.Size = new System.Drawing.Size(240, 210);
            this.referenceInstructions.TabIndex = 20;
            this.referenceInstructions.Text = resources.GetString("referenceInstructions.Text");
            // 
            // groupBoxAvailableStandardItems
            // 
            this.groupBoxAvailableStandardItems.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAvailableStandardItems.Controls.Add(this.listBoxAvailableStandardItems);
            this.groupBoxAvailableStandardItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAvailableStandardItems.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAvailableStandardItems.Location = new System.Drawing.Point(456, 22);
            this.groupBoxAvailableStandardItems.Name = "groupBoxAvailableStandardItems";
            this.groupBoxAvailableStandardItems.Size = new System.Drawing.Size(178, 221);
            this.groupBoxAvailableStandardItems.TabIndex = 18;
            this.groupBoxAvailableStandardItems.TabStop = false;
            this.groupBoxAvailableStandardItems.Text = "Standard Items:";
            // 
            // listBoxAvailableStandardItems
            // 
            this.listBoxAvailableStandardItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxAvailableStandardItems.FormattingEnabled = true;
            this.listBoxAvailableStandardItems.HorizontalScrollbar = true;
            this.listBoxAvailableStandardItems.Items.AddRange(new object[] {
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
            this.listBoxAvailableStandardItems.Location = new System.Drawing.Point(6, 18);
            this.listBoxAvailableStandardItems.Name = "listBoxAvailableStandardItems";
            this.listBoxAvailableStandardItems.Size = new System.Drawing.Size(166, 199);
            this.listBoxAvailableStandardItems.Sorted = true;
            this.listBoxAvailableStandardItems.TabIndex = 2;
            // 
            // groupBoxAvailableStandards
            // 
            this.groupBoxAvailableStandards.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAvailableStandards.Controls.Add(this.listBoxAvailableStandards);
            this.groupBoxAvailableStandards.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAvailableStandards.ForeColor = System.Drawing.Color.Black;
            this.groupBoxAvailableStandards.Location = new System.Drawing.Point(263, 22);
            this.groupBoxAvailableStandards.Name = "groupBoxAvailableStandards";
            this.groupBoxAvailableStandards.Size = new System.Drawing.Size(178, 221);
            this.groupBoxAvailableStandards.TabIndex = 17;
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
            this.listBoxAvailableStandards.Size = new System.Drawing.Size(166, 199);
            this.listBoxAvailableStandards.Sorted = true;
            this.listBoxAvailableStandards.TabIndex = 1;
            this.listBoxAvailableStandards.SelectedIndexChanged += new System.EventHandler(this.listBoxAvailableStandards_SelectedIndexChanged);
            // 
            // tabPageStandardInfo
            // 
            this.tabPageStandardInfo.Controls.Add(this.groupBoxStandardInfo);
            this.tabPageStandardInfo.Location = new System.Drawing.Point(0, 24);
            this.tabPageStandardInfo.Name = "tabPageStandardInfo";
            this.tabPageStandardInfo.Size = new System.Drawing.Size(649, 253);
            this.tabPageStandardInfo.TabIndex = 8;
            this.tabPageStandardInfo.Text = "Standard Info";
            // 
            // groupBoxStandardInfo
            // 
            this.groupBoxStandardInfo.Controls.Add(this.labelStandardID);
            this.groupBoxStandardInfo.Controls.Add(this.textBoxStandardID);
            this.groupBoxStandardInfo.Controls.Add(this.labelStandardName);
            this.groupBoxStandardInfo.Controls.Add(this.textBoxStandardName);
            this.groupBoxStandardInfo.Controls.Add(this.standardInfoInstructions);
            this.groupBoxStandardInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStandardInfo.Location = new System.Drawing.Point(136, 18);
            this.groupBoxStandardInfo.Name = "groupBoxStandardInfo";
            this.groupBoxStandardInfo.Size = new System.Drawing.Size(377, 216);
            this.groupBoxStandardInfo.TabIndex = 23;
            this.groupBoxStandardInfo.TabStop = false;
            this.groupBoxStandardInfo.Text = "Enter the name and ID for the standard";
            // 
            // labelStandardID
            // 
            this.labelStandardID.AutoSize = true;
            this.labelStandardID.Location = new System.Drawing.Point(76, 80);
            this.labelStandardID.Name = "labelStandardID";
            this.labelStandardID.Size = new System.Drawing.Size(28, 17);
            this.labelStandardID.TabIndex = 24;
            this.labelStandardID.Text = "ID:";
            // 
            // textBoxStandardID
            // 
            this.textBoxStandardID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStandardID.Label = this.labelStandardID;
            this.textBoxStandardID.Location = new System.Drawing.Point(110, 79);
            this.textBoxStandardID.Name = "textBoxStandardID";
            this.textBoxStandardID.Size = new System.Drawing.Size(216, 18);
            this.textBoxStandardID.TabIndex = 23;
            this.textBoxStandardID.Tag = null;
            this.textBoxStandardID.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.textBoxStandardID.ValueChanged += new System.EventHandler(this.textBoxStandardID_TextChanged);
            this.textBoxStandardID.TextChanged += new System.EventHandler(this.textBoxStandardID_TextChanged);
            // 
            // labelStandardName
            // 
            this.labelStandardName.AutoSize = true;
            this.labelStandardName.Location = new System.Drawing.Point(50, 51);
            this.labelStandardName.Name = "labelStandardName";
            this.labelStandardName.Size = new System.Drawing.Size(54, 17);
            this.labelStandardName.TabIndex = 22;
            this.labelStandardName.Text = "Name:";
            // 
            // textBoxStandardName
            // 
            this.textBoxStandardName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStandardName.Label = this.labelStandardName;
            this.textBoxStandardName.Location = new System.Drawing.Point(110, 50);
            this.textBoxStandardName.Name = "textBoxStandardName";
            this.textBoxStandardName.Size = new System.Drawing.Size(216, 18);
            this.textBoxStandardName.TabIndex = 21;
            this.textBoxStandardName.Tag = null;
            this.textBoxStandardName.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.textBoxStandardName.ValueChanged += new System.EventHandler(this.textBoxStandardName_TextChanged);
            this.textBoxStandardName.TextChanged += new System.EventHandler(this.textBoxStandardName_TextChanged);
            // 
            // standardInfoInstructions
            // 
            this.standardInfoInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.standardInfoInstructions.ForeColor = System.Drawing.Color.Black;
            this.standardInfoInstructions.Location = new System.Drawing.Point(7, 128);
            this.standardInfoInstructions.Name = "standardInfoInstructions";
            this.standardInfoInstructions.Size = new System.Drawing.Size(365, 38);
            this.standardInfoInstructions.TabIndex = 20;
            this.standardInfoInstructions.Text = "Enter the name and ID for the standard or reference that will be used for this ca" +
    "libration.\r\n";
            // 
            // tabPageTolerance
            // 
            this.tabPageTolerance.Controls.Add(this.groupBoxCalTolerance);
            this.tabPageTolerance.Location = new System.Drawing.Point(0, 24);
            this.tabPageTolerance.Name = "tabPageTolerance";
            this.tabPageTolerance.Size = new System.Drawing.Size(649, 253);
            this.tabPageTolerance.TabIndex = 3;
            this.tabPageTolerance.Text = "Tolerance";
            // 
            // groupBoxCalTolerance
            // 
            this.groupBoxCalTolerance.Controls.Add(this.toleranceNumericEdit);
            this.groupBoxCalTolerance.Controls.Add(this.PlusMinuslabel);
            this.groupBoxCalTolerance.Controls.Add(this.toleranceInstructions);
            this.groupBoxCalTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCalTolerance.Location = new System.Drawing.Point(136, 18);
            this.groupBoxCalTolerance.Name = "groupBoxCalTolerance";
            this.groupBoxCalTolerance.Size = new System.Drawing.Size(377, 216);
            this.groupBoxCalTolerance.TabIndex = 23;
            this.groupBoxCalTolerance.TabStop = false;
            this.groupBoxCalTolerance.Text = "Enter calibration tolerance";
            // 
            // toleranceNumericEdit
            // 
            this.toleranceNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.toleranceNumericEdit.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.toleranceNumericEdit.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.toleranceNumericEdit.DataType = typeof(double);
            this.toleranceNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toleranceNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.toleranceNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.toleranceNumericEdit.Label = this.PlusMinuslabel;
            this.toleranceNumericEdit.Location = new System.Drawing.Point(113, 36);
            this.toleranceNumericEdit.Name = "toleranceNumericEdit";
            this.toleranceNumericEdit.Size = new System.Drawing.Size(151, 21);
            this.toleranceNumericEdit.TabIndex = 14;
            this.toleranceNumericEdit.Tag = null;
            this.toleranceNumericEdit.Value = 0D;
            this.toleranceNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.toleranceNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.toleranceNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.CalibrationValue_Formatting);
            this.toleranceNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.CalibrationValue_Parsing);
            this.toleranceNumericEdit.ValueChanged += new System.EventHandler(this.toleranceNumericEdit_ValueChanged);
            // 
            // PlusMinuslabel
            // 
            this.PlusMinuslabel.AutoSize = true;
            this.PlusMinuslabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlusMinuslabel.Location = new System.Drawing.Point(101, 39);
            this.PlusMinuslabel.Name = "PlusMinuslabel";
            this.PlusMinuslabel.Size = new System.Drawing.Size(16, 17);
            this.PlusMinuslabel.TabIndex = 13;
            this.PlusMinuslabel.Text = "±";
            // 
            // toleranceInstructions
            // 
            this.toleranceInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toleranceInstructions.ForeColor = System.Drawing.Color.Black;
            this.toleranceInstructions.Location = new System.Drawing.Point(17, 73);
            this.toleranceInstructions.Name = "toleranceInstructions";
            this.toleranceInstructions.Size = new System.Drawing.Size(343, 140);
            this.toleranceInstructions.TabIndex = 20;
            this.toleranceInstructions.Text = resources.GetString("toleranceInstructions.Text");
            // 
            // tabPageSampleSize
            // 
            this.tabPageSampleSize.Controls.Add(this.groupBoxSampleSize);
            this.tabPageSampleSize.Location = new System.Drawing.Point(0, 24);
            this.tabPageSampleSize.Name = "tabPageSampleSize";
            this.tabPageSampleSize.Size = new System.Drawing.Size(649, 253);
            this.tabPageSampleSize.TabIndex = 5;
            this.tabPageSampleSize.Text = "Sample Size";
            // 
            // groupBoxSampleSize
            // 
            this.groupBoxSampleSize.Controls.Add(this.sampleSizeUnitComboBox);
            this.groupBoxSampleSize.Controls.Add(this.sampleSizeNumericEdit);
            this.groupBoxSampleSize.Controls.Add(this.sampleSizeInstructions);
            this.groupBoxSampleSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSampleSize.Location = new System.Drawing.Point(136, 18);
            this.groupBoxSampleSize.Name = "groupBoxSampleSize";
            this.groupBoxSampleSize.Size = new System.Drawing.Size(377, 216);
            this.groupBoxSampleSize.TabIndex = 24;
            this.groupBoxSampleSize.TabStop = false;
            this.groupBoxSampleSize.Text = "Enter sample size";
            // 
            // sampleSizeUnitComboBox
            // 
            this.sampleSizeUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sampleSizeUnitComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleSizeUnitComboBox.Items.AddRange(new object[] {
            "Seconds",
            "Minutes"});
            this.sampleSizeUnitComboBox.Location = new System.Drawing.Point(250, 36);
            this.sampleSizeUnitComboBox.Name = "sampleSizeUnitComboBox";
            this.sampleSizeUnitComboBox.Size = new System.Drawing.Size(110, 21);
            this.sampleSizeUnitComboBox.TabIndex = 23;
            this.sampleSizeUnitComboBox.TabStop = false;
            this.sampleSizeUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.sampleSizeUnitComboBox_SelectedIndexChanged);
            // 
            // sampleSizeNumericEdit
            // 
            this.sampleSizeNumericEdit.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.sampleSizeNumericEdit.DataType = typeof(double);
            this.sampleSizeNumericEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleSizeNumericEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.sampleSizeNumericEdit.ImagePadding = new System.Windows.Forms.Padding(0);
            this.sampleSizeNumericEdit.Location = new System.Drawing.Point(20, 36);
            this.sampleSizeNumericEdit.Name = "sampleSizeNumericEdit";
            this.sampleSizeNumericEdit.Size = new System.Drawing.Size(224, 21);
            this.sampleSizeNumericEdit.TabIndex = 22;
            this.sampleSizeNumericEdit.Tag = null;
            this.sampleSizeNumericEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.sampleSizeNumericEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.sampleSizeNumericEdit.Formatting += new C1.Win.C1Input.FormatEventHandler(this.CalibrationValue_Formatting);
            this.sampleSizeNumericEdit.Parsing += new C1.Win.C1Input.ParseEventHandler(this.CalibrationValue_Parsing);
            this.sampleSizeNumericEdit.ValueChanged += new System.EventHandler(this.sampleSizeNumericEdit_ValueChanged);
            // 
            // sampleSizeInstructions
            // 
            this.sampleSizeInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleSizeInstructions.ForeColor = System.Drawing.Color.Black;
            this.sampleSizeInstructions.Location = new System.Drawing.Point(17, 73);
            this.sampleSizeInstructions.Name = "sampleSizeInstructions";
            this.sampleSizeInstructions.Size = new System.Drawing.Size(343, 140);
            this.sampleSizeInstructions.TabIndex = 20;
            this.sampleSizeInstructions.Text = resources.GetString("sampleSizeInstructions.Text");
            // 
            // tabPageNumberAsReceivedPoints
            // 
            this.tabPageNumberAsReceivedPoints.Controls.Add(this.groupBoxNumberAsReceivedPoints);
            this.tabPageNumberAsReceivedPoints.Location = new System.Drawing.Point(0, 24);
            this.tabPageNumberAsReceivedPoints.Name = "tabPageNumberAsReceivedPoints";
            this.tabPageNumberAsReceivedPoints.Size = new System.Drawing.Size(649, 253);
            this.tabPageNumberAsReceivedPoints.TabIndex = 4;
            this.tabPageNumberAsReceivedPoints.Text = "Number of As Received Points";
            // 
            // groupBoxNumberAsReceivedPoints
            // 
            this.groupBoxNumberAsReceivedPoints.Controls.Add(this.listBoxNumberAsReceivedPoints);
            this.groupBoxNumberAsReceivedPoints.Controls.Add(this.numberAsReceivedPointsInstructions);
            this.groupBoxNumberAsReceivedPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNumberAsReceivedPoints.Location = new System.Drawing.Point(136, 18);
            this.groupBoxNumberAsReceivedPoints.Name = "groupBoxNumberAsReceivedPoints";
            this.groupBoxNumberAsReceivedPoints.Size = new System.Drawing.Size(377, 216);
            this.groupBoxNumberAsReceivedPoints.TabIndex = 22;
            this.groupBoxNumberAsReceivedPoints.TabStop = false;
            this.groupBoxNumberAsReceivedPoints.Text = "Select the number of \"As Received\" calibration points";
            // 
            // listBoxNumberAsReceivedPoints
            // 
            this.listBoxNumberAsReceivedPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxNumberAsReceivedPoints.FormattingEnabled = true;
            this.listBoxNumberAsReceivedPoints.HorizontalScrollbar = true;
            this.listBoxNumberAsReceivedPoints.Items.AddRange(new object[] {
            "2 Points (linear)",
            "3 Points (quadratic)",
            "4 Points (cubic)",
            "5 Points (quartic)",
            "6 Points (quintic)",
            "7 Points (sextic)"});
            this.listBoxNumberAsReceivedPoints.Location = new System.Drawing.Point(111, 35);
            this.listBoxNumberAsReceivedPoints.Name = "listBoxNumberAsReceivedPoints";
            this.listBoxNumberAsReceivedPoints.Size = new System.Drawing.Size(151, 82);
            this.listBoxNumberAsReceivedPoints.TabIndex = 1;
            this.listBoxNumberAsReceivedPoints.Tag = "As Received";
            this.listBoxNumberAsReceivedPoints.SelectedIndexChanged += new System.EventHandler(this.listBoxNumberPoint_SelectedIndexChanged);
            // 
            // numberAsReceivedPointsInstructions
            // 
            this.numberAsReceivedPointsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberAsReceivedPointsInstructions.ForeColor = System.Drawing.Color.Black;
            this.numberAsReceivedPointsInstructions.Location = new System.Drawing.Point(7, 133);
            this.numberAsReceivedPointsInstructions.Name = "numberAsReceivedPointsInstructions";
            this.numberAsReceivedPointsInstructions.Size = new System.Drawing.Size(364, 80);
            this.numberAsReceivedPointsInstructions.TabIndex = 20;
            this.numberAsReceivedPointsInstructions.Text = resources.GetString("numberAsReceivedPointsInstructions.Text");
            // 
            // tabPageTakeAsReceivedPoint
            // 
            this.tabPageTakeAsReceivedPoint.Controls.Add(this.groupBoxTakeAsReceivedPoint);
            this.tabPageTakeAsReceivedPoint.Location = new System.Drawing.Point(0, 24);
            this.tabPageTakeAsReceivedPoint.Name = "tabPageTakeAsReceivedPoint";
            this.tabPageTakeAsReceivedPoint.Size = new System.Drawing.Size(649, 253);
            this.tabPageTakeAsReceivedPoint.TabIndex = 1;
            this.tabPageTakeAsReceivedPoint.Text = "Take As Received Point";
            // 
            // groupBoxTakeAsReceivedPoint
            // 
            this.groupBoxTakeAsReceivedPoint.Controls.Add(this.asReceivedPointInstructions);
            this.groupBoxTakeAsReceivedPoint.Controls.Add(this.pointTableAsReceived);
            this.groupBoxTakeAsReceivedPoint.Controls.Add(this.takeAsReceivedPointButton);
            this.groupBoxTakeAsReceivedPoint.Controls.Add(this.clearAsReceivedPointButton);
            this.groupBoxTakeAsReceivedPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTakeAsReceivedPoint.Location = new System.Drawing.Point(3, 4);
            this.groupBoxTakeAsReceivedPoint.Name = "groupBoxTakeAsReceivedPoint";
            this.groupBoxTakeAsReceivedPoint.Size = new System.Drawing.Size(634, 244);
            this.groupBoxTakeAsReceivedPoint.TabIndex = 36;
            this.groupBoxTakeAsReceivedPoint.TabStop = false;
            this.groupBoxTakeAsReceivedPoint.Text = "Take \"As Received\" point X";
            // 
            // asReceivedPointInstructions
            // 
            this.asReceivedPointInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asReceivedPointInstructions.ForeColor = System.Drawing.Color.Black;
            this.asReceivedPointInstructions.Location = new System.Drawing.Point(9, 165);
            this.asReceivedPointInstructions.Name = "asReceivedPointInstructions";
            this.asReceivedPointInstructions.Size = new System.Drawing.Size(493, 72);
            this.asReceivedPointInstructions.TabIndex = 36;
            this.asReceivedPointInstructions.Text = resources.GetString("asReceivedPointInstructions.Text");
            // 
            // pointTableAsReceived
            // 
            this.pointTableAsReceived.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.pointTableAsReceived.AllowEditing = false;
            this.pointTableAsReceived.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.pointTableAsReceived.AutoClipboard = true;
            this.pointTableAsReceived.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndRowHeaders;
            this.pointTableAsReceived.ColumnInfo = resources.GetString("pointTableAsReceived.ColumnInfo");
            this.pointTableAsReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.pointTableAsReceived.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.pointTableAsReceived.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.pointTableAsReceived.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.pointTableAsReceived.Location = new System.Drawing.Point(9, 25);
            this.pointTableAsReceived.Name = "pointTableAsReceived";
            this.pointTableAsReceived.Rows.Count = 7;
            this.pointTableAsReceived.Rows.DefaultSize = 19;
            this.pointTableAsReceived.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.pointTableAsReceived.ShowCellLabels = true;
            this.pointTableAsReceived.ShowErrors = true;
            this.pointTableAsReceived.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.pointTableAsReceived.Size = new System.Drawing.Size(619, 137);
            this.pointTableAsReceived.StyleInfo = resources.GetString("pointTableAsReceived.StyleInfo");
            this.pointTableAsReceived.TabIndex = 34;
            this.pointTableAsReceived.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Black;
            this.pointTableAsReceived.Click += new System.EventHandler(this.TakePointTable_Click);
            this.pointTableAsReceived.DoubleClick += new System.EventHandler(this.TakePointTable_Click);
            // 
            // takeAsReceivedPointButton
            // 
            this.takeAsReceivedPointButton.Location = new System.Drawing.Point(508, 168);
            this.takeAsReceivedPointButton.Name = "takeAsReceivedPointButton";
            this.takeAsReceivedPointButton.Size = new System.Drawing.Size(120, 69);
            this.takeAsReceivedPointButton.TabIndex = 35;
            this.takeAsReceivedPointButton.Text = "Take Point";
            this.takeAsReceivedPointButton.UseVisualStyleBackColor = true;
            this.takeAsReceivedPointButton.Click += new System.EventHandler(this.TakePointButton_Click);
            // 
            // clearAsReceivedPointButton
            // 
            this.clearAsReceivedPointButton.Location = new System.Drawing.Point(508, 168);
            this.clearAsReceivedPointButton.Name = "clearAsReceivedPointButton";
            this.clearAsReceivedPointButton.Size = new System.Drawing.Size(120, 69);
            this.clearAsReceivedPointButton.TabIndex = 37;
            this.clearAsReceivedPointButton.Text = "Clear Point";
            this.clearAsReceivedPointButton.UseVisualStyleBackColor = true;
            this.clearAsReceivedPointButton.Click += new System.EventHandler(this.ClearPointButton_Click);
            // 
            // tabPageAsReceivedReport
            // 
            this.tabPageAsReceivedReport.Controls.Add(this.groupBoxAsReceivedReport);
            this.tabPageAsReceivedReport.Location = new System.Drawing.Point(0, 24);
            this.tabPageAsReceivedReport.Name = "tabPageAsReceivedReport";
            this.tabPageAsReceivedReport.Size = new System.Drawing.Size(649, 253);
            this.tabPageAsReceivedReport.TabIndex = 10;
            this.tabPageAsReceivedReport.Text = "As Received Report";
            // 
            // groupBoxAsReceivedReport
            // 
            this.groupBoxAsReceivedReport.Controls.Add(this.asReceivedReportDockingTab);
            this.groupBoxAsReceivedReport.Controls.Add(this.saveAsReceivedReportButton);
            this.groupBoxAsReceivedReport.Controls.Add(this.asReceivedReportInstructions);
            this.groupBoxAsReceivedReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAsReceivedReport.Location = new System.Drawing.Point(7, 4);
            this.groupBoxAsReceivedReport.Name = "groupBoxAsReceivedReport";
            this.groupBoxAsReceivedReport.Size = new System.Drawing.Size(634, 244);
            this.groupBoxAsReceivedReport.TabIndex = 38;
            this.groupBoxAsReceivedReport.TabStop = false;
            this.groupBoxAsReceivedReport.Text = "\"As Received\" calibration report";
            // 
            // asReceivedReportDockingTab
            // 
            this.asReceivedReportDockingTab.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.asReceivedReportDockingTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asReceivedReportDockingTab.Location = new System.Drawing.Point(6, 22);
            this.asReceivedReportDockingTab.Name = "asReceivedReportDockingTab";
            this.asReceivedReportDockingTab.SelectedIndex = 1;
            this.asReceivedReportDockingTab.SelectedTabBold = true;
            this.asReceivedReportDockingTab.Size = new System.Drawing.Size(491, 216);
            this.asReceivedReportDockingTab.TabIndex = 42;
            this.asReceivedReportDockingTab.TabsSpacing = 5;
            this.asReceivedReportDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.OfficeMobile;
            this.asReceivedReportDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // saveAsReceivedReportButton
            // 
            this.saveAsReceivedReportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveAsReceivedReportButton.Image = global::ControLog.Properties.Resources.Save32;
            this.saveAsReceivedReportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveAsReceivedReportButton.Location = new System.Drawing.Point(506, 197);
            this.saveAsReceivedReportButton.Name = "saveAsReceivedReportButton";
            this.saveAsReceivedReportButton.Size = new System.Drawing.Size(122, 41);
            this.saveAsReceivedReportButton.TabIndex = 37;
            this.saveAsReceivedReportButton.Text = "Save Reports";
            this.saveAsReceivedReportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveAsReceivedReportButton.UseVisualStyleBackColor = true;
            this.saveAsReceivedReportButton.Click += new System.EventHandler(this.saveReportButton_Click);
            // 
            // asReceivedReportInstructions
            // 
            this.asReceivedReportInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asReceivedReportInstructions.ForeColor = System.Drawing.Color.Black;
            this.asReceivedReportInstructions.Location = new System.Drawing.Point(503, 19);
            this.asReceivedReportInstructions.Name = "asReceivedReportInstructions";
            this.asReceivedReportInstructions.Size = new System.Drawing.Size(125, 175);
            this.asReceivedReportInstructions.TabIndex = 36;
            this.asReceivedReportInstructions.Text = resources.GetString("asReceivedReportInstructions.Text");
            // 
            // tabPageCalculateNewCoefficients
            // 
            this.tabPageCalculateNewCoefficients.Controls.Add(this.groupBoxCalculateCoefficients);
            this.tabPageCalculateNewCoefficients.Location = new System.Drawing.Point(0, 24);
            this.tabPageCalculateNewCoefficients.Name = "tabPageCalculateNewCoefficients";
            this.tabPageCalculateNewCoefficients.Size = new System.Drawing.Size(649, 253);
            this.tabPageCalculateNewCoefficients.TabIndex = 14;
            this.tabPageCalculateNewCoefficients.Text = "Calculate New Coefficients";
            // 
            // groupBoxCalculateCoefficients
            // 
            this.groupBoxCalculateCoefficients.Controls.Add(this.calculateCoeffientsInstructions);
            this.groupBoxCalculateCoefficients.Controls.Add(this.checkBoxCalculateCoefficientsNo);
            this.groupBoxCalculateCoefficients.Controls.Add(this.checkBoxCalculateCoefficientsYes);
            this.groupBoxCalculateCoefficients.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCalculateCoefficients.ForeColor = System.Drawing.Color.Black;
            this.groupBoxCalculateCoefficients.Location = new System.Drawing.Point(136, 18);
            this.groupBoxCalculateCoefficients.Name = "groupBoxCalculateCoefficients";
            this.groupBoxCalculateCoefficients.Size = new System.Drawing.Size(377, 216);
            this.groupBoxCalculateCoefficients.TabIndex = 18;
            this.groupBoxCalculateCoefficients.TabStop = false;
            this.groupBoxCalculateCoefficients.Text = "Would you like to calculate new coefficients?";
            // 
            // calculateCoeffientsInstructions
            // 
            this.calculateCoeffientsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculateCoeffientsInstructions.Location = new System.Drawing.Point(18, 102);
            this.calculateCoeffientsInstructions.Name = "calculateCoeffientsInstructions";
            this.calculateCoeffientsInstructions.Size = new System.Drawing.Size(341, 101);
            this.calculateCoeffientsInstructions.TabIndex = 20;
            this.calculateCoeffientsInstructions.Text = resources.GetString("calculateCoeffientsInstructions.Text");
            // 
            // checkBoxCalculateCoefficientsNo
            // 
            this.checkBoxCalculateCoefficientsNo.AutoSize = true;
            this.checkBoxCalculateCoefficientsNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCalculateCoefficientsNo.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCalculateCoefficientsNo.Location = new System.Drawing.Point(149, 60);
            this.checkBoxCalculateCoefficientsNo.Name = "checkBoxCalculateCoefficientsNo";
            this.checkBoxCalculateCoefficientsNo.Size = new System.Drawing.Size(47, 21);
            this.checkBoxCalculateCoefficientsNo.TabIndex = 13;
            this.checkBoxCalculateCoefficientsNo.Tag = "Calculate New Coefficients";
            this.checkBoxCalculateCoefficientsNo.Text = "No";
            this.checkBoxCalculateCoefficientsNo.UseVisualStyleBackColor = true;
            this.checkBoxCalculateCoefficientsNo.CheckedChanged += new System.EventHandler(this.checkBoxYesNoChanged);
            // 
            // checkBoxCalculateCoefficientsYes
            // 
            this.checkBoxCalculateCoefficientsYes.AutoSize = true;
            this.checkBoxCalculateCoefficientsYes.Checked = true;
            this.checkBoxCalculateCoefficientsYes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCalculateCoefficientsYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCalculateCoefficientsYes.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCalculateCoefficientsYes.Location = new System.Drawing.Point(149, 33);
            this.checkBoxCalculateCoefficientsYes.Name = "checkBoxCalculateCoefficientsYes";
            this.checkBoxCalculateCoefficientsYes.Size = new System.Drawing.Size(54, 21);
            this.checkBoxCalculateCoefficientsYes.TabIndex = 12;
            this.checkBoxCalculateCoefficientsYes.Tag = "Calculate New Coefficients";
            this.checkBoxCalculateCoefficientsYes.Text = "Yes";
            this.checkBoxCalculateCoefficientsYes.UseVisualStyleBackColor = true;
            this.checkBoxCalculateCoefficientsYes.CheckedChanged += new System.EventHandler(this.checkBoxYesNoChanged);
            // 
            // tabPageCoefficients
            // 
            this.tabPageCoefficients.Controls.Add(this.groupBoxCoefficients);
            this.tabPageCoefficients.Location = new System.Drawing.Point(0, 24);
            this.tabPageCoefficients.Name = "tabPageCoefficients";
            this.tabPageCoefficients.Size = new System.Drawing.Size(649, 253);
            this.tabPageCoefficients.TabIndex = 7;
            this.tabPageCoefficients.Text = "Coefficients";
            // 
            // groupBoxCoefficients
            // 
            this.groupBoxCoefficients.Controls.Add(this.coefficientsTable);
            this.groupBoxCoefficients.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCoefficients.Location = new System.Drawing.Point(7, 4);
            this.groupBoxCoefficients.Name = "groupBoxCoefficients";
            this.groupBoxCoefficients.Size = new System.Drawing.Size(634, 244);
            this.groupBoxCoefficients.TabIndex = 37;
            this.groupBoxCoefficients.TabStop = false;
            this.groupBoxCoefficients.Text = "Calibration coefficients";
            // 
            // coefficientsTable
            // 
            this.coefficientsTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.coefficientsTable.AllowEditing = false;
            this.coefficientsTable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.coefficientsTable.AutoClipboard = true;
            this.coefficientsTable.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndRowHeaders;
            this.coefficientsTable.ColumnInfo = resources.GetString("coefficientsTable.ColumnInfo");
            this.coefficientsTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.coefficientsTable.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.coefficientsTable.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.coefficientsTable.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.coefficientsTable.Location = new System.Drawing.Point(9, 25);
            this.coefficientsTable.Name = "coefficientsTable";
            this.coefficientsTable.Rows.Count = 11;
            this.coefficientsTable.Rows.DefaultSize = 19;
            this.coefficientsTable.ShowCellLabels = true;
            this.coefficientsTable.ShowErrors = true;
            this.coefficientsTable.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.coefficientsTable.Size = new System.Drawing.Size(619, 213);
            this.coefficientsTable.StyleInfo = resources.GetString("coefficientsTable.StyleInfo");
            this.coefficientsTable.TabIndex = 34;
            this.coefficientsTable.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Black;
            // 
            // tabPageCoefficientsReport
            // 
            this.tabPageCoefficientsReport.Controls.Add(this.groupBoxCoefficientsReport);
            this.tabPageCoefficientsReport.Location = new System.Drawing.Point(0, 24);
            this.tabPageCoefficientsReport.Name = "tabPageCoefficientsReport";
            this.tabPageCoefficientsReport.Size = new System.Drawing.Size(649, 253);
            this.tabPageCoefficientsReport.TabIndex = 17;
            this.tabPageCoefficientsReport.Text = "Coefficients Report";
            // 
            // groupBoxCoefficientsReport
            // 
            this.groupBoxCoefficientsReport.Controls.Add(this.coefficientsReportDockingTab);
            this.groupBoxCoefficientsReport.Controls.Add(this.saveCoefficientsReportButton);
            this.groupBoxCoefficientsReport.Controls.Add(this.coefficientsReportInstructions);
            this.groupBoxCoefficientsReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCoefficientsReport.Location = new System.Drawing.Point(7, 4);
            this.groupBoxCoefficientsReport.Name = "groupBoxCoefficientsReport";
            this.groupBoxCoefficientsReport.Size = new System.Drawing.Size(634, 244);
            this.groupBoxCoefficientsReport.TabIndex = 39;
            this.groupBoxCoefficientsReport.TabStop = false;
            this.groupBoxCoefficientsReport.Text = "Calibration coefficients report";
            // 
            // coefficientsReportDockingTab
            // 
            this.coefficientsReportDockingTab.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.coefficientsReportDockingTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.coefficientsReportDockingTab.Location = new System.Drawing.Point(6, 22);
            this.coefficientsReportDockingTab.Name = "coefficientsReportDockingTab";
            this.coefficientsReportDockingTab.SelectedIndex = 1;
            this.coefficientsReportDockingTab.SelectedTabBold = true;
            this.coefficientsReportDockingTab.Size = new System.Drawing.Size(491, 216);
            this.coefficientsReportDockingTab.TabIndex = 42;
            this.coefficientsReportDockingTab.TabsSpacing = 5;
            this.coefficientsReportDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.OfficeMobile;
            this.coefficientsReportDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // saveCoefficientsReportButton
            // 
            this.saveCoefficientsReportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveCoefficientsReportButton.Image = global::ControLog.Properties.Resources.Save32;
            this.saveCoefficientsReportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveCoefficientsReportButton.Location = new System.Drawing.Point(506, 197);
            this.saveCoefficientsReportButton.Name = "saveCoefficientsReportButton";
            this.saveCoefficientsReportButton.Size = new System.Drawing.Size(122, 41);
            this.saveCoefficientsReportButton.TabIndex = 37;
            this.saveCoefficientsReportButton.Text = "Save Reports";
            this.saveCoefficientsReportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveCoefficientsReportButton.UseVisualStyleBackColor = true;
            this.saveCoefficientsReportButton.Click += new System.EventHandler(this.saveReportButton_Click);
            // 
            // coefficientsReportInstructions
            // 
            this.coefficientsReportInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.coefficientsReportInstructions.ForeColor = System.Drawing.Color.Black;
            this.coefficientsReportInstructions.Location = new System.Drawing.Point(503, 19);
            this.coefficientsReportInstructions.Name = "coefficientsReportInstructions";
            this.coefficientsReportInstructions.Size = new System.Drawing.Size(125, 175);
            this.coefficientsReportInstructions.TabIndex = 36;
            this.coefficientsReportInstructions.Text = resources.GetString("coefficientsReportInstructions.Text");
            // 
            // tabPageSaveCoefficients
            // 
            this.tabPageSaveCoefficients.Controls.Add(this.groupBoxSaveCoefficients);
            this.tabPageSaveCoefficients.Location = new System.Drawing.Point(0, 24);
            this.tabPageSaveCoefficients.Name = "tabPageSaveCoefficients";
            this.tabPageSaveCoefficients.Size = new System.Drawing.Size(649, 253);
            this.tabPageSaveCoefficients.TabIndex = 9;
            this.tabPageSaveCoefficients.Text = "Save Coefficients?";
            // 
            // groupBoxSaveCoefficients
            // 
            this.groupBoxSaveCoefficients.Controls.Add(this.saveCoeffientsInstructions);
            this.groupBoxSaveCoefficients.Controls.Add(this.checkBoxSaveCoefficientsNo);
            this.groupBoxSaveCoefficients.Controls.Add(this.checkBoxSaveCoefficientsYes);
            this.groupBoxSaveCoefficients.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSaveCoefficients.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSaveCoefficients.Location = new System.Drawing.Point(136, 18);
            this.groupBoxSaveCoefficients.Name = "groupBoxSaveCoefficients";
            this.groupBoxSaveCoefficients.Size = new System.Drawing.Size(377, 216);
            this.groupBoxSaveCoefficients.TabIndex = 17;
            this.groupBoxSaveCoefficients.TabStop = false;
            this.groupBoxSaveCoefficients.Text = "Would you like to save the new coefficients?";
            // 
            // saveCoeffientsInstructions
            // 
            this.saveCoeffientsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveCoeffientsInstructions.Location = new System.Drawing.Point(18, 102);
            this.saveCoeffientsInstructions.Name = "saveCoeffientsInstructions";
            this.saveCoeffientsInstructions.Size = new System.Drawing.Size(341, 101);
            this.saveCoeffientsInstructions.TabIndex = 20;
            this.saveCoeffientsInstructions.Text = resources.GetString("saveCoeffientsInstructions.Text");
            // 
            // checkBoxSaveCoefficientsNo
            // 
            this.checkBoxSaveCoefficientsNo.AutoSize = true;
            this.checkBoxSaveCoefficientsNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSaveCoefficientsNo.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSaveCoefficientsNo.Location = new System.Drawing.Point(149, 60);
            this.checkBoxSaveCoefficientsNo.Name = "checkBoxSaveCoefficientsNo";
            this.checkBoxSaveCoefficientsNo.Size = new System.Drawing.Size(47, 21);
            this.checkBoxSaveCoefficientsNo.TabIndex = 13;
            this.checkBoxSaveCoefficientsNo.Tag = "Save Coefficients";
            this.checkBoxSaveCoefficientsNo.Text = "No";
            this.checkBoxSaveCoefficientsNo.UseVisualStyleBackColor = true;
            this.checkBoxSaveCoefficientsNo.CheckedChanged += new System.EventHandler(this.checkBoxYesNoChanged);
            // 
            // checkBoxSaveCoefficientsYes
            // 
            this.checkBoxSaveCoefficientsYes.AutoSize = true;
            this.checkBoxSaveCoefficientsYes.Checked = true;
            this.checkBoxSaveCoefficientsYes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSaveCoefficientsYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSaveCoefficientsYes.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSaveCoefficientsYes.Location = new System.Drawing.Point(149, 33);
            this.checkBoxSaveCoefficientsYes.Name = "checkBoxSaveCoefficientsYes";
            this.checkBoxSaveCoefficientsYes.Size = new System.Drawing.Size(54, 21);
            this.checkBoxSaveCoefficientsYes.TabIndex = 12;
            this.checkBoxSaveCoefficientsYes.Tag = "Save Coefficients";
            this.checkBoxSaveCoefficientsYes.Text = "Yes";
            this.checkBoxSaveCoefficientsYes.UseVisualStyleBackColor = true;
            this.checkBoxSaveCoefficientsYes.CheckedChanged += new System.EventHandler(this.checkBoxYesNoChanged);
            // 
            // tabPagePerformAsLeft
            // 
            this.tabPagePerformAsLeft.Controls.Add(this.groupBoxTakeAsLeft);
            this.tabPagePerformAsLeft.Location = new System.Drawing.Point(0, 24);
            this.tabPagePerformAsLeft.Name = "tabPagePerformAsLeft";
            this.tabPagePerformAsLeft.Size = new System.Drawing.Size(649, 253);
            this.tabPagePerformAsLeft.TabIndex = 15;
            this.tabPagePerformAsLeft.Text = "Perform As Left?";
            // 
            // groupBoxTakeAsLeft
            // 
            this.groupBoxTakeAsLeft.Controls.Add(this.takeAsLeftPointsInstructions);
            this.groupBoxTakeAsLeft.Controls.Add(this.checkBoxPerformAsLeftPointsNo);
            this.groupBoxTakeAsLeft.Controls.Add(this.checkBoxPerformAsLeftPointsYes);
            this.groupBoxTakeAsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTakeAsLeft.ForeColor = System.Drawing.Color.Black;
            this.groupBoxTakeAsLeft.Location = new System.Drawing.Point(136, 18);
            this.groupBoxTakeAsLeft.Name = "groupBoxTakeAsLeft";
            this.groupBoxTakeAsLeft.Size = new System.Drawing.Size(377, 216);
            this.groupBoxTakeAsLeft.TabIndex = 18;
            this.groupBoxTakeAsLeft.TabStop = false;
            this.groupBoxTakeAsLeft.Text = "Would you like to take “As Left” points now?";
            // 
            // takeAsLeftPointsInstructions
            // 
            this.takeAsLeftPointsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.takeAsLeftPointsInstructions.Location = new System.Drawing.Point(18, 102);
            this.takeAsLeftPointsInstructions.Name = "takeAsLeftPointsInstructions";
            this.takeAsLeftPointsInstructions.Size = new System.Drawing.Size(341, 101);
            this.takeAsLeftPointsInstructions.TabIndex = 20;
            this.takeAsLeftPointsInstructions.Text = "Select ‘Yes’ if you would like to take “As Left” points now.\r\n\r\nSelect ‘No’ if you" +
    " would like to finish the calibration now. \r\n";
            // 
            // checkBoxPerformAsLeftPointsNo
            // 
            this.checkBoxPerformAsLeftPointsNo.AutoSize = true;
            this.checkBoxPerformAsLeftPointsNo.Checked = true;
            this.checkBoxPerformAsLeftPointsNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPerformAsLeftPointsNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPerformAsLeftPointsNo.ForeColor = System.Drawing.Color.Black;
            this.checkBoxPerformAsLeftPointsNo.Location = new System.Drawing.Point(149, 60);
            this.checkBoxPerformAsLeftPointsNo.Name = "checkBoxPerformAsLeftPointsNo";
            this.checkBoxPerformAsLeftPointsNo.Size = new System.Drawing.Size(47, 21);
            this.checkBoxPerformAsLeftPointsNo.TabIndex = 13;
            this.checkBoxPerformAsLeftPointsNo.Tag = "Perform As Left";
            this.checkBoxPerformAsLeftPointsNo.Text = "No";
            this.checkBoxPerformAsLeftPointsNo.UseVisualStyleBackColor = true;
            this.checkBoxPerformAsLeftPointsNo.CheckedChanged += new System.EventHandler(this.checkBoxPerformAsLeftYesNoChanged);
            // 
            // checkBoxPerformAsLeftPointsYes
            // 
            this.checkBoxPerformAsLeftPointsYes.AutoSize = true;
            this.checkBoxPerformAsLeftPointsYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPerformAsLeftPointsYes.ForeColor = System.Drawing.Color.Black;
            this.checkBoxPerformAsLeftPointsYes.Location = new System.Drawing.Point(149, 33);
            this.checkBoxPerformAsLeftPointsYes.Name = "checkBoxPerformAsLeftPointsYes";
            this.checkBoxPerformAsLeftPointsYes.Size = new System.Drawing.Size(54, 21);
            this.checkBoxPerformAsLeftPointsYes.TabIndex = 12;
            this.checkBoxPerformAsLeftPointsYes.Tag = "Perform As Left";
            this.checkBoxPerformAsLeftPointsYes.Text = "Yes";
            this.checkBoxPerformAsLeftPointsYes.UseVisualStyleBackColor = true;
            this.checkBoxPerformAsLeftPointsYes.CheckedChanged += new System.EventHandler(this.checkBoxPerformAsLeftYesNoChanged);
            // 
            // tabPageNumberAsLeftPoints
            // 
            this.tabPageNumberAsLeftPoints.Controls.Add(this.groupBoxNumberAsLeftPoints);
            this.tabPageNumberAsLeftPoints.Location = new System.Drawing.Point(0, 24);
            this.tabPageNumberAsLeftPoints.Name = "tabPageNumberAsLeftPoints";
            this.tabPageNumberAsLeftPoints.Size = new System.Drawing.Size(649, 253);
            this.tabPageNumberAsLeftPoints.TabIndex = 16;
            this.tabPageNumberAsLeftPoints.Text = "Number of As Left Points";
            // 
            // groupBoxNumberAsLeftPoints
            // 
            this.groupBoxNumberAsLeftPoints.Controls.Add(this.listBoxNumberAsLeftPoints);
            this.groupBoxNumberAsLeftPoints.Controls.Add(this.numberAsLeftPointsInstructions);
            this.groupBoxNumberAsLeftPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNumberAsLeftPoints.Location = new System.Drawing.Point(136, 18);
            this.groupBoxNumberAsLeftPoints.Name = "groupBoxNumberAsLeftPoints";
            this.groupBoxNumberAsLeftPoints.Size = new System.Drawing.Size(377, 216);
            this.groupBoxNumberAsLeftPoints.TabIndex = 23;
            this.groupBoxNumberAsLeftPoints.TabStop = false;
            this.groupBoxNumberAsLeftPoints.Text = "Select the number of \"As Left\" calibration points";
            // 
            // listBoxNumberAsLeftPoints
            // 
            this.listBoxNumberAsLeftPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxNumberAsLeftPoints.FormattingEnabled = true;
            this.listBoxNumberAsLeftPoints.HorizontalScrollbar = true;
            this.listBoxNumberAsLeftPoints.Items.AddRange(new object[] {
            "2 Points (linear)",
            "3 Points (quadratic)",
            "4 Points (cubic)",
            "5 Points (quartic)",
            "6 Points (quintic)",
            "7 Points (sextic)"});
            this.listBoxNumberAsLeftPoints.Location = new System.Drawing.Point(111, 35);
            this.listBoxNumberAsLeftPoints.Name = "listBoxNumberAsLeftPoints";
            this.listBoxNumberAsLeftPoints.Size = new System.Drawing.Size(151, 82);
            this.listBoxNumberAsLeftPoints.TabIndex = 1;
            this.listBoxNumberAsLeftPoints.Tag = "As Left";
            this.listBoxNumberAsLeftPoints.SelectedIndexChanged += new System.EventHandler(this.listBoxNumberPoint_SelectedIndexChanged);
            // 
            // numberAsLeftPointsInstructions
            // 
            this.numberAsLeftPointsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberAsLeftPointsInstructions.ForeColor = System.Drawing.Color.Black;
            this.numberAsLeftPointsInstructions.Location = new System.Drawing.Point(7, 133);
            this.numberAsLeftPointsInstructions.Name = "numberAsLeftPointsInstructions";
            this.numberAsLeftPointsInstructions.Size = new System.Drawing.Size(364, 80);
            this.numberAsLeftPointsInstructions.TabIndex = 20;
            this.numberAsLeftPointsInstructions.Text = "Select the number of points you would like to take for this “As Left” calibration" +
    ". \r\n";
            // 
            // tabPageTakeAsLeftPoint
            // 
            this.tabPageTakeAsLeftPoint.Controls.Add(this.groupBoxTakeAsLeftPoint);
            this.tabPageTakeAsLeftPoint.Location = new System.Drawing.Point(0, 24);
            this.tabPageTakeAsLeftPoint.Name = "tabPageTakeAsLeftPoint";
            this.tabPageTakeAsLeftPoint.Size = new System.Drawing.Size(649, 253);
            this.tabPageTakeAsLeftPoint.TabIndex = 6;
            this.tabPageTakeAsLeftPoint.Text = "Take As Left Point";
            // 
            // groupBoxTakeAsLeftPoint
            // 
            this.groupBoxTakeAsLeftPoint.Controls.Add(this.takeAsLeftPointButton);
            this.groupBoxTakeAsLeftPoint.Controls.Add(this.asLeftPointInstructions);
            this.groupBoxTakeAsLeftPoint.Controls.Add(this.pointTableAsLeft);
            this.groupBoxTakeAsLeftPoint.Controls.Add(this.clearAsLeftPointButton);
            this.groupBoxTakeAsLeftPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTakeAsLeftPoint.Location = new System.Drawing.Point(3, 4);
            this.groupBoxTakeAsLeftPoint.Name = "groupBoxTakeAsLeftPoint";
            this.groupBoxTakeAsLeftPoint.Size = new System.Drawing.Size(634, 244);
            this.groupBoxTakeAsLeftPoint.TabIndex = 37;
            this.groupBoxTakeAsLeftPoint.TabStop = false;
            this.groupBoxTakeAsLeftPoint.Text = "Take \"As Left\" point X";
            // 
            // takeAsLeftPointButton
            // 
            this.takeAsLeftPointButton.Location = new System.Drawing.Point(508, 168);
            this.takeAsLeftPointButton.Name = "takeAsLeftPointButton";
            this.takeAsLeftPointButton.Size = new System.Drawing.Size(120, 69);
            this.takeAsLeftPointButton.TabIndex = 37;
            this.takeAsLeftPointButton.Text = "Take Point";
            this.takeAsLeftPointButton.UseVisualStyleBackColor = true;
            this.takeAsLeftPointButton.Click += new System.EventHandler(this.TakePointButton_Click);
            // 
            // asLeftPointInstructions
            // 
            this.asLeftPointInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asLeftPointInstructions.ForeColor = System.Drawing.Color.Black;
            this.asLeftPointInstructions.Location = new System.Drawing.Point(9, 165);
            this.asLeftPointInstructions.Name = "asLeftPointInstructions";
            this.asLeftPointInstructions.Size = new System.Drawing.Size(493, 72);
            this.asLeftPointInstructions.TabIndex = 36;
            this.asLeftPointInstructions.Text = resources.GetString("asLeftPointInstructions.Text");
            // 
            // pointTableAsLeft
            // 
            this.pointTableAsLeft.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.pointTableAsLeft.AllowEditing = false;
            this.pointTableAsLeft.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.pointTableAsLeft.AutoClipboard = true;
            this.pointTableAsLeft.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndRowHeaders;
            this.pointTableAsLeft.ColumnInfo = resources.GetString("pointTableAsLeft.ColumnInfo");
            this.pointTableAsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.pointTableAsLeft.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.pointTableAsLeft.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.pointTableAsLeft.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.pointTableAsLeft.Location = new System.Drawing.Point(9, 25);
            this.pointTableAsLeft.Name = "pointTableAsLeft";
            this.pointTableAsLeft.Rows.Count = 7;
            this.pointTableAsLeft.Rows.DefaultSize = 19;
            this.pointTableAsLeft.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.pointTableAsLeft.ShowCellLabels = true;
            this.pointTableAsLeft.ShowErrors = true;
            this.pointTableAsLeft.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.pointTableAsLeft.Size = new System.Drawing.Size(619, 137);
            this.pointTableAsLeft.StyleInfo = resources.GetString("pointTableAsLeft.StyleInfo");
            this.pointTableAsLeft.TabIndex = 34;
            this.pointTableAsLeft.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Black;
            this.pointTableAsLeft.Click += new System.EventHandler(this.TakePointTable_Click);
            this.pointTableAsLeft.DoubleClick += new System.EventHandler(this.TakePointTable_Click);
            // 
            // clearAsLeftPointButton
            // 
            this.clearAsLeftPointButton.Location = new System.Drawing.Point(508, 168);
            this.clearAsLeftPointButton.Name = "clearAsLeftPointButton";
            this.clearAsLeftPointButton.Size = new System.Drawing.Size(120, 69);
            this.clearAsLeftPointButton.TabIndex = 38;
            this.clearAsLeftPointButton.Text = "Clear Point";
            this.clearAsLeftPointButton.UseVisualStyleBackColor = true;
            this.clearAsLeftPointButton.Click += new System.EventHandler(this.ClearPointButton_Click);
            // 
            // tabPageAsLeftReport
            // 
            this.tabPageAsLeftReport.Controls.Add(this.groupBoxAsLeftReport);
            this.tabPageAsLeftReport.Location = new System.Drawing.Point(0, 24);
            this.tabPageAsLeftReport.Name = "tabPageAsLeftReport";
            this.tabPageAsLeftReport.Size = new System.Drawing.Size(649, 253);
            this.tabPageAsLeftReport.TabIndex = 12;
            this.tabPageAsLeftReport.Text = "As Left Report";
            // 
            // groupBoxAsLeftReport
            // 
            this.groupBoxAsLeftReport.Controls.Add(this.asLeftReportDockingTab);
            this.groupBoxAsLeftReport.Controls.Add(this.saveAsLeftReportButton);
            this.groupBoxAsLeftReport.Controls.Add(this.asLeftReportInstructions);
            this.groupBoxAsLeftReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAsLeftReport.Location = new System.Drawing.Point(7, 4);
            this.groupBoxAsLeftReport.Name = "groupBoxAsLeftReport";
            this.groupBoxAsLeftReport.Size = new System.Drawing.Size(634, 244);
            this.groupBoxAsLeftReport.TabIndex = 39;
            this.groupBoxAsLeftReport.TabStop = false;
            this.groupBoxAsLeftReport.Text = "\"As Left\" calibration report";
            // 
            // asLeftReportDockingTab
            // 
            this.asLeftReportDockingTab.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.asLeftReportDockingTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asLeftReportDockingTab.Location = new System.Drawing.Point(6, 22);
            this.asLeftReportDockingTab.Name = "asLeftReportDockingTab";
            this.asLeftReportDockingTab.SelectedIndex = 1;
            this.asLeftReportDockingTab.SelectedTabBold = true;
            this.asLeftReportDockingTab.Size = new System.Drawing.Size(491, 216);
            this.asLeftReportDockingTab.TabIndex = 42;
            this.asLeftReportDockingTab.TabsSpacing = 5;
            this.asLeftReportDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.OfficeMobile;
            this.asLeftReportDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // saveAsLeftReportButton
            // 
            this.saveAsLeftReportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveAsLeftReportButton.Image = global::ControLog.Properties.Resources.Save32;
            this.saveAsLeftReportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveAsLeftReportButton.Location = new System.Drawing.Point(506, 197);
            this.saveAsLeftReportButton.Name = "saveAsLeftReportButton";
            this.saveAsLeftReportButton.Size = new System.Drawing.Size(122, 41);
            this.saveAsLeftReportButton.TabIndex = 37;
            this.saveAsLeftReportButton.Text = "Save Reports";
            this.saveAsLeftReportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveAsLeftReportButton.UseVisualStyleBackColor = true;
            this.saveAsLeftReportButton.Click += new System.EventHandler(this.saveReportButton_Click);
            // 
            // asLeftReportInstructions
            // 
            this.asLeftReportInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asLeftReportInstructions.ForeColor = System.Drawing.Color.Black;
            this.asLeftReportInstructions.Location = new System.Drawing.Point(503, 19);
            this.asLeftReportInstructions.Name = "asLeftReportInstructions";
            this.asLeftReportInstructions.Size = new System.Drawing.Size(125, 175);
            this.asLeftReportInstructions.TabIndex = 36;
            this.asLeftReportInstructions.Text = resources.GetString("asLeftReportInstructions.Text");
            // 
            // tabPagePerformAnotherCalibration
            // 
            this.tabPagePerformAnotherCalibration.Controls.Add(this.groupBoxPerformAnotherCalibration);
            this.tabPagePerformAnotherCalibration.Location = new System.Drawing.Point(0, 24);
            this.tabPagePerformAnotherCalibration.Name = "tabPagePerformAnotherCalibration";
            this.tabPagePerformAnotherCalibration.Size = new System.Drawing.Size(649, 253);
            this.tabPagePerformAnotherCalibration.TabIndex = 18;
            this.tabPagePerformAnotherCalibration.Text = "Perform Another Calibration";
            // 
            // groupBoxPerformAnotherCalibration
            // 
            this.groupBoxPerformAnotherCalibration.Controls.Add(this.perfromAnotherCalibrationInstructions);
            this.groupBoxPerformAnotherCalibration.Controls.Add(this.checkBoxPerformAnotherCalibrationNo);
            this.groupBoxPerformAnotherCalibration.Controls.Add(this.checkBoxPerformAnotherCalibrationYes);
            this.groupBoxPerformAnotherCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPerformAnotherCalibration.ForeColor = System.Drawing.Color.Black;
            this.groupBoxPerformAnotherCalibration.Location = new System.Drawing.Point(136, 18);
            this.groupBoxPerformAnotherCalibration.Name = "groupBoxPerformAnotherCalibration";
            this.groupBoxPerformAnotherCalibration.Size = new System.Drawing.Size(377, 216);
            this.groupBoxPerformAnotherCalibration.TabIndex = 19;
            this.groupBoxPerformAnotherCalibration.TabStop = false;
            this.groupBoxPerformAnotherCalibration.Text = "Would you like to perfrom another calibration?";
            // 
            // perfromAnotherCalibrationInstructions
            // 
            this.perfromAnotherCalibrationInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.perfromAnotherCalibrationInstructions.Location = new System.Drawing.Point(18, 102);
            this.perfromAnotherCalibrationInstructions.Name = "perfromAnotherCalibrationInstructions";
            this.perfromAnotherCalibrationInstructions.Size = new System.Drawing.Size(341, 101);
            this.perfromAnotherCalibrationInstructions.TabIndex = 20;
            this.perfromAnotherCalibrationInstructions.Text = "Select ‘Yes’ if you would like to perfrom another calibration now.\r\n\r\nSelect ‘No’ i" +
    "f you would like to finish the calibration now. \r\n";
            // 
            // checkBoxPerformAnotherCalibrationNo
            // 
            this.checkBoxPerformAnotherCalibrationNo.AutoSize = true;
            this.checkBoxPerformAnotherCalibrationNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPerformAnotherCalibrationNo.ForeColor = System.Drawing.Color.Black;
            this.checkBoxPerformAnotherCalibrationNo.Location = new System.Drawing.Point(149, 60);
            this.checkBoxPerformAnotherCalibrationNo.Name = "checkBoxPerformAnotherCalibrationNo";
            this.checkBoxPerformAnotherCalibrationNo.Size = new System.Drawing.Size(47, 21);
            this.checkBoxPerformAnotherCalibrationNo.TabIndex = 13;
            this.checkBoxPerformAnotherCalibrationNo.Tag = "Perform Another Calibration";
            this.checkBoxPerformAnotherCalibrationNo.Text = "No";
            this.checkBoxPerformAnotherCalibrationNo.UseVisualStyleBackColor = true;
            this.checkBoxPerformAnotherCalibrationNo.CheckedChanged += new System.EventHandler(this.checkBoxPerformAnotherCalibrationYesNoChanged);
            // 
            // checkBoxPerformAnotherCalibrationYes
            // 
            this.checkBoxPerformAnotherCalibrationYes.AutoSize = true;
            this.checkBoxPerformAnotherCalibrationYes.Checked = true;
            this.checkBoxPerformAnotherCalibrationYes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPerformAnotherCalibrationYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPerformAnotherCalibrationYes.ForeColor = System.Drawing.Color.Black;
            this.checkBoxPerformAnotherCalibrationYes.Location = new System.Drawing.Point(149, 33);
            this.checkBoxPerformAnotherCalibrationYes.Name = "checkBoxPerformAnotherCalibrationYes";
            this.checkBoxPerformAnotherCalibrationYes.Size = new System.Drawing.Size(54, 21);
            this.checkBoxPerformAnotherCalibrationYes.TabIndex = 12;
            this.checkBoxPerformAnotherCalibrationYes.Tag = "Perform Another Calibration";
            this.checkBoxPerformAnotherCalibrationYes.Text = "Yes";
            this.checkBoxPerformAnotherCalibrationYes.UseVisualStyleBackColor = true;
            this.checkBoxPerformAnotherCalibrationYes.CheckedChanged += new System.EventHandler(this.checkBoxPerformAnotherCalibrationYesNoChanged);
            // 
            // tabPageStartOver
            // 
            this.tabPageStartOver.Location = new System.Drawing.Point(0, 24);
            this.tabPageStartOver.Name = "tabPageStartOver";
            this.tabPageStartOver.Size = new System.Drawing.Size(649, 253);
            this.tabPageStartOver.TabIndex = 19;
            this.tabPageStartOver.Text = "Start Over";
            // 
            // CalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(649, 313);
            this.Controls.Add(this.propertiesDockingTab);
            this.Name = "CalibrationForm";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calibration Wizard";
            this.Controls.SetChildIndex(this.propertiesDockingTab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).EndInit();
            this.propertiesDockingTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDockingTab)).EndInit();
            this.propertiesDockingTab.ResumeLayout(false);
            this.tabPageTypeItems.ResumeLayout(false);
            this.groupBoxCalibrationType.ResumeLayout(false);
            this.groupBoxItemsToCalibrate.ResumeLayout(false);
            this.groupBoxTypesOfCalibration.ResumeLayout(false);
            this.tabPageWhatToDo.ResumeLayout(false);
            this.groupBoxWhatToDo.ResumeLayout(false);
            this.groupBoxWhatToDo.PerformLayout();
            this.tabPageStandard.ResumeLayout(false);
            this.groupBoxStandard.ResumeLayout(false);
            this.groupBoxAvailableStandardItems.ResumeLayout(false);
            this.groupBoxAvailableStandards.ResumeLayout(false);
            this.tabPageStandardInfo.ResumeLayout(false);
            this.groupBoxStandardInfo.ResumeLayout(false);
            this.groupBoxStandardInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStandardID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStandardName)).EndInit();
            this.tabPageTolerance.ResumeLayout(false);
            this.groupBoxCalTolerance.ResumeLayout(false);
            this.groupBoxCalTolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceNumericEdit)).EndInit();
            this.tabPageSampleSize.ResumeLayout(false);
            this.groupBoxSampleSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sampleSizeNumericEdit)).EndInit();
            this.tabPageNumberAsReceivedPoints.ResumeLayout(false);
            this.groupBoxNumberAsReceivedPoints.ResumeLayout(false);
            this.tabPageTakeAsReceivedPoint.ResumeLayout(false);
            this.groupBoxTakeAsReceivedPoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pointTableAsReceived)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.takeAsReceivedPointButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearAsReceivedPointButton)).EndInit();
            this.tabPageAsReceivedReport.ResumeLayout(false);
            this.groupBoxAsReceivedReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.asReceivedReportDockingTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAsReceivedReportButton)).EndInit();
            this.tabPageCalculateNewCoefficients.ResumeLayout(false);
            this.groupBoxCalculateCoefficients.ResumeLayout(false);
            this.groupBoxCalculateCoefficients.PerformLayout();
            this.tabPageCoefficients.ResumeLayout(false);
            this.groupBoxCoefficients.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.coefficientsTable)).EndInit();
            this.tabPageCoefficientsReport.ResumeLayout(false);
            this.groupBoxCoefficientsReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.coefficientsReportDockingTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveCoefficientsReportButton)).EndInit();
            this.tabPageSaveCoefficients.ResumeLayout(false);
            this.groupBoxSaveCoefficients.ResumeLayout(false);
            this.groupBoxSaveCoefficients.PerformLayout();
            this.tabPagePerformAsLeft.ResumeLayout(false);
            this.groupBoxTakeAsLeft.ResumeLayout(false);
            this.groupBoxTakeAsLeft.PerformLayout();
            this.tabPageNumberAsLeftPoints.ResumeLayout(false);
            this.groupBoxNumberAsLeftPoints.ResumeLayout(false);
            this.tabPageTakeAsLeftPoint.ResumeLayout(false);
            this.groupBoxTakeAsLeftPoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.takeAsLeftPointButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointTableAsLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearAsLeftPointButton)).EndInit();
            this.tabPageAsLeftReport.ResumeLayout(false);
            this.groupBoxAsLeftReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.asLeftReportDockingTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAsLeftReportButton)).EndInit();
            this.tabPagePerformAnotherCalibration.ResumeLayout(false);
            this.groupBoxPerformAnotherCalibration.ResumeLayout(false);
            this.groupBoxPerformAnotherCalibration.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
