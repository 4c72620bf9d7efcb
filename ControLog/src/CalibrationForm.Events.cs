/*
 * Event handlers for a calibration wizard form. Choosing a calibration type fills the list of
 * items to calibrate and sets the data type used to filter a standard's data items. Sample size
 * and tolerance edits update shared fields. The take and clear point buttons copy grid rows into
 * per-item point lists at the current point index and then advance or refresh the wizard. Most
 * handlers lock m_lock, log any exception, then close or hide the form, and the paired check boxes
 * share m_changing to stop handlers from re-entering when they set Checked on each other.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace ControLog {
    public partial class CalibrationForm : WizardForm {

        #region Private Methods

        #region Events

        /// <summary>
        /// Rebuilds the items-to-calibrate list from the generator for the selected type and stores
        /// m_calType and m_calDataType, which the standards list, tolerance handler and instruction
        /// texts rely on. When the selection is cleared, the list stays empty and the stored type
        /// keeps its previous value.
        /// </summary>
        private void listBoxTypesOfCalibration_SelectedIndexChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    listBoxItemsToCalibrate.Items.Clear();
                    if (listBoxTypesOfCalibration.SelectedItem != null) {
                        m_calType = listBoxTypesOfCalibration.SelectedItem.ToString();
                        // listBoxAvailableStandards_SelectedIndexChanged filters against this
                        // value, so a standard chosen before the type is changed keeps the list
                        // built for the previous type until it is selected again.
                        m_calDataType = GeneratorInterfaceLibrary.DataItem.StringToDataType(m_calType);
                        System.Collections.Generic.List<GeneratorInterfaceLibrary.CalibrationItem> calItems = ControLogForm.Generator.GetCalibrationItems(m_calType);
                        foreach(GeneratorInterfaceLibrary.CalibrationItem ci in calItems) {
                            listBoxItemsToCalibrate.Items.Add(ci.Name);
                        }

                        // Both instruction texts are rebuilt with the type name, so the As
                        // Received and As Left pages name the quantity being calibrated.
                        asReceivedPointInstructions.Text = "Take an “As Received“ calibration point by moving the system to the desired " + m_calType + POINT_INSTRUCTIONS3;
                        asLeftPointInstructions.Text = "Take an “As Left“ calibration point by moving the system to the desired " + m_calType + POINT_INSTRUCTIONS3;
                    }
                } catch(Exception insideException) {
                    // Any failure while loading items is logged and the whole form is closed, not
                    // just hidden.
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Close();
                }
            }
        }

        /// <summary>
        /// Shows only those data items of the selected device whose data type equals m_calDataType.
        /// m_availableDevices is keyed by the displayed device name. A missing key gives null from
        /// the Hashtable, so the property access throws, and the exception is logged before the
        /// form closes.
        /// </summary>
        private void listBoxAvailableStandards_SelectedIndexChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    listBoxAvailableStandardItems.Items.Clear();
                    if (listBoxAvailableStandards.SelectedItem != null) {
                        String selectedItem = listBoxAvailableStandards.SelectedItem.ToString();
                        foreach (String dataItemName in ((DataTab)m_availableDevices[selectedItem]).DataItemNames) {
                            if (((DataTab)m_availableDevices[selectedItem]).DataType(dataItemName) == m_calDataType) {
                                listBoxAvailableStandardItems.Items.Add(dataItemName);
                            }
                        }
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Close();
                }
            }
        }

        /// <summary>
        /// This handler and sampleSizeNumericEdit_ValueChanged apply the same update, so
        /// m_sampleSize reflects the value-unit pair whichever control changes last. Nothing is set
        /// while either control's text is blank.
        /// </summary>
        private void sampleSizeUnitComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    if (sampleSizeNumericEdit.Text != "" && sampleSizeUnitComboBox.Text != "") {
                        // The unit text is converted with Time.StringToUnit. An unrecognised unit
                        // string ends up in the catch block, which closes the form.
                        Time.Unit selectedUnit = Time.StringToUnit(sampleSizeUnitComboBox.Text);
                        m_sampleSize.Set((double)sampleSizeNumericEdit.Value, selectedUnit);
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Close();
                }
            }
        }

        private void sampleSizeNumericEdit_ValueChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    if (sampleSizeNumericEdit.Text != "" && sampleSizeUnitComboBox.Text != "") {
                        Time.Unit selectedUnit = Time.StringToUnit(sampleSizeUnitComboBox.Text);
                        m_sampleSize.Set((double)sampleSizeNumericEdit.Value, selectedUnit);
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Close();
                }
            }
        }

        /// <summary>
        /// A null (DBNull) tolerance is stored as positive infinity, so GetCellErrorInfo never
        /// marks any error cell as out of tolerance. The tolerance is also copied to every new
        /// calibration item of the current type, and items of other types keep their own tolerance.
        /// </summary>
        private void toleranceNumericEdit_ValueChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    m_tolerance = toleranceNumericEdit.ValueIsDbNull ? double.PositiveInfinity : (double)toleranceNumericEdit.Value;

                    foreach (GeneratorInterfaceLibrary.CalibrationItem newCalItem in m_newCalibrationItems.Values) {
                        if (newCalItem.Type == m_calType) {
                            newCalItem.Tolerance = m_tolerance;
                        }
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Close();
                }
            }
        }

        /// <summary>
        /// Parsing removes every "±" before converting, so "±0.05" becomes 0.05, and empty text
        /// becomes a null value. Only FormatException is handled here: it resets the value, lets
        /// focus leave the control and shows the exception message under the caption "Invalid
        /// Entry".
        /// </summary>
        private void CalibrationValue_Parsing(object sender, C1.Win.C1Input.ParseEventArgs e) {
            lock (m_lock) {
                try {
                    String s = e.Text;
                    s = s.Replace("±", "");
                    if (s != "") {
                        e.Value = Convert.ToDouble(s);
                    } else {
                        e.Value = null;
                    }
                } catch(FormatException formatException) {
                    e.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
                    e.ErrorInfo.CanLoseFocus = true;
                    e.ErrorInfo.ErrorMessage = formatException.Message;
                    e.ErrorInfo.ErrorMessageCaption = "Invalid Entry";
                    e.Succeeded = false;
                }
            }
        }

        /// <summary>
        /// Display shows only the magnitude, formatted by DisplayFormat.FormatValue with the
        /// arguments 6 and false. For example, -0.05 is displayed without its sign, and zero is
        /// displayed as empty text. Because parsing also drops "±", a value edited and re-parsed
        /// comes back non-negative.
        /// </summary>
        private void CalibrationValue_Formatting(object sender, C1.Win.C1Input.FormatEventArgs e) {
            lock (m_lock) {
                try {
                    if ((double)e.Value != 0) {
                        e.Text = DisplayFormat.FormatValue(Math.Abs((double)e.Value), 6, false);
                    } else {
                        e.Text = "";
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Close();
                }
            }
        }

        /// <summary>
        /// The point count comes from the first character of the selected text only, so "3 Points"
        /// gives 3, and a count of ten or more would read as its first digit. The As Received list
        /// sets both counts and shows coefficient-table columns whose index is at most the count,
        /// which keeps column 0 plus one column per point. The As Left list changes only the As
        /// Left count, so it has to be chosen after As Received or it is overwritten.
        /// </summary>
        private void listBoxNumberPoint_SelectedIndexChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    System.Windows.Forms.ListBox lb = sender as System.Windows.Forms.ListBox;
                    if (lb.SelectedItem != null) {
                        String numberPoint = lb.SelectedItem.ToString();
                        int points = Convert.ToInt32(numberPoint[0].ToString());
                        if ((String)(lb.Tag) == "As Received") {
                            m_numberOfAsReceivedPoints = points;
                            m_numberOfAsLeftPoints = points;
                            foreach (C1.Win.C1FlexGrid.Column col in coefficientsTable.Cols) {
                                col.Visible = col.Index <= m_numberOfAsReceivedPoints;
                            }
                        } else if ((String)(lb.Tag) == "As Left") {
                            m_numberOfAsLeftPoints = points;
                        }
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Close();
                }
            }
        }


        /// <summary>
        /// Adds an error marker to cells in columns whose name contains "Error", and rows 0 and 1
        /// are skipped. The check uses the absolute value: with tolerance 0.5, a cell holding -0.7
        /// gives 0.7 &gt; 0.5 and is marked "Out of tolerance", while 0.5 itself passes. Unlike the
        /// list handlers, a failure here hides the form instead of closing it.
        /// </summary>
        private void GetCellErrorInfo(object sender, C1.Win.C1FlexGrid.GetErrorInfoEventArgs e) {
            lock (m_lock) {
                try {
                    C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
                    if (grid.Cols[e.Col].Name.Contains("Error") && e.Row > 1) {
                        if (grid[e.Row, e.Col] != null) {
                            double v = Math.Abs((double)grid[e.Row, e.Col]);
                            if (v > m_tolerance) {
                                e.ErrorText = "Out of tolerance";
                            }
                        }
                    }
                } catch (Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Hide();
                }
            }
        }

        /// <summary>
        /// The clicked button selects the point index, the grid to read and the per-item data
        /// table, covering both As Received and As Left. Item names are always read from column 0
        /// of pointTableAsReceived, while the values come from the chosen grid at the same row
        /// index, so both tables must list the same items in the same rows. Each item's
        /// List&lt;PointData&gt; has its slot at index replaced, so the list must already contain
        /// that many entries.
        /// </summary>
        private void TakePointButton_Click(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    int index = ((System.Windows.Forms.Control)sender).Equals(takeAsReceivedPointButton) ? m_asReceivedPointIndex : m_asLeftPointIndex;
                    C1.Win.C1FlexGrid.C1FlexGrid grid = ((System.Windows.Forms.Control)sender).Equals(takeAsReceivedPointButton) ? pointTableAsReceived : pointTableAsLeft;
                    System.Collections.Hashtable data = ((System.Windows.Forms.Control)sender).Equals(takeAsReceivedPointButton) ? m_asReceivedData : m_asLeftData;
                    DialogResult dr = DialogResult.OK;
                    foreach (C1.Win.C1FlexGrid.Row r in pointTableAsReceived.Rows) {
                        if (r[0] != null) {
                            String dataItemName = (String)r[0];
                            if (dataItemName != "") {
                                System.Collections.Generic.List<PointData> list = data[dataItemName] as System.Collections.Generic.List<PointData>;
                                PointData pd = new PointData();
                                // For a manually entered standard, an empty Value cell opens the
                                // entry dialog. Any result other than OK stops the loop, keeping
                                // the rows already stored for this point. When entered manually,
                                // the standard records only Value, and RawValue and StdDev keep
                                // their PointData defaults.
                                if (dataItemName == STANDARD_DISPLAY_NAME && m_standardIsManuallyEntered) {
                                    if (grid[r.Index, grid.Cols["Value"].Index] == null) {
                                        dr = ShowUserEntryDialog(grid[r.Index, grid.Cols["Value"].Index]);
                                        if (dr != DialogResult.OK) {
                                            break;
                                        }
                                        pd.Value = m_userEntry.Entry;
                                    } else {
                                        // In this branch the cell is already known to be non-null,
                                        // so the NaN alternative is never reached.
                                        pd.Value = grid[r.Index, grid.Cols["Value"].Index] == null ? double.NaN : (double)grid[r.Index, grid.Cols["Value"].Index];
                                    }
                                } else {
                                    pd.Value = grid[r.Index, grid.Cols["Value"].Index] == null ? double.NaN : (double)grid[r.Index, grid.Cols["Value"].Index];
                                    pd.RawValue = grid[r.Index, grid.Cols["Raw Value"].Index] == null ? double.NaN : (double)grid[r.Index, grid.Cols["Raw Value"].Index];
                                    pd.StdDev = grid[r.Index, grid.Cols["Std Dev"].Index] == null ? double.NaN : (double)grid[r.Index, grid.Cols["Std Dev"].Index];
                                }
                                // The take button stays visible while the standard's value is NaN,
                                // so the point can be taken again, and is hidden once a value has
                                // been recorded.
                                if (dataItemName == STANDARD_DISPLAY_NAME) {
                                    ((C1.Win.C1Input.C1Button)sender).Visible = double.IsNaN(pd.Value);
                                }
                                list[index] = pd;
                            }
                        }
                    }
                    // The wizard advances and recomputes unless the entry dialog returned Cancel.
                    // If no dialog was shown, dr is still OK and the wizard always advances.
                    if (dr != DialogResult.Cancel) {
                        Next();
                        DoWork();
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Hide();
                }
            }
        }

        /// <summary>
        /// After a Yes confirmation, every item's slot at the current point index is reset to a new
        /// PointData. Rows are enumerated from pointTableAsReceived for both buttons, the same way
        /// TakePointButton_Click does it. For a manual standard, the Value cell in row 1 is also
        /// cleared, so the next take prompts for the entry again. DoWork then recomputes, but the
        /// wizard does not advance.
        /// </summary>
        private void ClearPointButton_Click(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    int index = ((System.Windows.Forms.Control)sender).Equals(clearAsReceivedPointButton) ? m_asReceivedPointIndex : m_asLeftPointIndex;
                    C1.Win.C1FlexGrid.C1FlexGrid grid = ((System.Windows.Forms.Control)sender).Equals(clearAsReceivedPointButton) ? pointTableAsReceived : pointTableAsLeft;
                    System.Collections.Hashtable data = ((System.Windows.Forms.Control)sender).Equals(clearAsReceivedPointButton) ? m_asReceivedData : m_asLeftData;
                    DialogResult dr = MessageBox.Show("Are you sure you want to clear the data for this point?", "Clear Point Data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes) {
                        foreach (C1.Win.C1FlexGrid.Row r in pointTableAsReceived.Rows) {
                            if (r[0] != null) {
                                String dataItemName = (String)r[0];
                                if (dataItemName != "") {
                                    System.Collections.Generic.List<PointData> list = data[dataItemName] as System.Collections.Generic.List<PointData>;
                                    list[index] = new PointData();
                                }
                            }
                        }
                        if (m_standardIsManuallyEntered) {
                            grid.Cols["Value"][1] = null;
                        }
                        DoWork();
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Hide();
                }
            }
        }

        /// <summary>
        /// Keeps taking points and viewing coefficients mutually exclusive: checking either take
        /// box unchecks View/Edit Coefficients, and checking View/Edit unchecks both take boxes.
        /// The two take boxes can be checked together. m_changing makes the CheckedChanged events
        /// raised by these assignments return immediately.
        /// </summary>
        private void checkWhatToDoChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    if (!m_changing) {
                        m_changing = true;
                        CheckBox cb = sender as CheckBox;
                        if (cb == checkBoxTakeAsReceived) {
                            checkBoxViewEditCoefficients.Checked = false;
                        } else if (cb == checkBoxTakeAsLeft) {
                            checkBoxViewEditCoefficients.Checked = false;
                        } else if (cb == checkBoxViewEditCoefficients) {
                            checkBoxTakeAsReceived.Checked = false;
                            checkBoxTakeAsLeft.Checked = false;
                        }
                        m_changing = false;
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Hide();
                }
            }
        }

        /// <summary>
        /// The Yes/No pair acts like radio buttons: the clicked box is forced checked and its
        /// partner unchecked, so clicking an already-checked box cannot leave both unchecked. Yes
        /// enables the As Left count, take and report pages, and No disables those three pages.
        /// </summary>
        private void checkBoxPerformAsLeftYesNoChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    if (!m_changing) {
                        m_changing = true;
                        CheckBox cb = sender as CheckBox;
                        bool impactLastPage = false;
                        if (cb == checkBoxPerformAsLeftPointsYes) {
                            checkBoxPerformAsLeftPointsYes.Checked = true;
                            checkBoxPerformAsLeftPointsNo.Checked = false;
                            impactLastPage = true;
                            EnablePage(tabPageNumberAsLeftPoints);
                            EnablePage(tabPageTakeAsLeftPoint);
                            EnablePage(tabPageAsLeftReport);
                        } else if (cb == checkBoxPerformAsLeftPointsNo) {
                            checkBoxPerformAsLeftPointsYes.Checked = false;
                            checkBoxPerformAsLeftPointsNo.Checked = true;
                            impactLastPage = true;
                            DisablePage(tabPageNumberAsLeftPoints);
                            DisablePage(tabPageTakeAsLeftPoint);
                            DisablePage(tabPageAsLeftReport);
                        }
                        // This runs only when the sender is neither box of the pair, and then
                        // simply checks the sender.
                        if (!impactLastPage) {
                            cb.Checked = true;
                        }
                        m_changing = false;
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Hide();
                }
            }
        }

        /// <summary>
        /// Uses the same radio-style pairing as checkBoxPerformAsLeftYesNoChanged, but only enables
        /// or disables the start-over page.
        /// </summary>
        private void checkBoxPerformAnotherCalibrationYesNoChanged(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    if (!m_changing) {
                        m_changing = true;
                        CheckBox cb = sender as CheckBox;
                        bool impactLastPage = false;
                        if (cb == checkBoxPerformAnotherCalibrationYes) {
                            checkBoxPerformAnotherCalibrationYes.Checked = true;
                            checkBoxPerformAnotherCalibrationNo.Checked = false;
                            impactLastPage = true;
                            EnablePage(tabPageStartOver);
                        } else if (cb == checkBoxPerformAnotherCalibrationNo) {
                            checkBoxPerformAnotherCalibrationYes.Checked = false;
                            checkBoxPerformAnotherCalibrationNo.Checked = true;
                            impactLastPage = true;
                            DisablePage(tabPageStartOver);
                        }
                        if (!impactLastPage) {
                            cb.Checked = true;
                        }
                        m_changing = false;
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Hide();
                }
            }
        }

        /// <summary>
        /// One handler serves two Yes/No pairs, chosen by the sender's Tag text "Calculate New
        /// Coefficients" or "Save Coefficients". It enforces the same one-checked rule as the other
        /// pairs but enables or disables no pages.
        /// </summary>
        private void checkBoxYesNoChanged(object sender, EventArgs eventargs) {
            lock (m_lock) {
                try {
                    if (!m_changing) {
                        m_changing = true;
                        CheckBox cb = sender as CheckBox;
                        CheckBox c1 = null;
                        CheckBox c2 = null;
                        if ((string)cb.Tag == "Calculate New Coefficients") {
                            c1 = checkBoxCalculateCoefficientsYes;
                            c2 = checkBoxCalculateCoefficientsNo;
                        } else if ((string)cb.Tag == "Save Coefficients") {
                            c1 = checkBoxSaveCoefficientsYes;
                            c2 = checkBoxSaveCoefficientsNo;
                        }
                        bool impactLastPage = false;
                        if (cb == c1) {
                            c1.Checked = true;
                            c2.Checked = false;
                            impactLastPage = true;
                        } else if (cb == c2) {
                            c1.Checked = false;
                            c2.Checked = true;
                            impactLastPage = true;
                        }
                        if (!impactLastPage) {
                            cb.Checked = true;
                        }
                        m_changing = false;
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Hide();
                }
            }
        }

        /// <summary>
        /// Saves the report grids that belong to the clicked button. The matching saved-report
        /// field is passed by reference, so SaveReport can update it directly.
        /// </summary>
        private void saveReportButton_Click(object sender, EventArgs e) {
            lock (m_lock) {
                try {
                    C1.Win.C1Input.C1Button b = sender as C1.Win.C1Input.C1Button;
                    if (b == saveAsReceivedReportButton) {
                        SaveReport(m_asReceivedGrids, ref m_savedAsReceivedReport);
                    } else if (b == saveAsLeftReportButton) {
                        SaveReport(m_asLeftGrids, ref m_savedAsLeftReport);
                    } else if (b == saveCoefficientsReportButton){
                        SaveReport(m_coefficientsGrids, ref m_savedCoefficientsReport);
                    }
                } catch(Exception insideException) {
                    ControLogForm.StatusLog.ApplicationError(insideException);
                    Hide();
                }
            }
        }

        /// <summary>
        /// The standard's name and ID text boxes are copied into fields on every keystroke, without
        /// taking m_lock.
        /// </summary>
        private void textBoxStandardName_TextChanged(object sender, EventArgs e) {
            m_standardsDisplayName = textBoxStandardName.Text;
        }

        private void textBoxStandardID_TextChanged(object sender, EventArgs e) {
            m_standardsDisplayID = textBoxStandardID.Text;
        }

        /// <summary>
        /// Clicking a point table opens the manual-entry dialog only when the standard is entered
        /// manually and the selection's top-left cell is row 1, column 1, which is the standard's
        /// Value cell. On OK, the entry is written into the cell, so TakePointButton_Click then
        /// finds a value and does not prompt again.
        /// </summary>
        private void TakePointTable_Click(object sender, EventArgs e) {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            int row, col;
            row = grid.Selection.TopRow;
            col = grid.Selection.LeftCol;
            if (m_standardIsManuallyEntered && row == 1 && col == 1) {
                DialogResult dr = ShowUserEntryDialog(grid[row, col]);
                if (dr == DialogResult.OK) {
                    grid[row, col] = m_userEntry.Entry;
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer's component container, when there is one, only on an explicit
            // dispose, then lets the base form release its own resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
