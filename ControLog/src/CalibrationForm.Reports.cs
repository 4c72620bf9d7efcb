/*
 * Builds read-only report grids for calibration items, saves them to files, and applies or reverts
 * new calibration coefficients on the generator. The two report builders each clear a docking tab
 * host and a caller-supplied hashtable. They then add one tab and one grid per calibration item,
 * registering each grid under the item's name. SaveReport later walks that same hashtable and
 * writes each grid to its own file, named from the path the user picks.
 * UpdateCalibrationItemFields sizes the entry tables to the selected items.
 * SaveCoefficientsAsRequested uses the m_newCoefficientsSent and m_newCoefficientsSaved flags so
 * that repeated calls neither resend nor resave coefficients.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    /// <summary>
    /// Class representing a dialog for calibration of generator
    /// </summary>
    public partial class CalibrationForm: WizardForm
    {
        #region Methods

        /// <summary>
        /// Create a table containing the calibration report
        /// </summary>
        /// <param name="AsReceivedAsLeftLabel">"As Received", "As Left" or ""</param>
        /// <param name="gridTable">Grid table</param>
        /// <param name="dataTable">Data items table</param>
        /// <param name="calibrationItems">Calibration report table</param>
        /// <param name="tabDock">Host for report tables</param>
        private void CreateReportTab(string AsReceivedAsLeftLabel, Hashtable gridTable, Hashtable dataTable,
            Hashtable calibrationItems, C1DockingTab tabDock)
        {
            // Both the tabs and the hashtable are emptied first so that each call rebuilds the
            // report from scratch; without clearing gridTable, the Add call below would throw
            // ArgumentException for a name that is already registered.
            tabDock.TabPages.Clear();
            gridTable.Clear();

            // Tab order follows Hashtable enumeration, which does not follow the order in which
            // items were inserted.
            foreach (CalibrationItem calItem in calibrationItems.Values)
            {
                C1DockingTabPage page = new C1DockingTabPage();

                C1FlexGrid gridTable1 = new C1FlexGrid();

                // The grid name is both the hashtable key and the suffix SaveReport adds to each
                // file name, so item names must be unique within calibrationItems.
                gridTable1.Name = calItem.Name;
                gridTable1.Dock = System.Windows.Forms.DockStyle.Fill;
                gridTable1.AllowEditing = false;
                gridTable1.AllowMerging = AllowMergingEnum.Nodes;
                gridTable1.AutoClipboard = true;
                gridTable1.AllowEditing = false;
                gridTable1.AllowMerging = AllowMergingEnum.Nodes;
                gridTable1.AutoClipboard = true;
                gridTable1.Dock = System.Windows.Forms.DockStyle.Fill;
                gridTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                    System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                gridTable1.Location = new System.Drawing.Point(0, 0);
                // With no fixed rows, every report line is an ordinary cell that can be selected
                // and copied through AutoClipboard. The row count starts at one and is raised
                // below as each section is filled.
                gridTable1.Rows.Count = 1;
                gridTable1.Rows.Fixed = 0;
                gridTable1.Rows.DefaultSize = 19;
                gridTable1.Rows.Fixed = 0;
                // Column 0 holds section titles, column 1 holds row labels such as "Point 3" or
                // "c[2]", and columns 2 to 6 hold values and column headers.
                gridTable1.Cols.Count = 8;
                gridTable1.Cols.Fixed = 0;

                // Styles for value cells
                CellStyle styleValue = gridTable1.Styles.Add("ValueStyle");
                // A double data type with the format "0.0000" shows 1.5 as "1.5000", so all
                // measured values line up with four decimals.
                styleValue.DataType = typeof(double);
                styleValue.TextAlign = TextAlignEnum.CenterCenter;
                styleValue.Format = "0.0000";

                // Styles for raw value cells
                CellStyle styleRawValue = gridTable1.Styles.Add("RawValueStyle");
                styleRawValue.DataType = typeof(double);
                styleRawValue.TextAlign = TextAlignEnum.CenterCenter;
                // The format "0.0###" keeps one to four decimals: 1.5 shows as "1.5" and 1.23456
                // as "1.2346".
                styleRawValue.Format = "0.0###";

                // Styles for coefficient cells
                CellStyle styleCoeff = gridTable1.Styles.Add("CoefficentStyle");
                styleCoeff.DataType = typeof(double);
                styleCoeff.TextAlign = TextAlignEnum.LeftCenter;
                // The coefficient format comes from each item, so each tab can show its
                // coefficients with a different precision.
                styleCoeff.Format = calItem.DisplayFormat;
 
                // Set styles for each column
                foreach (Column col in gridTable1.Cols)
                {
                    // Columns default to string so that titles and labels are stored as text.
                    // Numeric cells switch to a double style one cell at a time through
                    // SetCellStyle, and only when the value is not NaN.
                    col.DataType = typeof(string);
                    if (col.Index == 0)
                    {
                        col.Width = 50;
                        col.TextAlign = TextAlignEnum.GeneralCenter;
                    }
                    else if (col.Index == 1)
                    {
                        col.Width = 50;
                        col.TextAlign = TextAlignEnum.RightCenter;
                    }
                    else
                    {
                        col.Width = 100;
                        col.TextAlign = TextAlignEnum.CenterCenter;
                    }                    
                };

                // The grid is registered before it is filled; the hashtable holds the same object,
                // so the content written below is what SaveReport later writes out.
                gridTable.Add(gridTable1.Name, gridTable1);

                page.Controls.Add(gridTable1);
                tabDock.TabPages.Add(page);
                page.Text = calItem.Name;

                // Fill in cell data
                int row = 0;

                // Twelve rows cover the layout up to the first data row. Trace: header at rows 0
                // to 2, a blank row 3, title 4, UUT 5, standard 6, then two skipped rows, so the
                // data title lands on 9, the column header on 10, and the first point on 11.
                gridTable1.Rows.Count = 12;

                // Report date and time
                gridTable1[row++, 0] = "Calibration Report";
                gridTable1[row++, 0] = "SOLVOFEN Model: " + ControLogForm.Generator.Name;
                gridTable1[row++, 0] = "Date and Time: " + DateTime.Now;
                row++;

                // With the label "As Left", the title reads "As Left <Type> Calibration"; with an
                // empty label, only "<Type> Calibration".
                string title = calItem.Type + " Calibration";
                if (AsReceivedAsLeftLabel != "")
                {
                    title = AsReceivedAsLeftLabel + " " + title;
                }

                // UUT identification
                gridTable1[row++, 0] = title;
                gridTable1[row++, 0] = "UUT: " + calItem.Name + " (" + calItem.Id + ")";

                // Standard identification
                title = "Standard used: " + m_standardsDisplayName;
                // The standard line is written only when a display name is set, and the ID is
                // appended only when it is non-empty. With no name, the row index does not advance
                // and every later section moves up one row.
                if (m_standardsDisplayID != "")
                {
                    title = title + " (" + m_standardsDisplayID + ")";
                }
                if (m_standardsDisplayName != "")
                {
                    gridTable1[row++, 0] = title;
                }
                row++;

                row++;
                // A unit such as "mV" becomes the suffix " [mV]" on the column headers; an empty
                // unit adds nothing.
                string unitText = (m_lastUnit != "") ? " ["+m_lastUnit+"]" : "";

                // Calibration points data
                List<PointData> standardData = dataTable[STANDARD_DISPLAY_NAME] as List<PointData>;
                List<PointData> uutData = dataTable[calItem.Name] as List<PointData>;
                // When the item has no points, the whole data section and its footnote are
                // skipped, and the coefficients title follows right after the identification
                // lines.
                if (uutData.Count > 0)
                {
                    title = "Calibration Data:";
                    if (AsReceivedAsLeftLabel != "")
                    {
                        title = AsReceivedAsLeftLabel + " " + title;
                    }
                    gridTable1[row++, 0] = title;

                    // Data header
                    gridTable1[row, 2] = STANDARD_DISPLAY_NAME + unitText;
                    gridTable1[row, 3] = "UUT Actual" + unitText;
                    gridTable1[row, 4] = "UUT Raw";
                    gridTable1[row, 5] = "Error" + unitText;
                    gridTable1[row++, 6] = "UUT Std Dev" + unitText;
                    // Adds one row per point plus four more. Trace with 5 points: the count goes
                    // from 12 to 21, points fill rows 11 to 15, the footnote takes 16, and the
                    // coefficient title and its blank row take 18 and 19.
                    gridTable1.Rows.Count += uutData.Count+4;

                    // Point data
                    bool showOutOfTolerance = false;
                    for (int i=0; i<uutData.Count; i++)
                    {
                        double stdValue = standardData[i].Value;
                        double uutValue = uutData[i].Value;
                        double uutRaw = uutData[i].RawValue;
                        // A UUT reading of 10.02 against a standard of 10.00 gives +0.02, shown as
                        // 0.0200. A NaN in either reading makes the error NaN, which is shown as
                        // the marker.
                        double error = uutValue - stdValue;     // cannot use standardData[i].Value-uutData[i].Value because if std value is
                                                                // non-number then it changes sign of error value

                        double stdDev = uutData[i].StdDev;
                        string msg = "";
                        // Any point that fails the item's tolerance check gets " *" on its error
                        // cell and turns on the footnote written after the loop.
                        if (!calItem.InTolerance(stdValue, uutValue))
                        {
                            msg = " *";
                            showOutOfTolerance = true;
                        }

                        // Print data point row
                        gridTable1[row, 1] = "Point " + (i + 1);
                        // NaN cells keep the string column type and show NaNMarker. Every other
                        // value gets the double style, so the format applies to it.
                        if (double.IsNaN(stdValue))
                        {
                            gridTable1[row, 2] = NaNMarker;
                        }
                        else
                        {
                            gridTable1.SetCellStyle(row, 2, styleValue);
                            gridTable1[row, 2] = stdValue;
                        }
                        if (double.IsNaN(uutValue))
                        {
                            gridTable1[row, 3] = NaNMarker;
                        }
                        else
                        {
                            gridTable1.SetCellStyle(row, 3, styleValue);
                            gridTable1[row, 3] = uutValue;
                        }
                        if (double.IsNaN(uutRaw))
                        {
                            gridTable1[row, 4] = NaNMarker;
                        }
                        else
                        {
                            gridTable1.SetCellStyle(row, 4, styleRawValue);
                            gridTable1[row, 4] = uutRaw;
                        }
                        if (double.IsNaN(error))
                        {
                            gridTable1[row, 5] = NaNMarker;
                        }
                        else if (msg != "")
                        {
                            // An out-of-tolerance error is stored as text because the " *" cannot
                            // sit in a numeric cell. It uses the same "0.0000" pattern so it lines
                            // up with the styled cells, for example "0.0200 *".
                            gridTable1[row, 5] = error.ToString("0.0000") + msg;
                        }
                        else
                        {
                            gridTable1.SetCellStyle(row, 5, styleValue);
                            gridTable1[row, 5] = error;
                        }
                        if (double.IsNaN(stdDev))
                        {
                            gridTable1[row, 6] = NaNMarker;
                        }
                        else
                        {
                            gridTable1.SetCellStyle(row, 6, styleValue);
                            gridTable1[row, 6] = stdDev;
                        }
                        row++;
                    }

                    // Print out-of-tolerance message
                    if (showOutOfTolerance)
                    {
                        // Whether the footnote is written or not, exactly one row is used here, so
                        // the rows after it do not depend on the tolerance result.
                        gridTable1[row++, 2] = "* = Out of Tolerance";
                    }
                    else
                    {
                        row++;
                    }
                    row++;
                }

                // Coefficient data
                title = "Calibration Coefficients:";
                if (AsReceivedAsLeftLabel != "")
                {
                    title = AsReceivedAsLeftLabel + " " + title;
                }
                gridTable1[row++, 0] = title;
                row++;
                // The twelve extra rows cover the blank lines and the three signature blocks after
                // the coefficients.
                gridTable1.Rows.Count += calItem.Coefficients.Count+12;
                // Coefficients are labelled c[0] to c[n-1] in column 1, with their values in
                // column 2 using the item's own display format.
                for (int i=0; i<calItem.Coefficients.Count; i++)
                {
                    double coefficient = calItem.Coefficients[i];
                    gridTable1[row, 1] = "c[" + i + "]";
                    // A NaN coefficient is shown as the marker and left unstyled, just as the
                    // point values are.
                    if (double.IsNaN(coefficient))
                    {
                        gridTable1[row, 2] = NaNMarker;
                    }
                    else
                    {
                        gridTable1.SetCellStyle(row, 2, styleCoeff);
                        gridTable1[row, 2] = coefficient;
                    }
                    row++;
                }
                // Two blank rows separate the coefficients from the signature blocks.
                row++;
                row++;

                // Compliance signatures
                gridTable1[row, 0] = "Calibrated by";
                gridTable1[row++, 2] = "___________________________";
                row++;
                gridTable1[row, 0] = "Certified by";
                gridTable1[row++, 2] = "___________________________";
                row++;
                gridTable1[row, 0] = "Date";
                gridTable1[row++, 2] = "___________________________";
            }
        }

        /// <summary>
        /// Create a table containing the calibration coefficients report
        /// </summary>
        /// <param name="gridTable">Grid table</param>
        /// <param name="calibrationItems">Calibration report table</param>
        /// <param name="tabDock">Host for report tables</param>
        private void CreateCoefficientsReportTab(Hashtable gridTable, Hashtable calibrationItems, C1DockingTab tabDock)
        {
            // Builds the same per-item tabs and grids as CreateReportTab, but each grid holds only
            // a header, the item line and the coefficients, with no point data, tolerance notes or
            // signatures.
            tabDock.TabPages.Clear();
            gridTable.Clear();

            foreach (CalibrationItem calItem in calibrationItems.Values)
            {
                C1DockingTabPage page = new C1DockingTabPage();

                C1FlexGrid gridTable1 = new C1FlexGrid();

                gridTable1.Name = calItem.Name;
                gridTable1.Dock = System.Windows.Forms.DockStyle.Fill;
                gridTable1.AllowEditing = false;
                gridTable1.AllowMerging = AllowMergingEnum.Nodes;
                gridTable1.AutoClipboard = true;
                gridTable1.AllowEditing = false;
                gridTable1.AllowMerging = AllowMergingEnum.Nodes;
                gridTable1.AutoClipboard = true;
                gridTable1.Dock = System.Windows.Forms.DockStyle.Fill;
                gridTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                    System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                gridTable1.Location = new System.Drawing.Point(0, 0);
                gridTable1.Rows.Count = 1;
                gridTable1.Rows.Fixed = 0;
                gridTable1.Rows.DefaultSize = 19;
                gridTable1.Rows.Fixed = 0;
                gridTable1.Cols.Count = 8;
                gridTable1.Cols.Fixed = 0;

                // Styles for coefficient cells
                CellStyle styleCoeff = gridTable1.Styles.Add("CoefficentStyle");
                styleCoeff.DataType = typeof(double);
                styleCoeff.TextAlign = TextAlignEnum.LeftCenter;
                styleCoeff.Format = calItem.DisplayFormat;
 
                // Set styles for each column
                foreach (Column col in gridTable1.Cols)
                {
                    col.DataType = typeof(string);
                    if (col.Index == 0)
                    {
                        col.Width = 50;
                        col.TextAlign = TextAlignEnum.GeneralCenter;
                    }
                    else if (col.Index == 1)
                    {
                        col.Width = 50;
                        col.TextAlign = TextAlignEnum.RightCenter;
                    }
                    else
                    {
                        col.Width = 100;
                        col.TextAlign = TextAlignEnum.CenterCenter;
                    }                    
                };

                // The grid is registered under the item name, so SaveReport can write this report
                // in the same way as the full report.
                gridTable.Add(gridTable1.Name, gridTable1);

                page.Controls.Add(gridTable1);
                tabDock.TabPages.Add(page);
                page.Text = calItem.Name;

                // Fill in cell data
                int row = 0;

                // Rows 0 to 5 hold the header, a blank row, the item line and another blank row,
                // so the coefficients start at row 6.
                gridTable1.Rows.Count = 12;

                // Report header
                gridTable1[row++, 0] = "Calibration Coefficients Report";
                gridTable1[row++, 0] = "SOLVOFEN Model: " + ControLogForm.Generator.Name;
                gridTable1[row++, 0] = "Date and Time: " + DateTime.Now;
                row++;
                gridTable1[row++, 0] = calItem.Name + " (" + calItem.Id + ") Calibration Coefficients:";
                row++;

                // Coefficient data
                gridTable1.Rows.Count += calItem.Coefficients.Count+12;
                for (int i=0; i<calItem.Coefficients.Count; i++)
                {
                    double coefficient = calItem.Coefficients[i];
                    gridTable1[row, 1] = "c[" + i + "]";
                    if (double.IsNaN(coefficient))
                    {
                        gridTable1[row, 2] = NaNMarker;
                    }
                    else
                    {
                        gridTable1.SetCellStyle(row, 2, styleCoeff);
                        gridTable1[row, 2] = coefficient;
                    }
                    row++;
                }
                row++;
                row++;
            }
        }

        /// <summary>
        /// Resize list holding calibration point data
        /// </summary>
        private List<PointData> SetPointDataListSize(List<PointData> list, int count, PointData fill)
        {
            // Changes the list in place and returns the same instance. Count must be zero or more.
            // When count equals the current size, neither loop runs and the list is unchanged.
            int listCount = list.Count;
            if (listCount < count)
            {
                // New array is larger, must pad
                for (int i = listCount; i < count; i++)
                {
                    // Each new slot receives the same fill argument; for example, growing a 3-item
                    // list to 5 adds fill at indices 3 and 4.
                    list.Add(fill);
                }
            }
            else
            {
                // New array is smaller, must truncate
                for (int i = (listCount - 1); i >= count; i--)
                {
                    // Items are removed from the end backwards; shrinking 7 items to 5 removes
                    // index 6 and then index 5, so no remaining item changes position.
                    list.RemoveAt(i);
                }
            }
            return list;
        }

        /// <summary>
        /// Assign point value to grid row/column with support for NaN value that means show as empty cell
        /// </summary>
        /// <param name="row">Grid row to update</param>
        /// <param name="colIndex">Grid column to update</param>
        /// <param name="value">Point value matching column</param>
        private void UpdateCellWithValue(Row row, int colIndex, double value)
        {
            // NaN is written as null so the cell shows empty instead of the text "NaN".
            if (Double.IsNaN(value))
            {
                row[colIndex] = null;
                return;
            }

            row[colIndex] = value;
        }

        /// <summary>
        /// Update calibration item tables after user selects items to calibrate
        /// </summary>
        private void UpdateCalibrationItemFields()
        {
            // The point tables keep two rows above the items, and the coefficient table keeps one.
            // With 3 selected items, the point tables get 5 rows (items in rows 2 to 4) and the
            // coefficient table gets 4 rows (items in rows 1 to 3).
            pointTableAsReceived.Rows.Count = listBoxItemsToCalibrate.SelectedItems.Count + 2;
            coefficientsTable.Rows.Count = listBoxItemsToCalibrate.SelectedItems.Count + 1;
            pointTableAsLeft.Rows.Count = listBoxItemsToCalibrate.SelectedItems.Count + 2;

            // Configure column titles
            pointTableAsReceived.SetUserData(0, 1, "Value");
            pointTableAsReceived.SetUserData(0, 3, "Error");
            pointTableAsReceived.SetUserData(0, 4, "Std Dev");
            pointTableAsLeft.SetUserData(0, 1, "Value");
            pointTableAsLeft.SetUserData(0, 3, "Error");
            pointTableAsLeft.SetUserData(0, 4, "Std Dev");

            // Configure row titles
            int row = 2;
            // Each selected entry must be a string; any other type makes the foreach cast throw
            // InvalidCastException.
            foreach (String itemName in listBoxItemsToCalibrate.SelectedItems)
            {
                pointTableAsReceived[row, 0] = itemName;
                // The coefficient table has one fewer leading row than the point tables, so it
                // uses the same counter shifted up by one.
                coefficientsTable[row-1, 0] = itemName;
                pointTableAsLeft[row, 0] = itemName;
                row += 1;
            }

            // Make sure there is space for 5 data points plus column header
            if (pointTableAsReceived.Rows.Count < 7)
            {
                pointTableAsReceived.Rows.Count = 7;
            }
            // Make sure there is space for 10 coefficients plus column header
            if (coefficientsTable.Rows.Count < 11)
            {
                coefficientsTable.Rows.Count = 11;
            }
            // Make sure there is space for 5 data points plus column header
            if (pointTableAsLeft.Rows.Count < 7)
            {
                pointTableAsLeft.Rows.Count = 7;
            }
        }

        /// <summary>
        /// Save report as requested and reset the savedFlag value
        /// </summary>
        /// <param name="gridTable">Grids holding content</param>
        /// <param name="savedFlag">Flag changed to true after report is saved</param>
        private void SaveReport(Hashtable gridTable, ref bool savedFlag)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Title = "Save Calibration Report";
            // Filter indices are 1-based: 1 is CSV, 2 is comma text, 3 is tab text, 4 is XLSX and
            // 5 is XLS. The switch below picks one from the last saved extension and format.
            saveFileDialog.Filter = "Comma-Separated Values (*.csv)|*.csv|"
                + "Text File (Comma Delimited) (*.txt)|*.txt|"
                + "Text File (Tab Delimited) (*.txt)|*.txt|"
                + "Excel Workbook (*.xlsx)|*.xlsx|"
                + "Excel 97-2003 Workbook (*.xls)|*.xls";
            switch (ControLogForm.DataFileExtension)
            {
                case ".csv":
                    saveFileDialog.FilterIndex = 1;
                    break;
                case ".txt":
                    // A ".txt" extension paired with any other remembered format leaves the
                    // dialog's default filter index.
                    if (ControLogForm.DataFileFormat == FileFormatEnum.TextTab)
                    {
                        saveFileDialog.FilterIndex = 3; // Tab delimited
                    }
                    else if (ControLogForm.DataFileFormat == FileFormatEnum.TextComma)
                    {
                        saveFileDialog.FilterIndex = 2; // Comma Delimited
                    }
                    break;
                case ".dat":
                    saveFileDialog.FilterIndex = 3; // Tab delimited
                    break;
                case ".xlsx":
                    saveFileDialog.FilterIndex = 4;
                    break;
                case ".xls":
                    saveFileDialog.FilterIndex = 5;
                    break;
                default:
                    break;
            }
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.InitialDirectory = ControLogForm.DataPath;
            saveFileDialog.RestoreDirectory = true;
            DialogResult dialogResult = saveFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Determine save type - default to CSV
                FileFormatEnum fileFormat = FileFormatEnum.TextComma;
                if (saveFileDialog.FilterIndex == 3)
                {
                    fileFormat = FileFormatEnum.TextTab; // include any tab-delimited choice
                }
                else if (saveFileDialog.FilterIndex == 4 || saveFileDialog.FilterIndex == 5)
                {
                    fileFormat = FileFormatEnum.Excel; // include any Excel choice
                }

                string reportFileName = saveFileDialog.FileName;
                // Each grid gets a name derived from the chosen file; for example, "Report.csv"
                // and a grid named "Probe A" give "Report (Probe A).csv" in the same folder.
                foreach (C1FlexGrid gridTable1 in gridTable.Values)
                {
                    // Determine grid table file name
                    reportFileName = System.IO.Path.Combine(
                        System.IO.Path.GetDirectoryName(saveFileDialog.FileName),
                        System.IO.Path.GetFileNameWithoutExtension(saveFileDialog.FileName)
                        + " (" + gridTable1.Name + ")"
                        + System.IO.Path.GetExtension(saveFileDialog.FileName));

                    // Check for existing file and confirm overwrite
                    if (System.IO.File.Exists(reportFileName))
                    {
                        DialogResult result = MessageBox.Show(System.IO.Path.GetFileName(reportFileName)
                            + " already exist" + Environment.NewLine
                            + "Do you want to replace it?",
                            "Confirm Save As", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.No)
                        {
                            // Create a new dialog for the user
                            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                            saveFileDialog1.Title = "Save Calibration Report";
                            saveFileDialog1.Filter = "Comma-Separated Values (*.csv)|*.csv|"
                                + "Text File (Comma Delimited) (*.txt)|*.txt|"
                                + "Text File (Tab Delimited) (*.txt)|*.txt|"
                                + "Excel Workbook (*.xlsx)|*.xlsx|"
                                + "Excel 97-2003 Workbook (*.xls)|*.xls";
                            saveFileDialog1.FilterIndex = saveFileDialog.FilterIndex;
                            saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(reportFileName);
                            saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(reportFileName);
                            saveFileDialog1.OverwritePrompt = true;
                            saveFileDialog1.RestoreDirectory = true;
                            dialogResult = saveFileDialog1.ShowDialog();
                            if (dialogResult == DialogResult.OK)
                            {
                                reportFileName = saveFileDialog1.FileName;
                            }
                            else
                            {
                                // Cancelling the second dialog stops the loop, but grids saved
                                // earlier in the loop stay written. Setting Cancel here also stops
                                // the save settings from being remembered below.
                                dialogResult = DialogResult.Cancel;
                                break;
                            }
                        }
                    }

                    // Excel saves use the Open XML format when the file has an XLSX extension
                    if (fileFormat == FileFormatEnum.Excel)
                    {
                        FileFlags ex = (System.IO.Path.GetExtension(saveFileDialog.FileName) == ".xlsx")
                            ? FileFlags.OpenXml | FileFlags.NoFreezing | FileFlags.IncludeFixedCells
                            : FileFlags.NoFreezing | FileFlags.IncludeFixedCells;
                        try
                        {
                            // The first attempt writes to the name the user chose in the main
                            // dialog, using the grid name as the sheet name. Any exception falls
                            // back to the derived per-grid file name.
                            gridTable1.SaveExcel(saveFileDialog.FileName, gridTable1.Name, ex);
                        }
                        catch
                        {
                            gridTable1.SaveExcel(reportFileName, ex);
                        }
                        // The flag is set once any single grid is written. The continue statement
                        // skips the text save below for Excel output.
                        savedFlag = true;
                        continue;
                    }
                    // Text output includes fixed cells, although these grids define none. Both
                    // comma and tab output go through this call, and the fileFormat value picks
                    // the delimiter.
                    gridTable1.SaveGrid(reportFileName, fileFormat, FileFlags.IncludeFixedCells);
                    savedFlag = true;
                }

                // Remember last save as settings
                if (dialogResult != DialogResult.Cancel)
                {
                    // The remembered folder, format and extension always come from the main
                    // dialog. A different name picked in the second dialog does not change them.
                    ControLogForm.DataPath = System.IO.Path.GetDirectoryName(saveFileDialog.FileName);
                    ControLogForm.DataFileFormat = fileFormat;
                    ControLogForm.DataFileExtension = System.IO.Path.GetExtension(saveFileDialog.FileName);
                }
            }

        }

        /// <summary>
        /// Save the coefficients as requested and reset the recorded flags
        /// </summary>
        private void SaveCoefficientsAsRequested()
        {
            // The two flags track whether the generator currently holds the new coefficients and
            // whether those have been stored. Calling this again with the same checkbox does no
            // further sending or saving.
            bool needSaveToEprom = false;
            if (checkBoxSaveCoefficientsYes.Checked)
            {
                if (!m_newCoefficientsSent)
                {
                    // Send coefficients to Generator
                    if (checkBoxViewEditCoefficients.Checked)
                    {
                        // When coefficient viewing and editing is on, the edited items are sent in
                        // their own format; otherwise the polynomial form of the new items is
                        // sent.
                        SendCoefficientsInOrginalFormat(m_newCalibrationItems);
                    }
                    else
                    {
                        SendCoefficientsInPolynomialFormat(m_newPolynomialCalibrationItems);
                    }
                    m_newCoefficientsSent = true;
                }
                // Storing happens only on the first Yes after an unsaved state; a second Yes finds
                // m_newCoefficientsSaved already true and skips it.
                needSaveToEprom = !m_newCoefficientsSaved;
                m_newCoefficientsSaved = true;
            }
            else if (checkBoxSaveCoefficientsNo.Checked)
            {
                if (m_newCoefficientsSent)
                {
                    // Choosing No after new coefficients were sent restores the original items on
                    // the generator.
                    SendCoefficientsInOrginalFormat(m_orginalCalibrationItems);
                    m_newCoefficientsSent = false;
                }
                // The originals are stored only if the new coefficients had been stored before, so
                // the stored copy is replaced. If neither checkbox is checked, no flag changes and
                // nothing is stored.
                needSaveToEprom = m_newCoefficientsSaved;
                m_newCoefficientsSaved = false;
            }
            if (needSaveToEprom)
            {
                // The generator is asked to store its current coefficients, and the save is then
                // recorded in the status log.
                ControLogForm.Generator.SaveCalibrationCoefficients();
                ControLogForm.StatusLog.Add("Calibration Coefficents Saved");
            }
        }
        #endregion Methods
    }
}
