/*
 * Ties a parameter tab to the generator held by a GeneratorDataTab, so that its state, name,
 * polling interval and background work all come from that generator. On each refresh, DoWork
 * copies the generator's setpoints into the setpoint rows and its actuals into the actual rows,
 * adding actual rows as the generator reports more values. Setpoint rows added through Add get
 * click and validated handlers. A click opens the entry drop-down, and for two-pressure generators
 * it can attach a humidity calculator. Validation with an OK result converts the entry, sends it
 * to the generator as a setpoint and logs the change.
 */
#region Using directives

using System;
using System.Windows.Forms;

using C1.Win.C1Command;
using C1.Win.C1Input;

using GeneratorInterfaceLibrary;



#endregion Using directives

namespace ControLog
{
    public class GeneratorParameterTab : ParameterTab
    {
        #region Construction

        public GeneratorParameterTab(GeneratorDataTab dataTab, C1DockingTab tabGroup, C1DockingTabPage page)
            : base(tabGroup, page)
        {
            m_dataTab = dataTab;
        }

        #endregion  Construction

        #region Properties

        public override bool CommunicationEstablished
        {
            get 
            {
                bool establish = false;
                // A tab whose generator is not yet assigned reports no communication instead of
                // failing.
                if (m_dataTab.Generator != null)
                    establish = m_dataTab.Generator.CommunicationEstablished;
                return establish;
            }
        }

        public override string DeviceName
        {
            get { return m_dataTab.Generator.Name; }
        }

        public override DataTab DataTab
        {
            get { return m_dataTab; }
        }

        #endregion Properties

        #region Public methods

        public override void Add(ParameterItem parameter)
        {
            base.Add(parameter);

            // Only rows built with a setpoint field get handlers, so read-only actual rows never
            // open the entry drop-down.
            if (parameter.HasSetpointFieldDefined)
            {
                parameter.SetpointClick += new EventHandler(SetpointClick);
                parameter.SetpointValidated += new EventHandler(SetpointValidated);
            }
        }

        public override void DoWork()
        {
            // Setpoints and results
            int index = 0;
            // Setpoint rows are matched to the generator's setpoints by position, so
            // m_setpointList needs an entry at every index the generator enumerates.
            foreach (DataItem item in m_dataTab.Generator.Setpoints)
            {
                // When a setpoint has a valid corresponding value, that value's name and data are
                // shown instead of the raw setpoint.
                m_setpointList[index].Label = item.CorrespondingValue != null && item.CorrespondingValue.Valid ? item.CorrespondingValue.Name : item.Name;
                m_setpointList[index].Setpoint = item.CorrespondingValue != null && item.CorrespondingValue.Valid ? item.CorrespondingValue : item;
                m_setpointList[index].Actual = m_dataTab.Generator.GetActualValue(item.Name);

                if (m_setpointList[index].HasUncertaintyFieldDefined)
                {
                    // A setpoint with an empty name cannot be looked up, so its uncertainty is
                    // shown as NaN under the same empty name.
                    if (item.Name != "")
                        m_setpointList[index].Uncertainty = m_dataTab.Generator.GetUncertaintyValue(item.Name);
                    else
                        m_setpointList[index].Uncertainty = new DataItem(item.Name, double.NaN);
                }

                index++;
            }

            // Actuals
            index = 0;
            foreach (DataItem item in m_dataTab.Generator.Actuals)
            {
                // A new row is created only when the generator reports more actuals than there are
                // rows: with 3 rows and 5 actuals, rows for indexes 3 and 4 are added on this
                // pass. The indexing below relies on Add having made the new row reachable at
                // m_actualsList[index].
                if (index > m_actualsList.Count - 1)
                {
                    ParameterItem param = ParameterItem.CreateWithoutSetpoint(m_panel2, index, 5);
                    ResizeParameterItem(param);
                    Add(param);
                }
                m_actualsList[index].Label = item.Name;
                m_actualsList[index].Actual = item;
                index++;
            }
        }

        public override void CloseTab()
        {
            // Act as if the user had closed the tab
            Hide();
        }

        /// <summary>
        /// Runs the generator's own DoWork, while DoWork on this tab only copies values into the
        /// display.
        /// </summary>
        public override void DoTaskWork(object stateInfo)
        {
            m_dataTab.Generator.DoWork();
        }

        public override int Interval
        {
            get { return m_dataTab.Generator.Interval; }
        }
        #endregion Public methods

        #region Private members

        /// <summary>
        /// Supplies the generator behind every property and handler in this class.
        /// </summary>
        private GeneratorDataTab m_dataTab;

        private void SetpointClick(object sender, EventArgs e)
        {
            try
            {
                C1NumericEdit numericEdit = sender as C1NumericEdit;

                // Entry is allowed when no auto profile is running. During an auto profile it is
                // allowed only while the profile is on hold, and only for the row labelled "Mass
                // Flow Rate".
                if (!ControLogForm.AutoProfileIsRunning || (ControLogForm.AutoProfileIsOnHold && numericEdit.Label.Text == "Mass Flow Rate"))
                {
                    if (numericEdit.DropDownForm != null)
                    {
                        ParameterEntryDropDownForm dropDown = numericEdit.DropDownForm as ParameterEntryDropDownForm;
                        DropDownForm specialForm = null;

                        // The calculator form is attached only for two-pressure generators and
                        // only to humidity-type rows. Labels containing "Flow", "Test" or
                        // "Chamber" get the plain drop-down, with specialForm left null.
                        if (m_dataTab.Generator.IsTwoPressureGenerator && 
                            !numericEdit.Label.Text.Contains("Flow") && 
                            !numericEdit.Label.Text.Contains("Test") &&
                            !numericEdit.Label.Text.Contains("Chamber"))
                        {
                            specialForm = new MiniHumiCalcForm();

                            System.Collections.Generic.List<DataItem> setpoints = new System.Collections.Generic.List<DataItem>();

                            // Valid setpoints are passed as they are, and an invalid named
                            // setpoint is replaced by the generator's actual value. An invalid
                            // setpoint with an empty name is left out of the list.
                            foreach (DataItem item in m_dataTab.Generator.Setpoints)
                            {
                                if (item.Valid)
                                    setpoints.Add(item);
                                else if (item.Name != "")
                                    setpoints.Add(m_dataTab.Generator.GetActualValue(item.Name));
                            }

                            // replace the DP and %RH entries with a simple %RH entry
                            System.Collections.Generic.List<string> setpointNames = new System.Collections.Generic.List<string>();
                            foreach (string name in m_dataTab.Generator.SupportedKnownItems)
                            {
                                // Every supported name containing "%RH" collapses into a single
                                // "%RH" entry. A list with two such variants plus one other name
                                // yields two entries.
                                if (name.Contains("%RH"))
                                {
                                    if (!setpointNames.Contains("%RH"))
                                        setpointNames.Add("%RH");
                                }
                                else
                                {
                                    setpointNames.Add(name);
                                }
                            }

                            // The current known item and the clicked label are collapsed to "%RH"
                            // in the same way, so they match the names built above.
                            string knownSetpointName = m_dataTab.Generator.CurrentKnown.Contains("%RH") ? "%RH" : m_dataTab.Generator.CurrentKnown;
                            string knownTemperatureName = numericEdit.Label.Text.Contains("%RH") ? "%RH" : numericEdit.Label.Text;
                            (specialForm as MiniHumiCalcForm).Configure(knownTemperatureName, knownSetpointName, setpoints, setpointNames,
                                m_dataTab.Generator.IsLowHumidityGenerator);

                         }

                        // The edit is made writable just before the drop-down opens, so the user
                        // can type a value.
                        numericEdit.ReadOnly = false;
                        dropDown.OpenDropDown(numericEdit.Label.Text, specialForm);
                    }
                }
            }
            catch (Exception error)
            {
                ControLogForm.StatusLog.ApplicationError(error);
            }
        }

        private void SetpointValidated(object sender, EventArgs e)
        {
            try
            {
                C1DropDownControl numericEdit = sender as C1DropDownControl;
                ParameterEntryDropDownForm dropDown = numericEdit.DropDownForm as ParameterEntryDropDownForm;

                // Only an OK result from the drop-down is applied. Any other result leaves the
                // generator unchanged.
                if (dropDown.DialogResult == DialogResult.OK)
                {
                    // Flow, temperature and pressure rows set the setpoint named on their label.
                    // Any other row sets the generator's current known item instead.
                    string name = numericEdit.Label.Text.Contains("Flow") || numericEdit.Label.Text.Contains("Temperature") || numericEdit.Label.Text.Contains("Pressure") ?
                        numericEdit.Label.Text : m_dataTab.Generator.CurrentKnown;

                    // The value comes from the entry, converted through the system units, while
                    // the display dictionary is taken from the setpoint named on the label. The
                    // item is passed by reference, so the log line below reports the item as it
                    // stands after the generator has handled it.
                    DataItem item = ControLogForm.SystemUnits.SetDataItem(m_dataTab.Generator.GetSetpointValue(name), dropDown.Result);
                    item.Dictionary = m_dataTab.Generator.GetSetpointValue(numericEdit.Label.Text).Dictionary;
                    m_dataTab.Generator.SetSetpointValue(ref item);

                    ControLogForm.StatusLog.Add(   item.Name + " Setpoint set to " +
                                         DisplayFormat.FormatValue(ControLogForm.SystemUnits.GetValue(item), item.Dictionary, 5, false, false) + " " +
                                         ControLogForm.SystemUnits.GetUnit(item));
                    // Resetting the result means a later validated event applies nothing until the
                    // drop-down returns OK again.
                    dropDown.DialogResult = DialogResult.None;
                }
            }
            catch (Exception error)
            {
                // Errors are logged rather than thrown, so a failed entry leaves the UI running.
                ControLogForm.StatusLog.ApplicationError(error);
            }
        }

        #endregion Private members
    }
}
