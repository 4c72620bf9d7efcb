/*
 * Runs a wizard that calibrates items of the attached generator against a standard, which is
 * either another connected device or a value the user types in. The wizard takes "As Received" and
 * "As Left" points, handles coefficients and reports, and logs how the calibration ended. DoWork
 * refreshes the point grid of whichever take-point page is showing: live readings for a point not
 * yet taken, stored PointData for one already taken. Back moves between taken points before it
 * leaves a take-point page. The methods that touch this shared state do so under one lock, and
 * Create hands out a single instance while it is visible.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    public partial class CalibrationForm : WizardForm
    {
        /// <summary>
        /// Used in two ways: as the row label placed at cell [1,0] of both point grids, and as the
        /// key of the standard's list in the point-data tables. DoWork matches rows to data through
        /// this text, so the label and the key must stay identical.
        /// </summary>
        private const string STANDARD_DISPLAY_NAME = "Standard";

        /// <summary>
        /// The first fragment ends with an opening quote and the second begins with a closing
        /// quote, so text joined between them appears quoted in the instructions.
        /// </summary>
        private const string POINT_INSTRUCTIONS1 = @"Take an “";
        private const string POINT_INSTRUCTIONS2 = @"“ calibration point by moving the system to the desired ";
        private const string POINT_INSTRUCTIONS3 = " value for this point.  Once the reading or readings are stable, click the “Take Point” button.  Once a point has been taken the wizard will automatically advance to the next point.  Use the “Next” and “Back” button to nagivate between taken points.  You can clear and retake a point by simply clicking the “Clear Point” button and then repeat the process to retake the point.";

        private const string NaNMarker = @"---";

        private const int NUMBER_OF_DIGITS = 6;

        /// <summary>
        /// The instance that Create returns. It is replaced only when it is null or no longer
        /// visible.
        /// </summary>
        static CalibrationForm m_singleton;
        /// <summary>
        /// Guards the wizard state shared by Show, CancelButtonPressed, the properties, DoWork and
        /// Back. C# locks are re-entrant, so Back calling DoWork, or TakingPoints reading IsOpen,
        /// while already holding it does not deadlock.
        /// </summary>
        object m_lock;

        /// <summary>
        /// Set in the constructor to the data tab whose device name equals the generator's name.
        /// </summary>
        DataTab m_generatorDataTab;
        /// <summary>
        /// Only tabs that are neither file-only nor recorded-data-point tabs are added, and the
        /// first tab found for each device name is the one kept.
        /// </summary>
        Hashtable m_availableDevices; // deviceName to datatab
        /// <summary>
        /// DoWork reads these two names to fetch the standard's live reading and its standard
        /// deviation when the standard is not entered by hand.
        /// </summary>
        string m_standardsDeviceName;
        string m_standardsItemName;
        string m_standardsDisplayName;
        string m_standardsDisplayID;
        /// <summary>
        /// Window over which DoWork computes standard deviations. It defaults to 5 minutes.
        /// </summary>
        Time m_sampleSize;
        /// <summary>
        /// Captions for the choice of point count: entry i means i + 2 points and a polynomial of
        /// order i + 1, from 2 points (linear) to 7 points (sextic).
        /// </summary>
        List<string> m_pointListItems;

        bool m_changing;
        /// <summary>
        /// True when no other device can act as the standard. DoWork then reads the standard from
        /// row 1 of the grid's "Value" column and does not query a device.
        /// </summary>
        bool m_standardIsManuallyEntered;

        bool m_coefficentsError;

        /// <summary>
        /// Backing field for WasTakingPoints; read and written only under the lock.
        /// </summary>
        bool m_wasCalibrating;

        /// <summary>
        /// CancelButtonPressed uses these two flags: sent but not saved means the device holds
        /// coefficients that must be put back.
        /// </summary>
        bool m_newCoefficientsSent;
        bool m_newCoefficientsSaved;

        /// <summary>
        /// OkButtonPressed prompts to save a report only while the matching flag is false.
        /// SaveReport receives the flag by ref.
        /// </summary>
        bool m_savedAsReceivedReport;
        bool m_savedAsLeftReport;
        bool m_savedCoefficientsReport;

        Hashtable m_orginalCalibrationItems; // name to CalibrationItem
        Hashtable m_newCalibrationItems; // name to CalibrationItem
        Hashtable m_loadedCalibrationItems; // name to CalibrationItem
        Hashtable m_newPolynomialCalibrationItems; // name to CalibrationItemWithPolynomial
        string m_calType;
        DataItem.Type m_calDataType;
        /// <summary>
        /// Unit last shown in the point-grid headers. DoWork rebuilds the headers whenever the
        /// system unit differs from it. Back sets it to "***" to force a rebuild, and that marker
        /// also stops DoWork from converting the typed standard value.
        /// </summary>
        string m_lastUnit;
        int m_numberOfAsReceivedPoints;
        int m_numberOfAsLeftPoints;
        /// <summary>
        /// Zero-based index of the point shown on each take-point page. DoWork reads the stored
        /// PointData at this index, and Back steps it down.
        /// </summary>
        int m_asReceivedPointIndex;
        int m_asLeftPointIndex;
        /// <summary>
        /// The list under STANDARD_DISPLAY_NAME decides whether a point is taken: a NaN Value at
        /// the current index means it has not been taken yet.
        /// </summary>
        Hashtable m_asReceivedData; // name to List<CalibrationForm.PointData> (units are in base units)
        Hashtable m_asLeftData; // name to List<CalibrationForm.PointData> (units are in base units)
        /// <summary>
        /// Per-phase grid tables that OkButtonPressed passes to SaveReport as report content.
        /// </summary>
        Hashtable m_asReceivedGrids;
        Hashtable m_asLeftGrids;
        Hashtable m_coefficientsGrids;


        //  Need this so UserEntry only pops up on first click of a cell.
        ParameterEntryForm m_userEntry;

        private System.ComponentModel.IContainer components;
        private C1.Win.C1Command.C1DockingTab propertiesDockingTab;
        private C1.Win.C1Command.C1DockingTabPage tabPageTypeItems;
        private C1.Win.C1Command.C1DockingTabPage tabPageStandard;
        private C1.Win.C1Command.C1DockingTabPage tabPageTakeAsReceivedPoint;
        private C1.Win.C1Command.C1DockingTabPage tabPageTolerance;
        private GroupBox groupBoxAvailableStandardItems;
        private ListBox listBoxAvailableStandardItems;
        private GroupBox groupBoxAvailableStandards;
        private ListBox listBoxAvailableStandards;
        private Label referenceInstructions;
        private C1.Win.C1Command.C1DockingTabPage tabPageNumberAsReceivedPoints;
        private GroupBox groupBoxCalibrationType;
        private GroupBox groupBoxItemsToCalibrate;
        private ListBox listBoxItemsToCalibrate;
        private Label typeOfCalibrationInstructions;
        private GroupBox groupBoxTypesOfCalibration;
        private ListBox listBoxTypesOfCalibration;
        private C1FlexGrid pointTableAsReceived;
        private GroupBox groupBoxTakeAsReceivedPoint;
        private C1.Win.C1Input.C1Button takeAsReceivedPointButton;
        private Label asReceivedPointInstructions;
        private GroupBox groupBoxStandard;
        private GroupBox groupBoxNumberAsReceivedPoints;
        private Label numberAsReceivedPointsInstructions;
        private ListBox listBoxNumberAsReceivedPoints;
        private GroupBox groupBoxCalTolerance;
        private Label toleranceInstructions;
        private C1.Win.C1Input.C1NumericEdit toleranceNumericEdit;
        private Label PlusMinuslabel;
        private C1.Win.C1Command.C1DockingTabPage tabPageSampleSize;
        private GroupBox groupBoxSampleSize;
        private ComboBox sampleSizeUnitComboBox;
        private C1.Win.C1Input.C1NumericEdit sampleSizeNumericEdit;
        private Label sampleSizeInstructions;
        private C1.Win.C1Command.C1DockingTabPage tabPageTakeAsLeftPoint;
        private GroupBox groupBoxTakeAsLeftPoint;
        private Label asLeftPointInstructions;
        private C1FlexGrid pointTableAsLeft;
        private C1.Win.C1Input.C1Button takeAsLeftPointButton;
        private C1.Win.C1Command.C1DockingTabPage tabPageCoefficients;
        private GroupBox groupBoxCoefficients;
        private C1FlexGrid coefficientsTable;
        private C1.Win.C1Command.C1DockingTabPage tabPageStandardInfo;
        private C1.Win.C1Input.C1Button clearAsReceivedPointButton;
        private C1.Win.C1Input.C1Button clearAsLeftPointButton;
        private C1.Win.C1Command.C1DockingTabPage tabPageSaveCoefficients;
        private GroupBox groupBoxSaveCoefficients;
        private Label saveCoeffientsInstructions;
        private CheckBox checkBoxSaveCoefficientsNo;
        private CheckBox checkBoxSaveCoefficientsYes;
        private C1.Win.C1Command.C1DockingTabPage tabPageAsReceivedReport;
        private GroupBox groupBoxAsReceivedReport;
        private C1.Win.C1Input.C1Button saveAsReceivedReportButton;
        private Label asReceivedReportInstructions;
        private C1.Win.C1Command.C1DockingTab asReceivedReportDockingTab;
        private C1.Win.C1Command.C1DockingTabPage tabPageAsLeftReport;
        private GroupBox groupBoxAsLeftReport;
        private C1.Win.C1Command.C1DockingTab asLeftReportDockingTab;
        private C1.Win.C1Input.C1Button saveAsLeftReportButton;
        private Label asLeftReportInstructions;
        private GroupBox groupBoxStandardInfo;
        private C1.Win.C1Input.C1TextBox textBoxStandardName;
        private Label standardInfoInstructions;
        private Label labelStandardID;
        private C1.Win.C1Input.C1TextBox textBoxStandardID;
        private Label labelStandardName;
        private C1.Win.C1Command.C1DockingTabPage tabPageWhatToDo;
        private GroupBox groupBoxWhatToDo;
        private Label whatToDoInstructions;
        private CheckBox checkBoxTakeAsLeft;
        private CheckBox checkBoxTakeAsReceived;
        private C1.Win.C1Command.C1DockingTabPage tabPageCalculateNewCoefficients;
        private C1.Win.C1Command.C1DockingTabPage tabPagePerformAsLeft;
        private C1.Win.C1Command.C1DockingTabPage tabPageNumberAsLeftPoints;
        private GroupBox groupBoxTakeAsLeft;
        private Label takeAsLeftPointsInstructions;
        private CheckBox checkBoxPerformAsLeftPointsNo;
        private CheckBox checkBoxPerformAsLeftPointsYes;
        private GroupBox groupBoxNumberAsLeftPoints;
        private ListBox listBoxNumberAsLeftPoints;
        private Label numberAsLeftPointsInstructions;
        private GroupBox groupBoxCalculateCoefficients;
        private Label calculateCoeffientsInstructions;
        private CheckBox checkBoxCalculateCoefficientsNo;
        private CheckBox checkBoxCalculateCoefficientsYes;
        private CheckBox checkBoxViewEditCoefficients;
        private C1.Win.C1Command.C1DockingTabPage tabPageCoefficientsReport;
        private GroupBox groupBoxCoefficientsReport;
        private C1.Win.C1Command.C1DockingTab coefficientsReportDockingTab;
        private C1.Win.C1Input.C1Button saveCoefficientsReportButton;
        private Label coefficientsReportInstructions;
        private C1.Win.C1Command.C1DockingTabPage tabPagePerformAnotherCalibration;
        private GroupBox groupBoxPerformAnotherCalibration;
        private Label perfromAnotherCalibrationInstructions;
        private CheckBox checkBoxPerformAnotherCalibrationNo;
        private CheckBox checkBoxPerformAnotherCalibrationYes;
        private C1.Win.C1Command.C1DockingTabPage tabPageStartOver;

        /// <summary>
        /// Starts at positive infinity, so until a tolerance is set no finite error exceeds it.
        /// </summary>
        double m_tolerance = double.PositiveInfinity;
        /// <summary>
        /// Set by Back. It is false while the point index is still 0 or more after stepping down,
        /// and in that case the wizard stays on the current take-point page.
        /// </summary>
        bool m_valid = true;

        private CalibrationForm()
        {             
            // Created before any other setup, because every public entry point locks on it.
            m_lock = new object();
            
            InitializeComponent();

            // Both point grids share one error-info handler, so cell error display behaves the
            // same in both phases.
            pointTableAsReceived.GetCellErrorInfo += GetCellErrorInfo;
            pointTableAsLeft.GetCellErrorInfo += GetCellErrorInfo;
            
            // Pages are registered starting with the final start-over page and ending with the
            // type-of-items page, grouped by phase: As Left, coefficients, As Received, then
            // setup.
            AddForwardPage(tabPageStartOver);

            AddForwardPage(tabPagePerformAnotherCalibration);
            AddForwardPage(tabPageAsLeftReport);
            AddForwardPage(tabPageTakeAsLeftPoint);
            AddForwardPage(tabPageNumberAsLeftPoints);
            AddForwardPage(tabPagePerformAsLeft);

            AddForwardPage(tabPageCoefficientsReport);
            AddForwardPage(tabPageSaveCoefficients);
            AddForwardPage(tabPageCoefficients);
            AddForwardPage(tabPageCalculateNewCoefficients);

            AddForwardPage(tabPageAsReceivedReport);
            AddForwardPage(tabPageTakeAsReceivedPoint);
            AddForwardPage(tabPageNumberAsReceivedPoints);

            AddForwardPage(tabPageSampleSize);
            AddForwardPage(tabPageTolerance);
            AddForwardPage(tabPageStandardInfo);
            AddForwardPage(tabPageStandard);
            AddForwardPage(tabPageWhatToDo);
            AddForwardPage(tabPageTypeItems);

            Text = "Calibration Wizard";
            
            // The wizard can finish only through its normal page flow, not from an arbitrary page.
            AllowFinishAnytime = false;
            
            SetDockingTab(propertiesDockingTab);

            //  Replace place holders for text in the instructions with Generator name.
            typeOfCalibrationInstructions.Text = typeOfCalibrationInstructions.Text.Replace("generator", ControLogForm.Generator.Name);
            // Each instruction label holds the word "generator", which is replaced by the actual
            // generator name.
            whatToDoInstructions.Text = whatToDoInstructions.Text.Replace("generator", ControLogForm.Generator.Name);
            numberAsReceivedPointsInstructions.Text = numberAsReceivedPointsInstructions.Text.Replace("generator", ControLogForm.Generator.Name);
            saveCoeffientsInstructions.Text = saveCoeffientsInstructions.Text.Replace("generator", ControLogForm.Generator.Name);

            //  Populate the list of calibration types.
            listBoxTypesOfCalibration.Items.Clear();
            // The calibration types offered come entirely from the generator.
            foreach (string s in ControLogForm.Generator.SupportedCalibrationTypes)
            {
                listBoxTypesOfCalibration.Items.Add(s);
            }

            //  No calibration type selected yet.
            m_calType = "";

            // Items to calibrate start empty; nothing in the constructor fills this list.
            listBoxItemsToCalibrate.Items.Clear();
            
            m_availableDevices = new Hashtable();
            listBoxAvailableStandards.Items.Clear();
            // Sorts the data tabs into two groups: the generator's own tab, and the devices that
            // could serve as a standard.
            foreach (DataTab tab in ControLogForm.DataTabs)
            {
                // The generator's tab is kept separately and is never offered as a standard.
                if (tab.DeviceName == ControLogForm.Generator.Name)
                {
                    m_generatorDataTab = tab;
                }
                else if (!tab.IsFileOnlyTab && !tab.IsRecordedDataPointsTab && !m_availableDevices.ContainsKey(tab.DeviceName))
                {
                    //  A device may have several tabs with the same device name; list it only once.
                    listBoxAvailableStandards.Items.Add(tab.DeviceName);
                    m_availableDevices.Add(tab.DeviceName, tab);
                }
            }

            // With no candidate device, the standard page is disabled and the standard must be
            // typed into the grid.
            if (listBoxAvailableStandards.Items.Count == 0)
            {
                DisablePage(tabPageStandard);
                m_standardIsManuallyEntered = true;
            }

            listBoxAvailableStandardItems.Items.Clear();

            // Six choices, covering 2 to 7 points.
            m_pointListItems = new List<string>();
            m_pointListItems.Add("2 Points (linear)");
            m_pointListItems.Add("3 Points (quadratic)");
            m_pointListItems.Add("4 Points (cubic)");
            m_pointListItems.Add("5 Points (quartic)");
            m_pointListItems.Add("6 Points (quintic)");
            m_pointListItems.Add("7 Points (sextic)");

            sampleSizeUnitComboBox.Items.Clear();
            // Lists every Time unit, so any unit can be picked for the sample size.
            foreach (Time.Unit unit in Enum.GetValues(typeof(Time.Unit)))
            {
                sampleSizeUnitComboBox.Items.Add(Time.UnitToString(unit));
            }           

            textBoxStandardName.Value = "";
            textBoxStandardID.Value = "";
            // Defaults the sample window to 5 minutes. The numeric edit shows Minutes so that it
            // matches the combo box, which is set to minute.
            m_sampleSize = new Time(5.0, Time.Unit.minute);
            sampleSizeNumericEdit.Value = m_sampleSize.Minutes;
            sampleSizeUnitComboBox.SelectedItem = Time.UnitToString(Time.Unit.minute);

            m_newCoefficientsSent = false;
            m_newCoefficientsSaved = false;

            // Row 1 of each point grid is the standard's row. DoWork relies on this row being
            // visited before the item rows, so that each item's error is taken against the current
            // standard value.
            pointTableAsReceived[1, 0] = STANDARD_DISPLAY_NAME;
            pointTableAsLeft[1, 0] = STANDARD_DISPLAY_NAME;
        }

        /// <summary>
        /// Returns the existing form while it is visible and otherwise builds a new one. If
        /// construction throws, the error is logged and the previous m_singleton is returned, which
        /// may be null or a hidden form.
        /// </summary>
        public static CalibrationForm Create()
        {
            try
            {
                if (m_singleton == null || !m_singleton.Visible)
                {
                    m_singleton = new CalibrationForm();
                }
            }
            catch (Exception ex)
            {
                ControLogForm.StatusLog.ApplicationError(ex);
            }

            return m_singleton;
        }

        /// <summary>
        /// Declared with new, not override, so the lock and error handling apply only when Show is
        /// called through a CalibrationForm reference. A failure is logged and the form is closed.
        /// </summary>
        new public void Show()
        {
            lock(m_lock)
            {
                try
                {
                    this.Focus();
                    base.Show();
                }
                catch (Exception ex)
                {
                    ControLogForm.StatusLog.ApplicationError(ex);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Asks about unsaved reports only on the As Left report page and the coefficients report
        /// page. Elsewhere result stays Yes and the wizard finishes at once. No finishes without
        /// saving, and Cancel keeps the wizard open.
        /// </summary>
        public override void OkButtonPressed()
        {
            DialogResult result = DialogResult.Yes;

            if ( (this.SelectedTab == tabPageAsLeftReport) && !m_savedAsLeftReport)
            {
                result = MessageBox.Show("You have not saved the “As Left“ report.  Would you like to save the report now?", "Save Report?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SaveReport(m_asLeftGrids, ref m_savedAsLeftReport);
                }
            }
            else if ((this.SelectedTab == tabPageCoefficientsReport) && !m_savedCoefficientsReport && !m_savedCoefficientsReport)
            {
                result = MessageBox.Show("You have not saved the coefficients report.  Would you like to save the report now?", "Save Report?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SaveReport(m_coefficientsGrids, ref m_savedCoefficientsReport);
                }
            }

            if (result != DialogResult.Cancel)
            {
                base.OkButtonPressed();
                this.Close();
                // The completion message uses m_calType as it stands, so it starts with a space if
                // no type was ever chosen.
                ControLogForm.StatusLog.Add(m_calType + " Calibration Completed");
            }
        }

        /// <summary>
        /// Asks for confirmation and adds a warning when new coefficients were sent but not saved.
        /// On Yes it restores the device, finishes the cancel, closes the form and logs the
        /// cancellation.
        /// </summary>
        public override void CancelButtonPressed()
        {
            lock (m_lock)
            {
                try
                {
                    string text = "Are you sure you want to cancel this calibration?";
                    if (m_newCoefficientsSent && !m_newCoefficientsSaved)
                    {
                        text += "  The new coefficients have not been saved and will be lost.";
                    }
                    DialogResult result = MessageBox.Show(text, "Confrim Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (m_newCoefficientsSent && !m_newCoefficientsSaved)
                        {
                            //  This will sent the last coefficients found in the attached device back to that device.
                            //  If the new coefficents were not save in the attached device then no harm is done.
                            //  If they were saved, we want to mimic the user clicking on the "No" button for the 
                            //  "Would you like to save coeffients?" request.
                            checkBoxSaveCoefficientsNo.Checked = true;
                            SaveCoefficientsAsRequested();
                        }
                        base.CancelButtonPressed();
                        this.Close();
                        // Builds the log text. For example, with no type chosen it reads "User
                        // Canceled Calibration", and with a type it reads "User Canceled <type>
                        // Calibration".
                        String tempString = "User Canceled ";
                        if (m_calType != "")
                        {
                            tempString += m_calType + " ";
                        }
                        tempString += "Calibration";
                        ControLogForm.StatusLog.Add(tempString);
                    }
                }
                catch (Exception ex)
                {
                    ControLogForm.StatusLog.ApplicationError(ex);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Reports Visible, read under the lock so the answer is consistent with whatever DoWork or
        /// Back is doing.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                bool open;
                lock (m_lock)
                {
                    open = Visible;
                }

                return open;
            }                
        }

        /// <summary>
        /// True only while the form is visible and one of the two take-point pages is selected.
        /// </summary>
        public bool TakingPoints
        {
            get
            {
                bool taking;
                lock (m_lock)
                {
                    taking = IsOpen && (SelectedTab == tabPageTakeAsReceivedPoint || SelectedTab == tabPageTakeAsLeftPoint);
                }

                return taking;
            }
        }

        /// <summary>
        /// A flag that other code sets and reads. The form itself only stores it under the lock.
        /// </summary>
        public bool WasTakingPoints
        {
            get
            {
                bool wastaking;
                lock (m_lock)
                {
                    wastaking = m_wasCalibrating;
                }

                return wastaking;
            }
            set
            {
                lock (m_lock)
                {
                    m_wasCalibrating = value;
                }
            }
        }

        /// <summary>
        /// Does nothing unless the form is visible and a take-point page is selected. It then
        /// chooses the grid, data table, index and buttons for that phase and fills every item row.
        /// Any exception is logged and the form is hidden.
        /// </summary>
        public void DoWork()
        {
            lock(m_lock)
            {
                try
                {
                    if (Visible)
                    {
                        string asString = "";
                        C1FlexGrid currentGrid = null;
                        GroupBox calGroup = null;
                        C1.Win.C1Input.C1Button takeButton = null;
                        C1.Win.C1Input.C1Button clearButton = null;
                        Hashtable currentData = null;
                        int pointIndex = 0;
                        if (SelectedTab == tabPageTakeAsReceivedPoint)
                        {
                            currentGrid = pointTableAsReceived;
                            currentData = m_asReceivedData;
                            pointIndex = m_asReceivedPointIndex;
                            takeButton = takeAsReceivedPointButton;
                            clearButton = clearAsReceivedPointButton;
                            calGroup = groupBoxTakeAsReceivedPoint;
                            asString = "“As Received“";
                        }
                        else if (SelectedTab == tabPageTakeAsLeftPoint)
                        {
                            currentGrid = pointTableAsLeft;
                            currentData = m_asLeftData;
                            pointIndex = m_asLeftPointIndex;
                            takeButton = takeAsLeftPointButton;
                            clearButton = clearAsLeftPointButton;
                            calGroup = groupBoxTakeAsLeftPoint;
                            asString = "“As Left“";
                        }

                        // asString stays empty on every other page, so no grid work happens there.
                        if (asString != "")
                        {
                            DataTab generatorTab = ControLogForm.DataTab(ControLogForm.Generator.Name);
                            // The standard's stored value at the current index tells whether this
                            // point has been taken. NaN means the point is still open and readings
                            // are live.
                            double standardValue = ((List<CalibrationForm.PointData>)currentData[STANDARD_DISPLAY_NAME])[pointIndex].Value;
                            int pointIndexPlus1 = pointIndex + 1;
                            // An open point shows the Take button on a white grid. A taken point
                            // hides the Take button and greys the grid, so the stored values read
                            // as fixed.
                            if (double.IsNaN(standardValue))
                            {
                                takeButton.Visible = true;
                                currentGrid.BackColor = SystemColors.Window;
                                // The captions are rewritten only when the index in the button
                                // text no longer matches. For example, at pointIndex 0 the
                                // captions become "Take … calibration point 1" and "Take Point 1".
                                if (!(takeButton.Text.Contains(pointIndexPlus1.ToString())))
                                {
                                    calGroup.Text = @"Take " + asString + " calibration point " + pointIndexPlus1.ToString();
                                    takeButton.Text = "Take Point " + pointIndexPlus1.ToString();
                                }
                            }
                            else
                            {
                                takeButton.Visible = false;
                                currentGrid.BackColor = Color.WhiteSmoke;
                                if (!(clearButton.Text.Contains(pointIndexPlus1.ToString())))
                                {
                                    calGroup.Text = asString + " Calibration point " + pointIndexPlus1.ToString();
                                    clearButton.Text = "Clear Point " + pointIndexPlus1.ToString();
                                }
                            }

                            // Rows that have a label in column 0 are data rows, and the label is
                            // the key into currentData. The header row has no label and is handled
                            // by the branch further down.
                            foreach (Row tableRow in currentGrid.Rows)
                            {
                                if (tableRow[0] != null)
                                {

                                    string itemName = (string)tableRow[0];
                                    if (itemName != "")
                                    {
                                        List<PointData> pointList = currentData[itemName] as List<PointData>;
                                        double value = double.NaN;
                                        double rawValue = double.NaN;
                                        double stdDev = double.NaN;
                                        double error = double.NaN;

                                        // The Take button is visible only for an open point, so
                                        // this branch reads live values and the else branch
                                        // replays stored ones.
                                        if (takeButton.Visible)
                                        {
                                            if (itemName == CalibrationForm.STANDARD_DISPLAY_NAME)
                                            {
                                                // A typed standard is read from row 1 of the "Value"
                                                // column. If that cell is empty, value and
                                                // standardValue stay NaN, and so do the item errors.
                                                if (m_standardIsManuallyEntered)
                                                {
                                                    if (currentGrid.Cols["Value"][1] != null)
                                                    {
                                                        standardValue = value = (double)currentGrid.Cols["Value"][1];
                                                    }
                                                }
                                                else
                                                {
                                                    // The standard device's actual value and its
                                                    // standard deviation over m_sampleSize are both
                                                    // converted to the system units.
                                                    DeviceDataTab dataTab = ControLogForm.DataTab(m_standardsDeviceName) as DeviceDataTab;
                                                    DataItem ditem = dataTab.Device.GetActualValue(m_standardsItemName);
                                                    standardValue = value = ControLogForm.SystemUnits.GetValue(ditem);
                                                    DataItem standardStdDev = dataTab.Statistics(AggregateEnum.Std, m_standardsItemName, dataTab.GetColumnIndex(m_standardsItemName), m_sampleSize.Value(), false);
                                                    stdDev = ControLogForm.SystemUnits.GetValue(standardStdDev);
                                                }
                                            }
                                            else
                                            {
                                                // Generator items fill value, raw value and standard
                                                // deviation. The standard row has no raw value, so
                                                // its raw cell stays NaN.
                                                DataItem ditem = ControLogForm.Generator.GetActualValue(itemName);
                                                value = ControLogForm.SystemUnits.GetValue(ditem);
                                                DataItem rawItem = ControLogForm.Generator.GetRawValue(itemName);
                                                rawValue = ControLogForm.SystemUnits.GetValue(rawItem);
                                                DataItem stat = generatorTab.Statistics(AggregateEnum.Std, itemName, generatorTab.GetColumnIndex(itemName), m_sampleSize.Value(), false);
                                                stdDev = ControLogForm.SystemUnits.GetValue(stat);
                                            }
                                        }
                                        else
                                        {
                                            // For a taken point every column comes from the stored
                                            // PointData at pointIndex. The standard row also
                                            // refreshes standardValue, so the item errors below
                                            // use the stored standard.
                                            value = pointList[pointIndex].Value;
                                            if (itemName == CalibrationForm.STANDARD_DISPLAY_NAME)
                                            {
                                                standardValue = value;
                                            }
                                            rawValue = pointList[pointIndex].RawValue;
                                            stdDev = pointList[pointIndex].StdDev;
                                        }
                                        // Error is item minus standard. For example, an item
                                        // reading 10.2 against a standard of 10.0 shows 0.2, and
                                        // the standard row's own error stays NaN.
                                        if (itemName != CalibrationForm.STANDARD_DISPLAY_NAME)
                                        {
                                            error = value - standardValue;
                                        }

                                        // Cell columns 1 to 4 hold value, raw value, error and
                                        // standard deviation, in that order.
                                        UpdateCellWithValue(tableRow, 1, value);
                                        UpdateCellWithValue(tableRow, 2, rawValue);
                                        UpdateCellWithValue(tableRow, 3, error);
                                        UpdateCellWithValue(tableRow, 4, stdDev);

                                    }
                                }
                                else if (tableRow.Index == 0)
                                {
                                    // The header row is rebuilt only when the system unit for the
                                    // calibrated data type changes. m_lastUnit starts as null, so
                                    // the first call always rebuilds.
                                    string newUnit = ControLogForm.SystemUnits.GetUnit(m_calDataType);
                                    if (m_lastUnit != newUnit)
                                    {                                        
                                        foreach (Column itemColumn in currentGrid.Cols)
                                        {
                                            // The user data on header cells holds the bare
                                            // caption, and the unit is appended as " [unit]". An
                                            // empty unit leaves the bare caption.
                                            if (currentGrid.GetUserData(tableRow.Index, itemColumn.Index) != null)
                                            {
                                                String infoString = (String)currentGrid.GetUserData(tableRow.Index, itemColumn.Index);
                                                itemColumn[0] = infoString;
                                                if (newUnit != "")
                                                {
                                                    itemColumn[0] = itemColumn[0] + " [" + newUnit + "]";
                                                }
                                                if (infoString == "Value")
                                                {
                                                    // When the standard is typed in, the number already
                                                    // in the Value cell is converted from the old unit
                                                    // to the new one. With "***" the old unit is
                                                    // unknown, so no conversion is done.
                                                    if (itemColumn[1] != null && m_standardIsManuallyEntered && m_lastUnit != "***")
                                                    {
                                                        DataItem ditem = new DataItem(m_standardsDisplayName, m_calDataType, (double)itemColumn[1], m_lastUnit);
                                                        itemColumn[1] = ControLogForm.SystemUnits.GetValue(ditem);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Recorded after the loop, so the header check and the
                                    // conversion both compared against the previous unit.
                                    m_lastUnit = newUnit;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ControLogForm.StatusLog.ApplicationError(ex);
                    this.Hide();
                }
            }
        }

        /// <summary>
        /// Handles Back within the point phases. From a report page it positions the index on the
        /// last point of that phase. On a take-point page it steps back one point and leaves the
        /// page only after the first point. It then refreshes the grid.
        /// </summary>
        protected override void Back()
        {
            lock (m_lock)
            {
                m_valid = true;
                if (SelectedTab == tabPageAsLeftReport)
                {
                    // Set before base.Back moves to the take-point page, so that page opens on the
                    // final point. For example, with 4 points the index becomes 3.
                    m_asLeftPointIndex = m_numberOfAsLeftPoints - 1;
                }
                else if (this.SelectedTab == tabPageTakeAsLeftPoint)
                {
                    // For example, with 3 points: index 2 becomes 1 and the wizard stays on the
                    // page, while index 0 becomes -1 and m_valid lets base.Back leave the page.
                    m_asLeftPointIndex -= 1;
                    m_valid = (m_asLeftPointIndex < 0);
                }
                else if (SelectedTab == tabPageAsReceivedReport)
                {
                    m_asReceivedPointIndex = m_numberOfAsReceivedPoints - 1;
                }
                else if (this.SelectedTab == tabPageTakeAsReceivedPoint)
                {
                    m_asReceivedPointIndex -= 1;
                    m_valid = (m_asReceivedPointIndex < 0);
                }

                if (m_valid)
                {
                    base.Back();
                    if (this.SelectedTab == tabPageTakeAsReceivedPoint || this.SelectedTab == tabPageTakeAsLeftPoint)
                    {
                        // Arriving on a take-point page forces DoWork to rebuild the header units
                        // without converting the typed standard value.
                        m_lastUnit = "***";
                    }
                }

                // Refreshes right away so the grid matches the new index or page.
                DoWork();
            }
        }

    }
}
