/*
 * Presents a wizard in which the user picks device data items to record as data points, then sets
 * how many recent points to include, whether to add average and standard deviation, and when
 * recording happens. The constructor lists each device from ControLogForm.DataTabs once, then
 * SetProperties loads existing settings into the lists and check boxes. Add, Remove and Clear All
 * edit the visible record list and m_points together, matching entries through the "Name (Device)"
 * text built by FullName. A timer started in the Shown handler keeps buttons and wizard pages
 * enabled to match the lists. Properties builds a fresh DataPointProperties from the form's
 * current state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceInterfaceLibrary;

namespace ControLog
{
    public partial class RecordDataPointForm : WizardForm
    {
        #region Members

        /// <summary>
        /// Points to record, kept at the same positions as the entries of listBoxRecordItems;
        /// removal finds a point by comparing its FullName text with the removed entry.
        /// </summary>
        List<DataPoint> m_points;
        /// <summary>
        /// Maps device name to its DataTab; only the first tab seen for a name is stored, and
        /// lookups use the text selected in listBoxDevices.
        /// </summary>
        Hashtable m_devices;
        ToolTip toolTip;
        /// <summary>
        /// Decides whether OkButtonPressed returns OK or Cancel; it is false until Next passes its
        /// check.
        /// </summary>
        bool m_valid = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Form  This form wiill allow the user to specifiy the settings
        /// for logging data points.
        /// </summary>
        public RecordDataPointForm(DataPointProperties settings)
        {
            // 
            // Required for Windows Form Designer support
            // 
            this.InitializeComponent();

            // Tool tips describe right-click selection inversion and the Add, Remove and Clear All
            // buttons.
            this.toolTip = new ToolTip();

            this.toolTip.SetToolTip(this.groupBoxDevices, "Left Click to select an item and Right Click to inverse any selection.");
            this.toolTip.SetToolTip(this.groupBoxDeviceItems, "Left Click to select an item and Right Click to inverse any selection.");
            this.toolTip.SetToolTip(this.buttonAdd, "Add the selected Device Items to the list of Lines to Graph.");
            this.toolTip.SetToolTip(this.buttonRemove, "Remove the selected items from the list of Lines to Graph.");
            this.toolTip.SetToolTip(this.buttonClearAll, "Clear all items from the list of Lines to Graph.");

            this.m_points = new List<DataPoint>();

            this.m_devices = new Hashtable();

            // Removes the designer's sample entries so only real devices and items appear.
            this.listBoxDevices.Items.Clear();
            this.listBoxDeviceItems.Items.Clear();
            this.listBoxRecordItems.Items.Clear();

            this.AddForwardPage(this.tabPageFrequency);
            this.AddForwardPage(this.tabPageProperties);
            this.AddForwardPage(this.tabPageData);

            // Both are false at start, so the dialog cannot end with OK until Next has validated
            // the Data page.
            this.AllowFinishAnytime = false;
            this.m_valid = false;
            this.SetDockingTab(this.takeDataPointDockingTab);

            // Tracks whether a device has been selected yet, so only the first qualifying device
            // is selected; selecting it raises listBoxDevices_SelectedIndexChanged, which fills
            // the device item list.
            bool first = false;

            foreach (DataTab tab in ControLogForm.DataTabs)
            {
                // File-only tabs and recorded-data-point tabs are skipped, and the key check keeps
                // each device name to one entry.
                if ((!tab.IsFileOnlyTab) &&
                    (!tab.IsRecordedDataPointsTab) &&
                    (!this.m_devices.ContainsKey(tab.DeviceName)))
                {
                    this.listBoxDevices.Items.Add(tab.DeviceName);

                    this.m_devices.Add(tab.DeviceName, tab);

                    if (!first)
                    {
                        // The list is sorted, so the new name may not be at the end; FindString
                        // locates its actual index.
                        this.listBoxDevices.SelectedIndex = this.listBoxDevices.FindString(tab.DeviceName);

                        first = true;
                    }
                }
            }

            // Must run after the device list is filled, because SetProperties keeps only points
            // whose device name appears in listBoxDevices.
            this.SetProperties(settings);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// updateTimer_Tick  Handles the update timer's ticks to make any updates.
        ///     This updates the sensitivity of the buttons.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // Nothing is updated while another page is showing.
            if (this.takeDataPointDockingTab.SelectedTab == this.tabPageData)
            {
                if (this.listBoxDeviceItems.SelectedItems.Count > 0)
                {
                    this.buttonAdd.Enabled = true;

                    // Selecting device items clears the record selection; if both lists had
                    // selections at a tick, this clears the record one, so the next check sees
                    // zero and Remove is disabled.
                    this.listBoxRecordItems.SelectedIndex = -1;
                }
                else
                {
                    this.buttonAdd.Enabled = false;
                }

                if (this.listBoxRecordItems.SelectedItems.Count > 0)
                {
                    this.buttonRemove.Enabled = true;
                    this.buttonClearAll.Enabled = true;

                    // Together with the block above, this keeps at most one of the two lists
                    // selected.
                    this.listBoxDeviceItems.SelectedIndex = -1;
                }
                else
                {
                    this.buttonRemove.Enabled = false;
                }

                // With items to record, the other pages open and finishing early is blocked; with
                // none, the other pages are disabled and finishing is allowed.
                if (this.listBoxRecordItems.Items.Count > 0)
                {
                    this.buttonClearAll.Enabled = true;

                    this.AllowFinishAnytime = false;

                    this.EnablePage(this.tabPageFrequency);
                    this.EnablePage(this.tabPageProperties);
                }
                else
                {
                    this.AllowFinishAnytime = true;

                    this.DisablePage(this.tabPageFrequency);
                    this.DisablePage(this.tabPageProperties);
                }
            }
        }

        /// <summary>
        /// RecordDataPointForm_Shown  Let the window have shown itself before
        /// showing any tool tips or enabling the controls.
        /// </summary>
        private void RecordDataPointForm_Shown(object sender, EventArgs e)
        {
            // Buttons start disabled; from here on the timer sets them.
            this.buttonAdd.Enabled = false;
            this.buttonRemove.Enabled = false;
            this.buttonClearAll.Enabled = false;

            this.updateTimer.Enabled = true;
        }

        /// <summary>
        /// listBoxDevices_SelectedIndexChanged  Handles when the selected device changes.
        /// </summary>
        private void listBoxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so items of the previous device never mix with the new one; with no
            // device selected the list stays empty.
            this.listBoxDeviceItems.Items.Clear();

            if (this.listBoxDevices.SelectedItem != null)
            {
                string deviceName = this.listBoxDevices.SelectedItem.ToString();

                foreach (string item in (this.m_devices[deviceName] as DataTab).DataItemNames)
                {
                    this.listBoxDeviceItems.Items.Add(item);
                }
            }
        }


        /// <summary>
        /// ButtonAdd_Click  Handles the clicking of the Add button.
        /// Add the selected hardware datat to the list of records.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // Also runs on double-click in the device item list.
            if (this.listBoxDevices.SelectedItem == null)
            {
                return;
            }

            DataTab tab = this.m_devices[this.listBoxDevices.SelectedItem.ToString()] as DataTab;

            string fullname;

            foreach (string dataName in this.listBoxDeviceItems.SelectedItems)
            {
                // For example, item "Temp" on device "Dev" becomes "Temp (Dev)".
                fullname = this.FullName(dataName, this.listBoxDevices.SelectedItem.ToString());

                // Full names already in the record list are skipped, so each item of a device
                // appears once.
                if (!this.listBoxRecordItems.Items.Contains(fullname))
                {

                    // Points from GeneratorDataTab go to the end and others go to the top; both
                    // lists get the same position so they stay aligned.
                    if (tab is GeneratorDataTab)
                    {
                        this.listBoxRecordItems.Items.Add(fullname);

                        m_points.Add(new DataPoint(tab, dataName));
                    }
                    else
                    {
                        this.listBoxRecordItems.Items.Insert(0, fullname);

                        m_points.Insert(0, new DataPoint(tab, dataName));
                    }
                }
            }

            // Clearing the selection lets the timer disable Add again.
            this.listBoxDeviceItems.SelectedIndex = -1;
        }

        /// <summary>
        /// listBox_MouseUp  Handles the user clicking with the right mouse, inversing the
        ///     list box's selected items.
        /// </summary>
        private void listBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Shared by both item lists: a right-click inverts which items are selected.
            ListBox me = sender as ListBox;

            if (e.Button.Equals(MouseButtons.Right))
            {
                List<string> current = new List<string>();

                // The current selection is copied because clearing SelectedItems later would empty
                // it.
                foreach (string str in me.SelectedItems)
                {
                    current.Add(str);
                }

                List<string> New = new List<string>();

                foreach (string str in me.Items)
                {
                    // Items are compared by text, so entries with equal text are inverted
                    // together.
                    if (!current.Contains(str))
                    {
                        New.Add(str);
                    }
                }

                me.SelectedItems.Clear();

                foreach (string str in New)
                {
                    me.SelectedItems.Add(str);
                }
            }
        }

        /// <summary>
        /// ButtonRemove_Click  Handles the clicking of the Remove button.
        /// Remove the selected hardware data from the list of records.
        /// </summary>
        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            // Also runs on double-click in the record list; the selected strings are copied first
            // because removing from Items changes SelectedItems.
            List<string> items = new List<string>();

            foreach (string str in this.listBoxRecordItems.SelectedItems)
            {
                items.Add(str);
            }

            DataPoint point;

            foreach (string str in items)
            {
                this.listBoxRecordItems.Items.Remove(str);

                point = null;

                // Only the first point whose full name matches is removed; Add never creates two
                // entries with the same full name.
                foreach (DataPoint p in this.m_points)
                {
                    if (this.FullName(p) == str)
                    {
                        point = p;
                        break;
                    }
                }

                if (point != null)
                {
                    this.m_points.Remove(point);
                }
            }
        }

        /// <summary>
        /// ButtonClearAll_Click  Remove all items from the list of items to record.
        /// </summary>
        private void ButtonClearAll_Click(object sender, EventArgs e)
        {
            // The list and m_points are cleared together to stay in step.
            this.listBoxRecordItems.Items.Clear();
            this.m_points.Clear();
        }

        /// <summary>
        /// listBoxRecordItems_SelectedIndexChanged  Handles when the selected record items
        ///     in the list of items to record has changed.
        /// </summary>
        private void listBoxRecordItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the record selection clears the device item selection, so Add and Remove do
            // not act at once.
            this.listBoxDeviceItems.SelectedItems.Clear();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// SetProperties  Sets the appropriate settings into the form.
        /// </summary>
        public void SetProperties(DataPointProperties settings)
        {
            // A new list is built, so later edits here do not change the caller's list, though the
            // DataPoint objects are shared.
            this.m_points = new List<DataPoint>();
            
            foreach (DataPoint point in settings.DataPoints)
            {
                this.m_points.Add(point);
            }

            {
                List<DataPoint> extra = new List<DataPoint>();

                foreach (DataPoint point in m_points)
                {
                    // Points whose device is not listed are dropped; they are gathered in extra
                    // and removed after the loop because removing from a List during foreach
                    // throws.
                    if (this.listBoxDevices.Items.Contains(point.Device.DeviceName))
                    {
                        this.listBoxRecordItems.Items.Add(this.FullName(point));
                    }
                    else
                    {
                        extra.Add(point);
                    }
                }

                foreach (DataPoint point in extra)
                {
                    this.m_points.Remove(point);
                }
            }

            // The numeric edit only accepts values of 1 or more, with at most two digits typed.
            this.numberOfPointsNumericEdit.Value = settings.NumberOfPoints;
            this.includeAverageCheckBox.Checked = settings.IncludeAverage;
            this.includeStandardDeviationCheckBox.Checked = settings.IncludeStandardDeviation;
            this.manualRecordCheckBox.Checked = settings.ManuallyRecordData;
            this.automaticProfileCheckBox.Checked = settings.AutomaticallyRecordWithProfile;
            this.automaticDeviceCheckBox.Checked = settings.AutomaticallyRecordWithDevice;
        }

        /// <summary>
        /// Properties  Gets the appropriate settings from the form.
        /// </summary>
        public DataPointProperties Properties
        {
            get
            {
                DataPointProperties settings = new DataPointProperties();

                // The caller receives its own copy of the list.
                settings.DataPoints = new List<DataPoint>(this.m_points);

                settings.NumberOfPoints = (int)this.numberOfPointsNumericEdit.Value;
                settings.IncludeAverage = this.includeAverageCheckBox.Checked;
                settings.IncludeStandardDeviation = this.includeStandardDeviationCheckBox.Checked;
                settings.ManuallyRecordData = this.manualRecordCheckBox.Checked;
                settings.AutomaticallyRecordWithProfile = this.automaticProfileCheckBox.Checked;
                settings.AutomaticallyRecordWithDevice = this.automaticDeviceCheckBox.Checked;

                return settings;
            }
        }

        /// <summary>
        /// OkButtonPressed  The Ok button was pressed.  The dialog result should be set accordingly.
        /// </summary>
        public override void OkButtonPressed()
        {
            // OK is returned only if Next validated the Data page; otherwise the dialog ends with
            // Cancel.
            this.DialogResult = DialogResult.None;

            if (this.m_valid)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// CancelButtonPressed  The Cancel button was pressed, clear all the points.
        /// </summary>
        public override void CancelButtonPressed()
        {
            // After cancel, Properties reports no data points.
            this.m_points.Clear();
        }

        /// <summary>
        /// FullName  The full name of the point with device.
        /// </summary>
        private string FullName(DataPoint point)
        {
            // Must produce the same text as the other overload, since Remove compares entries
            // added by one with names built by the other.
            return point.Name + " (" + point.Device.DeviceName + ")";
        }
        
        /// <summary>
        /// FullName  The full name of the point with device.
        /// </summary>
        private string FullName(string pointName, string deviceName)
        {
            return pointName + " (" + deviceName + ")";
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Next  Go to the next page.
        /// </summary>
        protected override void Next()
        {
            // Reset on each call; only leaving the Data page with an empty record list fails the
            // check.
            this.m_valid = true;

            if ((this.SelectedTab == this.tabPageData) && (this.listBoxRecordItems.Items.Count == 0))
            {
                    this.m_valid = false;

                MessageBox.Show("Please select at least one device item", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // When the check fails, the message is shown and the page does not advance.
            if (this.m_valid)
            {
                base.Next();
            }
        }

        #endregion
    }
}
