/*
 * Binds a name label, a unit label and up to three C1NumericEdit boxes (setpoint, actual,
 * uncertainty) into one read-only display row for a parameter, with custom Format and Parse
 * handlers producing and reading the text. The constructor used decides which boxes exist, and the
 * null-ness of m_setpoint and m_uncertainty then steers Initialize, Format, Highlight and the
 * HasFieldDefined queries. Callers set Label before Actual or Uncertainty, because those setters
 * only show values while Label is non-empty. Setpoint and Actual store the DataItem's dictionary,
 * which Format, Parse and the drop-down entry form share, and values picked in that form are
 * written back when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControLog
{
    public class ParameterItem
    {
        /// <summary>
        /// Digit counts passed to DisplayFormat.FormatValue by Format; rows built with a setpoint
        /// use the SETPOINT count for both boxes, and actual-only rows use the ACTUAL count.
        /// </summary>
        public const int NUMBER_OF_DIGITS_SETPOINT = 5 ; 
        public const int NUMBER_OF_DIGITS_ACTUAL = 5 ; 
        /// <summary>
        /// Passed together with NUMBER_OF_ZEROS_UNCERTAINTY to DisplayFormat.FormatUncertainty by
        /// UncertaintyFormat.
        /// </summary>
        public const int NUMBER_OF_DIGITS_UNCERTAINTY = 4 ; 
        public const int NUMBER_OF_ZEROS_UNCERTAINTY = 3 ; // number of digits to the right of the decimal point

        /// <summary>
        /// Held only inside the add and remove accessors of the forwarded events; the setters and
        /// the format and parse handlers do not take it.
        /// </summary>
        private object m_lock ; // thread lock

        /// <summary>
        /// Null in rows built by the actual-only constructor; the setpoint-dependent members test
        /// this field to pick their behaviour.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit m_setpoint ;
        private C1.Win.C1Input.C1NumericEdit m_actual ;
        private C1.Win.C1Input.C1NumericEdit m_uncertainty ;
        private Label m_unit ;
        /// <summary>
        /// Created by Initialize and attached to the setpoint box, or to the actual box when there
        /// is no setpoint; EntryDropDownClosed reads its DialogResult and Result.
        /// </summary>
        private ParameterEntryDropDownForm m_dropDownForm ;
        /// <summary>
        /// Dictionary of the DataItem last passed to Setpoint or Actual; null until then, in which
        /// case Parse skips phrase lookup and Format receives null.
        /// </summary>
        private GeneratorInterfaceLibrary.DataItemDictionary m_dictionary ;

        /// <summary>
        /// Full-row constructor; all three boxes are given the same label control, so
        /// m_actual.Label later refers to that shared label.
        /// </summary>
        public ParameterItem(Label label, 
                             C1.Win.C1Input.C1NumericEdit setpoint,
                             C1.Win.C1Input.C1NumericEdit actual,
                             C1.Win.C1Input.C1NumericEdit uncertainty,
                             Label unit
                            )
        {
            m_lock = new object() ;

            m_setpoint = setpoint ;
            m_setpoint.DataType = typeof(double) ;
            m_setpoint.Label = label ;
            m_setpoint.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None ;
            // Computed once from the current height, so a 20-pixel-high box gets -23; resizing the
            // box afterwards does not recompute it.
            m_setpoint.GapHeight = -m_setpoint.Size.Height - 3 ;
            m_setpoint.TabStop = false ;
            m_setpoint.ShowContextMenu = false ;
            m_setpoint.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.CaretAtEnd ;
            m_setpoint.VisualStyle = C1.Win.C1Input.VisualStyle.System ;

            m_actual = actual ;
            m_actual.DataType = typeof(double) ;
            m_actual.Label = label ;
            m_actual.TabStop = false ;
            m_actual.ShowContextMenu = false ;
            m_actual.VisualStyle = C1.Win.C1Input.VisualStyle.System ;
            m_actual.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None ;

            m_uncertainty = uncertainty ;
            m_uncertainty.DataType = typeof(double) ;
            m_uncertainty.Label = label ;
            m_uncertainty.TabStop = false ;
            m_uncertainty.ShowContextMenu = false ;
            m_uncertainty.VisualStyle = C1.Win.C1Input.VisualStyle.System ;
            m_uncertainty.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None ;

            m_unit = unit;

            // With UseEvent the display text comes from the Formatting handler and typed text is
            // turned into a value by the Parsing handler.
            m_setpoint.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent ;
            m_setpoint.Formatting += Format;
            m_setpoint.Parsing += Parse;
            // Only the setpoint box gets the drop-down handlers here; the actual box in this row
            // is display-only through Format and Parse.
            m_setpoint.DropDownOpening += EntryDropDownOpening;
            m_setpoint.DropDownClosed += EntryDropDownClosed;

            m_actual.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent ;
            m_actual.Formatting += Format;
            m_actual.Parsing += Parse;

            m_uncertainty.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent ;
            m_uncertainty.Formatting += UncertaintyFormat;
            m_uncertainty.Parsing += UncertaintyParse;

            // Runs last because it uses the boxes assigned above and creates the drop-down form
            // for the setpoint box.
            Initialize();
        }

        /// <summary>
        /// Row without an uncertainty box, so HasUncertaintyFieldDefined reports false; the
        /// Uncertainty setter uses m_uncertainty without a null check.
        /// </summary>
        public ParameterItem(Label label, 
                             C1.Win.C1Input.C1NumericEdit setpoint,
                             C1.Win.C1Input.C1NumericEdit actual,
                             Label unit
                            )
        {
            m_lock = new object() ;

            m_setpoint = setpoint ;
            m_setpoint.DataType = typeof(double) ;
            m_setpoint.Label = label ;
            m_setpoint.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None ;
            m_setpoint.GapHeight = -m_setpoint.Size.Height - 3 ;
            m_setpoint.TabStop = false ;
            m_setpoint.ShowContextMenu = false ;
            m_setpoint.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.CaretAtEnd ;
            m_setpoint.VisualStyle = C1.Win.C1Input.VisualStyle.System ;

            m_actual = actual ;
            m_actual.DataType = typeof(double) ;
            m_actual.Label = label ;
            m_actual.TabStop = false ;
            m_actual.ShowContextMenu = false ;
            m_actual.VisualStyle = C1.Win.C1Input.VisualStyle.System ;
            m_actual.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None ;

            m_uncertainty = null ;

            m_unit = unit ;

            m_setpoint.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent ;
            m_setpoint.Formatting += Format;
            m_setpoint.Parsing += Parse;
            m_setpoint.DropDownOpening += EntryDropDownOpening;
            m_setpoint.DropDownClosed += EntryDropDownClosed;

            m_actual.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent ;
            m_actual.Formatting += Format;
            m_actual.Parsing += Parse;

            Initialize();
        }

        /// <summary>
        /// Actual-only row: the actual box takes the setpoint's role, getting the drop-down
        /// handlers and the negative GapHeight, while the label and unit auto-size to their text.
        /// </summary>
        public ParameterItem(Label label, 
                             C1.Win.C1Input.C1NumericEdit actual,
                             Label unit
                            )
        {
            m_lock = new object() ;

            // Auto size the actual.
            m_setpoint = null ;
            m_actual = actual ;
            m_actual.DataType = typeof(double) ;
            m_actual.Label = label ;
            m_actual.Label.AutoSize = true ;
            m_actual.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None ;
            m_actual.GapHeight = -m_actual.Size.Height - 3 ;
            m_actual.TabStop = false ;
            m_actual.ShowContextMenu = false ;
            m_actual.VisualStyle = C1.Win.C1Input.VisualStyle.System ;
            m_actual.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None ;
            
            m_uncertainty = null ;

            m_unit = unit;
            m_unit.AutoSize = true;
            // Raises the actual box in z-order above sibling controls it overlaps.
            m_actual.BringToFront();

            m_actual.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent ;
            m_actual.Formatting += Format;
            m_actual.Parsing += Parse;
            m_actual.DropDownOpening += EntryDropDownOpening;
            m_actual.DropDownClosed += EntryDropDownClosed;

            Initialize();
         }

        // COntruct using elements defined in a control panel
        public static ParameterItem CreateWithoutSetpoint(SplitterPanel panel, int index, int startingOffset)
        {
            // Setpoint name
            Label label = new Label();
            // Rows are 26 pixels apart in three fixed columns at x 2, 140 and 201; index 3 with
            // startingOffset 10 places the row at y = 88.
            label.Location = new Point(2, startingOffset + index * 26);
            panel.Controls.Add(label);

            // Actual value
            C1.Win.C1Input.C1NumericEdit actual = new C1.Win.C1Input.C1NumericEdit();
            actual.Location = new Point(140, startingOffset + index * 26);
            panel.Controls.Add(actual);

            // Unit
            Label unit = new Label();
            unit.Location = new Point(201, startingOffset + index * 26);
            panel.Controls.Add(unit);

            // Uses the actual-only constructor, so the created item has neither a setpoint nor an
            // uncertainty field.
            return new ParameterItem(label, actual, unit);
        }

        /// <summary>
        /// Resets the row to an empty, disabled state and builds a new ParameterEntryDropDownForm,
        /// replacing m_dropDownForm on every call. Setpoint rows stay visible with a dashed
        /// placeholder label and null values; actual-only rows hide label and box until Label is
        /// set. The unit label is hidden in both cases.
        /// </summary>
        public void Initialize()
        {
            if (m_setpoint != null)
            {
                m_setpoint.Label.Visible = true;
                // Placeholder text that the Label setter later replaces with the parameter name.
                m_setpoint.Label.Text = "--------------------";
                m_setpoint.Label.Enabled = false;
                m_setpoint.Visible = true;
                // Clears the shown value to null without storing any number.
                m_setpoint.ValueIsDbNull = true;
                m_setpoint.Enabled = false;

                // Create entry form for setpoials
                m_setpoint.ReadOnly = true;
                m_setpoint.DropDownForm = (m_dropDownForm = new ParameterEntryDropDownForm());
                m_setpoint.BackColor = Color.White;

                m_actual.Visible = true;
                m_actual.ValueIsDbNull = true;
                m_actual.Enabled = false;
                m_actual.ReadOnly = true;
                m_actual.DropDownForm = null;
                m_actual.BackColor = Color.White;

                if (m_uncertainty != null)
                {
                    m_uncertainty.Visible = true;
                    m_uncertainty.ValueIsDbNull = true;
                    m_uncertainty.Enabled = false;

                    m_uncertainty.ReadOnly = true;
                    m_uncertainty.BackColor = Color.White;
                }
            }
            else
            {
                // Actual-only rows stay hidden until a non-empty Label shows the label and unit
                // and Actual makes the box visible.
                m_actual.Label.Visible = false;
                m_actual.Label.Enabled = true;
                m_actual.Visible = false;
                m_actual.Enabled = false;
                
                m_actual.ReadOnly = true;
                m_actual.DropDownForm = (m_dropDownForm = new ParameterEntryDropDownForm());
                m_actual.BackColor = Color.White;
            }

            m_unit.Visible = false;
            m_unit.Enabled = true;
        }

        /// <summary>
        /// Reads and writes the shared label through m_actual.Label. The Actual and Uncertainty
        /// setters test this property, so assign it first; an empty string hides the label and unit
        /// and resets the actual background.
        /// </summary>
        public string Label
        {
            get 
            { 
                return m_actual.Label.Text;
            }

            set
            {
                if (value != "")
                {
                    m_actual.Label.Text = value;
                    m_actual.Label.Visible = true;
                    m_actual.Label.Enabled = true ;
                    m_unit.Visible = true ;
                }
                else
                {
                    m_actual.Label.Text = "";
                    m_actual.Label.Visible = false;
                    m_actual.Label.Enabled = true ;
                    // Drops any yellow set by Highlight when the row is cleared.
                    m_actual.BackColor = Color.White ;
                    m_unit.Visible = false ;
                }
            }
        }

        /// <summary>
        /// Converts the DataItem through SystemUnits.GetValue and hides the box when the result is
        /// NaN. Only a non-NaN result updates m_dictionary and the drop-down form. Requires a
        /// setpoint box, since m_setpoint is used unchecked.
        /// </summary>
        public GeneratorInterfaceLibrary.DataItem Setpoint
        {
            set 
            { 
                m_setpoint.Value = ControLogForm.SystemUnits.GetValue(value) ;
                // The cast expects GetValue to have returned a boxed double; NaN marks a missing
                // setpoint.
                if (double.IsNaN((double) m_setpoint.Value))
                {
                    m_setpoint.Visible = false;
                    m_setpoint.Enabled = true ;
                }
                else
                {
                    m_setpoint.Visible = true;
                    m_setpoint.Enabled = true ;

                    // Set dictionary
                    m_dictionary = value.Dictionary ;
                    // The form is present in setpoint rows because Initialize attached it; it
                    // receives the same dictionary so its phrases match what Parse accepts.
                    if (m_setpoint.DropDownForm != null)
                        (m_setpoint.DropDownForm as ParameterEntryDropDownForm).Dictionary = m_dictionary ;
                }
            }
        }

        /// <summary>
        /// With an empty Label the box stays visible but is nulled and disabled, and neither the
        /// unit text nor the dictionary is touched.
        /// </summary>
        public GeneratorInterfaceLibrary.DataItem Actual
        {
            set
            {
                if (Label != "")
                {
                    m_actual.Value = ControLogForm.SystemUnits.GetValue(value);
                    m_actual.Visible = true;
                    m_actual.Enabled = true ;
                    // Unit text is refreshed on every assignment alongside the converted value, so
                    // both follow the current system units.
                    m_unit.Text = ControLogForm.SystemUnits.GetUnit(value);

                    // Set dictionary
                    m_dictionary = value.Dictionary ;
                    // In setpoint rows the actual box has no form (Initialize set it to null), so
                    // only actual-only rows reach this assignment.
                    if (m_actual.DropDownForm != null)
                        (m_actual.DropDownForm as ParameterEntryDropDownForm).Dictionary = m_dictionary ;
                }
                else
                {
                    m_actual.ValueIsDbNull = true;
                    m_actual.Visible = true;
                    m_actual.Enabled = false ;
                }
            }
        }

        /// <summary>
        /// A null value hides the box; a non-null value with an empty Label shows an empty,
        /// disabled box. Uses m_uncertainty unchecked, so it needs a row built with an uncertainty
        /// box.
        /// </summary>
        public GeneratorInterfaceLibrary.DataItem Uncertainty
        {
            set
            {
                if (Label != "" && value != null)
                {
                    m_uncertainty.Value = ControLogForm.SystemUnits.GetValue(value);
                    // Cleared explicitly so the box shows the new number even if Initialize or an
                    // earlier call left it null.
                    m_uncertainty.ValueIsDbNull = false;
                    m_uncertainty.Visible = true;
                    m_uncertainty.Enabled = true ;
                }
                else
                {
                    m_uncertainty.ValueIsDbNull = true;
                    m_uncertainty.Visible = (value != null) ;
                    m_uncertainty.Enabled = false ;
                }
            }
        }

        public bool HasSetpointFieldDefined
        {
            get
            {
                return m_setpoint != null ;
            }
        }

        public bool HasUncertaintyFieldDefined
        {
            get
            {
                return m_uncertainty != null ;
            }
        }

        /// <summary>
        /// Yellow when true, white when false, applied to the setpoint box if present and to the
        /// actual box; the uncertainty box keeps its colour.
        /// </summary>
        public bool Highlight
        {
            set
            {
                Color c ;
                if (value == true)
                    c = Color.Yellow ;
                else
                    c = Color.White ;

                if (m_setpoint != null)
                    m_setpoint.BackColor = c;

                m_actual.BackColor = c;  
            }
        }

        /// <summary>
        /// Moves the actual box to x and sets its width, then puts the unit 6 pixels past its right
        /// edge: x 140 and width 60 give a unit X of 206. Y positions are kept.
        /// </summary>
        public void ResizeActualField(int width, int x)
        {
            // Set actual position
            Point p = m_actual.Location;
            p.X = x;
            m_actual.Location = p;

            // Set actual size
            Size size = m_actual.Size;
            size.Width = width ;
            m_actual.Size = size ;

            // Set unit position
            p = m_unit.Location;
            p.X = m_actual.Location.X + m_actual.Size.Width + 6;
            m_unit.Location = p;
        }

        /// <summary>
        /// Handlers attach directly to the setpoint box's Validated event, so the sender they
        /// receive is the C1NumericEdit rather than this item; subscribing needs a setpoint box.
        /// </summary>
        public event EventHandler SetpointValidated
        { 
            add 
            { 
                lock(m_lock)
                {
                    m_setpoint.Validated += value;
                }
            }
            
            remove 
            {
                lock(m_lock)
                {
                    m_setpoint.Validated -= value;
                }
            }
        }

        /// <summary>
        /// Forwards to the actual box's Validated event, so handlers see the C1NumericEdit as
        /// sender.
        /// </summary>
        public event EventHandler ActualValidated
        { 
            add 
            { 
                lock(m_lock)
                {
                    m_actual.Validated += value;
                }
            }
            
            remove 
            {
                lock(m_lock)
                {
                    m_actual.Validated -= value;
                }
            }
        }

        /// <summary>
        /// Forwards Click from the setpoint box; usable only when HasSetpointFieldDefined is true.
        /// </summary>
        public event EventHandler SetpointClick
        {
            add
            {
                lock(m_lock)
                {
                    m_setpoint.Click += value;
                }
            }

            remove
            {
                lock(m_lock)
                {
                    m_setpoint.Click -= value;
                }
            }
        }

        /// <summary>
        /// Forwards Click from the actual box, which every constructor assigns.
        /// </summary>
        public event EventHandler ActualClick
        {
            add
            {
                lock(m_lock)
                {
                    m_actual.Click += value;
                }
            }

            remove
            {
                lock(m_lock)
                {
                    m_actual.Click -= value;
                }
            }
        }

        /// <summary>
        /// Shared by the setpoint and actual boxes. The digit count depends on whether the row has
        /// a setpoint field, not on which box is formatting, so both boxes in a full row use
        /// NUMBER_OF_DIGITS_SETPOINT. Any exception, including a failed double cast, shows "Error"
        /// and marks formatting unsuccessful.
        /// </summary>
        private void Format(object sender, C1.Win.C1Input.FormatEventArgs e)
        {
            try
            {
                // Special case for missing values
                if (double.IsNaN((double)e.Value))
                {
                    // A NaN value is shown as an empty box instead of a formatted number.
                    e.Text = "";
                    return ;
                }

                // Set the number of significant digits to the right of the decimal point
                int digits = m_setpoint == null ? NUMBER_OF_DIGITS_ACTUAL : NUMBER_OF_DIGITS_SETPOINT ;

                // Format the value
                e.Text = DisplayFormat.FormatValue(e.Value, m_dictionary, digits, true, true);
            }
            catch (Exception exception)
            {
                e.ErrorMessage = exception.Message;
                e.Text = "Error";
                e.Succeeded = false ;
            }
        }

        private void Parse(object sender, C1.Win.C1Input.ParseEventArgs e)
        {
            try
            {
                // Collapse double dashes
                string result = e.Text ;
                // Replace works left to right without overlap, so "--5" becomes "-5" but "---5"
                // becomes "--5".
                result = result.Replace("--", "-");

                // Set default value for empty records
                e.Value = double.NaN ;

                // If the string is recognized as a lookup then use the lookup value
                if (m_dictionary != null)
                    e.Value = m_dictionary.HardwarePhraseToMeaning(result) ;

                // If it is not a lookup value... try parsing it as a number
                if (double.IsNaN((double) e.Value))
                    e.Value = Convert.ToDouble(result);
            }
            catch (Exception exception)
            {
                e.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.None;
                e.ErrorInfo.CanLoseFocus = true;
                e.ErrorInfo.ErrorMessage = exception.Message;
                e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
                e.Succeeded = false; 
            }
        }

        /// <summary>
        /// NaN shows as empty text; other values go to FormatUncertainty with 4 digits and 3
        /// decimal places. Errors are handled as in Format.
        /// </summary>
        private void UncertaintyFormat(object sender, C1.Win.C1Input.FormatEventArgs e)
        {
            try
            {
                // Special case for missing values
                if (double.IsNaN((double)e.Value))
                {
                    e.Text = "";
                }
                else
                {
                    e.Text = DisplayFormat.FormatUncertainty(e.Value, NUMBER_OF_DIGITS_UNCERTAINTY, NUMBER_OF_ZEROS_UNCERTAINTY, false) ;
                }
            }
            catch (Exception exception)
            {
                e.ErrorMessage = exception.Message;
                e.Text = "Error";
                e.Succeeded = false;
            }
        }

        /// <summary>
        /// Unlike Parse there is no dictionary lookup and no dash collapsing: "±0.5" becomes " 0.5"
        /// and converts to 0.5. Only a FormatException is turned into an entry error here.
        /// </summary>
        private void UncertaintyParse(object sender, C1.Win.C1Input.ParseEventArgs e)
        {
            try
            { 
                // Parse the value
                string val = e.Text ;
                val = val.Replace("±", " ");
                e.Value = Convert.ToDouble(val); 
            }
            catch (FormatException exception)
            {
                e.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.None;
                e.ErrorInfo.CanLoseFocus = true;
                e.ErrorInfo.ErrorMessage = exception.Message;
                e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
                e.Succeeded = false; 
            }
        }

        /// <summary>
        /// Reached from the setpoint box, or the actual box in actual-only rows; it keeps the box
        /// read-only and underlines its label while the form is open. Failures, such as a sender
        /// that is not a C1NumericEdit, are logged instead of thrown.
        /// </summary>
        private void EntryDropDownOpening(object sender, EventArgs e)
        {
            try
            {
                C1.Win.C1Input.C1NumericEdit setpoint = sender as C1.Win.C1Input.C1NumericEdit ;
                setpoint.ReadOnly = true;
                setpoint.Label.Font = new Font(setpoint.Label.Font, FontStyle.Underline);
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);
            }
        }

        /// <summary>
        /// Reads the form last created by Initialize. On OK its Result becomes the box value and
        /// ValidateText validates it as if entered; the label font returns to regular whether or
        /// not the form was confirmed.
        /// </summary>
        private void EntryDropDownClosed(object sender, C1.Win.C1Input.DropDownClosedEventArgs e)
        {
            try
            {
                C1.Win.C1Input.C1NumericEdit setpoint = sender as C1.Win.C1Input.C1NumericEdit ;
                if (m_dropDownForm.DialogResult == DialogResult.OK)
                {
                    setpoint.Value = m_dropDownForm.Result ;
                    setpoint.ValidateText();
                }
                setpoint.Label.Font = new Font(setpoint.Label.Font, FontStyle.Regular);
            }
            catch (Exception exception)
            {
                ControLogForm.StatusLog.ApplicationError(exception);
            }
        }

    }
}
