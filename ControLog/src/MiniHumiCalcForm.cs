/*
 * A drop-down calculator that fills four numeric fields from generator setpoints, works out
 * humidity values from them and returns one value to the control that opened it. Configure routes
 * each setpoint into a field by name and by mode, fills the known-item list, picks a selection and
 * runs a first calculation. Calculate rebuilds m_calculatedValues for every supported item from
 * the known value in the first field and the three fields below it, then shows a check, warning or
 * question mark. Picking a known item loads its cached value or its setpoint into the first field.
 * The Calculate button, which is also the accept button, writes the target's value to OwnerControl
 * and closes the drop-down.
 */
using System;
using System.Collections.Generic;
using HumidityEngineLibrary;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1Input;
using System.Drawing;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    public partial class MiniHumiCalcForm : DropDownForm
    {
        /// <summary>
        /// Digit count that Format passes to DisplayFormat.FormatValue for every numeric field.
        /// </summary>
        public const int NUMBER_OF_DIGITS = 8;

        /// <summary>
        /// Possible values of m_mode; Calculate switches on these exact strings.
        /// </summary>
        private const string TWO_TEMPERATURE = "Two Temperature";
        private const string TWO_PRESSURE = "Two Pressure";

        /// <summary>
        /// Item names offered as knowns; Calculate computes and caches a value for each of them.
        /// </summary>
        private List<string> m_supportedKnownItems;
        /// <summary>
        /// Maps item names to doubles in system units. Calculate replaces it with an empty table on
        /// every run, so after a failed run it holds only the items computed before the failure.
        /// </summary>
        private Hashtable m_calculatedValues;

        /// <summary>
        /// Static, so the chosen known item is shared by all instances and survives between
        /// openings; Configure keeps it when it is still in the rebuilt list.
        /// </summary>
        private static string m_selected;
        private string m_mode;
        /// <summary>
        /// Name of the item whose computed value is handed back to OwnerControl.
        /// </summary>
        private string m_whatToCalculate;

        private ToolTip toolTip;

        /// <summary>
        /// Calculate, SelectedIndexChanged and CalculateButton_Click read these objects, so they
        /// are created here, before Configure is called.
        /// </summary>
        public MiniHumiCalcForm()
        {
            InitializeComponent();

            toolTip = new ToolTip();
            m_calculatedValues = new Hashtable();
        }

        public void Configure(string thisItem, string currentKnown, List<DataItem> setpoints, List<string> supportedKnownItems, bool isLowHumidityGenerator)
        {
            m_whatToCalculate = thisItem;
            // The mode follows the target's name: "Saturation Temperature" contains "Temperature"
            // and gives TWO_TEMPERATURE; a target without that word gives TWO_PRESSURE.
            m_mode = m_whatToCalculate.Contains("Temperature") ? TWO_TEMPERATURE : TWO_PRESSURE;

            // Slot 1 is the known value, slot 2 the other saturation quantity, slots 3 and 4 the
            // test values. In TWO_TEMPERATURE, saturation temperature goes to 1, saturation
            // pressure to 2, test temperature to 3 and test pressure to 4; TWO_PRESSURE swaps each
            // pair. Items matching none of these names are skipped, and a later item for the same
            // slot overwrites an earlier one.
            foreach (DataItem item in setpoints)
            {
                if (item.Name.Contains("Saturation"))
                {
                    if (item.Name.Contains("Pressure"))
                    {
                        if (m_mode == TWO_PRESSURE)
                        {
                            label1.Text = item.Name;
                            knownNumericEdit1.Value = ControLogForm.SystemUnits.GetValue(item);
                        }
                        else
                        {
                            label2.Text = item.Name;
                            knownNumericEdit2.Value = ControLogForm.SystemUnits.GetValue(item);
                        }
                    }
                    else if (item.Name.Contains("Temperature"))
                    {
                        if (m_mode == TWO_TEMPERATURE)
                        {
                            label1.Text = item.Name;
                            knownNumericEdit1.Value = ControLogForm.SystemUnits.GetValue(item);
                        }
                        else
                        {
                            label2.Text = item.Name;
                            knownNumericEdit2.Value = ControLogForm.SystemUnits.GetValue(item);
                        }
                    }
                }
                else if (item.Name.Contains("Test") || item.Name.Contains("Chamber"))
                {
                    if (item.Name.Contains("Pressure"))
                    {
                        if (m_mode == TWO_PRESSURE)
                        {
                            label3.Text = item.Name;
                            knownNumericEdit3.Value = ControLogForm.SystemUnits.GetValue(item);
                        }
                        else
                        {
                            label4.Text = item.Name;
                            knownNumericEdit4.Value = ControLogForm.SystemUnits.GetValue(item);
                        }
                    }
                    else if (item.Name.Contains("Temperature"))
                    {
                        if (m_mode == TWO_TEMPERATURE)
                        {
                            label3.Text = item.Name;
                            knownNumericEdit3.Value = ControLogForm.SystemUnits.GetValue(item);
                        }
                        else
                        {
                            label4.Text = item.Name;
                            knownNumericEdit4.Value = ControLogForm.SystemUnits.GetValue(item);
                        }
                    }
                }
            }

            // This must follow the loop, because AddToKnownList compares each item with the labels
            // it has just set.
            knownComboBox.Items.Clear();
            m_supportedKnownItems = supportedKnownItems;
            foreach (string hi in m_supportedKnownItems)
            {
                AddToKnownList(hi);
            }

            // If the remembered choice is not in the new list, a default is derived from the
            // generator's current known item.
            if (knownComboBox.FindStringExact(m_selected) < 0)
            {
                // A saturation known becomes "Frost Point" on a low-humidity generator, otherwise
                // "%RH". A known equal to the target becomes the saturation item of the mode's
                // quantity. Any other known is kept as it is. The result may still be missing from
                // the list, in which case the selection below is -1.
                if (currentKnown.Contains("Saturation"))
                {
                    if (isLowHumidityGenerator)
                    {
                        m_selected = "Frost Point";
                    }
                    else
                    {
                        m_selected = "%RH";
                    }
                }
                else if (currentKnown == m_whatToCalculate)
                {
                    if (m_mode == TWO_PRESSURE)
                    {
                        m_selected = "Saturation Pressure";
                    }
                    else
                    {
                        m_selected = "Saturation Temperature";
                    }
                }
                else
                {
                    m_selected = currentKnown;
                }
            }

            // This first run uses the slot-1 saturation setpoint filled above; setting
            // SelectedIndex afterwards can raise SelectedIndexChanged, which loads the chosen
            // item's freshly cached value into the first field.
            Calculate();

            knownComboBox.SelectedIndex = knownComboBox.FindStringExact(m_selected);
            // Hides the marks left by the first run, so none shows until the user calculates.
            ClearMarks();
        }

        /// <summary>
        /// Leaves out the target and whatever now fills slots 2 to 4, so no input can also be
        /// picked as the known.
        /// </summary>
        private void AddToKnownList(string item)
        {
            if (item != m_whatToCalculate && item != label2.Text && item != label3.Text && item != label4.Text)
            {
                knownComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// label1 doubles as the known item's name; Calculate reads it as the known passed to the
        /// engine.
        /// </summary>
        private void knownComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_selected = knownComboBox.Text;
                label1.Text = m_selected;
                // A cached value keeps the first field consistent with the last calculation;
                // otherwise the generator setpoint is converted into system units.
                if (m_calculatedValues.Contains(m_selected))
                {
                    knownNumericEdit1.Value = (double)m_calculatedValues[m_selected];
                }
                else
                {
                    knownNumericEdit1.Value = ControLogForm.SystemUnits.GetValue(ControLogForm.Generator.GetSetpointValue(m_selected));
                }

                // A NaN value is shown as an empty field instead of a number.
                if (Double.IsNaN((double)knownNumericEdit1.Value))
                {
                    knownNumericEdit1.ValueIsDbNull = true;
                }

                ClearMarks();
            }
            catch (Exception exp)
            {
                ControLogForm.StatusLog.ApplicationError(exp);
            }
        }

        #region Control Key Down
        /// <summary>
        /// Up and Down move between the four fields, wrapping from the first to the fourth and
        /// back; setting Handled keeps the key from reaching the control.
        /// </summary>
        private void control_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up)
                {
                    if (sender == knownNumericEdit1)
                    {
                        knownNumericEdit4.Select();
                    }
                    else
                    {
                        SendKeys.Send("+{TAB}");
                    }

                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (sender == knownNumericEdit4)
                    {
                        knownNumericEdit1.Select();
                    }
                    else
                    {
                        SendKeys.Send("{TAB}");
                    }

                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                ControLogForm.StatusLog.ApplicationError(exp);
            }
        }
        #endregion

        #region Format and Parse Events

        /// <summary>
        /// Default formatting for the NumericEdits
        /// </summary>
        private void Format(object sender, FormatEventArgs e)
        {
            try
            {
                // Any formatting exception is reported through the event args, and the field shows
                // "Error".
                e.Text = DisplayFormat.FormatValue(e.Value, NUMBER_OF_DIGITS, false, false);
            }
            catch (Exception exp)
            {
                e.ErrorMessage = exp.Message;
                e.Text = "Error";
                e.Succeeded = false;
            }
        }

        /// <summary>
        /// Added to avoid error when odd user input occurs.
        /// </summary>
        private void Parse(object sender, ParseEventArgs e)
        {
            try
            {
                string text = e.Text;
                // Collapses a doubled minus sign, so "--5" parses as -5.
                text = text.Replace("--", "-");
                e.Value = Convert.ToDouble(text);
            }
            catch (Exception exp)
            {
                // On a parse failure the control takes the error value and may still lose focus,
                // and the exception text appears under the "Invalid Entry" caption.
                e.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
                e.ErrorInfo.CanLoseFocus = true;
                e.ErrorInfo.ErrorMessage = exp.Message;
                e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
                e.Succeeded = false;
            }
        }
        #endregion

        /// <summary>
        /// Resets every mark and field colour; tooltips set by earlier runs are left in place.
        /// </summary>
        private void ClearMarks()
        {
            CheckMark.Visible = false;
            WarningCheckMark.Visible = false;
            QuestionMark.Visible = false;
            knownNumericEdit1.ForeColor = Color.Black;
            knownNumericEdit2.ForeColor = Color.Black;
            knownNumericEdit3.ForeColor = Color.Black;
            knownNumericEdit4.ForeColor = Color.Black;
        }

        private void CalculateButton_Click(object sender, EventArgs e)
        {
            Calculate();
            // The value is returned and the drop-down closed only when the target made it into the
            // table; otherwise the form stays open with its marks showing.
            if (m_calculatedValues.ContainsKey(m_whatToCalculate))
            {
                OwnerControl.Value = (double)m_calculatedValues[m_whatToCalculate];
                this.CloseDropDown();
            }

            // Queues Shift+Tab and then Tab, moving focus back one control and forward again.
            SendKeys.Send("+{TAB}");
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// On failure the error is shown through the question mark, its tooltip, and the red field
        /// chosen by calcEngine.UserItem (0 to 3 for fields 1 to 4).
        /// </summary>
        private void Calculate()
        {
            Pressure saturationPressure;
            Temperature saturationTemperature;
            Temperature testTemperature;
            Pressure testPressure;
            HumidityObject results;
            string message = "";
            string exceptionMessage = "";
            HumidityEngine calcEngine = null;
            try
            {
                MiniHumiCalc newHumiCalc = new MiniHumiCalc();
                ClearMarks();

                string known = label1.Text;

                // Cleared before anything can throw, so values from an earlier run are never
                // returned.
                m_calculatedValues = new Hashtable();
                double knownValue = (double)knownNumericEdit1.Value;
                switch (m_mode)
                {
                    case TWO_TEMPERATURE:
                        saturationPressure = new Pressure((double)knownNumericEdit2.Value, ControLogForm.SystemUnits.PressureUnit);
                        testTemperature = new Temperature((double)knownNumericEdit3.Value, ControLogForm.SystemUnits.TemperatureUnit);
                        testPressure = new Pressure((double)knownNumericEdit4.Value, ControLogForm.SystemUnits.PressureUnit);
                        calcEngine = newHumiCalc.CreateTwoTemperatureEngine(known, knownValue, saturationPressure, testTemperature, testPressure, ControLogForm.SystemUnits);
                        // When the engine is invalid, the first invalid input is blamed in field
                        // order 4, 3, 2, and the known value only if all three pass. For example,
                        // a bad test pressure sets UserItem 3 and builds the text "The given Test
                        // Pressure resulted in a ...".
                        if (!calcEngine.IsValid(ref message))
                        {
                            if (!testPressure.IsValid(ref exceptionMessage))
                            {
                                message = "Test Pressure resulted in a " + exceptionMessage;
                                calcEngine.UserItem = 3;
                            }
                            else if (!testTemperature.IsValid(ref exceptionMessage))
                            {
                                message = "Test Temperature resulted in a " + exceptionMessage;
                                calcEngine.UserItem = 2;
                            }
                            else if (!saturationPressure.IsValid(ref exceptionMessage))
                            {
                                message = "Saturation Pressure resulted in a " + exceptionMessage;
                                calcEngine.UserItem = 1;
                            }
                            else
                            {
                                message = label1.Text + " resulted in a " + message;
                                calcEngine.UserItem = 0;
                            }

                            calcEngine.SetInvalid("The given " + message);
                        }
                        break;
                    case TWO_PRESSURE:
                        saturationTemperature = new Temperature((double)knownNumericEdit2.Value, ControLogForm.SystemUnits.TemperatureUnit);
                        testPressure = new Pressure((double)knownNumericEdit3.Value, ControLogForm.SystemUnits.PressureUnit);
                        testTemperature = new Temperature((double)knownNumericEdit4.Value, ControLogForm.SystemUnits.TemperatureUnit);
                        calcEngine = newHumiCalc.CreateTwoPressureEngine(known, knownValue, saturationTemperature, testPressure, testTemperature, ControLogForm.SystemUnits);
                        if (!calcEngine.IsValid(ref message))
                        {
                            // The same search as above, with the checks reordered because this
                            // mode swaps the test and saturation quantities between the fields.
                            if (!testTemperature.IsValid(ref exceptionMessage))
                            {
                                message = "Test Temperature resulted in a " + exceptionMessage;
                                calcEngine.UserItem = 3;
                            }
                            else if (!testPressure.IsValid(ref exceptionMessage))
                            {
                                message = "Test Pressure resulted in a " + exceptionMessage;
                                calcEngine.UserItem = 2;
                            }
                            else if (!saturationTemperature.IsValid(ref exceptionMessage))
                            {
                                message = "Saturation Temperature resulted in a " + exceptionMessage;
                                calcEngine.UserItem = 1;
                            }
                            else
                            {
                                message = label1.Text + " resulted in a " + message;
                                calcEngine.UserItem = 0;
                            }

                            calcEngine.SetInvalid("The given " + message);
                        }
                        break;
                    default:
                        // With no engine built, the catch shows only the question mark.
                        throw new Exception("Known Items: Invalid Mode Encountered.");
                }

                results = newHumiCalc.CalculateHumidityItem(calcEngine, m_whatToCalculate, known);
                if (!results.IsValid(ref exceptionMessage))
                {
                    // Turns an invalid result into an exception, so all marking happens in the
                    // catch.
                    throw new Exception(exceptionMessage);
                }
                if (results.IsExtrapolated())
                {
                    WarningCheckMark.Visible = true;
                    toolTip.SetToolTip(WarningCheckMark, "Extrapolation was used for the calculation.");
                }
                // QuestionMark is always hidden at this point, since ClearMarks ran at the start,
                // so the check shows exactly when no extrapolation warning does.
                CheckMark.Visible = !QuestionMark.Visible && !WarningCheckMark.Visible;
                // Hashtable.Add throws on a duplicate key, so a name repeated in the supported
                // list sends the run to the catch.
                foreach (string item in m_supportedKnownItems)
                {
                    m_calculatedValues.Add(item, newHumiCalc.CalculateHumidityValue(calcEngine, item, known, ControLogForm.SystemUnits));
                }

                // Makes sure the target is cached even when it is not offered as a known, since
                // CalculateButton_Click reads it from the table.
                if (!m_supportedKnownItems.Contains(m_whatToCalculate))
                {
                    m_calculatedValues.Add(m_whatToCalculate, newHumiCalc.CalculateHumidityValue(calcEngine, m_whatToCalculate, known, ControLogForm.SystemUnits));
                }
            }
            catch (Exception exp)
            {
                QuestionMark.Visible = true;
                // calcEngine is null when the failure came before or during engine creation, and
                // no field is then marked.
                if (calcEngine != null)
                {
                    switch (calcEngine.UserItem)
                    {
                        case 0:
                            knownNumericEdit1.ForeColor = Color.Red;
                            toolTip.SetToolTip(knownNumericEdit1, exp.Message);
                            break;
                        case 1:
                            knownNumericEdit2.ForeColor = Color.Red;
                            toolTip.SetToolTip(knownNumericEdit2, exp.Message);
                            break;
                        case 2:
                            knownNumericEdit3.ForeColor = Color.Red;
                            toolTip.SetToolTip(knownNumericEdit3, exp.Message);
                            break;
                        case 3:
                            knownNumericEdit4.ForeColor = Color.Red;
                            toolTip.SetToolTip(knownNumericEdit4, exp.Message);
                            break;
                    }
                }

                toolTip.SetToolTip(QuestionMark, exp.Message);
            }
        }

        /// <summary>
        /// Selecting the whole entry on double-click lets a typed value replace it outright.
        /// </summary>
        private void entry_DoubleClick(object sender, EventArgs e)
        {
            (sender as C1TextBox).SelectAll();
        }
    }
}
