// Stand-in replacement for the commercial input controls (C1.Win.C1Input), written from the
// program's callers: only the types and members ControLog uses, built on the standard WinForms
// TextBox, Button and Form. A text box keeps a typed Value in step with its Text; the numeric
// edit converts values to its DataType, formats and parses through the Formatting and Parsing
// events, and shows spin buttons and a drop-down button that opens a DropDownForm under it.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum VisualStyle
    {
        System,
        Custom,
        Office2003,
        Office2007Blue,
        Office2007Silver,
        Office2007Black,
        Office2010Silver,
        Office2010Black
    }

    /// <summary>
    /// Only three of C1Input's format types exist here. The library also offers others, such as a
    /// currency format.
    /// </summary>
    public enum FormatTypeEnum
    {
        DefaultFormat,
        Integer,
        UseEvent
    }

    /// <summary>
    /// What a failed parse does to the text. The value always stays as it was.
    /// </summary>
    public enum ErrorActionEnum
    {
        None,
        ResetValue,
        SetValueOnError,
        MaintainText,
        UpdateText
    }

    public enum InitialSelectionEnum
    {
        SelectAll,
        CaretAtEnd
    }

    [Flags]
    public enum DropDownControlButtonFlags
    {
        None = 0,
        Up = 1,
        Down = 2,
        UpDown = Up | Down,
        DropDown = 4
    }

    public enum DropDownFormAlignmentEnum
    {
        Left,
        Right
    }

    public delegate void FormatEventHandler(object sender, FormatEventArgs e);

    public delegate void ParseEventHandler(object sender, ParseEventArgs e);

    public delegate void DropDownClosedEventHandler(object sender, DropDownClosedEventArgs e);

    public class FormatEventArgs : EventArgs
    {
        public FormatEventArgs(object value, string text)
        {
            Value = value;
            Text = text;
            Succeeded = true;
        }

        public object Value { get; private set; }
        public string Text { get; set; }
        public bool Succeeded { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class ParseEventArgs : EventArgs
    {
        public ParseEventArgs(string text)
        {
            Text = text;
            Succeeded = true;
            ErrorInfo = new ErrorInfo();
        }

        public string Text { get; private set; }
        public object Value { get; set; }
        public bool Succeeded { get; set; }
        public ErrorInfo ErrorInfo { get; private set; }
    }

    public class ErrorInfo
    {
        public ErrorInfo()
        {
            ErrorAction = ErrorActionEnum.ResetValue;
            CanLoseFocus = true;
        }

        public ErrorActionEnum ErrorAction { get; set; }
        public bool CanLoseFocus { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorMessageCaption { get; set; }
    }

    public class DropDownClosedEventArgs : EventArgs
    {
    }

    public class ListItem
    {
    }

    /// <summary>
    /// A range of allowed values; a null bound leaves that side open.
    /// </summary>
    public class ValueInterval
    {
        private object m_min;
        private object m_max;
        private bool m_includeMin;
        private bool m_includeMax;

        public ValueInterval(object minValue, object maxValue, bool includeMin, bool includeMax)
        {
            m_min = minValue;
            m_max = maxValue;
            m_includeMin = includeMin;
            m_includeMax = includeMax;
        }

        internal bool Contains(object value)
        {
            double v = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (m_min != null)
            {
                double min = Convert.ToDouble(m_min, CultureInfo.InvariantCulture);
                if (v < min || (v == min && !m_includeMin))
                {
                    return false;
                }
            }
            if (m_max != null)
            {
                double max = Convert.ToDouble(m_max, CultureInfo.InvariantCulture);
                if (v > max || (v == max && !m_includeMax))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class ValueIntervalCollection : CollectionBase
    {
        public void AddRange(ValueInterval[] intervals)
        {
            foreach (ValueInterval interval in intervals)
            {
                InnerList.Add(interval);
            }
        }

        /// <summary>
        /// With no intervals every value passes; otherwise the value must lie in one of them.
        /// </summary>
        internal bool Allows(object value)
        {
            if (Count == 0)
            {
                return true;
            }
            if (value == null || value is DBNull)
            {
                return false;
            }
            foreach (ValueInterval interval in InnerList)
            {
                if (interval.Contains(value))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class PostValidation
    {
        private ValueIntervalCollection m_intervals = new ValueIntervalCollection();

        public ValueIntervalCollection Intervals
        {
            get { return m_intervals; }
        }
    }

    public class Calculator
    {
        public Color BackColor { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBaseStyle { get; set; }
    }

    /// <summary>
    /// A text box with a Value. With DataType string and no UseEvent format the value is the text
    /// itself; otherwise the value is stored in DataType, shown through formatting, and typed text
    /// becomes the value when it is parsed: on leaving the field, on Enter or on ValidateText.
    /// </summary>
    public class C1TextBox : TextBox, ISupportInitialize
    {
        private static bool s_showingError;

        private object m_value = DBNull.Value;
        private Type m_dataType = typeof(string);
        private FormatTypeEnum m_formatType = FormatTypeEnum.DefaultFormat;
        private string m_nullText = "";
        private bool m_showContextMenu = true;
        private bool m_settingText;
        private bool m_textEdited;
        private PostValidation m_postValidation = new PostValidation();

        public event EventHandler ValueChanged;
        public event FormatEventHandler Formatting;
        public event ParseEventHandler Parsing;

        /// <summary>
        /// Label, BorderColor and both visual style settings are only stored in this stub and
        /// change nothing the box draws. In C1Input, the visual style and border color change the
        /// control's look.
        /// </summary>
        public Label Label { get; set; }
        public Color BorderColor { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBaseStyle { get; set; }
        public int GapHeight { get; set; }
        public InitialSelectionEnum InitialSelection { get; set; }

        /// <summary>
        /// True while a parse error message is on screen, so an open drop-down stays open.
        /// </summary>
        internal static bool ShowingError
        {
            get { return s_showingError; }
        }

        public PostValidation PostValidation
        {
            get { return m_postValidation; }
        }

        public Type DataType
        {
            get { return m_dataType; }
            set { ChangeFormat(value ?? typeof(string), m_formatType); }
        }

        public FormatTypeEnum FormatType
        {
            get { return m_formatType; }
            set { ChangeFormat(m_dataType, value); }
        }

        public string NullText
        {
            get { return m_nullText; }
            set
            {
                m_nullText = value ?? "";
                UpdateText();
            }
        }

        public bool ShowContextMenu
        {
            get { return m_showContextMenu; }
            set
            {
                // An empty menu replaces the text box's own one.
                m_showContextMenu = value;
                ContextMenu = value ? null : new ContextMenu();
            }
        }

        public object Value
        {
            get { return IsPlainText ? Text : m_value; }
            set
            {
                if (IsPlainText)
                {
                    Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                }
                else
                {
                    SetValue(ConvertValue(value));
                }
            }
        }

        public bool ValueIsDbNull
        {
            get { return Value == null || Value is DBNull; }
            set
            {
                if (value)
                {
                    Value = DBNull.Value;
                }
                else if (ValueIsDbNull)
                {
                    Value = 0;
                }
            }
        }

        /// <summary>
        /// Parses any typed text and, when it is accepted, raises Validated as leaving the field
        /// would.
        /// </summary>
        public bool ValidateText()
        {
            if (CommitText() != null)
            {
                return false;
            }
            OnValidated(EventArgs.Empty);
            return true;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            // Formatting handlers are attached after the designer sets the value.
            UpdateText();
        }

        private bool IsPlainText
        {
            get { return m_dataType == typeof(string) && m_formatType != FormatTypeEnum.UseEvent; }
        }

        private void ChangeFormat(Type dataType, FormatTypeEnum formatType)
        {
            object current = Value;
            m_dataType = dataType;
            m_formatType = formatType;
            try
            {
                m_value = ConvertValue(current);
            }
            catch (Exception)
            {
                m_value = DBNull.Value;
            }
            m_textEdited = false;
            UpdateText();
        }

        internal object ConvertValue(object value)
        {
            if (value == null || value is DBNull || (m_dataType != typeof(string) && value is string && ((string)value).Trim().Length == 0))
            {
                return DBNull.Value;
            }
            if (m_dataType.IsInstanceOfType(value))
            {
                return value;
            }
            if (m_formatType == FormatTypeEnum.Integer && value is string)
            {
                value = Convert.ToInt64(value, CultureInfo.CurrentCulture);
            }
            return Convert.ChangeType(value, m_dataType, CultureInfo.CurrentCulture);
        }

        private void SetValue(object value)
        {
            bool changed = !Equals(value, m_value);
            m_value = value;
            m_textEdited = false;
            UpdateText();
            if (changed)
            {
                OnValueChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void UpdateText()
        {
            if (IsPlainText)
            {
                return;
            }
            string text = m_nullText;
            if (!(m_value is DBNull))
            {
                text = m_formatType == FormatTypeEnum.Integer
                    ? Convert.ToInt64(m_value, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture)
                    : Convert.ToString(m_value, CultureInfo.CurrentCulture);
                if (m_formatType == FormatTypeEnum.UseEvent && Formatting != null)
                {
                    FormatEventArgs e = new FormatEventArgs(m_value, text);
                    Formatting(this, e);
                    text = e.Text ?? "";
                }
            }
            m_settingText = true;
            try
            {
                Text = text;
            }
            finally
            {
                m_settingText = false;
            }
        }

        /// <summary>
        /// Turns typed text into the value. Returns null when the text was accepted (or nothing
        /// was typed), otherwise the error, after its message has been shown.
        /// </summary>
        internal ErrorInfo CommitText()
        {
            if (!m_textEdited || IsPlainText)
            {
                return null;
            }
            string text = Text;
            object value = DBNull.Value;
            ErrorInfo error = null;
            if (text.Trim().Length > 0 && text != m_nullText)
            {
                try
                {
                    if (m_formatType == FormatTypeEnum.UseEvent && Parsing != null)
                    {
                        ParseEventArgs e = new ParseEventArgs(text);
                        Parsing(this, e);
                        if (e.Succeeded)
                        {
                            value = ConvertValue(e.Value);
                        }
                        else
                        {
                            error = e.ErrorInfo;
                        }
                    }
                    else
                    {
                        value = ConvertValue(text.Trim());
                    }
                }
                catch (Exception exception)
                {
                    error = new ErrorInfo();
                    error.ErrorMessage = exception.Message;
                }
            }
            if (error == null && !m_postValidation.Intervals.Allows(value))
            {
                error = new ErrorInfo();
                error.ErrorMessage = "The value is out of the allowed range.";
            }
            if (error != null)
            {
                ShowError(error);
                return error;
            }
            SetValue(value);
            return null;
        }

        private void ShowError(ErrorInfo error)
        {
            if (!String.IsNullOrEmpty(error.ErrorMessage))
            {
                s_showingError = true;
                try
                {
                    MessageBox.Show(this, error.ErrorMessage, error.ErrorMessageCaption ?? "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    s_showingError = false;
                }
            }
            // The value is kept; these actions also put its text back.
            if (error.ErrorAction == ErrorActionEnum.ResetValue || error.ErrorAction == ErrorActionEnum.SetValueOnError)
            {
                m_textEdited = false;
                UpdateText();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!m_settingText)
            {
                if (IsPlainText)
                {
                    OnValueChanged(EventArgs.Empty);
                }
                else
                {
                    m_textEdited = true;
                }
            }
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (InitialSelection == InitialSelectionEnum.CaretAtEnd)
            {
                Select(TextLength, 0);
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            ErrorInfo error = CommitText();
            if (error != null && !error.CanLoseFocus)
            {
                e.Cancel = true;
            }
            base.OnValidating(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter takes the typed text before the form's accept button sees the key.
            if (keyData == Keys.Enter && CommitText() != null)
            {
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }

    /// <summary>
    /// A text box with spin buttons and a drop-down button at its right edge, as VisibleButtons
    /// asks. The drop-down button opens the DropDownForm under the box.
    /// </summary>
    public class C1DropDownControl : C1TextBox
    {
        private DropDownForm m_dropDownForm;
        private DropDownControlButtonFlags m_visibleButtons;
        private EditButton m_upButton;
        private EditButton m_downButton;
        private EditButton m_dropDownButton;

        public event EventHandler DropDownOpening;
        public event DropDownClosedEventHandler DropDownClosed;

        public C1DropDownControl()
        {
            m_upButton = AddButton(ScrollButton.Up, delegate { Spin(1); });
            m_downButton = AddButton(ScrollButton.Down, delegate { Spin(-1); });
            m_dropDownButton = AddButton(ScrollButton.Down, delegate { ToggleDropDown(); });
            LayoutButtons();
        }

        /// <summary>
        /// ImagePadding is only stored here, because this stub shows no image in the box.
        /// </summary>
        public Padding ImagePadding { get; set; }

        public DropDownControlButtonFlags VisibleButtons
        {
            get { return m_visibleButtons; }
            set
            {
                m_visibleButtons = value;
                LayoutButtons();
            }
        }

        public DropDownForm DropDownForm
        {
            get { return m_dropDownForm; }
            set
            {
                if (m_dropDownForm != null && m_dropDownForm.OwnerControl == this)
                {
                    m_dropDownForm.CloseDropDown();
                }
                m_dropDownForm = value;
                if (value != null)
                {
                    value.OwnerControl = this;
                }
            }
        }

        public void OpenDropDown()
        {
            if (m_dropDownForm == null || m_dropDownForm.Visible)
            {
                return;
            }
            CommitText();
            if (DropDownOpening != null)
            {
                DropDownOpening(this, EventArgs.Empty);
            }
            m_dropDownForm.ShowDropDown(this);
        }

        internal void OnDropDownClosed()
        {
            if (DropDownClosed != null)
            {
                DropDownClosed(this, new DropDownClosedEventArgs());
            }
        }

        private void ToggleDropDown()
        {
            if (m_dropDownForm == null)
            {
                return;
            }
            if (m_dropDownForm.Visible)
            {
                m_dropDownForm.CloseDropDown();
            }
            else if (!m_dropDownForm.JustClosed)
            {
                // A click on this button that has just closed the drop-down does not reopen it.
                OpenDropDown();
            }
        }

        private void Spin(int step)
        {
            if (ReadOnly || CommitText() != null)
            {
                return;
            }
            object next;
            try
            {
                next = ConvertValue((ValueIsDbNull ? 0.0 : Convert.ToDouble(Value, CultureInfo.InvariantCulture)) + step);
            }
            catch (OverflowException)
            {
                return;
            }
            if (PostValidation.Intervals.Allows(next))
            {
                Value = next;
            }
        }

        private EditButton AddButton(ScrollButton arrow, EventHandler click)
        {
            EditButton button = new EditButton(arrow);
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void LayoutButtons()
        {
            Rectangle area = ClientRectangle;
            int width = SystemInformation.VerticalScrollBarWidth;
            int right = area.Right;
            bool up = (m_visibleButtons & DropDownControlButtonFlags.Up) != 0;
            bool down = (m_visibleButtons & DropDownControlButtonFlags.Down) != 0;

            m_dropDownButton.Visible = (m_visibleButtons & DropDownControlButtonFlags.DropDown) != 0;
            if (m_dropDownButton.Visible)
            {
                right -= width;
                m_dropDownButton.Bounds = new Rectangle(right, 0, width, area.Height);
            }
            if (up || down)
            {
                right -= width;
            }
            int upHeight = down ? area.Height / 2 : area.Height;
            m_upButton.Visible = up;
            m_upButton.Bounds = new Rectangle(right, 0, width, upHeight);
            m_downButton.Visible = down;
            m_downButton.Bounds = up ? new Rectangle(right, upHeight, width, area.Height - upHeight) : new Rectangle(right, 0, width, area.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutButtons();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && (m_visibleButtons & DropDownControlButtonFlags.UpDown) != 0)
            {
                Spin(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
        }

        /// <summary>
        /// An arrow button that never takes the focus from the text.
        /// </summary>
        private class EditButton : Control
        {
            private ScrollButton m_arrow;
            private bool m_pressed;

            public EditButton(ScrollButton arrow)
            {
                m_arrow = arrow;
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                Cursor = Cursors.Default;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                ButtonState state = !Enabled ? ButtonState.Inactive : m_pressed ? ButtonState.Pushed : ButtonState.Normal;
                ControlPaint.DrawScrollButton(e.Graphics, ClientRectangle, m_arrow, state);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                m_pressed = true;
                Invalidate();
                base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                m_pressed = false;
                Invalidate();
                base.OnMouseUp(e);
            }
        }
    }

    public class C1NumericEdit : C1DropDownControl
    {
        /// <summary>
        /// The Calculator only holds these values in this stub, and no calculator is ever shown.
        /// The library's C1NumericEdit opens a calculator from its drop-down button.
        /// </summary>
        private Calculator m_calculator = new Calculator();

        public C1NumericEdit()
        {
            DataType = typeof(double);
        }

        public Calculator Calculator
        {
            get { return m_calculator; }
        }
    }

    public class C1Button : Button, ISupportInitialize
    {
        /// <summary>
        /// Both visual style settings are stored and ignored here, so the button keeps the standard
        /// WinForms look. C1Button in C1Input draws itself in the chosen style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBaseStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// A borderless top-level form shown under its owner control. It closes through
    /// CloseDropDown, or when another window is activated.
    /// </summary>
    public class DropDownForm : Form
    {
        private int m_closedTick;

        public event EventHandler Open;

        public DropDownForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        public C1DropDownControl OwnerControl { get; internal set; }
        public Control FocusControl { get; set; }
        public DropDownFormAlignmentEnum DropDownAlign { get; set; }
        public BorderStyle BorderStyle { get; set; }

        internal bool JustClosed
        {
            get { return unchecked(Environment.TickCount - m_closedTick) < 300; }
        }

        internal void ShowDropDown(C1DropDownControl owner)
        {
            OwnerControl = owner;
            DialogResult = DialogResult.None;
            if (Open != null)
            {
                Open(this, EventArgs.Empty);
            }

            Rectangle box = owner.Parent != null ? owner.Parent.RectangleToScreen(owner.Bounds) : owner.RectangleToScreen(owner.ClientRectangle);
            Rectangle screen = Screen.FromControl(owner).WorkingArea;
            int x = DropDownAlign == DropDownFormAlignmentEnum.Right ? box.Right - Width : box.Left;
            int y = box.Bottom + owner.GapHeight;
            if (y + Height > screen.Bottom)
            {
                y = box.Top - Height;
            }
            Location = new Point(Math.Max(screen.Left, Math.Min(x, screen.Right - Width)), Math.Max(screen.Top, y));

            Owner = owner.FindForm();
            Show();
            Activate();
            if (FocusControl != null)
            {
                if (FocusControl.CanSelect)
                {
                    FocusControl.Select();
                }
                else
                {
                    SelectNextControl(FocusControl, true, true, true, false);
                }
            }
        }

        public void CloseDropDown()
        {
            if (!Visible)
            {
                return;
            }
            // The owner stays set: under Mono, clearing it moves the window under a hidden parent
            // window, and the drop-down never shows again.
            Hide();
            m_closedTick = Environment.TickCount;
            C1DropDownControl owner = OwnerControl;
            if (owner != null)
            {
                if (owner.CanFocus)
                {
                    owner.Focus();
                }
                owner.OnDropDownClosed();
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (Visible && IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(CloseIfInactive));
            }
        }

        private void CloseIfInactive()
        {
            if (!Visible || C1TextBox.ShowingError)
            {
                return;
            }
            // A drop-down opened from this one keeps it open.
            for (Form form = Form.ActiveForm; form != null; form = form.Owner)
            {
                if (form == this)
                {
                    return;
                }
            }
            CloseDropDown();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                CloseDropDown();
            }
            base.OnFormClosing(e);
        }
    }
}
