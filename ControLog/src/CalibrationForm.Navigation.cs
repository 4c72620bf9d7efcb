using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeneratorInterfaceLibrary;
using ListItem = C1.Win.C1Input.ListItem;
using C1.Win.C1Chart;

namespace ControLog
{
	/// <summary>
	/// Introduction:
	/// “New Calibration“ will create new calibration coefficients and perform points calibration checks.
	/// •“Calibrate“ will correct the difference with current coefficients without changing the calibration coefficients.
	/// Type Items to Calibrate:
	/// The user will be able to select pressure, temperature and/or humidity. When ready press “Next“ to take the user to the points the calibrator is supporting for each group selected.
	/// As Received:
	/// •New Calibration
	/// o	When you select new calibration you will be asked how you would like to proceed: “Do points Check“ or “Save new“ parameters.
	/// •Points Check
	/// o	When you select this the computer utilizes the previous calibrations and applies the standard that is being utilized to make an adjustment to the current coefficients.
	///		At the end of the test a report of the before and “As Received” coefficient will be created along with another report showing the difference between the standard and the DUT.
	///		At the end of this process the user has two choices:
	///			1)Do a final adjustment and create a new set of coefficients where the data will be displayed in engineering values and polynomial (C0…X) values
	///			2)Save at calibration test and bring new coefficients up for the user in polynomial format.
	///	o	If “Performing a New Calibration“ the computer will bring up a blank list of coefficients for the user along with an estimate of the anticipated uncertainty.
	/// As Left:
	/// At the end a second round of Points Check will be performed providing the “As Left“ data for the customer.
	/// Calibrate:
	/// •	The user is able to adjust the coefficients based on the parameters the customer is allowing. The software has the limits of the coefficients applied and adjusts the coefficients based on user input.
	///		This can be applied to a single data item or entire set.
	/// 
	/// •	If the coefficients get “s“ shaped no adjustment can be done. A new calibration should be done.
	/// 
	/// •	When the testing is done. Reports are generated for the results.
	/// 
	/// 
	/// F –
	/// Touch frame
	/// 
	/// 1)	Introduction
	/// a.	“New Calibration“ will create new calibration coefficients and performance
	/// points calibration checks.
	/// b.	“Calibrate“ will correct the difference with current coefficients without changing the calibration
	/// coefficients.
	/// 
	/// 2)	Type items to calibrate.
	/// a.	The User will be able to select Pressure and/or Temperature or Humidity. When
	/// ready press “NEXT“ to be taken to the points the calibrator is supporting for each
	/// Group selected.
	/// 
	/// 3)	As Received:
	/// a.	New Calibration would mean that the computer will bring up a list of coefficients for the user along with an estimate of the anticipated uncertainty.
	/// When you select New Calibration you will be asked how you would like to proceed. To do a CAL Check, or Save New parameters.
	/// 
	/// b.	When you select to do a Points Check the computer utilizes the previous calibrations and applies the standard that is being utilized to make an adjustment to the current coefficients.
	/// At the end of the test a report of the before and “As Received” coefficient will be created along with another report showing the difference between the standard and the
	/// DUT.
	/// 
	/// c.	At the end of this process the user has two choices. 
	/// d.	1) Do a final adjustment and create a new set of coefficients where the data will be displayed in engineering values and polynomial (C0…X) values and “Save”
	/// 2) Save at calibration test and bring new coefficients up for the user in polynomial format.
	/// 
	/// 4)	As Left:
	/// a.	At the end a second round of Points Check will be performed providing the “As
	/// Left” data for the customer.
	/// 
	/// 5)	Calibrate
	/// a.	The user is able to adjust the coefficients based on the parameters the customer is
	/// allowing. The software has the limits of the coefficients applied and adjusts the
	/// coefficients based on User input. This can be applied to a single data item or
	/// entire set.
	/// b.	If the coefficients get “s” shaped no adjustment can be done. A new calibration
	/// should be done.
	/// 
	/// 6)	When the testing is done.
	/// a.	Reports are generated for the results. 
	/// </summary>
	public partial class CalibrationForm : WizardForm
	{
        protected override void Next()
        {
            // The lock is held across validation, the page change and DoWork, so other code that
            // locks m_lock never sees the hash tables half rebuilt.
            lock (m_lock)
            {
                // Each tab branch may clear m_valid. base.Next() runs only while it is still true,
                // so any failed check keeps the current page.
                m_valid = true;

                if (SelectedTab == tabPageTypeItems)
                {
                    if (listBoxItemsToCalibrate.SelectedItems.Count == 0)
                    {
                        m_valid = false;

                        MessageBox.Show("Please select the items you wish to calibrate.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    
                }
                else if (SelectedTab == tabPageWhatToDo)
                {
                    if (!checkBoxTakeAsReceived.Checked && !checkBoxTakeAsLeft.Checked && !checkBoxViewEditCoefficients.Checked)
                    {
                        m_valid = false;

                        MessageBox.Show("Please select at least one item.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Get a fresh set of Calibration items for this type
                        List<CalibrationItem> items = ControLogForm.Generator.GetCalibrationItems(listBoxTypesOfCalibration.SelectedItem.ToString());
                        // Instantiate hash tables to store the coefficients
                        m_asReceivedData = new Hashtable();
                        m_asReceivedGrids = new Hashtable();
                        m_asLeftData = new Hashtable();
                        m_asLeftGrids = new Hashtable();
                        m_coefficientsGrids = new Hashtable();

                        // This clears the manual-entry cell in both point tables, so no value from
                        // an earlier run carries over.
                        pointTableAsReceived[1, 1] = null;
                        pointTableAsLeft[1, 1] = null;

                        // Initalize a list to store points taken for the standard
                        m_asReceivedData.Add(STANDARD_DISPLAY_NAME, new List<PointData>());
                        m_asLeftData.Add(STANDARD_DISPLAY_NAME, new List<PointData>());
                        // Instantiate calibration item hashes
                        m_orginalCalibrationItems = new Hashtable();
                        m_newCalibrationItems = new Hashtable();
                        m_newPolynomialCalibrationItems = new Hashtable();
                        // Reports read m_loadedCalibrationItems. It stays on the original items
                        // until a Send method replaces it with the items that were sent.
                        m_loadedCalibrationItems = m_orginalCalibrationItems;
                        // Sort through the calibration items and find the items selected
                        foreach (CalibrationItem item in items)
                        {
                            if (listBoxItemsToCalibrate.SelectedItems.Contains(item.Name))
                            {
                                // Add the calibration item to the hash table
                                m_orginalCalibrationItems.Add(item.Name, item);
                                // Separate CalibrationItem objects are built for the polynomial
                                // fit and for original-format editing. The table edits can then be
                                // compared against m_orginalCalibrationItems.
                                m_newCalibrationItems.Add(item.Name, new CalibrationItem(item));
                                m_newPolynomialCalibrationItems.Add(item.Name, new CalibrationItem(item));
                                // Add an array list to store the points taken for the item
                                m_asReceivedData.Add(item.Name, new List<PointData>());
                                m_asLeftData.Add(item.Name, new List<PointData>());
                                // Check to see if the tolerance is infinite
                                if (Double.IsInfinity(item.Tolerance))
                                {
                                    // Set the tolerance number edit control to a valueless state
                                    toleranceNumericEdit.ValueIsDbNull = true;
                                }
                                // Else set the tolerance number edit control to the tolerance
                                else
                                {
                                    // These controls are set inside the loop, so with several
                                    // selected items the tolerance and sample size of the last
                                    // matching item are shown.
                                    toleranceNumericEdit.Value = item.Tolerance;
                                }
                                // Convert the sample size to a Time object
                                m_sampleSize = new Time(item.SampleSize);
                                // Find the best unit type to display it
                                Time.Unit unit = Time.BestUnit(m_sampleSize);
                                // Set the sample size number edit control to the value
                                sampleSizeNumericEdit.Value = m_sampleSize.Value(unit);
                                // Set the sample size unit combo box text to the unit
                                sampleSizeUnitComboBox.SelectedItem = Time.UnitToString(unit);
                                // Add the supported points to the list to select to take
                                listBoxNumberAsReceivedPoints.Items.Clear();
                                foreach (string point in m_pointListItems)
                                {
                                    // Only the first character of each point entry is parsed, so
                                    // an entry such as "3 ..." yields 3. Entries must start with a
                                    // single digit, or ToInt32 throws.
                                    int numberOfPoints = System.Convert.ToInt32(point[0].ToString());
                                    if (numberOfPoints >= ControLogForm.Generator.MinSupportedCalibrationPoints && numberOfPoints <= ControLogForm.Generator.MaxSupportedCalibrationPoints)
                                    {
                                        listBoxNumberAsReceivedPoints.Items.Add(point);
                                    }
                                }
                                // If there is only one supported, disable the select point page and automatically select it
                                if (listBoxNumberAsReceivedPoints.Items.Count == 1)
                                {
                                    DisablePage(tabPageNumberAsReceivedPoints);
                                    listBoxNumberAsReceivedPoints.SelectedIndex = 0;
                                }
                                // Else enable the selected point page and select the best number of points
                                else
                                {
                                    EnablePage(tabPageNumberAsReceivedPoints);
                                    // A fit of degree n needs n + 1 points, so a degree-2 item
                                    // preselects the "3" entry. If no entry starts with that text,
                                    // FindString returns -1 and the selection is cleared.
                                    listBoxNumberAsReceivedPoints.SelectedIndex = listBoxNumberAsReceivedPoints.FindString((item.NumberOfDegrees + 1).ToString());
                                }
                                // Initialize the hash tables to store the standards coefficients and points
                                UpdateList(ref m_asReceivedData, ref m_numberOfAsReceivedPoints);
                                // Update the point index
                                m_asReceivedPointIndex = 0;
                            }
                        }
                        // De-select the standard selection
                        listBoxAvailableStandards.SelectedIndex = -1;

                        UpdateCalibrationItemFields();
						// Viewing or editing coefficients needs no standard, so the standard,
						// tolerance and sample size pages are skipped and the coefficient pages
						// are shown instead.
						if (checkBoxViewEditCoefficients.Checked)
						{
							UpdateCoefficientsTable(m_orginalCalibrationItems);

							DisablePage(tabPageStandard);
							DisablePage(tabPageStandardInfo);
							DisablePage(tabPageTolerance);
							DisablePage(tabPageSampleSize);
							// Enable the coefficient pages so the user can view the coeffcients
							EnablePage(tabPageCoefficients);
							EnablePage(tabPageSaveCoefficients);
							EnablePage(tabPageCoefficientsReport);

						}
						else
						{
							// If there is more than one standard enable the standard selection pages
							if (listBoxAvailableStandards.Items.Count != 0)
							{
								// The standard selection page is offered only when at least one
								// standard is listed. Otherwise the standard is entered by hand on
								// the next page.
								EnablePage(tabPageStandard);
							}
							EnablePage(tabPageStandardInfo);
							EnablePage(tabPageTolerance);
							EnablePage(tabPageSampleSize);

							DisablePage(tabPageCoefficientsReport);
						}

                        // Enable all necessary pages
                        if (checkBoxTakeAsReceived.Checked)
                        {
                            // Taking "As Received" points enables the coefficient pages, because
                            // new coefficients may be calculated from those points.
                            EnablePage(tabPageSaveCoefficients);
                            EnablePage(tabPageCoefficients);
                            EnablePage(tabPageCalculateNewCoefficients);
                            EnablePage(tabPageAsReceivedReport);
                            EnablePage(tabPageTakeAsReceivedPoint);
                            if (listBoxNumberAsReceivedPoints.Items.Count != 1)
                            {
                                EnablePage(tabPageNumberAsReceivedPoints);
                            }
                            // Check if taking the as left points
                            if (checkBoxTakeAsLeft.Checked)
                            {
                                // Disable the perform “As Left“ check page since we are taking the as left values
                                DisablePage(tabPagePerformAsLeft);
                            }
                            // Else enable the perform “As Left“ check page
                            else
                            {
                                // Without "As Left" points chosen up front, the user is asked
                                // later. "No" is the default.
                                EnablePage(tabPagePerformAsLeft);
                                checkBoxPerformAsLeftPointsNo.Checked = true;
                            }
                        }
                        // Else disable the pages
                        else
                        {
						    // In view/edit mode the coefficient pages stay enabled even though no
						    // "As Received" points are taken.
						    if (!checkBoxViewEditCoefficients.Checked)
						    {
							    DisablePage(tabPageSaveCoefficients);
								DisablePage(tabPageCoefficients);
							}
                            DisablePage(tabPageNumberAsReceivedPoints);
                            DisablePage(tabPageTakeAsReceivedPoint);
                            DisablePage(tabPageAsReceivedReport);
                            DisablePage(tabPageCalculateNewCoefficients);
                            DisablePage(tabPagePerformAsLeft);
                        }
                        if (checkBoxTakeAsLeft.Checked)
                        {
                            EnablePage(tabPageAsLeftReport);
                            EnablePage(tabPageTakeAsLeftPoint);
                            EnablePage(tabPageNumberAsLeftPoints);
                        }
                        else
                        {
                            DisablePage(tabPageAsLeftReport);
                            DisablePage(tabPageTakeAsLeftPoint);
                            DisablePage(tabPageNumberAsLeftPoints);
                        }

						// The coefficients table can be edited only in view/edit mode. In the
						// other modes it only displays results.
						coefficientsTable.AllowEditing = checkBoxViewEditCoefficients.Checked;
                    }

                }
                else if (SelectedTab == tabPageStandard)
                {
                    // No selected standard item means that the standard is entered by hand on the
                    // info page.
                    m_standardIsManuallyEntered = listBoxAvailableStandardItems.SelectedItems.Count == 0;
                    // If a manual entry was selected, clear the text boxes
                    if (m_standardIsManuallyEntered)
                    {
                        textBoxStandardName.Value = "";
                        textBoxStandardID.Value = "";
                    }
                    // Else fill in the text boxes
                    else
                    {
                        // The ID box receives the device name and the name box receives the item
                        // name.
                        m_standardsDeviceName = listBoxAvailableStandards.SelectedItem.ToString();
                        m_standardsItemName = listBoxAvailableStandardItems.SelectedItem.ToString();
                        textBoxStandardName.Value = m_standardsItemName;
                        textBoxStandardID.Value = m_standardsDeviceName;
                    }
                }
                else if (SelectedTab == tabPageStandardInfo)
                {
                    if (textBoxStandardName.Text == "")
                    {
                        m_valid = false;

                        MessageBox.Show("Please enter a name for the standard.", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    UpdateCalibrationItemFields();
                }
                else if (SelectedTab == tabPageTolerance)
                {
                    if (toleranceNumericEdit.ValueIsDbNull)
                    {
                        m_valid = false;

                        MessageBox.Show("Please enter a tolerance.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (SelectedTab == tabPageSampleSize)
                {
                    if (sampleSizeNumericEdit.ValueIsDbNull)
                    {
                        m_valid = false;

                        MessageBox.Show("Please enter a sample size.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (SelectedTab == tabPageNumberAsReceivedPoints)
                {
                    if (listBoxNumberAsReceivedPoints.SelectedItems.Count == 0)
                    {
                        m_valid = false;

                        MessageBox.Show("Please select the number of “As Received“ points you wish to take.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Initialize the hash tables to store the standards coefficients and points
                        UpdateList(ref m_asReceivedData, ref m_numberOfAsReceivedPoints);
                        // Update the point index
                        m_asReceivedPointIndex = 0;
                    }
                }
                else if (SelectedTab == tabPageTakeAsReceivedPoint)
                {
                    if (takeAsReceivedPointButton.Visible)
                    {
                        m_valid = false;

                        MessageBox.Show("You have not taken this point.  Press the “Take Point“ button to record the data for this point before moving to the next point.", "No Point Taken", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // increment the point index until it has reached the last point
                        int index = 0;

                        // The take-point page is reused for every point. Each valid Next raises
                        // the index, and the wizard advances only once the index reaches the point
                        // count. With 3 points, the first two presses stay on this page and the
                        // third moves on. The upper bound stops the index from growing past count
                        // + 1.
                        if (m_asReceivedPointIndex < m_numberOfAsReceivedPoints + 1)
                        {
                            index = ++m_asReceivedPointIndex;
                        }
                        // If the ststandard was manually entered, clear the data in the manual entry
                        if (m_standardIsManuallyEntered)
                        {
                            // With a manual standard, the entered value is cleared so the next
                            // point cannot reuse it.
                            pointTableAsReceived.Cols["Value"][1] = null;
                        }
                        // A false value here is not an error. It only keeps the wizard on this
                        // page so that the next point can be taken.
                        m_valid = index >= m_numberOfAsReceivedPoints;
					}
                }
                else if (SelectedTab == tabPageAsReceivedReport)
                {
                    // Yes saves and moves on, No moves on without saving, and Cancel stays on the
                    // report page.
                    if (!m_savedAsReceivedReport)
                    {
                        DialogResult result = MessageBox.Show("You have not saved the “As Received“ report.  Would you like to save the report now?", "Save Report?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            SaveReport(m_asReceivedGrids, ref m_savedAsReceivedReport);
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            m_valid = false;
                        }
                    }
                }
                else if (SelectedTab == tabPageCalculateNewCoefficients)
                {
                    if (checkBoxCalculateCoefficientsYes.Checked)
                    {
                        // The standard's readings become the reference DataItems, in the system
                        // unit for m_calDataType. Each item's raw readings are paired with them by
                        // index.
                        List<PointData> pointListData = m_asReceivedData[STANDARD_DISPLAY_NAME] as List<PointData>;
                        List<DataItem> points = new List<DataItem>();
                        // The point lists must hold at least m_numberOfAsReceivedPoints entries.
                        // UpdateList sizes them when the point count is chosen.
                        for (int i = 0; i < m_numberOfAsReceivedPoints; i++)
                        {
                            points.Add(new DataItem(STANDARD_DISPLAY_NAME, m_calDataType, pointListData[i].Value, ControLogForm.SystemUnits.GetUnit(m_calDataType)));
                        }
                        // Calculate the new coefficients by stepping throught the hash table
                        foreach (CalibrationItem item in m_newPolynomialCalibrationItems.Values)
                        {
                            pointListData = m_asReceivedData[item.Name] as List<PointData>;
                            List<double> values = new List<double>();
                            for (int i = 0; i < m_numberOfAsReceivedPoints; i++)
                            {
                                values.Add(pointListData[i].RawValue);
                            }
                            try
                            {
                                // SetCalibrationData fits the raw readings of this item against
                                // the standard's values. A failure here is caught so that the user
                                // can go back and retake points.
                                item.SetCalibrationData(values, points);
                                item.Tolerance = m_tolerance;
                                item.SampleSize = m_sampleSize.Value();
                            }
                            catch (Exception ex)
                            {
                                // m_valid limits the message to the first failing item. The loop
                                // still runs SetCalibrationData for the remaining items, but
                                // nothing is sent if any of them failed.
                                if (m_valid)
                                {
                                    MessageBox.Show("Unable to calculate calibration coefficents for " + item.Name + " because of " + ex.Message + ".  Use the “Back“ button to review and retake the points as needed to correct the problem.", "Unable to Calculate Calibration Coefficents", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    m_valid = false;
                                }
                            }
                        }
                        // Check to make sure everything went ok
                        if (m_valid)
                        {
                            // Send the new coefficents to the generator
                            SendCoefficientsInPolynomialFormat(m_newPolynomialCalibrationItems);
                            // This flag records that the generator now holds coefficients
                            // different from those loaded at the start.
                            m_newCoefficientsSent = true;
                            // Enable the coefficients and save calibration coefficients pages
                            EnablePage(tabPageCoefficients);
                            EnablePage(tabPageSaveCoefficients);
                            // Coefficient cells are cleared outside the header row and the name
                            // column, and every coefficient column is hidden.
                            // UpdateCoefficientsTable then shows again only the columns that the
                            // refreshed items fill.
                            foreach (Column column in this.coefficientsTable.Cols)
                            {
                                if (column.Index > 0)
                                {
                                    foreach (Row row in this.coefficientsTable.Rows)
                                    {
                                        if (row.Index > 0)
                                        {
                                            row[column.Index] = null;
                                        }
                                    }
                                    column.Visible = false;
                                }
                                else
                                {
                                    column.Visible = true;
                                }
                            }
                            // Re-initialize the new “As Received“ with the orginal values

                            List<CalibrationItem> items = ControLogForm.Generator.GetCalibrationItems(m_calType);
                            // After the polynomial coefficients are sent, m_newCalibrationItems is
                            // rebuilt from a fresh read of the generator's items. The table then
                            // shows what the generator now reports in original format.
                            foreach (CalibrationItem item in items)
                            {
                                if (m_newCalibrationItems.ContainsKey(item.Name))
                                {
                                    m_newCalibrationItems[item.Name] = new CalibrationItem(item);
                                }
                            }

                            // Update the first two coefficients with the new coefficients
                            UpdateCoefficientsTable(m_newCalibrationItems);
                            // Adjust the column width of the first column
                            int numberOfColumns = m_numberOfAsReceivedPoints < 3 ? m_numberOfAsReceivedPoints : 3;
                            // The first column takes the space left over after up to three
                            // 125-pixel columns and a 5-pixel margin. With 5 points this is width
                            // - 380, and with 2 points it is width - 255.
                            coefficientsTable.Cols[0].Width = coefficientsTable.Size.Width - (numberOfColumns * 125) - 5;
                        }
                    }
                    else
                    {
                        // Without a calculation there are no new coefficients to show or save.
                        DisablePage(tabPageCoefficients);
                        DisablePage(tabPageSaveCoefficients);
                    }
                }
                else if (SelectedTab == tabPageCoefficients)
                {
                    // Check to see if there where any calculation errors
                    if (m_coefficentsError)
                    {
                        m_valid = false;

                        MessageBox.Show("There were problems generating coefficients for some or all of the calibration items.  Please use the “Back“ button to review and retake the points as needed to correct the problems before moving forward.", "Invalid Coefficients", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
					else if (checkBoxViewEditCoefficients.Checked)
					{
						// See if the user made any changes
						bool changesMade = false;
						// Step through the hash table
						foreach (Row r in coefficientsTable.Rows)
						{
							// Rows are matched to items by the name in column 0, and column i + 1
							// holds coefficient i.
							if (r[0] != null)
							{
								String name = (String)r[0];
								if (m_newCalibrationItems.ContainsKey(name))
								{
									CalibrationItem newItem = m_newCalibrationItems[name] as CalibrationItem;
									CalibrationItem oldItem = m_orginalCalibrationItems[name] as CalibrationItem;
									List<double> values = new List<double>();
									for (int i = 0; i < newItem.Coefficients.Count; i++)
									{
										
										// Each cell is unboxed as a double, so every coefficient
										// cell in a named row must hold a double value.
										double value = (double)r[i + 1];
										values.Add(value);
										// Check to see whether the new value is different
										if (value != oldItem.Coefficients[i])
										{
											changesMade = true;
										}
									}
									// The edited values always replace the coefficients of the new
									// item, even when nothing differs from the original.
									newItem.Coefficients = values;
								}
							}
						}
						// If the changes were made than save new coefficients otherwice disable the save page
						if (changesMade)
						{
							SendCoefficientsInOrginalFormat(m_newCalibrationItems);
							m_newCoefficientsSent = true;

							EnablePage(tabPageSaveCoefficients);
						}
						else
						{
							DisablePage(tabPageSaveCoefficients);
						}
					}
				    
                }
                else if (SelectedTab == tabPageSaveCoefficients)
                {
                    SaveCoefficientsAsRequested();
                }
                else if (SelectedTab == tabPageCoefficientsReport)
                {
                    if (!m_savedCoefficientsReport)
                    {
                        DialogResult result = MessageBox.Show("You have not saved the coefficients report.  Would you like to save the report now?", "Save Report?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            SaveReport(m_coefficientsGrids, ref m_savedCoefficientsReport);
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            m_valid = false;
                        }
                    }
                }
                else if (SelectedTab == tabPagePerformAsLeft)
                {
                    if(checkBoxPerformAsLeftPointsYes.Checked)
                    {
                        // Choosing to take "As Left" points restarts their index at the first
                        // point.
                        m_asLeftPointIndex = 0;
                    }
                }
                else if (SelectedTab == tabPageNumberAsLeftPoints)
                {
                    if (listBoxNumberAsLeftPoints.SelectedItems.Count == 0)
                    {
                        m_valid = false;

                        MessageBox.Show("Please select the number of “As Left“ points you wish to take.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Initialize the hash tables to store the standards coefficients and points
                        UpdateList(ref m_asLeftData, ref m_numberOfAsLeftPoints);
                        // Update the point index
                        m_asLeftPointIndex = 0;
                    }
                }
                else if (SelectedTab == tabPageTakeAsLeftPoint)
                {
                    if (takeAsLeftPointButton.Visible)
                    {
                        m_valid = false;

                        MessageBox.Show("You have not taken this point.  Press the “Take Point“ button to record the data for this point before moving to the next point.", "No Point Taken", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // increment the point index until it has reached the last point
                        int index = 0;

                        // As with the "As Received" points, this page repeats until the index
                        // reaches m_numberOfAsLeftPoints, and only then does Next advance.
                        if (m_asLeftPointIndex < m_numberOfAsLeftPoints + 1)
                        {
                            index = ++m_asLeftPointIndex;
                        }
                        // If the ststandard was manually entered, clear the data in the manual entry
                        if (m_standardIsManuallyEntered)
                        {
                            pointTableAsLeft.Cols["Value"][1] = null;
                        }
                        m_valid = index >= m_numberOfAsLeftPoints;
                    }
                }
                else if (SelectedTab == tabPageAsLeftReport)
                {
                    if (!m_savedAsLeftReport)
                    {
                        DialogResult result = MessageBox.Show("You have not saved the “As Left“ report.  Would you like to save the report now?", "Save Report?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            SaveReport(m_asLeftGrids, ref m_savedAsLeftReport);
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            m_valid = false;
                        }
                    }
                }

                // Validation belongs to the page being left. The block after base.Next() prepares
                // the page that has just opened.
                if (m_valid)
                {
                    base.Next();
                    // Do things according to the tab that just opened
                    if (SelectedTab == tabPageTakeAsReceivedPoint)
                    {
                        // The graph shows the generator's calibration channels, plus the
                        // standard's channel when the standard is read from a device.
                        List<DataTab> tabs = new List<DataTab>();
                        List<List<string>> channelsList = new List<List<string>>();

                        tabs.Add(m_generatorDataTab);
                        List<string> channels = new List<string>();
                        foreach (String item in m_newCalibrationItems.Keys)
                        {
                            channels.Add(item);
                        }
                        channelsList.Add(channels);
                        if (!m_standardIsManuallyEntered)
                        {
                            tabs.Add(ControLogForm.DataTab(m_standardsDeviceName));
                            List<string> standardChannel = new List<string>();
                            standardChannel.Add(m_standardsItemName);
                            channelsList.Add(standardChannel);
                        }
						ControLogForm.SelectOrCreateGraph(m_calType + " Calibration", tabs, channelsList);

                        m_asReceivedPointIndex = 0;
                        // The unit is reset each time the point page is entered.
                        // ShowUserEntryDialog adds it to the prompt whenever it is not empty.
                        m_lastUnit = "***";
                        
                    }
                    else if (SelectedTab == tabPageAsReceivedReport)
                    {
                        // The report is rebuilt on every entry, so it counts as unsaved until
                        // saved again.
                        CreateReportTab("“As Received“", m_asReceivedGrids, m_asReceivedData, m_orginalCalibrationItems, asReceivedReportDockingTab);
                        m_savedAsReceivedReport = false;
                    }
                    else if (SelectedTab == tabPageTakeAsLeftPoint)
                    {
                        m_asLeftPointIndex = 0;
                        m_lastUnit = "***";
                    }
                    else if (SelectedTab == tabPageCoefficientsReport)
                    {
                        // The coefficients report uses m_loadedCalibrationItems, which hold the
                        // sent coefficients if any were sent and the originals otherwise.
                        CreateCoefficientsReportTab(m_coefficientsGrids, m_loadedCalibrationItems, coefficientsReportDockingTab);
                        m_savedCoefficientsReport = false;
                    }
                    else if (SelectedTab == tabPageAsLeftReport)
                    {
                        // The "As Left" report compares against m_loadedCalibrationItems, so it
                        // reflects the coefficients that were sent, when there are any.
                        CreateReportTab("“As Left“", m_asLeftGrids, m_asLeftData, m_loadedCalibrationItems, asLeftReportDockingTab);
                        m_savedAsLeftReport = false;
                    }
                    else if (SelectedTab == tabPageStartOver)
                    {
                        // Go back to the first page
                        SelectedTab = tabPageTypeItems;
                    }
                }

                // DoWork runs after every Next, even when validation kept the wizard on the same
                // page.
                DoWork();
            }
        }
        /// <summary>
        /// This sizes the standard's point list and the point list of each selected item to
        /// numberOfPoints. Every key must already be present in data.
        /// </summary>
        private void UpdateList(ref Hashtable data, ref int numberOfPoints)
		{
			List<PointData> list = data[STANDARD_DISPLAY_NAME] as List<PointData>;
			list = SetPointDataListSize(list, numberOfPoints, new PointData());
			foreach (CalibrationItem item in m_newCalibrationItems.Values)
			{
				list = data[item.Name] as List<PointData>;
				list = SetPointDataListSize(list, numberOfPoints, new PointData());
			}
		}
		/// <summary>
		/// Only columns that receive a coefficient are made visible. Columns that are already
		/// visible are left as they are.
		/// </summary>
		private void UpdateCoefficientsTable(Hashtable calibrationItems)
		{
			foreach (Row r in coefficientsTable.Rows)
			{
				if (r[0] != null)
				{
					String name = (String) r[0];
					if (calibrationItems.ContainsKey(name))
					{
						CalibrationItem item = calibrationItems[name] as CalibrationItem;
						for (int i = 0; i < item.Coefficients.Count; i++)
						{
							r[i + 1] = item.Coefficients[i];
							coefficientsTable.Cols[i + 1].Visible = true;
						}
					}
				}
			}
		}

        /// <summary>
        /// After sending, m_loadedCalibrationItems points at these items, so later reports show the
        /// coefficients now in the generator.
        /// </summary>
        private void SendCoefficientsInPolynomialFormat(Hashtable items)
        {
            // Step through the hash table
            foreach (CalibrationItem item in items.Values)
            {
                ControLogForm.Generator.SetCalibrationItemInPolynomialFormat(m_calType, item);
            }
            // Update the tab pages
            m_loadedCalibrationItems = items;
        }
		/// <summary>
		/// This works like SendCoefficientsInPolynomialFormat, but it writes the coefficients in
		/// the generator's original format.
		/// </summary>
		private void SendCoefficientsInOrginalFormat(Hashtable items)
		{
			// Step through the hash table
			foreach (CalibrationItem item in items.Values)
			{
				ControLogForm.Generator.SetCalibrationItemInOrginalFormat(m_calType, item);
			}
			// Update the tab pages
			m_loadedCalibrationItems = items;
		}

        private DialogResult ShowUserEntryDialog(Object currentValue)
        {
            string userEntryLabel = "Enter the current value of the standard or reference.";
            if (m_lastUnit != "")
            {
                // The prompt contains a single period, so a unit of "psi" gives "Enter the current
                // value of the standard or reference in psi."
                userEntryLabel = userEntryLabel.Replace(".", " in " + m_lastUnit + ".");
            }
            m_userEntry = new ParameterEntryForm("Enter Value", userEntryLabel, currentValue);

            return m_userEntry.ShowDialog();
        }
    }
}
