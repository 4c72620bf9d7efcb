using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    ///<summary>
    ///Number entry form that supports Valid States, which can be used to specify strings
    ///that represent numeric values. The user may enter valid states as doubles or strings
    ///and get a valid double as a result.
    ///</summary>
    public partial class ParameterEntryDropDownForm : C1.Win.C1Input.DropDownForm
    {
        public const int NUMBER_OF_DIGITS = 6;
        private DataItemDictionary m_dictionary;

        // Final result
        private double m_result;

        public ParameterEntryDropDownForm()
        {
            InitializeComponent();
            // Default calculator drop-down. OpenDropDown may replace it or hide its button.
            EntryNumericEdit.DropDownForm = new MiniHumiCalcForm();
        }

        public DataItemDictionary Dictionary
        {
            set { m_dictionary = value; }

        }
        public double Result
        {
            get { return m_result; }
            // Only the edit box is set here. The getter returns m_result, which changes only when
            // the form opens or OK is accepted.
            set { EntryNumericEdit.Value = value; }
        }

        /// <summary>
        /// Called when the MHC tab is closed.
        /// </summary>
        public void CloseMiniHumiCalcTab()
        {
            EntryNumericEdit.Focus();
            EntryNumericEdit.SelectAll();
        }

        public void OpenDropDown(string label, DropDownForm dropForm)
        {
            if (dropForm != null)
            {
                EntryNumericEdit.DropDownForm = dropForm;

                // show the calculator
                EntryNumericEdit.VisibleButtons = DropDownControlButtonFlags.DropDown;
            }
            else
            {
                EntryNumericEdit.VisibleButtons = DropDownControlButtonFlags.None;
            }
            // Opening goes through the owner control, which raises Open and loads the owner's
            // current value.
            OwnerControl.OpenDropDown();
        }

        /// <summary>
        /// Requires OwnerControl to be a C1TextBox whose Value is a double, because it is cast
        /// directly to read the starting value.
        /// </summary>
        private void EntryDropDownForm_Open(object sender, EventArgs e)
        {
            // Take the most recent value in the owner control
            m_result = (double)((C1TextBox)OwnerControl).Value;

            EntryNumericEdit.Value = m_result;
            // A NaN value is shown as an empty box rather than as the text "NaN".
            EntryNumericEdit.ValueIsDbNull = Double.IsNaN(m_result);
        }

        private void AcceptEntryButton_Click(object sender, EventArgs e)
        {
            string text = EntryNumericEdit.Text;

            // convert valid state m_text to double, if possible, leave m_result value
            // unchanged if m_text isn't an double state or a valid number.
            if (m_dictionary != null)
            {
                // When a dictionary is set and the typed phrase has a meaning, that meaning replaces
                // the text, so that meaning is what gets parsed.
                double meaning = m_dictionary.HardwarePhraseToMeaning(EntryNumericEdit.Text);
                if (!Double.IsNaN(meaning))
                {
                    text = meaning.ToString();
                }
            }
            // The form closes only when the text parses. Otherwise it stays open for correction.
            if (Double.TryParse(text, out m_result))
            {
                DialogResult = DialogResult.OK;
                CloseDropDown();
            }
        }

        private void CancelEntryButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            CloseDropDown();
        }

        private void EntryNumericEdit_MouseEnter(object sender, EventArgs e)
        {
            EntryNumericEdit.Focus();
            EntryNumericEdit.SelectAll();
        }

        #region Event handlers for Mini-Humi-Calc
        /// <summary>
        /// Determine the format of the value that is shown to the user.
        /// The DisplayFormat class will take care of this.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Contains the value that is to be displayed</param>
        private void Format(object sender, FormatEventArgs e)
        {
            e.Text = DisplayFormat.FormatValue(e.Value, m_dictionary, NUMBER_OF_DIGITS, false, false);
        }

        /// <summary>
        /// This event handler is registered with the entry numeric edit. 
        /// It handles conversion of the user's entry to a valid double value.
        /// Possible translation from valid state to double.
        /// </summary>
        private void Parse(object sender, ParseEventArgs e)
        {
            try
            {
                string valueString = e.Text;

                // Collapses a doubled minus sign, so "--5" is read as -5 instead of failing.
                valueString = valueString.Replace("--", "-");

                e.Value = Double.NaN;
                if (m_dictionary != null)
                {
                    e.Value = m_dictionary.HardwarePhraseToMeaning(valueString);
                }
                // A NaN from the dictionary is treated as no matching state, so the text is parsed
                // as a plain number. Non-numeric text then throws the FormatException handled
                // below.
                if (Double.IsNaN((double)e.Value))
                {
                    e.Value = Convert.ToDouble(valueString);
                }
            }
            catch (FormatException exception)
            {
                e.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
                e.ErrorInfo.CanLoseFocus = true;
                e.ErrorInfo.ErrorMessage = exception.Message;
                e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
                e.Succeeded = false;
            }
        }
        #endregion Event handlers for Mini-Humi-Calc

        private void entry_DoubleClick(object sender, EventArgs e)
        {
            (sender as C1TextBox).SelectAll();
        }
    }
}
