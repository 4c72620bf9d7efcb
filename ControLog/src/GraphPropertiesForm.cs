/*
 * Runs a tabbed dialog that edits a graph's settings: which device data items become lines, each
 * line's color, symbol, smoothing and data labels, the X time range and Y limits, and the tab
 * name, header and legend. The constructor picks the tabs and fills the device list from
 * ControLogForm.DataTabs. SetProperties then loads saved settings, and the Properties getter reads
 * the controls back into a new GraphProperties. m_lines is the shared model, and its entries are
 * matched to list box text through FullName. A timer polls selections to enable buttons, and
 * m_updatingAxis keeps the linked axis fields from re-entering each other's ValueChanged handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1Chart;
using C1.Win.C1Ribbon;

namespace ControLog
{
    public partial class GraphPropertiesForm : WizardForm
    {
        /// <summary>
        /// Chooses which tabs the dialog opens with and the window title; the constructor's switch
        /// treats any other value like Wizard.
        /// </summary>
        public enum Page
        {
            /// <summary>
            /// Shows only the Axis tab.
            /// </summary>
            Axis,
            /// <summary>
            /// Shows the Axis and Appearance tabs ahead and Data behind, and allows finishing from
            /// any page.
            /// </summary>
            Properties,
            /// <summary>
            /// Shows Appearance then Data, and finishing is not allowed early.
            /// </summary>
            Wizard,
        }

        /// <summary>
        /// The lines being edited; each entry corresponds to one entry in listBoxGraphItems and
        /// listBoxLines with the same FullName text.
        /// </summary>
        private List<GraphLine> m_lines;
        /// <summary>
        /// Maps a device name to the first non-recorded DataTab found with that name, so each
        /// device appears once in listBoxDevices.
        /// </summary>
        private Hashtable       m_devices;
        private ColorWheel      m_colorWheel;
        /// <summary>
        /// The color wheel position at construction, restored on cancel so colors handed out during
        /// editing are given back.
        /// </summary>
        private Color           m_startingColor;
        /// <summary>
        /// The line whose properties the Appearance tab shows; null when nothing is selected or the
        /// line list is empty, which makes the timer disable the line controls.
        /// </summary>
        private GraphLine       m_selectedLine;
        /// <summary>
        /// Set while code writes axis fields, so each ValueChanged handler ignores changes it or
        /// SetProperties caused itself, instead of clamping or recalculating again.
        /// </summary>
        private bool            m_updatingAxis;
        private ToolTip         toolTip;

        public GraphPropertiesForm(Page page, ColorWheel colorWheel)
        {
            // Designer items in the lists are replaced below with live data, so the lists are
            // cleared first.
            InitializeComponent();

            // Disabled date pickers and numeric fields raise no clicks of their own, so clicks
            // over them are caught on the enclosing group box to switch Auto off.
            groupBoxX.Click += new EventHandler(XAxisGroup_Click);
            groupBoxY.Click += new EventHandler(YAxisGroup_Click);

            toolTip = new ToolTip();
            toolTip.SetToolTip( groupBoxDevices,     "Left Click to select an item and Right Click to inverse any selection.");
            toolTip.SetToolTip( groupBoxDeviceItems, "Left Click to select an item and Right Click to inverse any selection.");
            toolTip.SetToolTip( buttonAdd,           "Add the selected Device Items to the list of Lines to Graph.");
            toolTip.SetToolTip( buttonRemove,        "Remove the selected items from the list of Lines to Graph.");
            toolTip.SetToolTip( buttonClearAll,      "Clear all items from the list of Lines to Graph.");

            m_colorWheel    = colorWheel;
            m_startingColor = m_colorWheel.CurrentColor;
            m_lines         = new List<GraphLine>();
            m_devices       = new Hashtable();

            listBoxDevices    .Items.Clear();
            listBoxDeviceItems.Items.Clear();
            listBoxGraphItems .Items.Clear();
            listBoxLines      .Items.Clear();

            colorComboBox.Items.Clear();
            // Color names come from the wheel so that GetColorByName and FindStringExact can match
            // them back to colors.
            foreach (Color color in m_colorWheel.Colors)
            {
                colorComboBox.Items.Add(color.Name);
            }

            symbolComboBox.Items.Clear();
            foreach (SymbolShapeEnum symbolShape in Enum.GetValues( typeof( SymbolShapeEnum )))
            {
                symbolComboBox.Items.Add(symbolShape.ToString());
            }

            headerTextBox.Text      = "";

            // Axis fields start disabled because these set the Auto boxes, whose CheckedChanged
            // handlers disable the matching fields.
            XautoMaxCheckBox.Checked = true;
            XautoMinCheckBox.Checked = true;
            YautoCheckBox   .Checked = true;

            switch (page)
            {
                case Page.Axis:
                    AddForwardPage (tabPageAxis);

                    Text = "Graph Axis";
                    break;

                case Page.Properties:
                    AddForwardPage (tabPageAxis);
                    AddForwardPage (tabPageAppearance);
                    AddBackwardPage(tabPageData);
                    AllowFinishAnytime = true;

                    Text = "Graph Properties";
                    break;

                case Page.Wizard:
                default:
                    AddForwardPage (tabPageAppearance);
                    AddForwardPage (tabPageData);
                    AllowFinishAnytime = false;

                    Text = "New Graph Wizard";
                    break;
            }

            // Runs after the pages are registered, so the docking tab is set up with the page
            // order chosen above.
            SetDockingTab(propertiesDockingTab);

            bool first = false;

            foreach (DataTab tab in ControLogForm.DataTabs)
		    {
                // Recorded-data tabs are not offered as devices.
                if (tab.IsRecordedDataPointsTab == false)
                {
                    if (m_devices.ContainsKey(tab.DeviceName) == false)
                    {
                        listBoxDevices.Items.Add(tab.DeviceName);
                        m_devices[tab.DeviceName] = tab;

                        if (first == false)
                        {
                            // Selecting the first device raises
                            // listBoxDevices_SelectedIndexChanged, which fills the device item
                            // list for it. The list is sorted, so FindString is used instead of an
                            // index.
                            listBoxDevices.SelectedIndex = listBoxDevices.FindString(tab.DeviceName);
                            first = true;
                        }
                    }
                }
		    }
        }
        
        /// <summary>
        /// Loads saved settings into the dialog; it adds to the lists, so it is meant to run once
        /// on a freshly built form.
        /// </summary>
        public void SetProperties(GraphProperties settings)
        {
            m_lines = new List<GraphLine>();

            foreach (GraphLine line in settings.Lines)
            {
                m_lines.Add(line);

                // Moves the wheel to each valid line color in turn, ending on the last valid one,
                // so colors handed out next follow the saved lines.
                if (m_colorWheel.ColorIsValid(line.Color))
                {
                    m_colorWheel.CurrentColor = line.Color;
                }
            }

            foreach (GraphLine line in m_lines)
            {
                listBoxGraphItems.Items.Add(FullName(line));
                listBoxLines     .Items.Add(FullName(line));
            }


            // Setting these values raises ValueChanged; the guard stops a max loaded before its
            // min from being clamped to the old min, so saved values arrive unchanged. The center
            // and ± fields are derived directly instead.
            m_updatingAxis = true;
            XupperTimePicker.Value = settings.MaxX;
            XlowerTimePicker.Value = settings.MinX;
            XautoMaxCheckBox.Checked = settings.AutoMaxX;
            XautoMinCheckBox.Checked = settings.AutoMinX;

            YupperNumericEdit.Value = settings.MaxY;
            YlowerNumericEdit.Value = settings.MinY;
            YautoCheckBox.Checked   = settings.AutoY;
            CalculateCenterAxis();
            CalculatePlusMinusOffset();
            m_updatingAxis = false;


            tabNameTextBox.Text       = settings.TabName;
            headerTextBox .Text       = settings.Header;

            // A saved non-empty header turns the header on; an empty one leaves the box checked
            // off and disabled.
            showHeaderCheckBox.Checked = headerTextBox.Enabled = headerTextBox.Text != "";

            showLegendCheckBox.Checked = settings.ShowLegend;

            // Selects the first line and, if no tab name was loaded, derives one.
            UpdateApperanceTab();
        }

        /// <summary>
        /// Builds a fresh GraphProperties from the current controls on each read.
        /// </summary>
        public GraphProperties Properties
        {
            get
            {
                GraphProperties properties = new GraphProperties();

                // A new list is handed out, so later edits to m_lines do not change the returned
                // list.
                properties.Lines    = new List<GraphLine>(m_lines);
                properties.MaxX     = XupperTimePicker.Value;
                properties.MinX     = XlowerTimePicker.Value;
                properties.AutoMinX = XautoMinCheckBox.Checked;
                properties.AutoMaxX = XautoMaxCheckBox.Checked;
                properties.MaxY     = (double)YupperNumericEdit.Value;
                properties.MinY     = (double)YlowerNumericEdit.Value;
                properties.AutoY    = YautoCheckBox.Checked;
                properties.TabName  = tabNameTextBox.Text;
                // A header typed while Show Header is off is dropped.
                properties.Header   = headerTextBox.Enabled ? headerTextBox.Text : "";
                properties.ShowLegend  = showLegendCheckBox.Checked;

                return properties;
            }
        }

        public override void OkButtonPressed()
        {
            DialogResult = DialogResult.OK;
        }

        public override void CancelButtonPressed()
        {
            // Drops the edited lines and gives back colors taken from the wheel since the form was
            // built.
            m_lines.Clear();
            m_colorWheel.CurrentColor = m_startingColor;
        }

        /// <summary>
        /// Polls the current tab on each timer tick to keep button and line-control states in line
        /// with the selections.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            if (propertiesDockingTab.SelectedTab == tabPageData)
            {
                // Selecting device items clears any graph item selection, so only one of Add and
                // Remove applies at a time.
                if (listBoxDeviceItems.SelectedItems.Count > 0)
                {
                    buttonAdd.Enabled = true;
                    listBoxGraphItems.SelectedIndex = -1;
                }
                else
                {
                    buttonAdd.Enabled = false;
                }

                if (listBoxGraphItems.SelectedItems.Count > 0)
                {
                    buttonRemove.Enabled   = true;
                    buttonClearAll.Enabled = true;
                    listBoxDeviceItems.SelectedIndex = -1;
                }
                else
                {
                    buttonRemove.Enabled   = false;
                }

                // This assignment decides Clear All's state on every tick, whatever the branch
                // above set.
                buttonClearAll.Enabled = listBoxGraphItems.Items.Count > 0;
            }
            else if (propertiesDockingTab.SelectedTab == tabPageAppearance)
            {
                if (m_selectedLine == null)
                {
                    smoothedCheckBox  .Enabled = false;
                    showDataLabelCheckBox.Enabled = false;
                    colorComboBox     .Enabled = false;
                    symbolComboBox    .Enabled = false;
                }
                else
                {
                    // Hi-low plots only allow a color choice; smoothing, data labels and symbols
                    // are disabled for them.
                    smoothedCheckBox  .Enabled = (m_selectedLine.IsHiLowPlot() == false);
                    showDataLabelCheckBox.Enabled = (m_selectedLine.IsHiLowPlot() == false);
                    colorComboBox     .Enabled = true;
                    symbolComboBox    .Enabled = (m_selectedLine.IsHiLowPlot() == false);
                }
            }
        }

        private void GraphProperties_Shown(object sender, EventArgs e)
        {
            buttonAdd   .Enabled = false;
            buttonRemove.Enabled = false;
            buttonClearAll.Enabled = false;

            // The polling starts only once the form is shown, and FormClosing stops it.
            updateTimer.Enabled = true;
        }

        private void GraphPropertiesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            updateTimer.Enabled = false;
        }

        private void propertiesDockingTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (propertiesDockingTab.SelectedTab ==    tabPageAppearance)
            {
                 // Line selection and the derived tab name are refreshed each time the Appearance
                 // tab is opened, so lines added on the Data tab show up.
                 UpdateApperanceTab();
            }
        }

        private void UpdateApperanceTab()
        {
            if (listBoxLines.Items.Count > 0)
            {
                // Raises listBoxLines_SelectedValueChanged, which loads the first line into the
                // line controls.
                listBoxLines.SelectedIndex = 0;
                
                // A tab name the user typed or loaded is never overwritten.
                if (tabNameTextBox.Text == "")
                {
                    if (m_lines.Count == 1)
                    {
                        tabNameTextBox.Text = m_lines[0].Name;
                    }
                    else if (m_lines.Count > 1)
                    {
                        // With several lines, the tab name becomes the words common to every line
                        // name, in the order of the first line. For example, "SVP@Td" and "SVP@Ts"
                        // split into {SVP, Td} and {SVP, Ts}, which gives "SVP". With no common
                        // word the name stays empty.
                        List<string[]> nameParts = new List<string[]>(); ;

                        foreach (GraphLine line in m_lines)
                        {
                            // '@' counts as a word break, so names joined by it can share words.
                            string name = line.Name.Replace('@', ' ');
                            nameParts.Add(name.Split(' '));
                        }

                        // A word repeated in the first name and found in all the others is
                        // appended once per repetition.
                        foreach (string part in nameParts[0])
                        {
                            bool allHavePart = true;
                            foreach (string[] otherParts in nameParts)
                            {
                                bool foundPart = false;
                                foreach (string otherPart in otherParts)
                                {
                                    if (otherPart == part)
                                    {
                                        foundPart = true;
                                        break;
                                    }
                                }
                                if (foundPart == false)
                                {
                                    allHavePart = false;
                                    break;
                                }
                            }

                            if (allHavePart)
                                tabNameTextBox.Text += part + " ";
                        }

                        tabNameTextBox.Text = tabNameTextBox.Text.TrimEnd();

                        // Several lines are told apart by the legend, so it is turned on when a
                        // name is derived.
                        showLegendCheckBox.Checked = true;
                    }
                }
            }
            else
            {
                // With no lines left, the line controls have nothing to act on.
                m_selectedLine = null;
            }
        }

        private void listBoxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item list is rebuilt from the selected device's DataTab each time the device
            // changes, so item selections are lost.
            listBoxDeviceItems.Items.Clear();

            if (listBoxDevices.SelectedItem != null)
            {
                string selectedDevice = listBoxDevices.SelectedItem.ToString();

                DataTab tab = m_devices[selectedDevice] as DataTab;

                foreach (string item in tab.DataItemNames)
                {
                    listBoxDeviceItems.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Also runs on a double click in the device item list. It adds each selected item of the
        /// current device as a line, skipping items whose "name (device)" text is already listed.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            DataTab tab = m_devices[listBoxDevices.SelectedItem.ToString()] as DataTab;

            foreach(string item in listBoxDeviceItems.SelectedItems)
            {
                // The same item from two devices gives two distinct entries, for example "%RH
                // (Device 1)" and "%RH (Device 2)".
                string line = FullName(item, listBoxDevices.SelectedItem.ToString());

                if (listBoxGraphItems.Items.Contains(line) == false)
                {
                    listBoxGraphItems.Items.Add(line);
                    listBoxLines     .Items.Add(line);
                    m_lines.Add(new GraphLine(tab, item));
                }
            }

            // Clearing the selection lets the timer disable Add until something new is picked.
            listBoxDeviceItems.SelectedIndex = -1;
        }

        /// <summary>
        /// Also runs on a double click in the graph items list.
        /// </summary>
        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            List<string> itemsToRemove = new List<string>();

            // make a list of items to remove
            // because we can't remove them as we're iterating the list.
            foreach (string item in listBoxGraphItems.SelectedItems)
            {
                itemsToRemove.Add(item);
            }

            // For each removed text, only the first line with that full name is taken out of
            // m_lines.
            GraphLine removeMe;

            foreach (string item in itemsToRemove)
            {
                listBoxGraphItems.Items.Remove(item);
                listBoxLines     .Items.Remove(item);

                removeMe = null;

                foreach (GraphLine line in m_lines)
                {
                    if (FullName(line) == item)
                    {
                        removeMe = line;
                        break;
                    }
                }

                if (removeMe != null)
                {
                    m_lines.Remove(removeMe);
                }
            }
        }

        /// <summary>
        /// Clears the model and both lists that show it, so they stay in step.
        /// </summary>
        private void ButtonClearAll_Click(object sender, EventArgs e)
        {
            listBoxGraphItems.Items.Clear();
            listBoxLines     .Items.Clear();
            m_lines          .Clear();
        }

        private void listBoxGraphItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // when a graph item is selected unselect any device selections
            // to make it obvious to the user what button will operate
            listBoxDeviceItems.SelectedItems.Clear();
        }

        /// <summary>
        /// A right click inverts the selection of the list box that was clicked. For example, with
        /// A, B and C listed and A selected, B and C end up selected.
        /// </summary>
        private void listBox_MouseUp(object sender, MouseEventArgs e)
        {
            ListBox listBox = (sender as ListBox);

            if (e.Button.Equals(MouseButtons.Right))
            {
                List<string> itemsToRemove = new List<string>();
                foreach (string item in listBox.SelectedItems)
                {
                    itemsToRemove.Add(item);
                }

                List<string> itemsToSelect = new List<string>();
                foreach (string item in listBox.Items)
                {
                    if (itemsToRemove.Contains(item) == false)
                    {
                        itemsToSelect.Add(item);
                    }
                }

                listBox.SelectedItems.Clear();
                foreach (string item in itemsToSelect)
                {
                    listBox.SelectedItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Checking Auto disables all four Y fields and the ± label; unchecking enables them.
        /// </summary>
        private void YautoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            YupperNumericEdit   .Enabled = (YautoCheckBox.Checked == false);
            YcenterNumericEdit  .Enabled = (YautoCheckBox.Checked == false);
            PlusMinuslabel      .Enabled = (YautoCheckBox.Checked == false);
            YplusMinusNumericEdit.Enabled = (YautoCheckBox.Checked == false);
            YlowerNumericEdit   .Enabled = (YautoCheckBox.Checked == false);
        }

        private void XautoMinCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            XlowerTimePicker.Enabled = (XautoMinCheckBox.Checked == false);
        }

        private void XautoMaxCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            XupperTimePicker.Enabled = (XautoMaxCheckBox.Checked == false);
        }

        /// <summary>
        /// Clicking over any Y field while Auto is on turns Auto off, which enables the fields for
        /// editing.
        /// </summary>
        private void YAxisGroup_Click(object sender, EventArgs e)
        {
            if (YautoCheckBox.Checked)
            {
                if (CursorIsWithinControl(YcenterNumericEdit, groupBoxY)  ||
                    CursorIsWithinControl(YplusMinusNumericEdit, groupBoxY) ||
                    CursorIsWithinControl(YupperNumericEdit, groupBoxY) ||
                    CursorIsWithinControl(YlowerNumericEdit, groupBoxY))
                {
                    YautoCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// The two X limits have separate Auto boxes, so each picker is checked on its own.
        /// </summary>
        private void XAxisGroup_Click(object sender, EventArgs e)
        {
            if (XautoMinCheckBox.Checked &&
                CursorIsWithinControl(XlowerTimePicker, groupBoxX))
            {
                XautoMinCheckBox.Checked = false;
            }

            if (XautoMaxCheckBox.Checked &&
                CursorIsWithinControl(XupperTimePicker, groupBoxX))
            {
                XautoMaxCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Keeps the lower time at or below the upper one by pulling the lower value up to the
        /// upper one. The guard stops the correcting assignment from running this handler again.
        /// </summary>
        private void XlowerTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (m_updatingAxis == false)
            {
                m_updatingAxis = true;

                if (XlowerTimePicker.Value > XupperTimePicker.Value)
                {
                    XlowerTimePicker.Value = XupperTimePicker.Value;
                }

                m_updatingAxis = false;
            }
        }

        /// <summary>
        /// Keeps the upper time at or above the lower one by raising it to the lower value when
        /// needed.
        /// </summary>
        private void XupperTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (m_updatingAxis == false)
            {
                m_updatingAxis = true;

                if (XupperTimePicker.Value < XlowerTimePicker.Value)
                {
                    XupperTimePicker.Value = XlowerTimePicker.Value;
                }

                m_updatingAxis = false;
            }
        }

        /// <summary>
        /// After clamping the upper limit to at least the lower one, it recomputes center and ±,
        /// while the guard keeps their handlers from writing back into the limits.
        /// </summary>
        private void YupperNumericEdit_ValueChanged(object sender, EventArgs e)
        {
            if (m_updatingAxis == false)
            {
                m_updatingAxis = true;

                if ((double)YupperNumericEdit.Value < (double)YlowerNumericEdit.Value)
                {
                    YupperNumericEdit.Value = YlowerNumericEdit.Value;
                }

                CalculateCenterAxis();
                CalculatePlusMinusOffset();

                m_updatingAxis = false;
            }
        }

        /// <summary>
        /// Clamps the lower limit to at most the upper one, then recomputes center and ±.
        /// </summary>
        private void YlowerNumericEdit_ValueChanged(object sender, EventArgs e)
        {
            if (m_updatingAxis == false)
            {
                m_updatingAxis = true;

                if ((double)YlowerNumericEdit.Value > (double)YupperNumericEdit.Value)
                {
                    YlowerNumericEdit.Value = YupperNumericEdit.Value;
                }

                CalculateCenterAxis();
                CalculatePlusMinusOffset();

                m_updatingAxis = false;
            }
        }

        /// <summary>
        /// The center is the midpoint of the limits; upper 10 and lower 2 give 6.
        /// </summary>
        private void CalculateCenterAxis()
        {
            double yUpper  = (double)YupperNumericEdit.Value;
            double yLower  = (double)YlowerNumericEdit.Value;

            YcenterNumericEdit.Value = (yUpper + yLower) / 2.0;
        }

        /// <summary>
        /// The ± value is the distance from upper to center; with upper 10 and center 6 it is 4. It
        /// is meant to run after CalculateCenterAxis, so it reads the fresh center.
        /// </summary>
        private void CalculatePlusMinusOffset()
        {
            double yCenter = (double)YcenterNumericEdit.Value;
            double yUpper  = (double)YupperNumericEdit.Value;

            YplusMinusNumericEdit.Value = Math.Abs(yUpper - yCenter);
        }

        /// <summary>
        /// Rebuilds the limits from center and ±; center 8 with ± 4 gives upper 12 and lower 4.
        /// </summary>
        private void CalculateMinMaxAxis()
        {
            double yCenter      = (double)YcenterNumericEdit.Value;
            double yPlusMinus   = (double)YplusMinusNumericEdit.Value;

            YupperNumericEdit.Value = (yCenter  + yPlusMinus);
            YlowerNumericEdit.Value = (yCenter  - yPlusMinus);
        }

        private void YplusMinusNumericEdit_ValueChanged(object sender, EventArgs e)
        {
            if (m_updatingAxis == false)
            {
                m_updatingAxis = true;

                // A negative entry is made positive, so -3 acts as 3 and the upper limit stays
                // above the lower one.
                YplusMinusNumericEdit.Value = Math.Abs((double)YplusMinusNumericEdit.Value);

                CalculateMinMaxAxis();
                m_updatingAxis = false;
            }
        }

        /// <summary>
        /// Moving the center shifts both limits while keeping the same ± width.
        /// </summary>
        private void YcenterNumericEdit_ValueChanged(object sender, EventArgs e)
        {
            if (m_updatingAxis == false)
            {
                m_updatingAxis = true;
                CalculateMinMaxAxis();
                m_updatingAxis = false;
            }
        }

        /// <summary>
        /// Used for the upper, lower and center fields; FormatOffset uses the same helper with a
        /// different second argument for the ± field.
        /// </summary>
        private void Format(object sender, FormatEventArgs e)
        {
            e.Text = DisplayFormat.FormatValue(e.Value, 8, false);
        }

        private void FormatOffset(object sender, FormatEventArgs e)
        {
            e.Text = DisplayFormat.FormatValue(e.Value, 6, false);
        }

        private void Parse(object sender, ParseEventArgs e)
        {
            try
            {
                string entry = e.Text;
                // A doubled minus sign becomes one, so "--5" parses as -5.
                entry = entry.Replace("--", "-");
                e.Value = Convert.ToDouble(entry);
            }
            catch (FormatException ex)
            {
                // Text that is not a number puts the field back to its earlier value and lets
                // focus move on, after showing the parse message.
                e.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
                e.ErrorInfo.CanLoseFocus = true;
                e.ErrorInfo.ErrorMessage = ex.Message;
                e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
                e.Succeeded = false;
            }
        }

        /// <summary>
        /// Finds the line whose full name matches the selected text and loads its settings into the
        /// line controls.
        /// </summary>
        private void listBoxLines_SelectedValueChanged(object sender, EventArgs e)
        {
            m_selectedLine = null;

            if (listBoxLines.SelectedItem != null)
            {
                foreach (GraphLine line in m_lines)
                {
                    if (FullName(line) == listBoxLines.SelectedItem.ToString())
                    {
                        m_selectedLine = line;
                        break;
                    }
                }

                if (m_selectedLine != null)
                {
                    // A line with a color outside the wheel gets the wheel's next color, so the
                    // color combo box can show it.
                    if (m_colorWheel.ColorIsValid(m_selectedLine.Color) == false)
                    {
                        m_selectedLine.Color = m_colorWheel.NextColor;
                    }

                    // These assignments raise the controls' change handlers. With m_selectedLine
                    // already set, they write the same values back to the line.
                    colorComboBox     .SelectedIndex = colorComboBox     .FindStringExact(m_selectedLine.Color.Name);
                    colorPictureBox   .BackColor     = m_selectedLine.Color;
                    symbolComboBox    .SelectedIndex = symbolComboBox    .FindStringExact(m_selectedLine.SymbolShape.ToString());

                    smoothedCheckBox     .Checked = m_selectedLine.Smoothed;
                    showDataLabelCheckBox.Checked = m_selectedLine.ShowDataLabel;
                    filterNumericEdit.Value    = m_selectedLine.DataLabelFilter;
                }
            }
        }

        private void colorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_selectedLine != null)
            {
                // The combo box text is a color name from the wheel, so it is mapped back to the
                // wheel's Color.
                m_selectedLine.Color = m_colorWheel.GetColorByName(colorComboBox.Text);
                colorPictureBox.BackColor = m_selectedLine.Color;
            }
        }

        private void symbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_selectedLine != null)
            {
                // Finds the enum member whose name matches the chosen text.
                foreach (SymbolShapeEnum symbolShape in Enum.GetValues( typeof( SymbolShapeEnum )))
                {
                    if (symbolShape.ToString() == symbolComboBox.Text)
                    {
                        m_selectedLine.SymbolShape = symbolShape;
                    }
                }
            }
        }

        private void smoothedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_selectedLine != null)
            {
                m_selectedLine.Smoothed = smoothedCheckBox.Checked;
            }
        }

        private void showDataLabelCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_selectedLine != null)
            {
                m_selectedLine.ShowDataLabel = showDataLabelCheckBox.Checked;

                // The "Every N Points" filter is shown only while data labels are on, and its
                // value is reloaded from the line.
                filterLabel1     .Visible     = showDataLabelCheckBox.Checked;
                filterLabel2     .Visible     = showDataLabelCheckBox.Checked;
                filterNumericEdit.Visible     = showDataLabelCheckBox.Checked;
                filterNumericEdit.Value    = m_selectedLine.DataLabelFilter;
            }
        }

        private void filterNumericEdit_ValueChanged(object sender, EventArgs e)
        {
            if (m_selectedLine != null)
            {
                // Values of zero or below become 1. That assignment raises this handler again, and
                // both passes store 1.
                if ((short)filterNumericEdit.Value <= 0)
                {
                    filterNumericEdit.Value = 1;
                }

                m_selectedLine.DataLabelFilter = (short)filterNumericEdit.Value;
            }
        }

        private void showHeaderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            headerTextBox.Enabled = showHeaderCheckBox.Checked;
        }

        /*----------------------------------------------------------------------
        * Utility Methods 
        *---------------------------------------------------------------------*/

        private string FullName(GraphLine line)
        {
            // This "name (device)" text is the only link between list entries and m_lines entries,
            // so adding, removing and selecting all rely on it matching exactly.
            return line.Name + " (" + line.Data.DeviceName + ")";
        }

        private string FullName(string lineName, string deviceName)
        {
            return lineName + " (" + deviceName + ")";
        }

        /// <summary>
        /// Reports whether the mouse is strictly inside a child control of the group. The control's
        /// Location is relative to the group, so its bounds are moved to screen coordinates before
        /// they are compared with Cursor.Position; a cursor exactly on an edge counts as outside.
        /// </summary>
        private bool CursorIsWithinControl(Control field, GroupBox group)
        {
            Point mousePosition = Cursor.Position;
            Rectangle entryRectangle = new Rectangle();
            entryRectangle.X        = field.Location.X;
            entryRectangle.Y        = field.Location.Y;
            entryRectangle.Width    = field.Size.Width;
            entryRectangle.Height   = field.Size.Height;

            Rectangle entryScreenRectangle = group.RectangleToScreen(entryRectangle);

            return entryScreenRectangle.Left   < mousePosition.X &&
                   mousePosition.X             < entryScreenRectangle.Right &&
                   mousePosition.Y             < entryScreenRectangle.Bottom &&
                   entryScreenRectangle.Top    < mousePosition.Y;
        }

        /// <summary>
        /// A double click selects the whole entry so it can be typed over.
        /// </summary>
        private void entry_DoubleClick(object sender, EventArgs e)
        {
            (sender as C1TextBox).SelectAll();
        }
    }
}
