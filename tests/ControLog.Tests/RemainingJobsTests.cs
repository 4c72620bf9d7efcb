/*
 * These tests drive a shared MainForm fixture, in the "MainForm" collection, through its menus,
 * private fields and private handlers, which they reach by reflection. Tests that need a generator
 * start a StandIn with "3900 --tau 1" and call Connect. They then call Tick, which invokes the
 * form's update handler by hand, instead of waiting on its timer. Dialogs are answered through
 * m_main.Answer before the click that raises them, and the shown messages are checked afterwards
 * in m_main.Dialogs. Because the form is shared, each test restores in finally what it changed:
 * the connection, units, uncertainty ranges, backup folder and log fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Input;
using Generator3900Library;
using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;
using Xunit;

namespace ControLog.Tests
{
    /// <summary>
    /// The mini humidity calculator, Import Uncertainty Solution, the Units menu, the status log,
    /// Help and Exit, driven through the form's menus and handlers.
    /// </summary>
    [Collection("MainForm")]
    public class RemainingJobsTests
    {
        /// <summary>
        /// The one fixture instance shared by every test in the collection, so state left here
        /// carries over to the next test.
        /// </summary>
        private readonly MainForm m_main;

        /// <summary>
        /// xUnit supplies the collection's fixture through this constructor.
        /// </summary>
        public RemainingJobsTests(MainForm main) { m_main = main; }

        [Fact]
        public void MiniCalculatorWritesTheComputedSaturationPressureIntoTheField()
        {
            // The StandIn is disposed when the using block ends, which comes after the finally
            // block has disconnected.
            using (StandIn standIn = new StandIn("3900 --tau 1"))
            {
                // Connect fails the test unless communication is established.
                Connect(standIn);
                try
                {
                    // The calculator is reached from the Saturation Pressure setpoint row, so the
                    // value it writes back lands in that row's entry editor.
                    C1NumericEdit field = m_main.Run(() => SetpointField("Saturation Pressure"));
                    // Clicking the setpoint field shows this ParameterEntryDropDownForm. Its
                    // EntryNumericEdit in turn drops down the calculator.
                    ParameterEntryDropDownForm entry = (ParameterEntryDropDownForm)field.DropDownForm;
                    // The entry's edit box receives the calculator's result, so it is read after
                    // each calculation.
                    C1NumericEdit entryEdit = Get<C1NumericEdit>(entry, "EntryNumericEdit");
                    // Only the value from the last of the two openings reaches the assert. The
                    // first opening must still succeed, or its asserts fail.
                    double saturationPressure = 0;
                    // The calculator opens again on the same field.
                    for (int opening = 0; opening < 2; opening++)
                    {
                        // Each pass builds the chain again: field click, entry, then the entry's
                        // drop-down. This shows that the calculator can be reached again after the
                        // entry was cancelled.
                        MiniHumiCalcForm calculator = m_main.Run(() =>
                        {
                            // Control.OnClick is protected, so it is invoked by reflection to
                            // raise the field's Click as a user click would.
                            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { EventArgs.Empty });
                            // The calculator is the drop-down form of the entry's edit box, so it
                            // exists once that drop-down opens.
                            entryEdit.OpenDropDown();
                            return (MiniHumiCalcForm)entryEdit.DropDownForm;
                        });
                        // Both forms must actually be on screen, not merely created.
                        Assert.True(m_main.OnScreen(entry), "the entry opens");
                        // Checked separately from the entry, so a failure names which of the two
                        // did not open.
                        Assert.True(m_main.OnScreen(calculator), "the calculator opens");
                        // All control access happens inside one m_main.Run call, and the ratio
                        // computed there is returned to the test thread.
                        saturationPressure = m_main.Run(() =>
                        {
                            // After the opening calculation, an emptied known field computes
                            // nothing, so nothing is written back and the calculator stays open.
                            Get<C1NumericEdit>(calculator, "knownNumericEdit1").ValueIsDbNull = true;
                            // Clicking Calculate with the emptied known value must leave the
                            // calculator visible, which shows that nothing was accepted.
                            Get<Button>(calculator, "calculateButton").PerformClick();
                            Assert.True(calculator.Visible);
                            // 50 %RH at equal temperatures takes about twice the test pressure.
                            ComboBox known = Get<ComboBox>(calculator, "knownComboBox");
                            // FindStringExact returns the index of the "%RH" entry, so the first
                            // known value is read as relative humidity.
                            known.SelectedIndex = known.FindStringExact("%RH");
                            // 50 %RH together with temperatures 2 and 4 both at 25: with equal
                            // temperatures, the saturation pressure needed is the test pressure
                            // divided by 0.5.
                            Get<C1NumericEdit>(calculator, "knownNumericEdit1").Value = 50.0;
                            // Fields 2 and 4 are given the same temperature so that only the
                            // humidity sets the ratio.
                            Get<C1NumericEdit>(calculator, "knownNumericEdit2").Value = 25.0;
                            Get<C1NumericEdit>(calculator, "knownNumericEdit4").Value = 25.0;
                            // The test pressure is left at whatever the calculator filled in, and
                            // is read back so the check does not depend on its value or unit.
                            double testPressure = (double)Get<C1NumericEdit>(calculator, "knownNumericEdit3").Value;
                            // A valid calculation closes the calculator and writes the result into
                            // entryEdit.
                            Get<Button>(calculator, "calculateButton").PerformClick();
                            // For example, a test pressure of 100 and a written result of 200 give
                            // 2.0. The assert below accepts 1.98 to 2.02.
                            double result = (double)entryEdit.Value / testPressure;
                            // The calculator must have closed itself after the successful
                            // calculation.
                            Assert.False(calculator.Visible);
                            // Cancel closes the entry without applying the value, so the next pass
                            // starts from the unchanged setpoint.
                            Get<Button>(entry, "CancelEntryButton").PerformClick();
                            return result;
                        });
                    }

                    // A 1 % band around the ideal 2.0 leaves room for the humidity formulas and
                    // rounding in the calculator.
                    Assert.InRange(saturationPressure, 1.98, 2.02);
                }
                finally
                {
                    // Disconnect inside finally, so a failed assert does not leave the shared form
                    // connected for the next test.
                    m_main.Run(() => m_main.Call("DisconnectFromGenerator"));
                }
            }
        }

        [Fact]
        public void ImportedSolutionChangesTheConfiguredAndShownUncertainty()
        {
            // The solution file gives Saturation Temperature an uncertainty U of 0.5, which lies
            // outside the range the default shows.
            string file = SolutionFile(0.5);
            // Kept so the finally block can reset its uncertainty ranges after the import has
            // replaced them.
            Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
            using (StandIn standIn = new StandIn("3900 --tau 1"))
            {
                Connect(standIn);
                try
                {
                    // Read before the import, to show the shown value actually changes.
                    double before = m_main.Run(() => (double)UncertaintyField("Saturation Temperature").Value);
                    // One page per pressure range: the same solution for each, Next and then Finish.
                    m_main.Answer(dialog =>
                    {
                        // The wizard's first page has a single C1TextBox for the file name.
                        Find<C1TextBox>(dialog).Single().Text = file;
                        // Finish is looked up before Next is clicked, so the same button object
                        // can be watched after the page changes.
                        Button finish = Find<Button>(dialog).First(b => b.Text == "Finish");
                        // Next starts the import of the first range. The following page only
                        // becomes ready later, so the rest is done from a timer instead of inline.
                        Find<Button>(dialog).First(b => b.Text == "Next >").PerformClick();
                        // The next page comes once the first range is imported.
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                        // Polls every 100 ms on the UI thread, so the wizard keeps processing
                        // messages while the test waits.
                        timer.Interval = 100;
                        timer.Tick += delegate
                        {
                            // Finish becomes enabled once the last page is reached. Until then,
                            // each tick does nothing.
                            if (finish.Enabled)
                            {
                                // Stopped first, so a later tick cannot click Finish a second
                                // time.
                                timer.Stop();
                                // The last page has its own file box, which needs the same file.
                                Find<C1TextBox>(dialog).Single().Text = file;
                                finish.PerformClick();
                            }
                        };
                        // The timer is never disposed; it stops itself once it has clicked Finish.
                        timer.Start();
                    });
                    // Opening the menu item shows the wizard, which the handler above answers.
                    Menu("File", "Import Uncertainty Solution");
                    // Ten update ticks of 100 ms each give the import time to finish and the shown
                    // field time to refresh.
                    Tick(10);

                    // The default uncertainty, checked only after the import, since `before` was
                    // read earlier.
                    Assert.InRange(before, 0.07, 0.09);
                    // 0.5 ± 0.01: the imported U shows without change.
                    Assert.InRange(m_main.Run(() => (double)UncertaintyField("Saturation Temperature").Value), 0.49, 0.51);
                    // The new uncertainty must also be written into the configuration file on
                    // disk.
                    Assert.Contains("<U>0.5</U>", File.ReadAllText(Path.Combine(ControLogForm.ApplicationDataPath, "GeneratorConfig.xml")));
                }
                finally
                {
                    // The reset happens inside m_main.Run, on the same path the form's own code
                    // uses.
                    m_main.Run(() =>
                    {
                        m_main.Call("DisconnectFromGenerator");
                        // The next connection loads the default ranges again.
                        config.Uncertainties = new List<UncertaintyRange>();
                    });
                }
            }
        }

        [Fact]
        public void AFileThatIsNotASolutionIsRefusedAndChangesNothing()
        {
            // A separate folder keeps this configuration file away from the one the shared form
            // uses.
            string folder = Directory.CreateDirectory(Path.Combine(MainForm.Home, "notsolution")).FullName;
            // A fresh configuration object, not the form's own, so a failed import cannot touch
            // the shared state.
            Generator3900Configuration config = new Generator3900Configuration(Path.Combine(folder, "GeneratorConfig.xml"));
            UncertaintyRange range = new UncertaintyRange();
            // A single range covering every pressure, so whatever the wizard imports would land in
            // it.
            range.MinPressure = double.NegativeInfinity;
            range.MaxPressure = double.PositiveInfinity;
            // The assert on Single below needs exactly this one range.
            config.Uncertainties = new List<UncertaintyRange> { range };
            string profile = Path.Combine(folder, "points.xml");
            // Well-formed XML that is not a solution, so the wizard fails while reading it, not
            // while finding the file.
            File.WriteAllText(profile, "<NewDataSet><Profile><Point>1</Point></Profile></NewDataSet>");
            m_main.Answer(dialog =>
            {
                // Only the first file box is filled; Finish is then clicked on the first page.
                Find<C1TextBox>(dialog).First().Text = profile;
                Find<Button>(dialog).First(b => b.Text == "Finish").PerformClick();
                // The file is read in the background; the wizard stays open until its message is answered.
                while (!m_main.Dialogs.Any(shown => shown.StartsWith("Error Reading Solution File")) || Application.OpenForms.Cast<Form>().Any(f => f != dialog && f.Modal && f.Visible))
                {
                    // DoEvents lets the wizard and its message box run while this handler holds
                    // the UI thread.
                    Application.DoEvents();
                    // A short sleep between polls, so the loop does not spin.
                    Thread.Sleep(10);
                }
                // With the error handled, Cancel closes the wizard with DialogResult.Cancel.
                Find<Button>(dialog).First(b => b.Text == "Cancel").PerformClick();
            });
            // The answer for the error message box itself.
            m_main.Answer(DialogResult.OK);

            // The wizard is shown modally on its own, and its result is returned from m_main.Run.
            DialogResult result = m_main.Run(() => new ImportUncertaintyForm(config).ShowDialog());

            // Cancel, not OK: the bad file gave the wizard nothing to finish with.
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Error Reading Solution File"));
            // The same range object is still the only one, so the list was not replaced.
            Assert.Same(range, config.Uncertainties.Single());
            // The range gained no uncertainty items from the refused file.
            Assert.Empty(range.Uncertainties);
        }

        [Fact]
        public void EachUnitChoiceChangesTheShownValuesAndIsSaved()
        {
            // The five submenus under Units. Each is changed once and restored in finally.
            string[] quantities = { "Temperature", "Pressure", "Flow Rate", "Density", "Enthalpy" };
            using (StandIn standIn = new StandIn("3900 --tau 1"))
            {
                Connect(standIn);
                // Filled as each quantity is changed, so the finally block restores only the
                // quantities actually touched.
                Dictionary<string, string> original = new Dictionary<string, string>();
                try
                {
                    // The setpoints are read in the units in effect before any change, together
                    // with those units just below.
                    double temperature = m_main.Run(() => (double)SetpointField("Saturation Temperature").Value);
                    double pressure = m_main.Run(() => (double)SetpointField("Saturation Pressure").Value);
                    // These units are captured so the values read above can be converted into the
                    // new units for comparison.
                    HumidityEngineLibrary.Temperature.Unit temperatureUnit = ControLogForm.SystemUnits.TemperatureUnit;
                    HumidityEngineLibrary.Pressure.Unit pressureUnit = ControLogForm.SystemUnits.PressureUnit;
                    Dictionary<string, string> chosen = new Dictionary<string, string>();
                    foreach (string quantity in quantities)
                    {
                        // The texts of every unit item under this quantity's submenu.
                        string[] units = m_main.Run(() => MenuItem("Units", quantity).DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text).ToArray());
                        // The checked item is the current unit.
                        original[quantity] = m_main.Run(() => MenuItem("Units", quantity).DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Checked).Text);
                        // The first unit that differs from the current one, so every quantity
                        // really changes. First throws if a submenu offers only one unit.
                        chosen[quantity] = units.First(u => u != original[quantity]);
                        // Menu asserts that the item is enabled before clicking it.
                        Menu("Units", quantity, chosen[quantity]);
                    }
                    // A few update ticks, so the shown values and the saved file catch up with the
                    // new units.
                    Tick(3);

                    // Units.xml in the application data folder holds the saved choices.
                    string saved = File.ReadAllText(Path.Combine(ControLogForm.ApplicationDataPath, "Units.xml"));
                    // The unit labels beside every setpoint and actual row.
                    string[] shownUnits = m_main.Run(() => ShownUnits());
                    foreach (string quantity in quantities)
                    {
                        // The unit text must sit between XML tags, which checks that it is an
                        // element value in the saved file.
                        Assert.Contains(">" + chosen[quantity] + "<", saved);
                        // Each chosen unit must be visible beside at least one parameter.
                        Assert.Contains(chosen[quantity], shownUnits);
                    }
                    // The old reading, converted from the unit captured earlier into the unit now
                    // set. It must match the shown value to 3 decimal places.
                    Assert.Equal(new HumidityEngineLibrary.Temperature(temperature, temperatureUnit).Value(ControLogForm.SystemUnits.TemperatureUnit),
                        m_main.Run(() => (double)SetpointField("Saturation Temperature").Value), 3);
                    // The same check for pressure.
                    Assert.Equal(new HumidityEngineLibrary.Pressure(pressure, pressureUnit).Value(ControLogForm.SystemUnits.PressureUnit),
                        m_main.Run(() => (double)SetpointField("Saturation Pressure").Value), 3);
                }
                finally
                {
                    // Each changed quantity goes back to the unit it had, because the units are
                    // shared with later tests.
                    foreach (string quantity in original.Keys)
                    {
                        Menu("Units", quantity, original[quantity]);
                    }
                    // Disconnect after the units are restored.
                    m_main.Run(() => m_main.Call("DisconnectFromGenerator"));
                }
            }
        }

        [Fact]
        public void ShownValuesAreConvertedToTheDisplayUnits()
        {
            // A Units object with its own file, in its own folder, so the shared units are not
            // changed.
            Units units = new Units(Path.Combine(Directory.CreateDirectory(Path.Combine(MainForm.Home, "units")).FullName, "Units.xml"));
            // With Fahrenheit and psia set, the conversions below can be checked against known
            // values.
            units.TemperatureUnit = HumidityEngineLibrary.Temperature.Unit.F;
            units.PressureUnit = HumidityEngineLibrary.Pressure.Unit.psia;

            // 100 °C is 212 °F: 100 × 1.8 + 32.
            Assert.Equal(212.0, units.GetValue(new DataItem("Test Temperature", new HumidityEngineLibrary.Temperature(100.0, HumidityEngineLibrary.Temperature.Unit.C))), 6);
            // One standard atmosphere, 101.325 kPa, is 14.6959 psia, checked to 4 decimal places.
            Assert.Equal(14.6959, units.GetValue(new DataItem("Test Pressure", new HumidityEngineLibrary.Pressure(101.325, HumidityEngineLibrary.Pressure.Unit.kPa))), 4);
            // A span converts without the offset: 1 K of uncertainty is 1.8 °F.
            Assert.Equal(1.8, units.GetValue(new DataItem("Test Temperature", new HumidityEngineLibrary.TemperatureSpan(1.0, HumidityEngineLibrary.Temperature.Unit.C))), 6);
            // GetUnit returns the display unit's text for the item, here the Fahrenheit symbol.
            Assert.Equal("°F", units.GetUnit(new DataItem("Test Temperature", new HumidityEngineLibrary.Temperature(100.0, HumidityEngineLibrary.Temperature.Unit.C))));
        }

        [Fact]
        public void StatusLogIsShownSavedPrintedAndCleared()
        {
            // The Save As dialog below writes the log to this file.
            string saved = Path.Combine(MainForm.Home, "status.html");
            // The form's own status log, so the entries show in the form's label.
            LogTab log = m_main.Field<LogTab>("m_statusLog");
            // Starts from an empty log, so earlier tests' entries do not affect the asserts.
            m_main.Run(() => log.Clear(false));
            m_main.Run(() => log.Add("First entry of the status log"));
            // Adding an entry updates the log label's text.
            Assert.Contains("First entry of the status log", m_main.Run(() => m_main.Field<C1.Win.C1SuperTooltip.C1SuperLabel>("superLabelStatusLog").Text));

            // The handler fills the file name and clicks Save when the save dialog opens.
            m_main.Answer(dialog => SaveAs(dialog, saved));
            // The File menu follows the log's content on the next update.
            Tick(1);
            // Menu asserts that Save Status Log is enabled, which the tick above arranges.
            Menu("File", "Save Status Log");
            Assert.Contains("First entry of the status log", File.ReadAllText(saved));

            // No program here prints a file, and the program says so.
            m_main.Answer(DialogResult.OK);
            // The print attempt fails here, and its message is answered with OK.
            Menu("File", "Print Status Log");
            // The printing failure is reported with this message.
            Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Unable to Print Log File"));
            // Printing first writes a temporary HTML copy of the log into the backup folder.
            Assert.Contains("First entry of the status log", File.ReadAllText(Path.Combine(ControLogForm.BackupPath, "Temp Status Log.html")));

            // The failed print was logged, so clearing offers to save first.
            m_main.Answer(DialogResult.No);
            // The answer No declines saving, so the log is cleared without a save dialog.
            Menu("File", "Clear Status Log");
            Assert.DoesNotContain("First entry of the status log", m_main.Run(() => m_main.Field<C1.Win.C1SuperTooltip.C1SuperLabel>("superLabelStatusLog").Text));

            // The log's context menu, opened as a right click opens it: unsaved entries are offered for saving before clearing.
            int asked = m_main.Dialogs.Count(shown => shown.StartsWith("Save log?"));
            // Declines the save offered before clearing.
            m_main.Answer(DialogResult.No);
            m_main.Run(() =>
            {
                // A new entry is added so the log has unsaved content.
                log.Add("Second entry");
                C1DockingTabPage page = m_main.Field<C1DockingTabPage>("dockingTabPageStatusLog");
                // The message is sent straight to the page's protected WndProc, with the page's
                // handle as both window and first parameter, as a right click would send it.
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { Message.Create(page.Handle, 0x007B, page.Handle, IntPtr.Zero) });
                ContextMenuStrip menu = m_main.Field<ContextMenuStrip>("logContextMenuStrip");
                ToolStripItem clear = menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Clear");
                // Clear must be both enabled and available in the context menu.
                Assert.True(clear.Enabled && clear.Available);
                // Mono's PerformClick does not raise the menu's ItemClicked; a click does.
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(clear) });
            });
            // Exactly one more save prompt was shown.
            Assert.Equal(asked + 1, m_main.Dialogs.Count(shown => shown.StartsWith("Save log?")));
            // The second entry was cleared from the label.
            Assert.DoesNotContain("Second entry", m_main.Run(() => m_main.Field<C1.Win.C1SuperTooltip.C1SuperLabel>("superLabelStatusLog").Text));

            // A backup that cannot be written is logged once, and the entry still shows.
            FieldInfo backup = typeof(LogTab).GetField("m_backupFileName", BindingFlags.NonPublic | BindingFlags.Instance);
            // The original path is kept so finally can put it back.
            object backupFileName = backup.GetValue(log);
            // The "missing" folder is never created, so writing the backup fails.
            backup.SetValue(log, Path.Combine(MainForm.Home, "missing", "Status Log.html"));
            try
            {
                // Adding an entry triggers the backup write, which fails.
                m_main.Run(() => log.Add("Third entry"));
                string shownLog = m_main.Run(() => m_main.Field<C1.Win.C1SuperTooltip.C1SuperLabel>("superLabelStatusLog").Text);
                // The entry still shows despite the failed backup.
                Assert.Contains("Third entry", shownLog);
                // The failure is added to the log itself as an application error.
                Assert.Contains("Application Error: ", shownLog);
            }
            finally
            {
                // Restoring the path keeps later tests' backups working.
                backup.SetValue(log, backupFileName);
            }
        }

        [Fact]
        public void LogKeepsItsNewestEntryInViewOnceItOutgrowsItsPane()
        {
            // The pane scrolls only on the screen, and the main form stays hidden behind its licence
            // check: a window of its own holds a log pane built as the designer builds the Status Log's.
            Form window = null;
            // Created outside m_main.Run so the asserts below can reach it; it is set up inside.
            C1.Win.C1SuperTooltip.C1SuperLabel label = new C1.Win.C1SuperTooltip.C1SuperLabel();
            LogTab log = m_main.Run(() =>
            {
                // A separate visible window, so the pane gets a real size and can scroll.
                window = new Form();
                C1DockingTab tray = new C1DockingTab();
                C1DockingTabPage page = new C1DockingTabPage();
                Panel pane = new Panel();
                // AutoSize lets the label grow with each entry, which is what makes it outgrow the
                // pane.
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(1, 1);
                label.UseMnemonic = true;
                // AutoScroll lets the pane scroll the label when the label is taller than the
                // pane.
                pane.AutoScroll = true;
                pane.Dock = DockStyle.Fill;
                pane.Controls.Add(label);
                page.Text = "Scrolled Log";
                page.Controls.Add(pane);
                tray.TabPages.Add(page);
                tray.Dock = DockStyle.Fill;
                window.Controls.Add(tray);
                // Only 150 pixels high, so 40 lines are more than the pane can show.
                window.ClientSize = new System.Drawing.Size(500, 150);
                window.Show();
                // This LogTab works on the label in the new window, not on the form's status log.
                LogTab shown = new LogTab(tray, page, label);
                // Selecting the page makes it the shown tab, so scrolling applies to a visible
                // pane.
                shown.Select();
                return shown;
            });
            try
            {
                // 40 entries, each added in its own call, as separate log additions would arrive.
                for (int i = 1; i <= 40; i++)
                {
                    m_main.Run(() => log.Add("Entry " + i));
                }
                m_main.Run(() =>
                {
                    Panel pane = (Panel)label.Parent;
                    // Without this, the check below would pass without any scrolling.
                    Assert.True(label.Height > pane.ClientSize.Height, "the log outgrows its pane");
                    // The newest line is the label's last one: it ends within the pane's visible area.
                    Assert.InRange(label.Bottom, label.Font.Height, pane.ClientSize.Height);
                });
            }
            finally
            {
                m_main.Run(() =>
                {
                    // The log is cleared before the window is disposed, while its controls still
                    // exist.
                    log.Clear(false);
                    window.Dispose();
                });
            }
        }

        [Fact]
        public void HelpShowsAboutAndReportsWhatItCannotOpen()
        {
            // The path of the licence file the form was given.
            string licenceFile = m_main.Field<string>("m_licenseFile");
            string about = null;
            m_main.Answer(dialog =>
            {
                // Every label on the About box, joined with "|", so the licence line can be
                // searched for as text.
                about = string.Join("|", dialog.Controls.OfType<Label>().Select(l => l.Text));
                // Setting DialogResult closes the modal About box.
                dialog.DialogResult = DialogResult.OK;
            });
            // OK for the Help Topics error message.
            m_main.Answer(DialogResult.OK);
            // OK for the web link error message.
            m_main.Answer(DialogResult.OK);
            // As Load does after its licence check: no licence is valid here, so this is what it gets.
            string information = m_main.Run(() => new LicenseForm(licenceFile).GetUserInformation());
            // The About box shows whatever licence text it is given here.
            m_main.Run(() => m_main.Field<AboutBox>("m_aboutControLog").AddLicenseInformation = information);

            Menu("Help", "About ControLog");
            Menu("Help", "Help Topics");
            Menu("Help", "Contoso Instruments on the Web");

            // The About box must show the licence information after "Licensed to: ".
            Assert.Contains("Licensed to: " + information, about);
            // With no help file present, Help Topics reports that it cannot open one.
            Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Error Opening Help: Unable to Open Help File."));
            // No browser is installed here: the address is handed to the system, which has none.
            Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Error Opening Website: Unable to Locate Internet Browser."));
        }

        [Fact]
        public void ExitOffersToSaveMovesTheBackupToTheArchiveAndWritesTheSettings()
        {
            // The settings file that Exit must rewrite.
            string settings = Path.Combine(ControLogForm.ApplicationDataPath, "ControLogConfig.xml");
            // The folder that Exit moves the backup into.
            string archive = m_main.Field<string>("m_archivePath");
            // Set by the handler below when the form tries to close.
            FormClosingEventArgs closing = null;
            // Added after the program's own handler: the shared form is kept open once that has run.
            FormClosingEventHandler keepOpen = (sender, e) => { closing = e; e.Cancel = true; };
            using (StandIn standIn = new StandIn("3900 --tau 1"))
            {
                Connect(standIn);
                try
                {
                    // Data logged while generating is not saved yet.
                    Menu("Run", "Generate");
                    // Up to 50 ticks, until the data grid has at least two rows, so there is data
                    // to ask about.
                    for (int i = 0; i < 50 && m_main.Run(() => m_main.Field<C1.Win.C1FlexGrid.C1FlexGrid>("gridGeneratorData").Rows.Count) < 2; i++)
                    {
                        Tick(1);
                    }
                    // An old timestamp, so a newer one later proves that Exit wrote the settings.
                    File.SetLastWriteTimeUtc(settings, new DateTime(2000, 1, 1));
                    // Added after the form's own FormClosing handlers, so those run first.
                    m_main.Run(() => m_main.Form.FormClosing += keepOpen);
                    // The answer No declines saving the data when Exit asks.
                    m_main.Answer(DialogResult.No);

                    Menu("File", "Exit");

                    // Exit did reach FormClosing.
                    Assert.NotNull(closing);
                    Assert.Contains("Save Data?: The current data has not been saved.  Do you want to save the data?", m_main.Dialogs);
                    // Exit disconnected from the generator.
                    Assert.False(m_main.Run(() => ControLogForm.Generator.CommunicationEstablished));
                    // The backup folder was moved away by Exit, not copied.
                    Assert.False(Directory.Exists(ControLogForm.BackupPath));
                    // The generator's backup file is now in the archive.
                    Assert.True(File.Exists(Path.Combine(archive, "3900.backup")));
                    // The settings were written during Exit.
                    Assert.True(File.GetLastWriteTimeUtc(settings) > new DateTime(2001, 1, 1));
                }
                finally
                {
                    m_main.Run(() =>
                    {
                        // Removed first, so the handler does not cancel later closes.
                        m_main.Form.FormClosing -= keepOpen;
                        // WaitOne(0) tries to take the mutex without waiting, and its result is
                        // ignored.
                        m_main.Field<Mutex>("m_mutex").WaitOne(0);
                        // If Exit moved the backup folder, it is moved back so later tests find
                        // it.
                        if (!Directory.Exists(ControLogForm.BackupPath))
                        {
                            Directory.Move(archive, ControLogForm.BackupPath);
                        }
                        // Disconnect again, so the state no longer depends on how far Exit got.
                        m_main.Call("DisconnectFromGenerator");
                        // Stops data storage started by Generate.
                        m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Enabled = false;
                        // Clears the generated rows, so later tests start with an empty grid.
                        m_main.Field<GeneratorDataTab>("m_generatorData").Clear();
                    });
                }
            }
        }

        /// <summary>
        /// Points the form's generator configuration at the StandIn, connects, and waits until
        /// actual readings arrive.
        /// </summary>
        private void Connect(StandIn standIn)
        {
            m_main.Run(() =>
            {
                Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
                // The port is read, renamed, and assigned back through the CommPort setter.
                System.IO.Ports.SerialPort port = config.CommPort;
                // The StandIn's Address is used as the serial port name.
                port.PortName = standIn.Address;
                config.CommPort = port;
                // Polls the generator every 300 ms.
                config.AccessIntervalMilliSeconds = 300;
                // The form's private connect routine, as its own menu would run it.
                m_main.Call("ConnectToGenerator");
            });
            // At most 100 tries, 100 ms apart (about 10 s), until communication is up and
            // Saturation Pressure has a valid actual value.
            for (int i = 0; i < 100 && !m_main.Run(() => ControLogForm.Generator.CommunicationEstablished && ControLogForm.Generator.GetActualValue("Saturation Pressure").Valid); i++)
            {
                // Runs the update handler by hand, because the test drives the form's timer work
                // itself.
                m_main.Run(() => m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty));
                Thread.Sleep(100);
            }
            // Five more ticks, so the shown fields pick up the first readings.
            Tick(5);
            // Fails with "connected" if the loop timed out without communication.
            Assert.True(m_main.Run(() => ControLogForm.Generator.CommunicationEstablished), "connected");
        }

        /// <summary>
        /// Each tick runs the form's update handler once, then sleeps 100 ms. For example, Tick(5)
        /// takes about half a second.
        /// </summary>
        private void Tick(int count)
        {
            for (int i = 0; i < count; i++)
            {
                m_main.Run(() => m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty));
                Thread.Sleep(100);
            }
        }

        /// <summary>The setpoint field of the generator parameter row with this label.</summary>
        private C1NumericEdit SetpointField(string label)
        {
            // The form has six parameter rows, numbered 0 to 5.
            for (int i = 0; i < 6; i++)
            {
                if (m_main.Field<Label>("labelGeneratorParameter" + i).Text == label)
                {
                    // Fields share the row number: the label in labelGeneratorParameter2 goes with
                    // setpointGeneratorParameter2.
                    return m_main.Field<C1NumericEdit>("setpointGeneratorParameter" + i);
                }
            }
            // The exception lists all six row labels to show what was there.
            throw new InvalidOperationException("no row " + label + ": " + string.Join(", ", Enumerable.Range(0, 6).Select(i => m_main.Field<Label>("labelGeneratorParameter" + i).Text)));
        }

        /// <summary>
        /// Follows the path from the main menu bar, asserts that the item is enabled, and clicks
        /// it.
        /// </summary>
        private void Menu(params string[] path)
        {
            m_main.Run(() =>
            {
                ToolStripMenuItem item = MenuItem(path);
                Assert.True(item.Enabled, string.Join(" > ", path) + " is enabled");
                // The click runs inside m_main.Run, together with the enabled check.
                item.PerformClick();
            });
        }

        /// <summary>
        /// Each text picks a child of the previous item. For example, ("Units", "Pressure") returns
        /// the Pressure item under Units.
        /// </summary>
        private ToolStripMenuItem MenuItem(params string[] path)
        {
            // The search starts at the form's top menu bar.
            ToolStripItemCollection items = m_main.Field<C1MainMenu>("menuBar").Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                // First throws if no item has this text, which names the bad step in the failure.
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            // The last item on the path; null only for an empty path.
            return item;
        }

        /// <summary>Every unit shown beside the generator's parameters.</summary>
        private string[] ShownUnits()
        {
            // The tab that builds the parameter rows.
            GeneratorParameterTab tab = m_main.Field<GeneratorParameterTab>("m_generatorParameters");
            // A copy, so AddRange below does not change the tab's own setpoint list.
            List<ParameterItem> items = new List<ParameterItem>(Get<List<ParameterItem>>(tab, "m_setpointList"));
            items.AddRange(Get<List<ParameterItem>>(tab, "m_actualsList"));
            // Each ParameterItem keeps its unit label in a private field.
            return items.Select(i => Get<Label>(i, "m_unit").Text).ToArray();
        }

        private C1NumericEdit UncertaintyField(string label)
        {
            // Finds the row by label, then swaps the field name's prefix. For example,
            // setpointGeneratorParameter1 becomes uncertaintyGeneratorParameter1.
            C1NumericEdit setpoint = SetpointField(label);
            return m_main.Field<C1NumericEdit>(setpoint.Name.Replace("setpoint", "uncertainty"));
        }

        /// <summary>A solution file as the humidity calculator writes it, with this saturation temperature U.</summary>
        private static string SolutionFile(double u)
        {
            // One solution with one uncertainty item for Saturation Temperature.
            Solution solution = new Solution();
            Uncertainty temperature = new Uncertainty();
            UncertaintyDataItem item = new UncertaintyDataItem();
            item.Description = "Saturation Temperature Accuracy";
            item.U = u;
            // K = 2 is stored with the item, while U is shown as it is.
            item.K = 2.0;
            temperature.Add(item);
            solution.SetUncertainty("Saturation Temperature", temperature);
            // Overwritten on each call, since FileMode.Create replaces an existing file.
            string file = Path.Combine(MainForm.Home, "solution.xml");
            using (FileStream stream = new FileStream(file, FileMode.Create))
            {
                // Written with XmlSerializer for the Solution type, so the wizard can read it back
                // as a solution.
                new System.Xml.Serialization.XmlSerializer(typeof(Solution)).Serialize(stream, solution);
            }
            return file;
        }

        /// <summary>Answers a save file dialog with this file name.</summary>
        private static void SaveAs(Form dialog, string file)
        {
            // The exact ComboBox type, editable (not DropDownList), picks the file name box, not
            // other combo boxes on the dialog.
            Find<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
            // The ampersand is stripped because a mnemonic "&Save" shows as "Save".
            Find<Button>(dialog).First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        }

        /// <summary>
        /// Walks every descendant depth-first, yielding each match before searching its children.
        /// </summary>
        private static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                // Recursion goes through all children, whether or not they matched.
                foreach (T found in Find<T>(child))
                {
                    yield return found;
                }
            }
        }

        /// <summary>
        /// Reads an instance field by name, public or not. GetField finds private fields only when
        /// they are declared on the owner's runtime type, and a missing field leaves null, so
        /// GetValue throws.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }
    }
}
