/*
 * Runs a modal dialog for editing assurance conditions: each one is a device, a data item, an
 * optional tolerance, and an optional standard deviation with a sample size. The constructor
 * builds the grid's columns and lists the open generator devices. It then loads the conditions
 * through the AssuranceConditions setter, which converts them to system units. The user picks a
 * device and an item, types values and presses Add or Update to write a grid row; selecting a row
 * copies it back into the editors. The AssuranceConditions getter parses the grid rows back into
 * data objects, and UpdateControls recomputes button and editor states after each event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;

namespace ControLog
{
    public partial class AssuranceConditionForm : Form
    {
        /// <summary>
        /// Maps device name to its DataTab; filled in the constructor and used to list a device's
        /// items and to find the unit of an item's current value.
        /// </summary>
        private Hashtable m_devices;
        /// <summary>
        /// Starts at zero minutes and is kept in step with the sample size editor and unit combo by
        /// their change handlers.
        /// </summary>
        private Time m_sampleSize;

        /// <summary>
        /// The getter reads only the tolerance editor, while the setter applies to all three
        /// editors; UpdateControls also checks this flag to disable Add and hide Delete.
        /// </summary>
        public bool ReadOnly
        {
            get { return toleranceNumericEdit.ReadOnly; }
            set
            {
                toleranceNumericEdit.ReadOnly = value;
                standardDeviationNumericEdit.ReadOnly = value;
                sampleSizeNumericEdit.ReadOnly = value;
            }
        }

        public List<AssuranceConditionFormData> AssuranceConditions
        {
            set
            {
                // Clear leaves only the header row, so rows are inserted starting at index 1 in
                // input order.
                Clear();

                int row = 1;

                foreach (AssuranceConditionFormData assuranceCondition in value)
                {
                    // Conditions whose device is not in the device list are dropped, and row is
                    // not advanced for them, so no gaps are left in the grid.
                    if (listBoxDevices.Items.Contains(assuranceCondition.Device)==true)
                    {
                        grid.Rows.Insert(row);

                        grid[row, 1] = assuranceCondition.Device;
                        grid[row, 2] = assuranceCondition.Item;

                        // A zero tolerance counts as no tolerance, and its grid cells are set to
                        // null.
                        if (assuranceCondition.Tolerance != 0)
                        {
                            // The value is converted to the system unit of its data type; column 4
                            // receives that system unit, not the stored ToleranceUnit.
                            // Temperatures are built as a TemperatureSpan and other types through
                            // the generic DataItem constructor.
                            GeneratorInterfaceLibrary.DataItem.Type dataType = ControLogForm.SystemUnits.GetDataType(assuranceCondition.ToleranceUnit);
                            DataItem dataItem;

                            if (dataType == DataItem.Type.Temperature)
                            {
                                dataItem = new DataItem(assuranceCondition.Item, new TemperatureSpan(assuranceCondition.Tolerance, Temperature.StringToUnit(assuranceCondition.ToleranceUnit)));
                            }
                            else
                            {
                                dataItem = new DataItem(assuranceCondition.Item, dataType, assuranceCondition.Tolerance, assuranceCondition.ToleranceUnit);
                            }

                            // FormatUncertainty may add a "±" sign, which the getter and
                            // grid_AfterSelChange strip before parsing.
                            grid[row, 3] = DisplayFormat.FormatUncertainty(ControLogForm.SystemUnits.GetValue(dataItem), NUMBER_OF_DIGITS, 1, false);
                            grid[row, 4] = ControLogForm.SystemUnits.GetUnit(dataType);
                        }
                        else
                        {
                            grid[row, 3] = null;
                            grid[row, 4] = null;
                        }

                        // The sample size is tied to the standard deviation: when the deviation is
                        // zero, all four cells are cleared and any stored sample size is lost.
                        if (assuranceCondition.StandardDeviation != 0)
                        {
                            GeneratorInterfaceLibrary.DataItem.Type dataType = ControLogForm.SystemUnits.GetDataType(assuranceCondition.StandardDeviationUnit);
                            DataItem dataItem;

                            if (dataType == DataItem.Type.Temperature)
                            {
                                dataItem = new DataItem(assuranceCondition.Item, new TemperatureSpan(assuranceCondition.StandardDeviation, Temperature.StringToUnit(assuranceCondition.StandardDeviationUnit)));
                            }
                            else
                            {
                                dataItem = new DataItem(assuranceCondition.Item, dataType, assuranceCondition.StandardDeviation, assuranceCondition.StandardDeviationUnit);
                            }

                            grid[row, 5] = DisplayFormat.FormatValue(ControLogForm.SystemUnits.GetValue(dataItem), NUMBER_OF_DIGITS, false);
                            grid[row, 6] = ControLogForm.SystemUnits.GetUnit(dataType);

                            Time sampleSize = new Time(assuranceCondition.SampleSize, Time.StringToUnit(assuranceCondition.SampleSizeUnit));
                            // The sample size is rescaled to the unit chosen by Time.BestUnit, and
                            // column 8 holds that unit's name rather than SampleSizeUnit.
                            Time.Unit bestUnit = Time.BestUnit(sampleSize);

                            grid[row, 7] = sampleSize.Value(bestUnit);
                            grid[row, 8] = Time.UnitToString(bestUnit);
                        }
                        else
                        {
                            grid[row, 5] = null;
                            grid[row, 6] = null;
                            grid[row, 7] = null;
                            grid[row, 8] = null;
                        }

                        ++row;
                    }
                }
            }
            get
            {
                List<AssuranceConditionFormData> assuranceConditions = new List<AssuranceConditionFormData>();

                foreach (Row row in grid.Rows)
                {
                    // Index 0 is the fixed header, and the new-row placeholder that AllowAddNew
                    // keeps at the end is not a condition.
                    if ((row.Index > 0) && (row.IsNew == false))
                    {
                        AssuranceConditionFormData assuranceCondition = new AssuranceConditionFormData();

                        assuranceCondition.Device = (string)row[1];
                        assuranceCondition.Item = (string)row[2];
                        
                        // A null column 3 or 5 means the value is absent, so the matching fields
                        // keep their defaults.
                        if (row[3] != null)
                        {
                            string value = (string)row[3];
                            
                            value = value.Replace("±", " ");
                            
                            assuranceCondition.Tolerance = Convert.ToDouble(value);
                            assuranceCondition.ToleranceUnit = (string)row[4];
                        }

                        if (row[5] != null)
                        {
                            assuranceCondition.StandardDeviation = Convert.ToDouble((string)row[5]);
                            assuranceCondition.StandardDeviationUnit = (string)row[6];
                            assuranceCondition.SampleSize = Convert.ToDouble((string)row[7]);
                            assuranceCondition.SampleSizeUnit = (string)row[8];
                        }

                        assuranceConditions.Add(assuranceCondition);
                    }
                }

                return (assuranceConditions);
            }
        }

        public AssuranceConditionForm(string name, List<AssuranceConditionFormData> assuranceConditions,
                                      bool readOnly)
        {
            InitializeComponent();

            Text = name + " Assurance Conditions";

            ReadOnly = readOnly;

            // Cancel is the default result, so closing the dialog any way other than Ok reports
            // Cancel.
            DialogResult = DialogResult.Cancel;

            Clear();

            // Cells cannot be edited in place; rows change only through Add, Update and Delete.
            // The trailing new row from AllowAddNew is what UpdateControls treats as the Add
            // target.
            grid.AllowEditing = false;
            grid.AllowDelete = false;
            grid.AllowAddNew = true;
            grid.AutoClipboard = false;
            grid.ExtendLastCol = true;
            grid.ShowCellLabels = true;
            grid.ShowErrors = true;
            grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.None;
            grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            grid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            grid.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.All;

            grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            grid.Rows[0].AllowMerging = true;

            // Column layout used everywhere below: 1 device, 2 item, 3 tolerance, 4 tolerance
            // unit, 5 standard deviation, 6 its unit, 7 sample size value, 8 sample size unit.
            grid.Cols[ 1].Name = "Device";
            grid.Cols[ 1].Caption = grid.Cols[ 1].Name;
            grid.Cols[ 1].DataType = typeof(string);

            grid.Cols[ 2].Name = "Item";
            grid.Cols[ 2].Caption = grid.Cols[ 2].Name;
            grid.Cols[ 2].DataType = typeof(string);

            grid.Cols[ 3].Name = "Tolerance";
            grid.Cols[ 3].Caption = grid.Cols[ 3].Name;
            grid.Cols[ 3].DataType = typeof(string);

            //we hide tolerance unit but need it for accessing raw data
            grid.Cols[ 4].Name = "Tolerance Unit";
            // Columns 4 and 6 are hidden, so the grid shows values in system units without their
            // unit names.
            grid.Cols[ 4].Caption = grid.Cols[ 4].Name;
            grid.Cols[ 4].DataType = typeof(string);
            grid.Cols[ 4].Visible = false;

            grid.Cols[ 5].Name = "Standard Deviation";
            grid.Cols[ 5].Caption = grid.Cols[ 5].Name;
            grid.Cols[ 5].DataType = typeof(string);
            
            grid.Cols[ 6].Name = "Standard Deviation Unit";
            grid.Cols[ 6].Caption = grid.Cols[ 6].Name;
            grid.Cols[ 6].DataType = typeof(string);
            grid.Cols[ 6].Visible = false;

            grid.Cols[ 7].Name = "Sample Size";
            grid.Cols[ 7].Caption = grid.Cols[ 7].Name;
            grid.Cols[ 7].DataType = typeof(string);

            // Columns 7 and 8 share the caption "Sample Size"; SizeGridHeaders finds them by
            // caption and gives each half a slot.
            grid.Cols[ 8].Name = "Sample Size";
            grid.Cols[ 8].Caption = grid.Cols[ 8].Name;
            grid.Cols[ 8].DataType = typeof(string);

            // Clears the placeholder entries set in the designer before the real lists are filled.
            listBoxDevices.Items.Clear();
            listBoxDeviceItems.Items.Clear();
            sampleSizeUnitComboBox.Items.Clear();

            // The designer's two unit entries are replaced by one entry per Time.Unit value.
            foreach (Time.Unit unit in Enum.GetValues(typeof(Time.Unit)))
            {
                sampleSizeUnitComboBox.Items.Add(Time.UnitToString(unit));
            }

            m_sampleSize = new Time(0.0, Time.Unit.minute);

            sampleSizeNumericEdit.Value = m_sampleSize.Minutes;
            sampleSizeUnitComboBox.SelectedItem = Time.UnitToString(Time.Unit.minute);

            m_devices = new Hashtable();

            ParameterTab       generator = null;
            bool               defaultSet = false;

            foreach (DataTab deviceTab in ControLogForm.DataTabs)
            {
                generator = ControLogForm.ParameterTab(deviceTab.DeviceName);

                // Lists only open generators, leaving out file-only tabs and recorded data point tabs.
                if ((generator != null) && (generator.IsOpen == true) && 
                    (deviceTab.IsFileOnlyTab == false) &&
                    (deviceTab.IsRecordedDataPointsTab == false))
                {
                    listBoxDevices.Items.Add(deviceTab.DeviceName);

                    // Hashtable.Add throws ArgumentException if two tabs have the same DeviceName;
                    // the constructor has no catch for this.
                    m_devices.Add(deviceTab.DeviceName, deviceTab);

                    if (defaultSet == false)
                    {
                        // The list is sorted, so FindString locates the first added device
                        // wherever it lands. Setting SelectedIndex fires
                        // listBoxDevices_SelectedIndexChanged, which fills the item list.
                        listBoxDevices.SelectedIndex = listBoxDevices.FindString(deviceTab.DeviceName);

                        defaultSet = true;
                    }
                }
            }

            SizeGridHeaders();

            // This must run after the device list is filled, because the setter keeps only
            // conditions whose device appears there.
            AssuranceConditions = assuranceConditions;

            UpdateControls();
        }

        private void Clear()
        {
            // Column 0 is the fixed row-header column and columns 1 to 8 hold data; the row count
            // of 1 removes every data row and keeps the header.
            grid.Cols.Count = 9;

            grid.Cols.Fixed = 1;

            grid.Rows.Count = 1;
            grid.Rows.Fixed = 1;
        }

        /// <summary>
        /// Spreads the visible data columns over the grid width and gives the two sample size
        /// columns half a slot each.
        /// </summary>
        private void SizeGridHeaders()
        {
            List<Column> columns = new List<Column>();

            foreach (Column column in grid.Cols)
            {
                if ((column.Index > 0) && (column.Visible == true))
                {
                    columns.Add(column);
                }
            }

            foreach (Column column in columns)
            {
                Size headerSize = TextRenderer.MeasureText(column.Caption, grid.Font);

                int columnWidth = headerSize.Width + 20;
                // The divisor is one less than the visible column count, because the two
                // half-width sample size columns share one slot. With six visible columns, a
                // 624-pixel grid and a 14-pixel column 0, the result is (624 - 14) / 5 - 1 = 121.
                int maxColumnWidth = (grid.Size.Width - grid.Cols[0].Width) / (columns.Count - 1) - 1;

                // A caption wider than the slot (text width + 20) widens its column beyond the
                // grid, so the grid scrolls instead of clipping the caption.
                if (columnWidth > maxColumnWidth)
                {
                    maxColumnWidth = columnWidth;
                }

                if (column.Caption.Contains("Sample Size") == true)
                {
                    // With the 121 slot above, each sample size column gets 60 through integer
                    // division.
                    column.Width = maxColumnWidth / 2;
                }
                else
                {
                    column.Width = maxColumnWidth;
                }
            }
        }

        private void UpdateControls()
        {
            // Rows.Count includes the header row and the new-row placeholder, hence the + 2. The
            // limit applies only in Add mode, so existing rows can still be updated at the limit.
            bool maxReached = (grid.Rows.Count >= (ProfileTab.MAX_ASSURANCE_CONDITIONS + 2)) && (buttonAdd.Text == "Add");
            // A condition needs a tolerance, or both a standard deviation and a sample size.
            bool fieldValuesValid = (toleranceNumericEdit.Text != "") || ((standardDeviationNumericEdit.Text != "") && (sampleSizeNumericEdit.Text != ""));

            buttonAdd.Enabled = (ReadOnly == false) && (maxReached == false)
                                                    && (fieldValuesValid != false) && (listBoxDeviceItems.SelectedItem != null);

            // Tolerance can be entered only for ControLogForm.Generator and only for items that
            // have a visible setpoint value; otherwise the editor is cleared below.
            toleranceNumericEdit.Enabled = ((ControLogForm.Generator.Name == (string)listBoxDevices.SelectedItem) && (ControLogForm.Generator.GetSetpointValue((string)listBoxDeviceItems.SelectedItem) != null)
                                                                         && (ControLogForm.Generator.GetSetpointValue((string)listBoxDeviceItems.SelectedItem).Visible == true));

            if (toleranceNumericEdit.Enabled == false)
            {
                toleranceNumericEdit.Value = null;
            }

            groupBoxAssuranceValue.Text = (string)listBoxDevices.SelectedItem + " " + (string)listBoxDeviceItems.SelectedItem + " Assurance Values";

            int selectedRow = grid.Selection.BottomRow;

            // When the selection is on the header row (0), the button text and Delete visibility
            // keep their previous state.
            if (selectedRow > 0)
            {
                if (grid.Rows[selectedRow].IsNew == true)
                {
                    buttonAdd.Text = "Add";

                    buttonDelete.Visible = false;
                }
                else
                {
                    buttonAdd.Text = "Update";

                    buttonDelete.Visible = (ReadOnly == false);
                }
            }
        }

        private void listBoxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                listBoxDeviceItems.Items.Clear();

                if (listBoxDevices.SelectedItem != null)
                {
                    string deviceName = listBoxDevices.SelectedItem.ToString();

                    // For ControLogForm.Generator, items containing "Setpoint" or "±U (k=2)" are
                    // left out; other devices list every item name.
                    foreach (string dataItemName in (m_devices[deviceName] as DataTab).DataItemNames)
                    {
                        if ((ControLogForm.Generator.Name != deviceName) || ((dataItemName.Contains("Setpoint") == false) && (dataItemName.Contains("±U (k=2)") == false)))
                        {
                            listBoxDeviceItems.Items.Add(dataItemName);
                        }
                    }
                }

                // The sorted list selects its alphabetically first item. If the list is empty,
                // setting index 0 throws, and the catch below runs.
                listBoxDeviceItems.SelectedIndex = 0;

                UpdateControls();
            }
            catch (Exception exception)
            {
                // Every handler in this form handles a failure the same way: it logs the exception
                // to the status log and closes the dialog.
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        private void listBoxDeviceItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateControls();
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        /// <summary>
        /// Shared by all three numeric editors, so any typed change re-evaluates whether Add is
        /// enabled.
        /// </summary>
        private void assuranceValueNumericEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateControls();
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }
      
        private void sampleSizeNumericEdit_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The field is updated only when both the value and the unit are present, so
                // clearing either one leaves the previous sample size.
                if ((sampleSizeNumericEdit.Text != "") && (sampleSizeUnitComboBox.Text != ""))
                {
                    Time.Unit sampleUnit = Time.StringToUnit(sampleSizeUnitComboBox.Text);

                    m_sampleSize.Set((double)sampleSizeNumericEdit.Value, sampleUnit);
                }
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        private void sampleSizeUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((sampleSizeNumericEdit.Text != "") && (sampleSizeUnitComboBox.Text != ""))
                {
                    Time.Unit sampleUnit = Time.StringToUnit(sampleSizeUnitComboBox.Text);

                    m_sampleSize.Set((double)sampleSizeNumericEdit.Value, sampleUnit);
                }
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        /// <summary>
        /// Shared parser for the three editors. It removes "±" so that formatted tolerance text
        /// parses back to a number, and empty text becomes a null value.
        /// </summary>
        private void assuranceValue_Parsing(object sender, ParseEventArgs e)
        {
            try
            {
                string text = e.Text;

                text = text.Replace("±", "");

                if (text != "")
                {
                    e.Value = Convert.ToDouble(text);
                }
                else
                {
                    e.Value = null;
                }
            }
            catch (FormatException exception)
            {
                // On bad input the editor keeps the typed text, shows the message, and still lets
                // focus move.
                e.ErrorInfo.ErrorAction = ErrorActionEnum.UpdateText;
                e.ErrorInfo.CanLoseFocus = true;
                e.ErrorInfo.ErrorMessage = exception.Message;
                e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
                e.Succeeded = false;
            }
        }

        private void assuranceValue_Formatting(object sender, FormatEventArgs e)
        {
            C1.Win.C1Input.C1NumericEdit numericEdit = sender as C1.Win.C1Input.C1NumericEdit;
            
            // Zero is shown as blank text, so a zero entry looks empty and fails the
            // fieldValuesValid check in UpdateControls.
            if ((double)e.Value != 0)
            {
                // The editor is told apart by its label caption. Tolerance uses uncertainty
                // formatting; the others show the absolute value, so -2.5 is displayed as 2.5.
                if (numericEdit.Label.Text.Contains("Tolerance") == true)
                {
                    e.Text = DisplayFormat.FormatUncertainty(e.Value, NUMBER_OF_DIGITS, 1, false);
                }
                else
                {
                    e.Text = DisplayFormat.FormatValue(Math.Abs((double)e.Value), NUMBER_OF_DIGITS, false);
                }
            }
            else
            {
                e.Text = "";
            }
        }

        private void grid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            try
            {
                // This runs first so that Add/Update and Delete reflect the newly selected row
                // before the editors are refilled.
                UpdateControls();

                int selectedRow;
                C1.Win.C1FlexGrid.CellRange selectedCell = e.NewRange;

                selectedRow = selectedCell.BottomRow;

                if ((selectedRow > 0) && (grid.Rows[selectedRow].IsNew == false))
                {
                    if (grid[selectedRow, 1] != null)
                    {
                        // Setting the device fires its handler, which refills the item list and
                        // selects item 0. The item must therefore be set afterward, or that reset
                        // would override it.
                        listBoxDevices.SelectedIndex = listBoxDevices.FindString((string)grid[selectedRow, 1]);
                    }

                    if (grid[selectedRow, 2] != null)
                    {
                        // FindString is a prefix match that returns the first hit in sorted order;
                        // a name not found gives -1, which clears the selection.
                        listBoxDeviceItems.SelectedIndex = listBoxDeviceItems.FindString((string)grid[selectedRow, 2]);
                    }

                    if (grid[selectedRow, 3] != null)
                    {
                        string text = (string)grid[selectedRow, 3];

                        text = text.Replace(@"±", " ");
                        
                        toleranceNumericEdit.Value = Convert.ToDouble(text);
                    }
                    else
                    {
                        toleranceNumericEdit.Value = null;
                    }

                    if (grid[selectedRow, 5] != null)
                    {
                        standardDeviationNumericEdit.Value = Convert.ToDouble((string)grid[selectedRow, 5]);

                        // The unit is set before the value, so the value-change handler stores the
                        // sample size with the row's unit.
                        sampleSizeUnitComboBox.SelectedItem = (string)grid[selectedRow, 8];
                        sampleSizeNumericEdit.Value = Convert.ToDouble((string)grid[selectedRow, 7]);
                    }
                    else
                    {
                        standardDeviationNumericEdit.Value = null;
                        sampleSizeNumericEdit.Value = null;
                    }
                }
                else
                {
                    toleranceNumericEdit.Value = null;
                    standardDeviationNumericEdit.Value = null;
                    sampleSizeNumericEdit.Value = null;
                }
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The editor texts are captured first, because selecting a matching row below
                // fires grid_AfterSelChange, which reloads the editors from that row.
                string toleranceValue = toleranceNumericEdit.Text;

                string standardDeviationValue = standardDeviationNumericEdit.Text;
                string sampleSizeValue = sampleSizeNumericEdit.Text;
                string sampleSizeUnit = sampleSizeUnitComboBox.Text;

                if ((toleranceValue != "") || ((standardDeviationValue != "") && (sampleSizeValue != "")))
                {
                    bool isNew = (buttonAdd.Text == "Add");

                    // Each device and item pair appears in at most one row; a match is selected
                    // and overwritten instead of a new row being added.
                    foreach (Row row in grid.Rows)
                    {
                        if ((string)row[2] == listBoxDeviceItems.Text && (string)row[1] == listBoxDevices.Text)
                        {
                            grid.Select(row.Index, 0);
                            isNew = false;
                            break;
                        }
                    }

                    int selectedRow = grid.Selection.BottomRow;

                    // A new row is inserted at the placeholder's position, which pushes the
                    // placeholder down. In Update mode with no match, the selected row is
                    // overwritten with the chosen device and item.
                    if (isNew == true)
                    {
                        grid.Rows.Insert(selectedRow);
                    }

                    grid[selectedRow,1] = listBoxDevices.Text;
                    grid[selectedRow,2] = listBoxDeviceItems.Text;

                    DataTab device = (m_devices[listBoxDevices.Text] as DataTab);

                    // Both unit columns get the system unit of the item's current value, matching
                    // what the setter writes for loaded conditions.
                    string unit = ControLogForm.SystemUnits.GetUnit(device.CurrentValue(listBoxDeviceItems.Text));

                    if (toleranceValue != "")
                    {
                        grid[selectedRow, 3] = toleranceValue;
                        grid[selectedRow, 4] = unit;
                    }
                    else
                    {
                        grid[selectedRow, 3] = null;
                        grid[selectedRow, 4] = null;
                    }

                    if ((standardDeviationValue != "") && (sampleSizeValue != ""))
                    {
                        grid[selectedRow, 5] = standardDeviationValue;
                        grid[selectedRow, 6] = unit;
                        grid[selectedRow, 7] = sampleSizeValue;
                        grid[selectedRow, 8] = sampleSizeUnit;
                    }
                    else
                    {
                        grid[selectedRow, 5] = null;
                        grid[selectedRow, 6] = null;
                        grid[selectedRow, 7] = null;
                        grid[selectedRow, 8] = null;
                    }

                    // Selecting the placeholder row switches back to Add mode and clears the
                    // editors through grid_AfterSelChange.
                    grid.Select(grid.Rows.Count-1, 0);
                }
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedRow = grid.Selection.BottomRow;

                // The header and the placeholder row cannot be removed.
                if ((selectedRow > 0) && (grid.Rows[selectedRow].IsNew == false))
                {
                    grid.Rows.Remove(grid.Selection.BottomRow);
                }

                grid.Select(grid.Rows.Count-1, 0);
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is emptied, so reading AssuranceConditions after Cancel gives an empty
                // list.
                Clear();

                DialogResult = DialogResult.Cancel;
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A read-only dialog reports Cancel even when Ok is pressed, so callers have no
                // reason to apply its data.
                DialogResult = (ReadOnly == true) ? DialogResult.Cancel : DialogResult.OK;
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);

                Close();
            }
        }

        /// <summary>
        /// Double-clicking selects all of the text; the sender is cast to C1TextBox, which the
        /// numeric editors derive from.
        /// </summary>
        private void entry_DoubleClick(object sender, EventArgs e)
        {
            (sender as C1.Win.C1Input.C1TextBox).SelectAll();
        }
    }
}
