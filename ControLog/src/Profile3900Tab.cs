using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Xml;

using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;

namespace ControLog
{
	/// <summary>
	/// Profile FlexGrid control based on the C1FlexGrid provided by ComponentOne, Inc.
	/// </summary>
	public class Profile3900Tab : ProfileTab
	{
		// Data Members
		private CellStyle m_generatorModeStyle;
        private CellStyle m_setpointStyle;
        private CellStyle m_timeStyle;
        private CellStyle m_timeUnitStyle;
        private CellStyle m_assuranceStyle;
        /// <summary>
        /// A single button reused for every row. UpdateAssuranceButton moves it over the button
        /// column of the current row and shows it only when that row's Assurance is "Yes". It is
        /// added to the grid's controls each time InitializeProfile builds the columns.
        /// </summary>
        private C1Button m_assuranceButton;

		private ComboBox m_mode;
		private C1NumericEdit m_testPressureEdit;
		private C1NumericEdit m_testTemperatureEdit;
        /// <summary>
        /// Warnings found by GetCellErrorInfo, keyed by "row col" text such as "3 9" with the
        /// message as the value. Start only checks whether the count is nonzero, to decide whether
        /// to ask for confirmation.
        /// </summary>
        private Hashtable m_errors = new Hashtable();

        /// <summary>
        /// One numeric editor shared by every column using the "Setpoint" style. Its drop-down
        /// opens m_HumiCalc, and AfterRowColChange shows or hides the drop-down button depending on
        /// which column is current.
        /// </summary>
        private C1NumericEdit m_setpointEdit;
        private MiniHumiCalcForm m_HumiCalc;

        private int m_markedPoint;		// index of point marked with image for current location in profile

		/// <summary>
		/// Creates a double FlexGrid Profile.
		/// </summary>
		public Profile3900Tab(GeneratorInterface generator, C1DockingTab tabGroup, C1DockingTabPage page, 
			C1FlexGrid grid, ComboBox mode, C1NumericEdit Tt, C1NumericEdit Tp) 
			: base(grid, generator, tabGroup, page)
		{
			lock (m_lock)
			{
                m_mode = mode;
                m_testTemperatureEdit = Tt;
                m_testPressureEdit = Tp;

                // The grid, the mode combo box and the two test edits all report back into this
                // object, so the grid contents and the row-1 profile values stay in step whichever
                // control the user types in.
                page.Resize += this.TabPageResized;
                tabGroup.TabPageClosing += this.TabPageClosing;
                m_grid.AfterEdit += this.AfterCellEdit;
                m_grid.AfterRowColChange += this.AfterRowColChange;
                m_grid.GetCellErrorInfo += this.GetCellErrorInfo;
                m_grid.KeyDown += this.GridKeyDown;
                m_mode.SelectedIndexChanged += this.ModeSelectedIndexChanged;
                m_testPressureEdit.Formatting += this.Format;
                m_testPressureEdit.Parsing += this.Parse;
                m_testPressureEdit.Validated += this.TestPressureValidated;
                m_testPressureEdit.DoubleClick += this.entry_DoubleClick;
                m_testTemperatureEdit.Formatting += this.Format;
                m_testTemperatureEdit.Parsing += this.Parse;
                m_testTemperatureEdit.Validated += this.TestTemperatureValidated;
                m_testTemperatureEdit.DoubleClick += this.entry_DoubleClick;

                // Generator Mode Style
				m_generatorModeStyle = m_grid.Styles.Add("Generator Mode");
				m_generatorModeStyle.DataType = typeof(string);
				m_generatorModeStyle.TextAlign = TextAlignEnum.LeftCenter;
				// The generator-mode choices depend on the generator. For example, a generator
				// supporting both purge modes gets "|Purge|Purge Bypass|Generate|Shutdown".
				// LimitCell later rejects any typed mode that is not contained in this list.
				string list = "";
                if (m_generator.SupportsPurgeMode)
                {
                    list += "|Purge";
                }
				if (m_generator.SupportsPurgeBypassMode)
				{
                    list += "|Purge Bypass";
				}
                list += "|Generate";
                list += "|Shutdown";
				m_generatorModeStyle.ComboList = list;

                // Setpoint Style
                m_setpointEdit = new C1NumericEdit();
                // Setpoint cells are doubles, but FormatTypeEnum.UseEvent hands display and entry
                // to Format and Parse. Those two methods are shared with the test pressure and
                // temperature edits, so all numeric entry looks the same.
                m_setpointEdit.DataType = typeof(double);
                m_setpointEdit.FormatType = FormatTypeEnum.UseEvent;
                m_setpointEdit.VisualStyle = C1.Win.C1Input.VisualStyle.System;
                m_setpointEdit.VisibleButtons = DropDownControlButtonFlags.DropDown;
                m_setpointEdit.DropDownForm = m_HumiCalc = new MiniHumiCalcForm();
                m_setpointEdit.Formatting += this.Format;
                m_setpointEdit.Parsing += this.Parse;
                m_setpointEdit.KeyDown += this.EditorKeyDown;
                m_setpointEdit.DropDownOpening += this.MiniHumiCalcOpening;
                m_setpointStyle = m_grid.Styles.Add("Setpoint");
                m_setpointStyle.DataType = typeof(double);
                m_setpointStyle.TextAlign = TextAlignEnum.LeftCenter;
                m_setpointStyle.Editor = m_setpointEdit;

                // Time Style
                m_timeStyle = m_grid.Styles.Add("Time");
                m_timeStyle.DataType = typeof(decimal);
                m_timeStyle.TextAlign = TextAlignEnum.LeftCenter;

                // Time Unit Style
                m_timeUnitStyle = m_grid.Styles.Add("Time Unit");
                m_timeUnitStyle.DataType = typeof(string);
                m_timeUnitStyle.TextAlign = TextAlignEnum.LeftCenter;
                list = "";
                // Builds the unit list from every Time.Unit value, so the unit combo and
                // Time.StringToUnit stay in agreement. Load rebuilds the same list after reading a
                // file.
                foreach (Time.Unit unit in Enum.GetValues(typeof(Time.Unit)))
                {
                    list += "|" + Time.UnitToString(unit);          // Minutes, Hours, Seconds
                }
                m_timeUnitStyle.ComboList = list;

                // Assurance Style
                m_assuranceStyle = m_grid.Styles.Add("Assurance");
                m_assuranceStyle.DataType = typeof(string);
                m_assuranceStyle.TextAlign = TextAlignEnum.LeftCenter;
                m_assuranceStyle.ComboList = "|Yes|No";

                // Assurance Button
                m_assuranceButton = new C1Button();
                // Created hidden. It becomes visible only through UpdateAssuranceButton, and
                // OpenAssuranceEditor does nothing while it is hidden.
                m_assuranceButton.FlatStyle = FlatStyle.Flat;
                m_assuranceButton.BackColor = SystemColors.Control;
                m_assuranceButton.Text = "Add";
                m_assuranceButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
                m_assuranceButton.Visible = false;
                m_assuranceButton.VisualStyle = C1.Win.C1Input.VisualStyle.Office2010Black;
                m_assuranceButton.Click += this.AssuranceButton_Click;

				// Clear and setup profile for 3900
				Hide();				
			}
		}

        /// <summary>
        /// Fills the calculator drop-down with the context of the selected cell before it opens.
        /// Four inputs are passed in a fixed order: control value, saturation temperature, test
        /// pressure, test temperature. The first two come from the selected row, then from the row
        /// above (only when the selected row is past row 1), then from the generator's actual
        /// reading. The test values come from row 1 or from the generator.
        /// </summary>
        private void MiniHumiCalcOpening(object sender, EventArgs e)
        {
            List<DataItem> inputs = new List<DataItem>();

            lock (m_lock)
            {
                // Determine the input value to use
                int row;
                int col;

                // Get the other variable in the selected row, if the row is not empty
                CellRange sel = m_grid.Selection;
                // The calculator is configured for the column at the right edge of the selection
                // and the row at its bottom, which is the single current cell in Cell selection
                // mode.
                col = sel.RightCol;
                row = m_grid.Selection.BottomRow;

                // Collect all the inputs needed
                inputs = new List<DataItem>();
                
                // CellToDataItem converts the cell using the unit in the column caption, so the
                // calculator receives the value in the system unit shown on screen.
                Column controlMode = m_grid.Cols["Control Mode Value"];
                if (controlMode[row] != null)
                {
                    inputs.Add(CellToDataItem(row,controlMode.Index));
                }
                else if (row > 1 && controlMode[row - 1] != null)
                {
                    inputs.Add(CellToDataItem(row - 1,controlMode.Index));
                }
                else
                {
                    inputs.Add(m_generator.GetActualValue(m_mode.Text));
                }

                Column satTemp = m_grid.Cols["Saturation Temperature"];
                if (satTemp[row] != null)
                {
                    inputs.Add(CellToDataItem(row, satTemp.Index));
                }
                else if (row > 1 && satTemp[row - 1] != null)
                {
                    inputs.Add(CellToDataItem(row - 1, satTemp.Index));
                }
                else
                {
                    inputs.Add(m_generator.GetActualValue("Saturation Temperature"));
                }

                // Test pressure and test temperature are stored only in row 1, so there is no
                // per-row or previous-row lookup for them.
                Column testPressure = m_grid.Cols["Test Pressure"];
                if (testPressure[1] != null)
                {
                    inputs.Add(CellToDataItem(1, testPressure.Index));
                }
                else
                {
                    inputs.Add(m_generator.GetActualValue("Test Pressure"));
                }

                Column testTemperature = m_grid.Cols["Test Temperature"];
                if (testTemperature[1] != null)
                {
                    inputs.Add(CellToDataItem(1, testTemperature.Index));
                }
                else
                {
                    inputs.Add(m_generator.GetActualValue("Test Temperature"));
                }

                // Configure the form
                m_HumiCalc.Configure(ColumnDataName(col), m_mode.Text, inputs, m_generator.SupportedKnownItems, m_generator.IsLowHumidityGenerator);
            }
        }

		/// <summary>
		/// Clears the profile.
		/// </summary>
		public override void New()
		{
			// Nothing is cleared if the user cancels the save prompt. Otherwise the loaded file
			// name is forgotten, so the next save treats this as a new profile, and
			// InitializeProfile rebuilds the empty column layout.
			lock (m_lock)
			{
				if (AskToSave() != DialogResult.Cancel)
				{
                    Cursor.Current = Cursors.WaitCursor;

					m_loadedFileName = "";

					InitializeProfile();

					Select();
                    Cursor.Current = Cursors.Default;
				}
			}
		}

        /// <summary>
        /// Loads a profile from a user selected file.
        /// </summary>
        public override void Load()
        {
            // Asks to save, picks a file, then rebuilds the default layout before ReadXml replaces
            // it with the file's rows and columns. Any exception, including the explicit check for
            // a "Control Mode" column, lands in the catch block, which clears the grid and reports
            // the message in both the status log and a message box.
            lock (m_lock)
            {
                try
                {
                    if (AskToSave() != DialogResult.Cancel)
                    {
                        // Use an open file dialog to select the file
                        OpenFileDialog dlg = new OpenFileDialog();
                        dlg.Title = "Open Profile";
                        dlg.Filter = "Profile File (*.profile)|*.profile";
                        dlg.FilterIndex = 1;
                        dlg.CheckFileExists = true;
                        dlg.CheckPathExists = true;
                        dlg.InitialDirectory = ControLogForm.ProfilePath;
                        dlg.RestoreDirectory = true;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            Hide();

                            // Open the file and load
                            FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);

                            try
                            {
                                InitializeProfile();

                                // ReadXml replaces the columns InitializeProfile just created, so
                                // the column styles and editors set up there have to be reattached
                                // below.
                                m_grid.ReadXml(fs);

                                // test that this is a valid 3900 profile
                                //      check to see if "Control Mode" column Exists
                                if (!m_grid.Cols.Contains("Control Mode"))
                                {
                                    throw new Exception("The profile \"" + Path.GetFileName(dlg.FileName) + "\" is not a valid 3900 profile.");
                                }

                                // The folder and file name are remembered only after the file
                                // passes the "Control Mode" column check, so a rejected file does
                                // not change the default folder.
                                ControLogForm.ProfilePath = Path.GetDirectoryName(dlg.FileName);
                                m_loadedFileName = dlg.FileName;

                                // re-assign cell styles back to what the are supposed to be (they lose these styles as they are saved)
                                m_grid.Styles["Setpoint"].DataType = typeof(double);
                                m_grid.Styles["Setpoint"].TextAlign = TextAlignEnum.LeftCenter;
                                m_grid.Styles["Setpoint"].Editor = m_setpointEdit;

                                m_grid.Styles["Time"].DataType = typeof(decimal);
                                m_grid.Styles["Time"].TextAlign = TextAlignEnum.LeftCenter;

                                m_grid.Styles["Time Unit"].DataType = typeof(string);
                                m_grid.Styles["Time Unit"].TextAlign = TextAlignEnum.LeftCenter;
                                string list = "";
                                foreach (Time.Unit unit in Enum.GetValues(typeof(Time.Unit)))
                                {
                                    list += "|" + Time.UnitToString(unit);          // Minutes, Hours, Seconds
                                }
                                m_grid.Styles["Time Unit"].ComboList = list;

                                m_grid.Styles["Assurance"].DataType = typeof(string);
                                m_grid.Styles["Assurance"].TextAlign = TextAlignEnum.LeftCenter;
                                m_grid.Styles["Assurance"].ComboList = "|Yes|No";

                                // Update the mode switch
                                if (m_grid.Rows.Count > 1)
                                {
                                    // Mode
                                    if (m_grid.Cols["Control Mode"][1] != null)
                                    {
                                        // Setting SelectedIndex raises ModeSelectedIndexChanged,
                                        // which writes the name back to row 1. If the loaded
                                        // caption already contains that name, the relabelling and
                                        // value conversion in that handler are skipped.
                                        m_mode.SelectedIndex = m_mode.FindStringExact((string)m_grid.Cols["Control Mode"][1]);
                                    }

                                    // Test Pressure
                                    if (m_grid.Cols["Test Pressure"][1] != null)
                                    {
                                        // Each edit's unit label is taken from the loaded column
                                        // caption, so the values read from the file are shown in
                                        // the unit they were saved in. DoWork converts them later
                                        // if the system units differ.
                                        m_testPressureEdit.Label.Text = ColumnUnit(m_grid.Cols["Test Pressure"].Index);
                                        m_testPressureEdit.Value = (double)m_grid.Cols["Test Pressure"][1];
                                    }

                                    // Test Temperature
                                    if (m_grid.Cols["Test Temperature"][1] != null)
                                    {
                                        m_testTemperatureEdit.Label.Text = ColumnUnit(m_grid.Cols["Test Temperature"].Index);
                                        m_testTemperatureEdit.Value = (double)m_grid.Cols["Test Temperature"][1];
                                    }
                                }

                                // Look for shutdown to allow add new or not
                                LookForShutdown();
                                // The same post-edit steps as AfterCellEdit, run once over the
                                // whole loaded grid: trim after Shutdown, number complete rows,
                                // and place the running-point marker.
                                UpdatePointNumbers();
                                UpdateActivePointMarker();

                                m_needsToBeSaved = false;

                                Select();
                                ControLogForm.StatusLog.Add("Profile loaded from file \"" + Path.GetFileName(dlg.FileName) + "\"");
                            }
                            finally
                            {
                                fs.Close();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Clear empties the grid, so a failed load leaves no half-read profile behind.
                    // The cursor is reset here and again in the finally block.
                    Clear();
                    Cursor.Current = Cursors.Default;
                    ControLogForm.StatusLog.Add("Unable to Load Profile: " + ex.Message);
                    MessageBox.Show(ex.Message, "Unable to Load Profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

		/// <summary>
		/// Closes this profile tab.
		/// </summary>
		public override void CloseTab()
		{
			// Hides only when the user does not cancel the save prompt. Hide clears the grid, so
			// an unsaved profile is lost when the answer is "No".
			lock (m_lock)
			{
				if (AskToSave() != DialogResult.Cancel)
				{
					Hide();
				}
			}
		}

		/// <summary>
		/// Resets the profile tab to the non selected state.
		/// </summary>
		public override void Hide()
		{
			// The constructor ends by calling this method, so a new tab starts with an empty
			// one-by-one grid until New or Load builds the columns.
			lock (m_lock)
			{
				Clear();
				base.Hide();
			}
		}

		/// <summary>
		/// Determines if this profile is valid for running.
		/// </summary>
		public override bool IsValid
		{
			get
			{
                lock (m_lock)
                {
                    // Row 0 is the fixed header. While the profile is not running, editing is on
                    // and the grid's add-new row can take one more row, so editing needs more than
                    // two rows and running needs more than one.
                    if (this.IsOpen)
                    {
                        if (this.IsRunning)
                        {
                            return (m_grid.Rows.Count > 1);
                        }
                        else
                        {
                            return (m_grid.Rows.Count > 2);
                        }
                    }
                    return false;
                }
			}
		}

		/// <summary>
		/// Start running this profile on the associated generator.
		/// </summary>
		/// <returns>The DialogResult of starting this profile.</returns>
		public override DialogResult Start()
		{
			lock (m_lock)
			{
                // Commits any open cell edit first, so that its value and any warning it raises
                // are part of the profile that gets built.
                m_grid.FinishEditing();

                DialogResult confirm = DialogResult.Yes;
                // m_errors holds only warnings raised by GetCellErrorInfo, so the user may choose
                // to run anyway.
                if (m_errors.Count > 0)
                {
                    confirm = MessageBox.Show("This profile contains one or more errors that might cause adverse behavior during the profile run.  Are you sure you want to run this profile?", "Profile Contains Errors", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                }

                if (confirm == DialogResult.Yes)
                {
                    // Get starting point info
                    ProfileStartForm form = new ProfileStartForm(m_grid);
                    // The start form chooses the starting point. Only OK continues; this form's
                    // result then becomes the return value instead of Yes.
                    confirm = form.ShowDialog();
                    if (confirm == DialogResult.OK)
                    {
                        // Disable editing of profile
                        AllowEdit = false;

                        // Build the profile list
                        ClearPoints();
                        List<DataItem> lastKnowns = new List<DataItem>();
                        List<ProfilePoint> points = new List<ProfilePoint>();
                        // Declared outside the row loop. Test temperature and pressure exist only
                        // in row 1, so the values read there are added to the setpoints of every
                        // later point too.
                        DataItem testTemp = null;
                        DataItem testPress = null;
                        foreach (Row row in m_grid.Rows)
                        {
                            if (row.Index > 0 && row["Point"] != null)
                            {
                                // build point
                                ProfilePoint.GeneratorModeType generatorMode = ProfilePoint.GeneratorModeType.Purge;
                                // The control mode name is taken from row 1, because that column
                                // is filled only there. Each point's control setpoint is named
                                // after it, not after the column.
                                string knownSetpointName = (string)m_grid.Cols["Control Mode"][1];
                                Decimal rampTime = new Decimal(0);
                                Decimal soakTime = new Decimal(0);
                                List<DataItem> setpoints = new List<DataItem>();
                                Time rampTimeObj = null;
                                Time soakTimeObj = null;
                                DataItem setpoint = null;
                                DataItem satTemp = null;
                                DataItem.Type type;
                                foreach (Column col in m_grid.Cols)
                                {
                                    if (col[row.Index] != null)
                                    {
                                        switch (col.Name)
                                        {
                                            case "Generator Mode":
                                                generatorMode = GeneratorMode(row.Index);
                                                break;
                                            case "Control Mode Value":
                                            type = DataItem.StringToDataType((string)col.UserData);
                                            setpoint = new DataItem(knownSetpointName, type, (double)col[row.Index], ControLogForm.SystemUnits.GetUnit(type));
                                            setpoints.Add(setpoint);
                                                break;
                                            case "Saturation Temperature":
                                            // The saturation temperature column is visible only in
                                            // "Saturation Pressure" mode. Hidden leftover values
                                            // are skipped, so they are not sent as setpoints.
                                            if (!col.Visible)
                                            {
                                                break;
                                            }
                                            type = DataItem.StringToDataType((string)col.UserData);
                                            satTemp = new DataItem(col.Name, type, (double)col[row.Index], ControLogForm.SystemUnits.GetUnit(type));
                                                setpoints.Add(satTemp);
                                                break;
                                            case "Test Pressure":
                                            type = DataItem.StringToDataType((string)col.UserData);
                                            testPress = new DataItem(col.Name, type, (double)col[row.Index], ControLogForm.SystemUnits.GetUnit(type));
                                                break;
                                            case "Test Temperature":
                                            type = DataItem.StringToDataType((string)col.UserData);
                                            testTemp = new DataItem(col.Name, type, (double)col[row.Index], ControLogForm.SystemUnits.GetUnit(type));
                                                break;
                                            case "Mass Flow Rate":
                                            type = DataItem.StringToDataType((string)col.UserData);
                                            DataItem flowRate = new DataItem(col.Name, type, (double)col[row.Index], ControLogForm.SystemUnits.GetUnit(type));
                                            setpoints.Add(flowRate);
                                                break;
                                            case "Ramp Time":
                                                // Both ramp columns are named "Ramp Time". The
                                                // decimal value column comes before the string unit
                                                // column, so the amount is known by the time the
                                                // unit is read. A ramp of 0 leaves rampTimeObj null,
                                                // so that point is built as a soak-only point.
                                                if (col.DataType == typeof(decimal))
                                                {
                                                    rampTime = (decimal)col[row.Index];
                                                }
                                                else if (rampTime != new Decimal(0))
                                                {
                                                    rampTimeObj = new Time((double)rampTime, Time.StringToUnit((string)col[row.Index]));
                                                }
                                                break;
                                            case "Soak Time":
                                                // Unlike ramp, soak builds a Time object whenever
                                                // the unit cell is filled, even for 0. For example,
                                                // 0 minutes still produces a soak point with a zero
                                                // soak.
                                                if (col.DataType == typeof(decimal))
                                                {
                                                    soakTime = (decimal)col[row.Index];
                                                }
                                                else
                                                {
                                                    soakTimeObj = new Time((double)soakTime, Time.StringToUnit((string)col[row.Index]));
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                if (testTemp != null)
                                {
                                    setpoints.Add(testTemp);
                                }
                                if (testPress != null)
                                {
                                    setpoints.Add(testPress);
                                }

                                // Build the assurance conditions list
                                List<AssuranceCondition> conditions = new List<AssuranceCondition>();
                                // Condition data starts in the column right after "Condition
                                // Count" and takes eight columns per condition: device, item,
                                // tolerance, tolerance unit, standard deviation, its unit, sample
                                // size and its unit. col2 walks through these blocks; only the
                                // first conditionCount blocks are read.
                                int conditionCount = m_grid.Cols["Condition Count"][row.Index] == null ? 0 : (int)m_grid.Cols["Condition Count"][row.Index];
                                int col2 = m_grid.Cols["Condition Count"].Index + 1;
                                while (conditionCount-- > 0)
                                {
                                    DataTab tab = ControLogForm.DataTab((string)m_grid[row.Index, col2++]);
                                    if (tab != null)
                                    {
                                        string item = (string)m_grid[row.Index, col2++];
                                        DataItem tolerance = null;
                                        double val = (double)m_grid[row.Index, col2++];
                                        // A tolerance of 0 means no tolerance check. The unit
                                        // column is then passed over unread.
                                        if (val != 0)
                                        {
                                            string unit = (string)m_grid[row.Index, col2++];
                                            type = ControLogForm.SystemUnits.GetDataType(unit);
                                            if (type == DataItem.Type.Temperature)
                                            {
                                                tolerance = new DataItem(item, new TemperatureSpan(val, Temperature.StringToUnit(unit)));
                                            }
                                            else
                                            {
                                                tolerance = new DataItem(item, type, val, unit);
                                            }
                                        }
                                        else
                                        {
                                            col2++; // Unit not saved in file
                                        }
                                        DataItem stdDev = null;
                                        Time sampleSize = null;
                                        double deviation = (double)m_grid[row.Index, col2++];
                                        // A standard deviation of 0 means no statistical check, so
                                        // its unit and both sample-size columns are passed over.
                                        if (deviation != 0)
                                        {
                                            string deviationUnit = (string)m_grid[row.Index, col2++];
                                            DataItem.Type deviationType = ControLogForm.SystemUnits.GetDataType(deviationUnit);
                                            if (deviationType == DataItem.Type.Temperature)
                                            {
                                                stdDev = new DataItem(item, new TemperatureSpan(deviation, Temperature.StringToUnit(deviationUnit)));
                                            }
                                            else
                                            {
                                                stdDev = new DataItem(item, deviationType, deviation, deviationUnit);
                                            }
                                            sampleSize = new Time((double)m_grid[row.Index, col2++], Time.StringToUnit((string)m_grid[row.Index, col2++]));
                                        }
                                        else
                                        {
                                            col2 += 3; // Unit and sample size not used without a standard deviation
                                        }

                                        // The constructor is chosen by which checks are present. A
                                        // condition with neither tolerance nor standard deviation
                                        // is dropped.
                                        if (tolerance != null && stdDev != null)
                                        {
                                            conditions.Add(new AssuranceCondition(tab, tolerance, stdDev, sampleSize.Value()));
                                        }
                                        else if (tolerance != null)
                                        {
                                            conditions.Add(new AssuranceCondition(tab, tolerance));
                                        }
                                        else if (stdDev != null)
                                        {
                                            conditions.Add(new AssuranceCondition(tab, stdDev, sampleSize.Value()));
                                        }
                                    }
                                    else
                                    {
                                        // When the device tab cannot be found, col2 has already
                                        // moved past the device column, so the other seven columns
                                        // of the block are skipped to reach the next condition.
                                        col2 += 7; // Rest of this condition's columns
                                    }
                                }

                                // Add the point to the list
                                if (rampTimeObj != null)
                                {
                                    // A ramping point needs start values. For the first ramping
                                    // point with nothing carried over, they are the generator's
                                    // actual readings for each setpoint name.
                                    if (lastKnowns.Count == 0)
                                    {
                                        // point 1, build lastKnowns from actual values
                                        foreach (DataItem kwn in setpoints)
                                        {
                                            lastKnowns.Add(m_generator.GetActualValue(kwn.Name));
                                        }
                                    }
                                    if (conditions.Count > 0)
                                    {
                                        points.Add(new ProfilePoint(generatorMode, lastKnowns, setpoints, rampTimeObj, conditions, soakTimeObj));
                                    }
                                    else
                                    {
                                        points.Add(new ProfilePoint(generatorMode, lastKnowns, setpoints, rampTimeObj, soakTimeObj));
                                    }
                                }
                                else if (soakTimeObj != null)
                                {
                                    if (conditions.Count > 0)
                                    {
                                        points.Add(new ProfilePoint(generatorMode, setpoints, conditions, soakTimeObj));
                                    }
                                    else
                                    {
                                        points.Add(new ProfilePoint(generatorMode, setpoints, soakTimeObj));
                                    }
                                }
                                else if (generatorMode == ProfilePoint.GeneratorModeType.Shutdown)
                                {
                                    // A Shutdown row has no setpoints and becomes a zero-length
                                    // point. A row with no ramp object, no soak object and a mode
                                    // other than Shutdown is not added.
                                    points.Add(new ProfilePoint(generatorMode, new List<DataItem>(), new Time(0, Time.Unit.milliSecond)));
                                }
                                // lastKnowns only take current device setpoints from point to point
                                lastKnowns.Clear();
                                // Only the control setpoint and saturation temperature carry over
                                // as the next point's ramp start. For example, row 2 at 20
                                // followed by row 3 ramping to 40 ramps from 20 to 40.
                                foreach (DataItem dataItem in setpoints)
                                {
                                    // don't transmit either saturation temperature or a known other then that the generator is currently running off of
                                    if (dataItem.Name == knownSetpointName || dataItem.Name == "Saturation Temperature")
                                    {
                                        lastKnowns.Add(dataItem);
                                    }
                                }
                            }
                        }

                        // start with the profile
                        Start(points, form.StartingPoint);
                    }
                }

                return confirm;
            }
		}

		/// <summary>
		/// Stop running this profile.
		/// </summary>
		public override void Stop()
		{
			// After the base stops the run there is presumably no current point, so
			// UpdateActivePointMarker takes its clearing branch. Editing and closing are turned
			// back on.
			lock (m_lock)
			{
				base.Stop();

                UpdateActivePointMarker();
                AllowEdit = true;
			}
		}

		/// <summary>
		/// Makes this profile visible.
		/// </summary>
		public override void Show()
		{
			lock (m_lock)
			{
				// Columns are sized only once the tab is shown, because ResizeColumns divides the
				// grid's current width.
				base.Show();
				ResizeColumns();
			}
		}

		/// <summary>
		/// Delete the selected point from the profile.
		/// </summary>
		public override void DeletePoint()
		{
			lock (m_lock)
			{
				// Row 0 and the add-new row cannot be deleted.
				int row = m_grid.Selection.BottomRow;
				if (row > 0 && !m_grid.Rows[row].IsNew)
				{
					// The profile-wide values live only in row 1. Before removing row 1 they are
					// copied into row 2, which becomes the new row 1.
					if ((row == 1) && (m_grid.Rows.Count > 2))
					{
						m_grid.Cols["Control Mode"][2] = m_grid.Cols["Control Mode"][1];
                        m_grid.Cols["Test Pressure"][2] = m_grid.Cols["Test Pressure"][1];
                        m_grid.Cols["Test Temperature"][2] = m_grid.Cols["Test Temperature"][1];
					}
					m_grid.Rows.Remove(row);

                    LookForShutdown();
					UpdatePointNumbers();
					m_needsToBeSaved = true;
				}
			}
		}

		/// <summary>
		/// Insert a new point before the selected point in the profile.
		/// </summary>
		public override void InsertPoint()
		{
			lock (m_lock)
			{
				// The new row goes above the selection. Selecting row 0 or the add-new row does
				// nothing.
				int row = m_grid.Selection.BottomRow;
				if (row > 0 && !m_grid.Rows[row].IsNew)
				{
					m_grid.Rows.Insert(row);
					// After inserting at row 1, the old first row has moved to row 2. Its
					// profile-wide values are copied up to the blank new row 1, which is where the
					// rest of the code reads them.
					if (row == 1)
					{
						m_grid.Cols["Control Mode"][1] = m_grid.Cols["Control Mode"][2];
                        m_grid.Cols["Test Pressure"][1] = m_grid.Cols["Test Pressure"][2];
                        m_grid.Cols["Test Temperature"][1] = m_grid.Cols["Test Temperature"][2];
					}

					UpdatePointNumbers();
					m_needsToBeSaved = true;
				}
			}
		}

		/// <summary>
		/// Do the work associated to this tab during the update cycle.
		/// </summary>
		public override void DoWork()
		{
			lock (m_lock)
			{
				// Runs on each update cycle. It keeps double columns in the current system units
				// and, while running, moves the point marker.
				base.DoWork();

				if (IsOpen)
				{
					foreach (Column col in m_grid.Cols)
					{
						if (col.DataType == typeof(double))
						{
							// The current unit is read from the column caption, for example the
							// text between the brackets in "Test Pressure [...]". Rewriting the
							// caption below is what stops the same column being converted again on
							// the next cycle.
							string name = ColumnDataName(col.Index);
							string colUnit = ColumnUnit(col.Index);
							DataItem.Type type = ControLogForm.SystemUnits.GetDataType(colUnit);
							string sysUnit = ControLogForm.SystemUnits.GetUnit(type);

							// Unit changes are detected by comparing the caption's unit with the
							// system unit for that data type. Every filled cell is converted,
							// rounded through DisplayFormat, and stored back as a double parsed
							// with the invariant culture.
							if (sysUnit != colUnit)
							{
								// switch all values to the new unit
								foreach (Row row in m_grid.Rows)
								{
									if (row.Index > 0 && m_grid[row.Index, col.Index] != null)
									{
                                        DataItem item = new DataItem(name, type, (double)m_grid[row.Index, col.Index], colUnit);
                                        string newValue = DisplayFormat.FormatValue(ControLogForm.SystemUnits.GetValue(item), 5, false, true);
										m_grid[row.Index, col.Index] = Convert.ToDouble(newValue, NumberFormatInfo.InvariantInfo);
									}
								}

								// Switch the test temperature and pressure
								col.Caption = name + " [" + sysUnit + "]";
								// The two test edits show the same values as the hidden row-1
								// cells, so they are converted together with their column. Their
								// label shows the new unit.
								if (name == "Test Pressure")
								{
									DataItem item = new DataItem("Test Pressure", new Pressure((double)m_testPressureEdit.Value, Pressure.StringToUnit(colUnit)));
									m_testPressureEdit.Label.Text = sysUnit;
									m_testPressureEdit.Value = ControLogForm.SystemUnits.GetValue(item);
								}
								else if (name == "Test Temperature")
								{
									DataItem item = new DataItem("Test Temperature", new Temperature((double)m_testTemperatureEdit.Value, Temperature.StringToUnit(colUnit)));
									m_testTemperatureEdit.Label.Text = sysUnit;
									m_testTemperatureEdit.Value = ControLogForm.SystemUnits.GetValue(item);
								}
							}
						}
					}

					if (IsRunning)
					{
						UpdateActivePointMarker();
					}
				}
			}
		}

		private void LookForShutdown()
		{
			lock (m_lock)
			{
				// Only the first Shutdown row counts. Its visible cells after Generator Mode are
				// blanked and every row below it is removed. For example, with rows 0 to 5 and
				// Shutdown in row 3, RemoveRange(4, 2) deletes rows 4 and 5. With no Shutdown row,
				// adding rows is allowed again.
				bool allowAdd = true;
				foreach (Row row in m_grid.Rows)
				{
					if ((string)row["Generator Mode"] == "Shutdown")
					{
						// clear the values after the generator mode
						for (int col = m_grid.Cols["Generator Mode"].Index + 1; col < m_grid.Cols.Count; ++col)
						{
							// Hidden cells such as the row-1 control mode and test values are
							// kept, so a Shutdown in row 1 still holds the profile-wide values.
							if (m_grid.Cols[col].Visible)
							{
								row[col] = null;
							}
						}

						// remove rest of rows
						m_grid.Rows.RemoveRange(row.Index + 1, m_grid.Rows.Count - row.Index - 1);
						// Clearing the condition count makes the Shutdown row's condition blocks
						// unread, without erasing them.
						allowAdd = false;
                        row["Condition Count"] = 0;
						break;
					}
				}
				m_grid.AllowAddNew = allowAdd;
			}
		}

		private void UpdateActivePointMarker()
		{
			lock (m_lock)
			{
				// m_markedPoint is 0 after initialization, -1 once markers have been cleared, and
				// otherwise the grid row that shows the arrow. The grid row index equals the point
				// number.
				ProfilePoint point = CurrentPoint;
				if (point != null)
				{
					if (m_markedPoint != point.Number)
					{
						m_grid.SetCellImage(point.Number, 0, Properties.Resources.Arrow16);
						m_grid.Rows[point.Number].Selected = true;

						// The previous arrow is removed only if there was one (index above 0), so
						// the first marking after initialization does not touch row 0.
						if (m_markedPoint > 0)
						{
							m_grid.SetCellImage(m_markedPoint, 0, null);
							m_grid.Rows[m_markedPoint].Selected = false;
						}

						m_markedPoint = point.Number;
					}
				}
				else if (m_markedPoint != -1)
				{
					// remove all markers and selections
					foreach (Row row in m_grid.Rows)
					{
						m_grid.SetCellImage(row.Index, 0, null);
						m_grid.Rows[row.Index].Selected = false;
					}
					// -1 records that everything is already cleared, so later cycles with no
					// running point skip the loop over all rows.
					m_markedPoint = -1;
				}
			}
		}

		private void InitializeProfile()
		{
			lock (m_lock)
			{
				// Builds the empty profile layout from scratch. Several names are shared by two
				// adjacent columns ("Ramp Time", "Soak Time", "Assurance"), so the merged fixed
				// header row shows one caption over each value/unit pair. Cols[name] lookups reach
				// the first of each pair.
				Clear();

				// AllowDelete is off, so rows are removed only through DeletePoint and its row-1
				// handling. AllowAddNew lets the user grow the profile until a Shutdown row turns
				// it off.
				m_grid.AllowEditing = true;
				m_grid.AllowDelete = false;
				m_grid.AllowAddNew = true;
                m_grid.AutoClipboard = false;

				m_grid.ExtendLastCol = true;
				m_grid.ShowCellLabels = true;
				m_grid.ShowErrors = true;
				m_grid.AllowSorting = AllowSortingEnum.None;
				m_grid.AllowFreezing = AllowFreezingEnum.None;
				m_grid.AllowDragging = AllowDraggingEnum.Columns;
				m_grid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
				m_grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
				m_grid.SelectionMode = SelectionModeEnum.Cell;
                
                m_grid.ShowThemedHeaders = ShowThemedHeadersEnum.Vertical;
				// Only fixed cells merge, and only header row 0 allows it, so adjacent equal
				// captions join there and data cells stay separate.
				m_grid.AllowMerging = AllowMergingEnum.FixedOnly;
				m_grid.Rows[0].AllowMerging = true;

				// Point Column
				Column col = m_grid.Cols[0];
				string strUnit = "";
				// Column 0 carries the point number written by UpdatePointNumbers and the arrow
				// image set by UpdateActivePointMarker, aligned to the right of the number.
				col.DataType = typeof(string);
				col.Name = "Point";
				col.Caption = col.Name;
				col.TextAlign = TextAlignEnum.LeftCenter;
				col.ImageAlign = ImageAlignEnum.RightCenter;
                col.UserData = null;

				// Generator Mode Column
				col = m_grid.Cols.Add();
				col.DataType = typeof(string);
				col.Name = "Generator Mode";
				col.Caption = col.Name;
				col.Style = m_grid.Styles["Generator Mode"];
                col.UserData = null;

				// Control Mode Column
				col = m_grid.Cols.Add();
				col.DataType = typeof(string);
				col.Name = "Control Mode";
				col.Caption = col.Name;
				// The control mode name is kept in row 1 of this hidden column, so it is saved in
				// the profile file with the rows.
				col.Visible = false;

                // Saturation Temperature Column
                col = m_grid.Cols.Add();
                col.DataType = typeof(double);
                col.Name = "Saturation Temperature";
                col.Caption = col.Name;
                // The caption unit is the system unit of the generator's current setpoint value.
                // The unit is added in brackets only when it is not empty, and ColumnUnit later
                // reads it back from the caption.
                strUnit = ControLogForm.SystemUnits.GetUnit(m_generator.GetSetpointValue(col.Name));
                if (strUnit != "")
                {
                    col.Caption += " [" + strUnit + "]";
                }
                col.Style = m_grid.Styles["Setpoint"];
                // UserData holds the data type name. LimitCell only clamps double columns whose
                // UserData is set, and Start parses it back with DataItem.StringToDataType.
                col.UserData = ControLogForm.SystemUnits.GetDataType(strUnit).ToString();

				// Control Mode Value Column
				col = m_grid.Cols.Add();
				col.DataType = typeof(double);
				col.Name = "Control Mode Value";
				// The caption is the generator's current control mode name, not the column name.
				// ColumnDataName maps this column to the row-1 mode name.
				col.Caption = m_generator.CurrentKnown;
				strUnit = ControLogForm.SystemUnits.GetUnit(m_generator.GetSetpointValue(m_generator.CurrentKnown));
				if (strUnit != "")
				{
					col.Caption += " [" + strUnit + "]";
				}
				col.Style = m_grid.Styles["Setpoint"];
                col.UserData = ControLogForm.SystemUnits.GetDataType(strUnit).ToString();

                // Test Pressure Column
				col = m_grid.Cols.Add();
                col.DataType = typeof(double);
                col.Name = "Test Pressure";
                col.Caption = col.Name;
                strUnit = ControLogForm.SystemUnits.GetUnit(m_generator.GetSetpointValue(col.Name));
                if (strUnit != "")
                {
                    col.Caption += " [" + strUnit + "]";
                }
                col.Style = m_grid.Styles["Setpoint"];
                col.UserData = ControLogForm.SystemUnits.GetDataType(strUnit).ToString();
                // Test pressure and temperature are hidden; the user edits them through the
                // separate numeric edits, which write to row 1.
                col.Visible = false;

                // Test Temperature Column
                col = m_grid.Cols.Add();
                col.DataType = typeof(double);
                col.Name = "Test Temperature";
                col.Caption = col.Name;
                strUnit = ControLogForm.SystemUnits.GetUnit(m_generator.GetSetpointValue(col.Name));
                if (strUnit != "")
                {
                    col.Caption += " [" + strUnit + "]";
                }
                col.Style = m_grid.Styles["Setpoint"];
                col.UserData = ControLogForm.SystemUnits.GetDataType(strUnit).ToString();
                col.Visible = false;

				// Mass Flow Rate Column
				col = m_grid.Cols.Add();
				col.DataType = typeof(double);
				col.Name = "Mass Flow Rate";
				col.Caption = col.Name;
				strUnit = ControLogForm.SystemUnits.GetUnit(m_generator.GetSetpointValue(col.Name));
                if (strUnit != "")
                {
                    col.Caption += " [" + strUnit + "]";
                }
				col.Style = m_grid.Styles["Setpoint"];
				col.UserData = ControLogForm.SystemUnits.GetDataType(strUnit).ToString();

				// Ramp Time Column
				col = m_grid.Cols.Add();
				// The decimal value column must come right before its string unit column.
				// PredictCell and LimitCell find the pair with col + 1 and col - 1.
				col.DataType = typeof(decimal);
				col.Name = "Ramp Time";
				col.Caption = col.Name;
				col.Style = m_grid.Styles["Time"];
                col.UserData = null;

				// Ramp Time Unit Column
				col = m_grid.Cols.Add();
				col.DataType = typeof(string);
				// Same name as the value column, so that the fixed header merges the captions, and
				// so that the "Time" checks in PredictCell and LimitCell recognize this unit
				// column too.
				col.Name = "Ramp Time";
				col.Caption = col.Name;
				col.Style = m_grid.Styles["Time Unit"];
                col.UserData = null;

				// Soak Time Column
				col = m_grid.Cols.Add();
				col.DataType = typeof(decimal);
				col.Name = "Soak Time";
				col.Caption = col.Name;
				col.Style = m_grid.Styles["Time"];
                col.UserData = null;

				// Soak Time Unit Column
				col = m_grid.Cols.Add();
				col.DataType = typeof(string);
				col.Name = "Soak Time";
				col.Caption = col.Name;
				col.Style = m_grid.Styles["Time Unit"];
                col.UserData = null;

                // Assurance Column
                col = m_grid.Cols.Add();
                col.DataType = typeof(string);
                col.Name = "Assurance";
                col.Caption = col.Name;
                col.Style = m_grid.Styles["Assurance"];
                col.UserData = null;

                // Assurance Button Column
                col = m_grid.Cols.Add();
                // A null DataType marks the button column. UpdatePointNumbers does not require it
                // to be filled, and GridKeyDown uses it to recognize the button cell.
                col.DataType = null;
                col.Name = "Assurance";
                col.Caption = col.Name;
                col.UserData = null;
                // The button column sits directly after the "Assurance" string column.
                // UpdateAssuranceButton places the button at assuranceCol + 1.
                m_grid.Controls.Add(m_assuranceButton);

                // Assurance Info
                // These columns will move around for getting data since only the visible columns are counted
                // But they are grouped together to allow for layouting the grid correctly when it first starts
                col = m_grid.Cols.Add();
                // Condition Count must come directly before the condition blocks. Start and
                // OpenAssuranceEditor begin reading at its index + 1.
                col.DataType = typeof(int);
                col.Name = "Condition Count";
                col.Caption = col.Name;
                col.UserData = null;
                col.Visible = false;

                // Each of the MAX_ASSURANCE_CONDITIONS slots adds the eight hidden columns of one
                // condition. The order below is the order Start and OpenAssuranceEditor read and
                // write.
                for (int i = 0; i < MAX_ASSURANCE_CONDITIONS; ++i)
                {
                    // Condition Device Column
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(string);
                    col.Name = "Condition Device";
                    col.Caption = col.Name;
                    col.UserData = null;
                    col.Visible = false;

                    // Condition Item Column
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(string);
                    col.Name = "Condition Item";
                    col.Caption = col.Name;
                    col.UserData = null;
                    col.Visible = false;

                    // Condition Tolerance
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(double);
                    col.Name = "Condition Tolerance";
                    col.Caption = col.Name;
                    col.UserData = null;
                    col.Visible = false;
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(string);
                    col.Name = "Condition Tolerance Unit";
                    col.Caption = col.Name;
                    col.UserData = null;
                    col.Visible = false;

                    // Condition StandardDeviation
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(double);
                    col.Name = "Condition Standard Deviation";
                    col.Caption = col.Name;
                    col.UserData = null;
                    col.Visible = false;
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(string);
                    col.Name = "Condition Standard Deviation Unit";
                    col.Caption = col.Name;
                    col.UserData = null;
                    col.Visible = false;

                    // Condition Sample Size
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(double);
                    col.Name = "Condition Sample Size";
                    col.Caption = col.Name;
                    col.UserData = null;
                    col.Visible = false;
                    col = m_grid.Cols.Add();
                    col.DataType = typeof(string);
                    col.Name = "Condition Sample Size Unit";
                    col.Caption = col.Name;
                    col.UserData = null;
                    col.Visible = false;
                }
                
                // Add real setpoint names
                m_mode.Items.Clear();
				foreach (string item in m_generator.SupportedKnownItems)
				{
					m_mode.Items.Add(item);
				}
				// Setting SelectedIndex can raise ModeSelectedIndexChanged, which stores this name
				// in row 1 of "Control Mode".
				m_mode.SelectedIndex = m_mode.FindStringExact(m_generator.CurrentKnown);

				// The edits start from the generator's actual test values in system units.
				// ValidateText runs the edit's parsing so its displayed text matches the new
				// value.
				m_testTemperatureEdit.Value = ControLogForm.SystemUnits.GetValue(m_generator.GetActualValue("Test Temperature"));
				m_testTemperatureEdit.Label.Text = Temperature.UnitToString(ControLogForm.SystemUnits.TemperatureUnit);
                m_testTemperatureEdit.ValidateText();

				m_testPressureEdit.Value = ControLogForm.SystemUnits.GetValue(m_generator.GetActualValue("Test Pressure"));
				m_testPressureEdit.Label.Text = Pressure.UnitToString(ControLogForm.SystemUnits.PressureUnit);
                m_testPressureEdit.ValidateText();

				// 0 means no row is marked yet. UpdateActivePointMarker then neither clears an old
				// arrow nor skips the first clear.
				m_markedPoint = 0;
			}
		}

		private ProfilePoint.GeneratorModeType GeneratorMode(int row)
		{
			lock (m_lock)
			{
				// An empty or unrecognized cell maps to Purge, the same default that PredictCell
				// puts into row 1.
				ProfilePoint.GeneratorModeType mode = ProfilePoint.GeneratorModeType.Purge;
				switch ((string)m_grid.Rows[row]["Generator Mode"])
				{
					case "Purge": mode = ProfilePoint.GeneratorModeType.Purge; break;
					case "Purge Bypass": mode = ProfilePoint.GeneratorModeType.PurgeByPass; break;
					case "Generate": mode = ProfilePoint.GeneratorModeType.Generate; break;
					case "Shutdown": mode = ProfilePoint.GeneratorModeType.Shutdown; break;
				}
				return mode;
			}
		}

		private void Clear()
		{
			lock (m_lock)
			{
				// Resets the grid to a single fixed header cell. ClearPoints drops any built run
				// points. The unsaved flag and the warning list are reset, since there is nothing
				// left to save or warn about.
				ClearPoints();

				m_needsToBeSaved = false;

				// Reset columns
				m_grid.Cols.Count = 1;
				m_grid.Cols.Fixed = 1;

				// Reset rows
				m_grid.Rows.Count = 1;
				m_grid.Rows.Fixed = 1;

                // Reset Errors
                m_errors.Clear();
			}
		}

		private string ColumnUnit(int col)
		{
			string strCaption, strUnit;
			int i, j;

			lock (m_lock)
			{
				// Returns the text between the first "[" and the first "]" of the caption, for
				// example the unit inside "Mass Flow Rate [...]". A caption without brackets gives
				// "".
				strCaption = m_grid.Cols[col].Caption;
				strUnit = "";

				// search for unit
				if (strCaption.Contains("["))
				{ // caption should contain unit between brackets "[...]"
					i = strCaption.IndexOf('[');
					j = strCaption.IndexOf(']');
					strUnit = strCaption.Substring(i + 1, j - i - 1);
				}
				return strUnit;
			}
		}

		private bool AllowEdit
		{
			set
			{
				lock (m_lock)
				{
					// Only acts on a real change. The grid, the add-new row, the mode combo box
					// and both test edits are locked together, and CanClose follows, so the tab
					// cannot close while a run has editing off.
					if (m_grid.AllowEditing != value)
					{
						m_grid.AllowEditing = value;
						m_grid.AllowAddNew = value;
						m_mode.Enabled = value;
						m_testPressureEdit.Enabled = value;
						m_testTemperatureEdit.Enabled = value;

						CanClose = value;
					}
				}
			}
		}

		private DataItem CellToDataItem(int row, int col)
		{
			lock (m_lock)
			{
				DataItem di = null;
				// Only double columns convert; any other column gives null. The data type comes
				// from the caption unit and the unit from the system units, which DoWork keeps in
				// agreement. The cell must not be null, or the cast throws.
				if (m_grid.Cols[col].DataType == typeof(double))
				{
					string name = ColumnDataName(col);
					DataItem.Type type = ControLogForm.SystemUnits.GetDataType(ColumnUnit(col));
					di = new DataItem(name, type, (double)m_grid[row, col], ControLogForm.SystemUnits.GetUnit(type));
				}
				return di;
			}
		}

		private string ColumnDataName(int col)
		{
			lock (m_lock)
			{
				// The control-value column takes its name from the row-1 control mode. For
				// example, with "Saturation Pressure" in row 1, that column's data name is
				// "Saturation Pressure". Every other column's data name is its Name.
				string name = m_grid.Cols[col].Name == "Control Mode Value" ? (string)m_grid.Cols["Control Mode"][1] : m_grid.Cols[col].Name;
				return name;
			}
		}

		private void ResizeColumns()
		{
			lock (m_lock)
			{
				// Calculate how wide the columns should be
				// because we want them to be at least as wide as their captions plus 20 pixels
				// then we want all the columns to show on the screen at once, so we spread the columns evenly

				// start off by making a list of the columns that are visible
				List<Column> list = new List<Column>();
				// Only visible columns share the width. Hidden columns such as condition data and
				// the test values do not take space.
				foreach (Column col in m_grid.Cols)
				{
					if (col.Visible)
					{
						list.Add(col);
					}
				}

				// resize all the columns, making them equal and then making room for the text each column has to display
				foreach (Column col in list)
				{
					// Resize all columns based on the caption text size or to fill the semi-equal spcae of the grid
					int fixedColCount = 6; // The number of fixed columns in the grid including the Condition Count Column which doens't count
					int extraColCount = 2; // Number of Row columns between the 2 fixed sections of the grid not counting the Condition Count Column
					int width = TextRenderer.MeasureText(col.Caption, m_grid.Font).Width + 20;
					// Shares the width left of column 0 among the visible columns minus five. For
					// example, a grid 1000 pixels wide, a 60-pixel first column and 10 visible
					// columns give 940 / 5 - 1 = 187 pixels each.
					int gridSpace = ((m_grid.Size.Width) - m_grid.Cols[0].Width) / (list.Count - (fixedColCount - extraColCount) - 1) - 1;
					
					// A caption wider than its share gets its measured width plus 20 pixels
					// instead. The Point column always takes its caption width.
					if (col.Caption == "Point" || width > gridSpace)
					{
						gridSpace = width;
					}
                    
                    // Time and Assurance captions belong to merged value/unit or value/button
                    // pairs, so each half gets a third of the width.
                    if (col.Caption.Contains("Time") || col.Caption.Contains("Assurance"))
					{
						col.Width = gridSpace / 3;
					}
					else
					{
						col.Width = gridSpace;
					}
				}
			}
		}

		private bool IsValidCell(int row, int col)
		{
			lock (m_lock)
			{
				// Rejects the header row, the Point column, the add-new row and any Shutdown row.
				// Prediction and limiting therefore leave the cells blanked by LookForShutdown
				// empty.
				bool valid = m_grid.IsCellValid(row, col) && row > 0 && col > 0 && !(m_grid.Rows[row].IsNew) && ((string)m_grid.Rows[row]["Generator Mode"] != "Shutdown");
				return valid;
			}
		}

		// Use the following rules to predict values:
		// 1.	For a column with non numeric values, the last value displayed will appear.
		// 2.	For a column with numeric values, the last value displayed will appear, unless:
		// 2.1	That column is the control mode and the previous two values gave a difference other then 0
		//     	then the prediction is the last known plus the last found difference.
		// 2.2	The last value found is out of range for the quantity being predicted.  In this case, the 
		//     	prediction is equal to the closest limit.
		// 3.	In row 1, no predictions are done.
		// 4.   In row 1, ramp times are predicted at 0 and other values are predicted at the generator's current values or 60 min.
		private void PredictRow(int row)
		{
			lock (m_lock)
			{
				// Predicts every column after Point, including the hidden condition columns. A
				// blank hidden value in a later row is copied from the row above like any other.
				if (row > 0 && row < m_grid.Rows.Count && !(m_grid.Rows[row].IsNew))
				{
					for (int col = 1; col < m_grid.Cols.Count; ++col)
					{
						PredictCell(row, col);
					}
				}
			}
		}

		private void PredictCell(int row, int col)
		{
			lock (m_lock)
			{
				// Fills a blank cell by type. Strings get row-1 defaults or a copy of the row
				// above. Doubles get the generator value in row 1, and later rows get a copy or a
				// trend. Decimals get a 0 ramp or 60 soak in row 1, and later rows get a copy.
				// Ints get 0 in row 1, and later rows get a copy.
				if (IsValidCell(row, col))
				{
					string knownSetpointName = ColumnDataName(col);
					Type dataType = m_grid.Cols[col].DataType;
					if (dataType == typeof(string))
					{
						if (m_grid[row, col] == null || (string)m_grid[row, col] == "")
						{
							// Row 1 defaults: Purge, the combo box's control mode, minutes for
							// time units, and "No" with zero conditions for Assurance. Other
							// string columns stay blank.
							if (row == 1)
							{
								if (knownSetpointName == "Generator Mode")
								{
									m_grid[row, col] = "Purge";
								}
								else if (knownSetpointName == "Control Mode")
								{
									m_grid[row, col] = m_mode.Text;
								}
								else if (knownSetpointName.Contains("Time"))
								{
									m_grid[row, col] = Time.UnitToString(Time.Unit.minute);
								}
                                else if (knownSetpointName == "Assurance")
                                {
                                    m_grid[row, col] = "No";
                                    m_grid.Cols["Condition Count"][row] = 0;
                                }
							}
                            else if (knownSetpointName == "Assurance") // Assurance isn't predicted if it starts in a new mode
                            {
                                // Assurance is copied only when the generator mode is unchanged. A
                                // blank mode becomes "this" or "last", so two blank modes still
                                // count as different. Assurance comes before Condition Count, so a
                                // "No" here fills the count before it could be copied.
                                string curMode = m_grid.Cols["Generator Mode"][row] == null ? "this" : (string)m_grid.Cols["Generator Mode"][row];
                                string lastMode = m_grid.Cols["Generator Mode"][row - 1] == null ? "last" : (string)m_grid.Cols["Generator Mode"][row - 1];
                                if (curMode != lastMode)
                                {
                                    m_grid[row, col] = "No";
                                    m_grid.Cols["Condition Count"][row] = 0;
                                }
                                else
                                {
                                    m_grid[row, col] = m_grid[row - 1, col];
                                }
                            }
                            else if (knownSetpointName != "Control Mode")
							{
								// repeat previous value
								m_grid[row, col] = m_grid[row - 1, col];
							}
						}
					}
					else if (dataType == typeof(double))
					{
						if (m_grid[row, col] == null)
						{
							// Row 1 starts from the current test edit values or the generator's
							// setpoint in system units. A NaN setpoint becomes double.MaxValue so
							// that LimitCell can bring it into range.
							if (row == 1)
							{
								// last value is current device value
                                double val;
                                if (knownSetpointName == "Test Pressure")
                                {
                                    val = (double)m_testPressureEdit.Value;
                                }
                                else if (knownSetpointName == "Test Temperature")
                                {
                                    val = (double)m_testTemperatureEdit.Value;
                                }
                                else
                                {
                                    // The generator setpoint is looked up by the column's data
                                    // name, which for the control-value column is the row-1 mode
                                    // name.
                                    val = ControLogForm.SystemUnits.GetValue(m_generator.GetSetpointValue(knownSetpointName));
                                    if (double.IsNaN(val))
                                    {
                                        val = double.MaxValue;
                                    }
                                }
                                m_grid[row, col] = val;
								LimitCell(row, col);
							}
							else
							{
                                // predict the last value +/- the difference between the last and second to last value

                                // only make predictions on control mode row
                                if (row > 2 && (knownSetpointName == (string)m_grid.Cols["Control Mode"][1] || knownSetpointName == "Saturation Temperature"))
                                {
                                    // From row 3 on, the control value and saturation temperature
                                    // continue the last step. For example, 10 then 15 predicts 20,
                                    // which LimitCell then clamps to the generator's range.
                                    double diff = (double)m_grid[row - 1, col] - (double)m_grid[row - 2, col];
								    double val = (double)m_grid[row - 1, col] + diff;
								    m_grid[row, col] = val;
								    LimitCell(row, col);
                                }
                                else if(knownSetpointName != "Test Pressure" && knownSetpointName != "Test Temperature")
                                {
                                    // other then these special cases just apply the last value
                                    double val = (double)m_grid[row - 1, col];
                                    // Test pressure and temperature are left blank after row 1,
                                    // because only row 1 holds them.
                                    m_grid[row, col] = val;
                                    LimitCell(row, col);
                                }
							}
						}
					}
					else if (dataType == typeof(decimal))
					{
						if (m_grid[row, col] == null)
						{
							if (row == 1)
							{
								// The matching unit cell, one column to the right, is set to
								// minutes as well. A later pass over that column then finds it
								// already filled.
								m_grid[row, col] = knownSetpointName.Contains("Ramp") ? 0d : 60d;
								m_grid[row, col + 1] = Time.UnitToString(Time.Unit.minute);
							}
							else
							{
								m_grid[row, col] = m_grid[row - 1, col];
							}
						}
					}
					else if (dataType == typeof(int))
					{
						// Used for the hidden Condition Count column. A copied count makes the
						// copied condition blocks beside it count again.
						if (m_grid[row, col] == null)
						{
							if (row == 1)
							{
								m_grid[row, col] = 0;
							}
							else
							{
								m_grid[row, col] = m_grid[row - 1, col];
							}
						}
					}
				}
			}
		}

		private void LimitCell(int row, int col)
		{
			lock (m_lock)
			{
				// Applies the range and format rules after an edit or prediction. Generator mode,
				// time unit and assurance cells that are not in their combo lists are blanked and
				// predicted again.
				if (IsValidCell(row, col))
				{
					if ((m_grid.Cols[col].DataType == typeof(double)) && (m_grid.Cols[col].UserData != null))
					{
						// limit to device range
						DataItem value = CellToDataItem(row, col);

						// LimitSetpointValue may change the item passed by reference. The value is
						// then converted to the system unit and formatted to the same number
						// format the editor shows.
						m_generator.LimitSetpointValue(ref value);

						// format and re-set to make proper number format
						m_grid[row, col] = DisplayFormat.FormatValue(ControLogForm.SystemUnits.GetValue(value), 5, false, true);
					}
					else if (m_grid.Cols[col].Name == "Generator Mode")
					{
						string mode = (string)m_grid[row, col];
						// The check is a text search in the "|"-separated combo list, so a typed
						// mode is accepted if it appears in that list text.
						if (!m_generatorModeStyle.ComboList.Contains(mode))
						{
							m_grid[row, col] = null;
							PredictCell(row, col);
						}
					}
					else if (m_grid.Cols[col].Name.Contains("Time"))
					{
						// check the time unit and re-set the time value
						int valCol = m_grid.Cols[col].DataType == typeof(decimal) ? col : (col - 1);
						// This runs for either half of a time pair, so it works out both columns.
						// Editing the decimal gives (col, col + 1); editing the unit gives (col -
						// 1, col).
						int unitCol = m_grid.Cols[col].DataType == typeof(decimal) ? (col + 1) : col;

						string unit = (string)m_grid[row, unitCol];
						if (unit == null || !m_timeUnitStyle.ComboList.Contains(unit))
						{
							m_grid[row, unitCol] = null;
							PredictCell(row, unitCol);
						}

						if (m_grid[row, valCol] != null && m_grid[row, unitCol] != null)
						{
							if ((string)m_grid[row, unitCol] == "")
							{
								PredictCell(row, unitCol);
							}

							// The value is rebuilt through a Time in its own unit and read back in
							// that unit, which gives it Time's numeric form as a decimal.
							Time unitVal = new Time(Convert.ToDouble((decimal)m_grid[row, valCol]), Time.StringToUnit((string)m_grid[row, unitCol]));
							m_grid[row, valCol] = Convert.ToDecimal(unitVal.Value(Time.StringToUnit((string)m_grid[row, unitCol])));
						}
					}
                    else if (m_grid.Cols[col].Name == "Assurance" && m_grid.Cols[col].DataType == typeof(string))
                    {
                        string assurance = (string)m_grid[row, col];
                        if (!m_assuranceStyle.ComboList.Contains(assurance))
                        {
                            m_grid[row, col] = null;
                            PredictCell(row, col);
                        }

                        assurance = (string)m_grid[row, col];
                        // A "No" answer zeroes the count, so the condition blocks are ignored
                        // without being erased.
                        if (assurance == "No")
                        {
                            m_grid.Cols["Condition Count"][row] = 0;
                        }
                    }
				}
			}
		}

        private void UpdateAssuranceButton(int row, int col)
        {
            int assuranceCol;
            lock (m_lock)
            {
                // The button follows either Assurance column, but only appears for a "Yes" row.
                // Its label shows whether that row already has conditions.
                if (m_grid.Cols["Assurance"] != null)
                {
                    assuranceCol = m_grid.Cols["Assurance"].Index;

                    if (m_grid.Cols[col].Name.Contains("Assurance") && m_grid[row, assuranceCol] != null && (string)m_grid[row, assuranceCol] == "Yes")
                    {
                        int count = m_grid.Cols["Condition Count"][row] == null ? 0 : (int)m_grid.Cols["Condition Count"][row];
                        if (count > 0)
                        {
                            m_assuranceButton.Text = "Edit";
                        }
                        else
                        {
                            m_assuranceButton.Text = "Add";
                        }
                        
                        // The button is placed over the button column right after the Assurance
                        // string column. TabPageResized calls this again so the button follows the
                        // cell when the layout changes.
                        Rectangle r = m_grid.GetCellRect(row, assuranceCol + 1, false);
                        m_assuranceButton.Bounds = r;
                        m_assuranceButton.Visible = true;
                    }
                    else
                    {
                        m_assuranceButton.Visible = false;
                    }
                }
            }
        }

		private void UpdatePointNumbers()
		{
			lock (m_lock)
			{
				// A row gets its number when every visible column with a data type is filled, or
				// when its mode is Shutdown. The caption lands in the Point column, and Start only
				// builds points from rows whose Point cell is filled.
				bool newPart;
				foreach (Row row in m_grid.Rows)
				{
					if (row.Index > 0 && !row.IsNew)
					{
						// test if cells in this row are complete numbering the point if complete
						newPart = true;
						if ((string)row["Generator Mode"] != "Shutdown")
						{
							for (int col = 1; col < m_grid.Cols.Count; ++col)
							{
								// All the cells in the row have to be filled in order to create the point
								if (m_grid.Cols[col].Visible && m_grid.Cols[col].DataType != null && m_grid[row.Index, col] == null)
								{
									newPart = false;
									break;
								}
							}
						}
						if (newPart)
						{
							// Leading spaces keep the number away from the arrow image, which sits
							// at the right of the same cell.
							row.Caption = "   " + Convert.ToString(row.Index);
						}
					}
				}
			}
		}

		private void TabPageResized(Object sender, EventArgs e)
		{
			lock (m_lock)
			{
				// Only the visible tab needs sizing; Show sizes the columns when it is next shown.
				if (IsSelected)
				{
					ResizeColumns();
                    UpdateAssuranceButton(m_grid.Selection.TopRow, m_grid.Selection.LeftCol);
				}
			}
		}

		private void AfterRowColChange(Object sender, RangeEventArgs e)
		{
			lock (m_lock)
			{
				try
				{
					if (e != null)
					{
						int newRow = e.NewRange.TopRow;
						int oldRow = e.OldRange.TopRow;
						int newCol = e.NewRange.LeftCol;
						int oldCol = e.OldRange.LeftCol;
						// Prediction happens when the selection leaves a cell, so the user sees
						// defaults fill in behind them. Both the old and new positions must be
						// real cells.
						if (m_grid.IsCellValid(oldRow, oldCol) && m_grid.IsCellValid(newRow, newCol))
						{
                            // The shared setpoint editor shows the calculator button only for
                            // saturation columns, which includes the control-value column when the
                            // row-1 mode name contains "Saturation".
                            if (ColumnDataName(newCol).Contains("Saturation"))
                            {
                                m_setpointEdit.VisibleButtons = DropDownControlButtonFlags.DropDown;
                            }
                            else
                            {
                                m_setpointEdit.VisibleButtons = DropDownControlButtonFlags.None;
                            }

							// predict cells if row or col has changed (start on the last known of the selected row moving selection to current one)
							if (oldRow != newRow)
							{
								// Leaving a row predicts all of it, so the row is complete before
								// UpdatePointNumbers runs.
								PredictRow(oldRow);
							}
							else
							{
								if (newCol > oldCol)
								{
									// Within a row, the cells passed over are predicted. For
									// example, moving from column 2 to 5 predicts 2, 3 and 4, and
									// moving from 5 to 2 predicts 5, 4 and 3.
									for (int col = oldCol; col < newCol; ++col)
									{
										PredictCell(oldRow, col);
									}
								}
								else if (newCol < oldCol)
								{
									for (int col = oldCol; col > newCol; --col)
									{
										PredictCell(oldRow, col);
									}
								}
							}
							UpdatePointNumbers();

							m_grid.ShowErrors = true;

                            UpdateAssuranceButton(newRow, newCol);
                        }
					}
				}
				catch (Exception ex)
				{
					ControLogForm.StatusLog.ApplicationError(ex);
				}
			}
		}

		private void AfterCellEdit(Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			lock (m_lock)
			{
				try
				{
					// Int cells, such as the condition count, are not limited after an edit. Every
					// other edit path still trims after Shutdown, renumbers, moves the button and
					// marks the profile as unsaved.
					Type dataType = m_grid.Cols[e.Col].DataType;
					if (dataType == typeof(double))
					{
						LimitCell(e.Row, e.Col);
					}
					else if (dataType == typeof(string))
					{
						LimitCell(e.Row, e.Col);
					}
					else if (dataType == typeof(decimal))
					{
						LimitCell(e.Row, e.Col);
					}

                    LookForShutdown();
					UpdatePointNumbers();
                    UpdateAssuranceButton(e.Row, e.Col);
					m_needsToBeSaved = true;
				}
				catch (Exception ex)
				{
					ControLogForm.StatusLog.ApplicationError(ex);
				}
			}
		}

		private void GetCellErrorInfo(Object sender, C1.Win.C1FlexGrid.GetErrorInfoEventArgs e)
		{
			// Special validation for better error checking
			// this doesn't check out of range because that is already set when a cell is edited

			// Ramp Time Errors
			// The first point should not ramp

			// Assurance Errors
			// Assurance set without conditions, Purge only allows saturation temperature conditions

			// Soak Time Errors
            // Recommend 4 hours after transitioning above freezing

            // Generator Mode Errors
            // Generate at a lower temp then previous
            // Shutdown below 10C

            int row = e.Row;
            int col = e.Col;

            lock (m_lock)
            {
                try
                {
                    // Adds warnings on top of the range limits applied during editing. The first
                    // row should not ramp.
                    if (m_grid.Cols[col].DataType == typeof(decimal) &&
                        m_grid.Cols[e.Col].Name.Contains("Ramp") &&
                        e.Row == 1)
                    {
                        if (m_grid[row, col] != null && (decimal)m_grid[row, col] != new decimal(0))
                        {
                            e.ErrorText = "The first point should not have a ramp time, because the starting setpoints can vary.";
                        }
                    }
                    else if (m_grid.Cols[col].DataType == typeof(string) && m_grid.Cols[col].Name.Contains("Assurance"))
                    {
                        // A "Yes" row with no conditions is flagged only when the row below is a
                        // valid, non-Shutdown point.
                        int conditionCount = m_grid.Cols["Condition Count"][row] == null ? 0 : (int)m_grid.Cols["Condition Count"][row];
                        int assuranceCol = m_grid.Cols["Assurance"].Index;
                        string mode = m_grid.Cols["Generator Mode"][row] == null ? "" : (string)m_grid.Cols["Generator Mode"][row];
                        if (m_grid[row, assuranceCol] != null && (string)m_grid[row, assuranceCol] == "Yes" // Grid Row is set to check assurance, but no conditions
                            && conditionCount <= 0 && IsValidCell(row + 1, col))
                        {
                            e.ErrorText = "Assurance is set to 'Yes' but no conditions have been added.";
                        }
                        // Assurance conditions are generated in the state immediately after the points, but purge must use saturation temp
                        else if (mode == "Purge")
                        {
                            // Cols["Condition Item"] finds the first condition block. In Purge,
                            // any conditions must be exactly one, on Saturation Temperature.
                            string item = m_grid.Cols["Condition Item"][row] == null ? "" : (string)m_grid.Cols["Condition Item"][row];
                            if (conditionCount != 0 && (item != "Saturation Temperature" || conditionCount > 1))
                            {
                                e.ErrorText = "During Purge mode only assurance conditions on Saturation Temperature are applicable.";
                            }
                        }
                    }
                    else if (m_grid.Cols[col].DataType == typeof(decimal) && m_grid.Cols[col].Name.Contains("Soak") && e.Row > 1)
                    {
                        // Soaks under four hours are flagged when the temperature rises from at or
                        // below the water triple point to above it, between the previous row and
                        // this one.
                        if (m_grid[row, col + 1] != null)
                        {
                            decimal val = m_grid[row, col] == null ? 0 : (decimal)m_grid[row, col];
                            Time time = new Time((double)val, Time.StringToUnit((string)m_grid[row, col + 1]));
                            if (time.Hours < 4)
                            {
                                // The temperature column is saturation temperature when visible,
                                // otherwise the control value. The check is skipped unless its
                                // caption unit is a temperature unit.
                                Column tempCol = m_grid.Cols["Saturation Temperature"].Visible ? m_grid.Cols["Saturation Temperature"] : m_grid.Cols["Control Mode Value"];
                                string tempUnit = ColumnUnit(tempCol.Index);
                                
                                // Grab previous point's temp and last temp
                                if (tempCol[row - 1] != null && Temperature.IsValidUnit(tempUnit))
                                {
                                    Temperature.Unit unit = Temperature.StringToUnit(tempUnit);
                                    Temperature lastTemp = new Temperature((double)tempCol[row - 1], unit);
                                    // If there is a last know value this one is checking (wouldn't be for sat temp row count == 1)
                                    if(tempCol[row] != null)
                                    {
                                        Temperature temp = new Temperature((double)tempCol[row], unit);
                                        if(temp.IsAboveWaterTriplePoint() && !lastTemp.IsAboveWaterTriplePoint())
                                        {
                                            e.ErrorText = "A soak time of at least 4 hours is recommend after transitioning above or below freezing to allow the " + Environment.NewLine +
                                                        "saturator to completely transition between phases.";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (m_grid.Cols[col].DataType == typeof(string) && m_grid.Cols[col].Name.Contains("Generator Mode") && e.Row > 1)
                    {
                       string mode = m_grid.Cols["Generator Mode"][row] == null ? "" : (string)m_grid.Cols["Generator Mode"][row];
                       // Warns when Generate lowers the temperature from the previous row. Warns
                       // when Shutdown follows a row colder than 10 °C, measured in the system
                       // temperature unit.
                       Column tempCol = m_grid.Cols["Saturation Temperature"].Visible ? m_grid.Cols["Saturation Temperature"] : m_grid.Cols["Control Mode Value"];
                       if (tempCol[row-1] != null) // Can't check temps if previous point doens't have temp value
                       {
                            if(mode == "Generate")
                            {
                                double lastVal = (double)tempCol[row - 1];
                                if (tempCol[row] != null)
                                {
                                    double curVal = (double)tempCol[row];
                                    if (curVal < lastVal)
                                    {
                                        e.ErrorText = "It is recommended to always purge while going down in temperature";
                                    }
                                }
                            }
                            else if (mode == "Shutdown" && 
                                tempCol.UserData != null && (string)tempCol.UserData == DataItem.Type.Temperature.ToString() &&
                                new Temperature((double)tempCol[row - 1],ControLogForm.SystemUnits.TemperatureUnit) < new Temperature(10,Temperature.Unit.C))
                            {
                                e.ErrorText = "It is not recommended to shutdown the generator until the temperature is at or above " + ControLogForm.SystemUnits.GetValue(new Temperature(10, Temperature.Unit.C)) + Temperature.UnitToString(ControLogForm.SystemUnits.TemperatureUnit);
                            }
                       }
                    }

                    // Keeps m_errors in step with what the grid shows. A cleared warning removes
                    // its key, and a new one is added once.
                    string check = e.Row.ToString() + " " + e.Col.ToString();
                    if (e.ErrorText == "")
                    {
                        if (m_errors.Contains(check))
                        {
                            m_errors.Remove(check);
                        }
                    }
                    else
                    {
                        if (!m_errors.Contains(check))
                        {
                            m_errors.Add(check, e.ErrorText);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ControLogForm.StatusLog.ApplicationError(ex);
                    // An exception here hides the tab, which clears the whole profile.
                    Hide();
                }
            }
		}

		private void TestPressureValidated(Object sender, EventArgs e)
		{
            lock (m_lock)
            {
                // The entered value is taken in the system pressure unit and clamped to the
                // generator's limits.
                DataItem pressureItem = new DataItem("Test Pressure", new Pressure((double)m_testPressureEdit.Value, ControLogForm.SystemUnits.PressureUnit));
                m_generator.LimitSetpointValue(ref pressureItem);
                double val = ControLogForm.SystemUnits.GetValue(pressureItem);

                // The grid's row-1 copy always receives the value. A clamped value is also put
                // back into the edit.
                if (val != (double)m_testPressureEdit.Value)
                {
                    m_testPressureEdit.Value = val;
                }
                m_grid.Cols["Test Pressure"][1] = val;
            }
		}

		private void TestTemperatureValidated(Object sender, EventArgs e)
		{
            lock (m_lock)
            {
                // Same as for test pressure: clamp in the system temperature unit, put a changed
                // value back into the edit, and always copy it to row 1 of the hidden column.
                DataItem temperatureItem = new DataItem("Test Temperature", new Temperature((double)m_testTemperatureEdit.Value, ControLogForm.SystemUnits.TemperatureUnit));
                m_generator.LimitSetpointValue(ref temperatureItem);
                double val = ControLogForm.SystemUnits.GetValue(temperatureItem);

                if (val != (double)m_testTemperatureEdit.Value)
                {
                    m_testTemperatureEdit.Value = val;
                }
                m_grid.Cols["Test Temperature"][1] = val;
            }
		}

		private void ModeSelectedIndexChanged(Object sender, EventArgs e)
		{
			lock (m_lock)
			{
                try
                {
                    // The old mode is read before row 1 is overwritten. It is the input mode for
                    // converting the existing values.
                    string prevMode = (string)m_grid.Cols["Control Mode"][1];
                    string known = m_mode.Text;
			        m_grid.Cols["Control Mode"][1] = known;

			        // Relabels the control-value column only when its caption does not already
			        // contain the new name. This also resets its unit, its data type in UserData,
			        // and whether saturation temperature shows.
			        if (!m_grid.Cols["Control Mode Value"].Caption.Contains(known))
			        {
				        m_grid.Cols["Control Mode Value"].Caption = known;
				        string unit = ControLogForm.SystemUnits.GetUnit(m_generator.GetSetpointValue(known));
				        if (unit.Length > 0)
				        {
					        m_grid.Cols["Control Mode Value"].Caption += " [" + unit + "]";
				        }
				        m_grid.Cols["Control Mode Value"].UserData = ControLogForm.SystemUnits.GetDataType(unit).ToString();
                        // The saturation temperature column is shown only for "Saturation
                        // Pressure" mode. Start skips it while it is hidden.
                        m_grid.Cols["Saturation Temperature"].Visible = (known == "Saturation Pressure");

				        ResizeColumns();

				        // Migrate values from the old mode to the new mode
				        if (prevMode != null)
                        {
                            // Conversion happens only when a previous mode existed. Each row is
                            // predicted first, so blank cells are filled before the old values are
                            // converted.
                            MiniHumiCalc calculator = new MiniHumiCalc();
                            foreach (Row row in m_grid.Rows)
                            {
                                if (row.Index > 0 && !row.IsNew)
                                {
                                    // Limit and predict the values in the columns of interest (control value, sat temp, temp, press)
                                    PredictRow(row.Index);
                                    // Each conversion uses the row-1 test temperature and pressure
                                    // in system units. A row with a saturation temperature uses
                                    // the two-pressure engine; other rows use the normal engine.
                                    Temperature tempTemp = new Temperature((double)m_grid.Cols["Test Temperature"][1], ControLogForm.SystemUnits.TemperatureUnit);
                                    Pressure tempPress = new Pressure((double)m_grid.Cols["Test Pressure"][1], ControLogForm.SystemUnits.PressureUnit);
                                    if (row["Control Mode Value"] != null)
                                    {
                                        HumidityEngine engine = null;
                                        double value = (double)row["Control Mode Value"];
                                        if (row["Saturation Temperature"] != null)
                                        {
                                            Temperature tempSatTemp = new Temperature((double)row["Saturation Temperature"], ControLogForm.SystemUnits.TemperatureUnit);
                                            engine = calculator.CreateTwoPressureEngine(prevMode, value, tempSatTemp, tempPress, tempTemp, ControLogForm.SystemUnits);
                                        }
                                        else
                                        {
                                            engine = calculator.CreateNormalEngine(prevMode, value, tempTemp, tempPress, ControLogForm.SystemUnits);
                                        }

                                        // The converted value is limited to the generator's range.
                                        // When no engine can be built, the value stays as it was.
                                        if (engine != null)
                                        {
                                            // have valid calculator, use to find new value and apply restrictions
                                            row["Control Mode Value"] = calculator.CalculateHumidityValue(engine, known, prevMode, ControLogForm.SystemUnits);
                                            LimitCell(row.Index, m_grid.Cols["Control Mode Value"].Index);
                                        }
                                    }
                                }
                            }
                        }
			        }
                }
                catch (Exception ex)
                {
                    ControLogForm.StatusLog.ApplicationError(ex);
                }
			}
		}

        private void EditorKeyDown(object sender, KeyEventArgs e)
		{
			lock (m_lock)
			{
				// Up and Down end the edit and send the key again, so the grid moves to the next
				// row instead of the editor using the key.
				switch (e.KeyCode)
				{
					case Keys.Down:
					case Keys.Up:
						m_grid.FinishEditing();
						SendKeys.Send("{" + e.KeyCode.ToString() + "}");
						break;
				}
			}
		}

		private void GridKeyDown(object sender, KeyEventArgs e)
		{
			lock (m_lock)
			{
				Row row;

				switch (e.KeyCode)
				{
                    case Keys.Right:
                        // Pressing Right on the assurance button cell wraps to the Point column of
                        // the next row. A row is added first when the current row is the last one.
                        if (m_grid.Cols[m_grid.Selection.RightCol].DataType == null && m_grid.Cols[m_grid.Selection.RightCol].Name.Contains("Assurance"))
                        {
                            int bottomRow = m_grid.Selection.BottomRow + 1;
                            if (bottomRow > m_grid.Rows.Count - 1)
                            {
                                m_grid.Rows.Add();
                            }
                            m_grid.Select(bottomRow, 0);
                        }
                        break;
					// Down from the add-new row commits it by adding a row.
					case Keys.Down:		// on down move to next point or add a new point.
						m_grid.FinishEditing();
						row = m_grid.Rows[m_grid.Selection.BottomRow];
						if (row.IsNew)
						{
							m_grid.Rows.Add();
						}
						break;
					case Keys.Delete:
						// PointSelected comes from the base class; Delete and Insert act only when
						// it reports a point.
						if (PointSelected())
						{
							DeletePoint();
						}
						break;
					case Keys.Insert:
						if (PointSelected())
						{
							InsertPoint();
						}
						break;
                    case Keys.Return:
                        // Enter on the assurance button cell opens the editor, the same as
                        // clicking the button.
                        if (m_grid.Cols[m_grid.Selection.RightCol].DataType == null && m_grid.Cols[m_grid.Selection.RightCol].Name.Contains("Assurance"))
                        {
                            OpenAssuranceEditor(m_grid.Selection.BottomRow);
                        }
                        break;
				}
			}
		}

		// handle edit formatting by custom formatting the text and value setting the value
		private void Format(Object sender, FormatEventArgs e)
		{
			lock (m_lock)
			{
				try
                {
                    // The value is cast to double, so a non-double value lands in the catch and
                    // shows "Error". NaN shows as empty text.
                    if (double.IsNaN((double)e.Value))
                    { // special display for out of range
                        e.Text = "";
                    }
                    else
                    {
                        e.Text = DisplayFormat.FormatValue(e.Value, 5, false, true);
                    }
				}
				catch (Exception ex)
				{
					e.ErrorMessage = ex.Message;
					e.Text = "Error";
					e.Succeeded = false;
				}
			}
		}

		// handle edit parsing by parsing the edit text field and setting the actual user data
		private void Parse(Object sender, ParseEventArgs e)
		{
			string str;
			lock (m_lock)
			{
				try
				{
					str = e.Text;
					str = str.Replace("--", "-");

					e.Value = Convert.ToDouble(str);
				}
				catch (Exception ex)
				{
					// On bad text, the text is kept and focus can still leave, so the user can fix
					// the entry later.
					e.ErrorInfo.ErrorAction = ErrorActionEnum.MaintainText;
					e.ErrorInfo.CanLoseFocus = true;
					e.ErrorInfo.ErrorMessage = ex.Message;
					e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";

					e.Succeeded = false;
				}
			}
		}

		private void TabPageClosing(Object sender, TabPageCancelEventArgs e)
		{
			lock (m_lock)
			{
				// This handler sees every page of the tab group and acts only on its own page.
				// Cancel on the save prompt stops the close; otherwise the grid is cleared.
				if (IsThisPage(e.TabPage))
				{
					if (AskToSave() == DialogResult.Cancel)
					{
						e.Cancel = true;
					}
					else
					{
						Clear();
					}
				}
			}
		}

        private void AssuranceButton_Click(Object sender, EventArgs e)
        {
            lock (m_lock)
            {
                // Uses the bottom row of the selection, which is the row the button was placed on.
                OpenAssuranceEditor(m_grid.Selection.BottomRow);
            }
        }

        private void OpenAssuranceEditor(int row)
        {
            lock (m_lock)
            {
                // Acts only while the button is shown, that is, while the current cell is an
                // Assurance cell of a "Yes" row.
                if (m_assuranceButton.Visible == true)
                {
                    // Populate form with assurance info
                    int count;

                    count = m_grid.Cols["Condition Count"][row] == null ? 0 : (int)m_grid.Cols["Condition Count"][row];
                    List<AssuranceConditionFormData> conditionRecords = new List<AssuranceConditionFormData>();
                    // Reads the first count blocks of eight columns, starting right after
                    // Condition Count, into form records.
                    int col = m_grid.Cols["Condition Count"].Index + 1;             // use actual col count to make sure it uses the right row records
                    while (count-- > 0)
                    {
                        AssuranceConditionFormData record = new AssuranceConditionFormData();
                        record.Device = (string)m_grid[row, col++];
                        record.Item = (string)m_grid[row, col++];
                        // A blank numeric cell reads as 0 and its column is passed over. The unit
                        // is then read from the next column.
                        if (m_grid[row, col] != null)
                        {
                            record.Tolerance = (double)m_grid[row, col++];
                        }
                        else
                        {
                            record.Tolerance = 0;
                            col++;                  // Unit doesn't need to be saved if value is not set
                        }
                        record.ToleranceUnit = (string)m_grid[row, col++];
                        if (m_grid[row, col] != null)
                        {
                            record.StandardDeviation = (double)m_grid[row, col++];
                        }
                        else
                        {
                            record.StandardDeviation = 0;
                            col++;                  // Unit doesn't need to be saved if value is not set
                        }
                        record.StandardDeviationUnit = (string)m_grid[row, col++];
                        if (m_grid[row, col] != null)
                        {
                            record.SampleSize = (double)m_grid[row, col++];
                        }
                        else
                        {
                            record.SampleSize = 0;
                            col++;                  // Unit doesn't need to be saved if value is not set
                        }
                        record.SampleSizeUnit = (string)m_grid[row, col++];

                        conditionRecords.Add(record);
                    }

                    // Open the window to edit the assurance conditions
                    AssuranceConditionForm assurance = new AssuranceConditionForm("Point " + row.ToString(), conditionRecords, this.IsRunning);
                    // Only OK writes back. Condition Count is set to the new total and that many
                    // blocks are rewritten from the start; blocks beyond the count keep old values
                    // but are no longer read.
                    if (assurance.ShowDialog() == DialogResult.OK)
                    {
                        conditionRecords = assurance.AssuranceConditions;

                        // Load values into grid
                        m_grid.Cols["Condition Count"][row] = conditionRecords.Count;
                        col = m_grid.Cols["Condition Count"].Index + 1;
                        foreach (AssuranceConditionFormData record in conditionRecords)
                        {
                            m_grid[row, col++] = record.Device;
                            m_grid[row, col++] = record.Item;
                            m_grid[row, col++] = record.Tolerance;
                            m_grid[row, col++] = record.ToleranceUnit;
                            m_grid[row, col++] = record.StandardDeviation;
                            m_grid[row, col++] = record.StandardDeviationUnit;
                            m_grid[row, col++] = record.SampleSize;
                            m_grid[row, col++] = record.SampleSizeUnit;
                        }
                    }
                }
            }
        }

		private DialogResult AskToSave()
		{
			lock (m_lock)
			{
				// Returns Yes when there is nothing to save. When the base class reports unsaved
				// data, the user's choice is returned: Yes saves first, No continues without
				// saving, and callers stop on Cancel.
				DialogResult result = DialogResult.Yes;
				if (DataNeedsToBeSaved)
				{
					result = MessageBox.Show("The current profile has not been saved.  Do you want to save the profile?",
						"Save Profile?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						Save();
					}
				}
				return result;
			}
		}

		private void entry_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking a test edit selects all its text, so a new value replaces the old
			// one.
			lock (m_lock)
			{
				(sender as C1TextBox).SelectAll();
			}
		}
	}
}
