/*
 * Drives the form's profile features through xUnit tests, reaching private fields and handlers by
 * reflection and doing form work inside m_main.Run. A test builds a profile by typing into grid
 * cells with Type and Point, runs menu commands with Menu, and queues an answer with Answer before
 * the command that opens a dialog. Tests that need a generator call Connect, which points the
 * generator configuration's serial port at a StandIn's Address and ticks the form's timers until
 * communication settles. Disconnect puts the port and polling interval back. Tests that open a
 * profile call CloseProfile at the end, so the shared form starts the next test with no open
 * profile.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1SuperTooltip;
using Generator3900Library;
using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;
using Xunit;

namespace ControLog.Tests
{
    /// <summary>
    /// The profile jobs (edit, save, open, print, close, assurance conditions, auto profile run),
    /// driven through the form's menu commands, the profile tab and its grid, as a user drives them.
    /// </summary>
    [Collection("MainForm")]
    public class ProfileTests
    {
        /// <summary>
        /// These flags find private and protected instance members only, not statics or public
        /// members; every reflective lookup here uses them.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly MainForm m_main;

        /// <summary>
        /// xUnit passes in the MainForm through the "MainForm" collection, so every test in that
        /// collection works on one form and inherits whatever state the last test left.
        /// </summary>
        public ProfileTests(MainForm main)
        {
            m_main = main;
        }

        /// <summary>
        /// Reads the form's private m_profile on every access instead of caching it.
        /// </summary>
        private ProfileTab Profile
        {
            get { return m_main.Field<ProfileTab>("m_profile"); }
        }

        private C1FlexGrid Grid
        {
            get { return m_main.Field<C1FlexGrid>("gridProfileData"); }
        }

        /// <summary>
        /// A static on ControLogForm rather than a MainForm field, so its connection state carries
        /// over between tests until Disconnect resets it.
        /// </summary>
        private GeneratorInterface Generator
        {
            get { return ControLogForm.Generator; }
        }

        private string Label(string name)
        {
            // The label is read inside Run, like every other access to form controls.
            return m_main.Run(() => m_main.Field<C1SuperLabel>(name).Text);
        }

        /// <summary>A private field, declared on the object's class or one of its bases.</summary>
        private static T Get<T>(object owner, string field)
        {
            // GetField with these flags does not return private fields declared on a base class,
            // so the loop climbs the hierarchy until some type declares the field. If none does,
            // type becomes null past object and the next GetField call throws
            // NullReferenceException.
            Type type = owner.GetType();
            while (type.GetField(field, Private) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, Private).GetValue(owner);
        }

        /// <summary>A Profile menu command, dispatched as the menu bar dispatches it (on the UI thread).</summary>
        private void Menu(string command)
        {
            // Menu does not switch threads itself; every caller invokes it inside m_main.Run.
            C1Command c = m_main.Field<C1Command>(command);
            // The menu bar's own handler receives the command both as sender and in its event
            // args, so the command runs by the same path a click takes.
            m_main.Call("MenuCommand_CommandClick", c, new CommandClickEventArgs(c));
        }

        /// <summary>An item of the profile tab's context menu.</summary>
        private void ContextMenu(string item)
        {
            // The strip is the sender and the item, found by its field name, goes in the event
            // args, as a real click on that item supplies them.
            m_main.Call("profileContextMenuStrip_ItemClicked", m_main.Field<ContextMenuStrip>("profileContextMenuStrip"),
                new ToolStripItemClickedEventArgs(m_main.Field<ToolStripMenuItem>(item)));
        }

        /// <summary>
        /// Selects a cell and types text into it as keys do: the first key press starts the cell's
        /// editor, and the rest replaces the editor's selection (offset 1 is a time's unit column).
        /// </summary>
        private void Type(int row, string column, string text, int offset = 0)
        {
            // The offset moves past the named column. From the row checks in the first test, "Ramp
            // Time" sits at column 8, so offset 1 types into its unit column 9.
            int col = Grid.Cols[column].Index + offset;
            Grid.Select(row, col);
            // OnKeyPress is protected on Control, so it is invoked by reflection. Only the first
            // character goes in as a key press, and that press starts the editor. For example,
            // "Generate" sends 'G' here and "enerate" below. An empty text throws
            // IndexOutOfRangeException here.
            typeof(Control).GetMethod("OnKeyPress", Private).Invoke(Grid, new object[] { new KeyPressEventArgs(text[0]) });
            // m_editor is found on the grid or one of its bases by Get's walk up the hierarchy.
            Control editor = Get<Control>(Grid, "m_editor");
            // Drop-down cells get a ComboBox editor. Any other editor is cast to TextBoxBase, and
            // an editor of neither kind throws InvalidCastException.
            if (editor is ComboBox)
            {
                ((ComboBox)editor).SelectedText = text.Substring(1);
            }
            else
            {
                ((TextBoxBase)editor).SelectedText = text.Substring(1);
            }
            // Commits the editor's text to the cell before the next cell is selected and typed
            // into.
            Grid.FinishEditing();
        }

        /// <summary>Types a point: generator mode, control known value, ramp and soak in seconds.</summary>
        private void Point(int row, string mode, string value, string ramp, string soak)
        {
            Type(row, "Generator Mode", mode);
            Type(row, "Control Mode Value", value);
            Type(row, "Ramp Time", ramp);
            // The unit goes into the column right after the number, through the offset parameter
            // of Type.
            Type(row, "Ramp Time", "seconds", 1);
            Type(row, "Soak Time", soak);
            Type(row, "Soak Time", "seconds", 1);
        }

        /// <summary>The next file dialog gets the file name typed in and its Save/Open button clicked.</summary>
        private void AnswerFile(string path)
        {
            // Answer only registers a handler for the next dialog. AnswerFile must therefore run
            // before the Save or Open command that shows that dialog.
            m_main.Answer(dialog =>
            {
                // The dialog object's private "owner" field holds the FileDialog, and that
                // object's private combo box and button are what a user types into and clicks.
                FileDialog owner = Get<FileDialog>(dialog, "owner");
                Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                Get<Button>(owner, "openSaveButton").PerformClick();
            });
        }

        private string[] Row(int row)
        {
            // Convert.ToString turns an empty (null) cell into "". Rows therefore compare as plain
            // string arrays whatever the cell types, which is how the file round trip below is
            // checked.
            return m_main.Run(() => Enumerable.Range(0, 20).Select(c => Convert.ToString(Grid[row, c])).ToArray());
        }

        /// <summary>Leaves the profile tab closed and unchanged for the next test.</summary>
        private void CloseProfile()
        {
            m_main.Run(() =>
            {
                // Clears the profile's unsaved flag before closing, so the close command finds no
                // pending changes whatever the test left behind.
                Set<bool>(Profile, "m_needsToBeSaved", false);
                Menu("profileCloseCommand");
            });
        }

        private static void Set<T>(object owner, string field, T value)
        {
            // Unlike Get, Set looks only at the immediate base of the runtime type. A field
            // declared anywhere else makes GetField return null, and SetValue then throws
            // NullReferenceException.
            owner.GetType().BaseType.GetField(field, Private).SetValue(owner, value);
        }

        private StandIn Connect()
        {
            StandIn standIn = new StandIn("3900 --tau 0.1");
            m_main.Run(() =>
            {
                // The port is read, renamed and assigned back through the CommPort setter, so the
                // configuration receives the change through its own property.
                Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
                SerialPort port = config.CommPort;
                port.PortName = standIn.Address;
                config.CommPort = port;
                // A 100 ms poll lets Tick see the generator settle within its time limit.
                // Disconnect restores 1500 ms.
                config.AccessIntervalMilliSeconds = 100;
                m_main.Call("ConnectToGenerator");
            });
            // Until two polls agree, the test temperature counts as probed and its setpoint invalid.
            Tick(() => Generator.CommunicationEstablished && Generator.GetSetpointValue("Test Temperature").Valid, "communication established");
            return standIn;
        }

        private void Disconnect(StandIn standIn)
        {
            m_main.Run(() =>
            {
                // After disconnecting, the data storage timer is stopped and the generator data
                // tab is cleared, so no samples from this run reach the next test.
                m_main.Call("DisconnectFromGenerator");
                m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Enabled = false;
                m_main.Field<GeneratorDataTab>("m_generatorData").Clear();
                Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
                SerialPort port = config.CommPort;
                port.PortName = "COM1";
                config.CommPort = port;
                config.AccessIntervalMilliSeconds = 1500;
            });
            // The StandIn is disposed only after the form has disconnected from its address.
            standIn.Dispose();
        }

        /// <summary>Runs the application update and profile timers' ticks until the condition holds.</summary>
        private void Tick(Func<bool> until, string what, int seconds = 15)
        {
            // Each round calls both timer handlers and then evaluates the condition in the same
            // Run, so the condition sees the state right after the ticks. A condition already true
            // still costs one round of ticks.
            Stopwatch watch = Stopwatch.StartNew();
            while (!m_main.Run(() =>
            {
                m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty);
                m_main.Call("profileTimer_Tick", null, EventArgs.Empty);
                return until();
            }))
            {
                // Fails the test once the time limit is reached; between rounds the thread sleeps
                // 50 ms so the generator's replies can arrive.
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        private double Setpoint(string name)
        {
            // Converts the generator's setpoint to a number in the system units; tests compare
            // this number with the values they typed.
            return ControLogForm.SystemUnits.GetValue(Generator.GetSetpointValue(name));
        }

        /// <summary>The assurance delay is read from ControLogConfig.xml only; the tests shorten it.</summary>
        private static ConfigFile Settings
        {
            // The tests set ProfileDelay_ms through this object and put it back to 30000 in their
            // finally blocks, because Settings is shared by the whole form.
            get { return (ConfigFile)typeof(ControLogConfiguration).GetField("m_configFile", Private).GetValue(ControLogForm.Settings); }
        }

        [Fact]
        public void ProfileIsEditedSavedOpenedPrintedAndClosed()
        {
            // The second file receives a re-save of the first after it is loaded, so the two texts
            // can be compared.
            string file = Path.Combine(MainForm.Home, "edit.profile");
            string again = Path.Combine(MainForm.Home, "edit-again.profile");
            try
            {
                m_main.Run(() =>
                {
                    Menu("profileNewCommand");
                    Point(1, "Generate", "-10", "0", "30");
                    Point(2, "Purge", "-5", "10", "20");
                    Grid.Select(1, 1);
                    Assert.True(Profile.IsValid);
                    // Insert Point puts an empty point before the selected one; Delete Point removes it.
                    Grid.Select(2, 1);
                    ContextMenu("profileInsertPointToolStripMenuItem");
                    // Inserting at row 2 leaves row 2's mode empty (null) and moves Purge down to
                    // row 3.
                    Assert.Equal(new object[] { null, "Purge" }, new[] { Grid.Cols["Generator Mode"][2], Grid.Cols["Generator Mode"][3] });
                    ContextMenu("profileDeletePointToolStripMenuItem");
                    Assert.Equal("Purge", Grid.Cols["Generator Mode"][2]);
                    // A test pressure past the generator's limit is clamped, in the field and in the profile.
                    C1NumericEdit testPressure = Get<C1NumericEdit>(Profile, "m_testPressureEdit");
                    testPressure.Value = 1e6;
                    // Setting Value alone does not raise Validated; invoking the protected
                    // OnValidated does, as leaving the field would.
                    typeof(Control).GetMethod("OnValidated", Private).Invoke(testPressure, new object[] { EventArgs.Empty });
                    Assert.NotEqual(1e6, (double)testPressure.Value);
                    // The clamped value also reaches row 1's Test Pressure cell.
                    Assert.Equal(testPressure.Value, Grid.Cols["Test Pressure"][1]);
                });
                string[] first = Row(1);
                string[] second = Row(2);
                // Column layout as a worked example: column 1 is the mode "Generate", column 2 the
                // control mode "Frost Point", and column 4 the value "-10".
                Assert.Equal(new[] { "Generate", "Frost Point", "-10" }, first.Skip(1).Take(2).Concat(first.Skip(4).Take(1)));
                // Columns 8 to 12 of row 2: ramp 10, its unit, soak 20, its unit, and assurance
                // "No".
                Assert.Equal(new[] { "10", "seconds", "20", "seconds", "No" }, second.Skip(8).Take(5));

                AnswerFile(file);
                m_main.Run(() => Menu("profileSaveCommand"));
                m_main.Run(() => Menu("profileCloseCommand"));
                // The save answered the file dialog, so closing right after it leaves no profile
                // open.
                Assert.False(m_main.Run(() => Profile.IsOpen));

                AnswerFile(file);
                m_main.Run(() => Menu("profileOpenCommand"));
                Assert.True(m_main.Run(() => Profile.IsOpen));
                // The reopened rows must match the strings captured before saving.
                Assert.Equal(first, Row(1));
                Assert.Equal(second, Row(2));
                AnswerFile(again);
                m_main.Run(() => Menu("profileSaveCommand"));
                // Saving the loaded profile under another name must give the same text, so a load
                // followed by a save loses nothing.
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(again));

                // Print asks for the page setup (here the platform says there is no printer).
                int shown = m_main.Dialogs.Count;
                // Cancel answers the single page setup dialog, which m_main.Dialogs counts.
                m_main.Answer(DialogResult.Cancel);
                m_main.Run(() => Menu("profilePrintCommand"));
                Assert.Equal(shown + 1, m_main.Dialogs.Count);
                Assert.Contains("edit-again.profile' profile printed", Label("superLabelStatusLog"));
                // The status log keeps earlier messages, so both the load and the print entries
                // are present.
                Assert.Contains("Profile loaded from file \"edit.profile\"", Label("superLabelStatusLog"));
            }
            finally
            {
                CloseProfile();
            }
        }

        [Fact]
        public void AFileWithoutAControlModeColumnIsRefused()
        {
            string file = Path.Combine(MainForm.Home, "other.profile");
            m_main.Run(() =>
            {
                // Builds a grid with a Generator Mode column but no control mode column and writes
                // it as XML, giving a file that the profile tab must refuse.
                C1FlexGrid other = new C1FlexGrid();
                other.Cols.Count = 2;
                other.Cols[1].Name = "Generator Mode";
                using (FileStream stream = File.Create(file))
                {
                    other.WriteXml(stream);
                }
            });
            AnswerFile(file);
            // Two answers are queued in dialog order: the file name for the Open dialog, then OK
            // for the error box.
            m_main.Answer(DialogResult.OK);
            m_main.Run(() => Menu("profileOpenCommand"));

            Assert.Contains("Unable to Load Profile: The profile \"other.profile\" is not a valid 3900 profile.", m_main.Dialogs);
            // After the refusal the grid holds only one column.
            Assert.Equal(1, m_main.Run(() => Grid.Cols.Count));
            CloseProfile();
        }

        [Fact]
        public void MiniCalculatorFillsASaturationSetpointCell()
        {
            try
            {
                MiniHumiCalcForm calculator = m_main.Run(() =>
                {
                    Menu("profileNewCommand");
                    Point(1, "Generate", "100", "0", "30");
                    // Switching the profile mode to Saturation Pressure must show the Saturation
                    // Temperature column.
                    m_main.Field<ComboBox>("comboBoxModeProfile").SelectedItem = "Saturation Pressure";
                    Assert.True(Grid.Cols["Saturation Temperature"].Visible);

                    // The "Setpoint" style's editor is the one whose drop-down button opens the
                    // calculator; the assertion checks that the selected cell offers it.
                    C1NumericEdit editor = (C1NumericEdit)Grid.Styles["Setpoint"].Editor;
                    int col = Grid.Cols["Saturation Temperature"].Index;
                    Grid.Select(1, col);
                    Assert.Equal(DropDownControlButtonFlags.DropDown, editor.VisibleButtons);
                    // The private StartEditing puts the editor on row 1's cell first, because the
                    // drop-down belongs to the active editor.
                    typeof(C1FlexGridBase).GetMethod("StartEditing", Private).Invoke(Grid, new object[] { 1, col, null });
                    editor.OpenDropDown();
                    return (MiniHumiCalcForm)editor.DropDownForm;
                });
                m_main.Run(() =>
                {
                    Assert.True(calculator.Visible);
                    Get<ComboBox>(calculator, "knownComboBox").SelectedItem = "Frost Point";
                    Get<C1NumericEdit>(calculator, "knownNumericEdit1").Value = -10.0;
                    Get<Button>(calculator, "calculateButton").PerformClick();
                });
                double saturation = m_main.Run(() =>
                {
                    // Finishing the edit commits the calculator's result to the cell, which is
                    // read back as a double.
                    Grid.FinishEditing();
                    return (double)Grid.Cols["Saturation Temperature"][1];
                });
                Assert.False(m_main.Run(() => calculator.Visible));
                // A frost point of -10 °C at the row's saturation pressure needs a saturator below 0 °C.
                Assert.InRange(saturation, -80.0, 0.0);
            }
            finally
            {
                // Puts the profile mode back to Frost Point, so later tests see the default
                // columns.
                m_main.Run(() => m_main.Field<ComboBox>("comboBoxModeProfile").SelectedItem = "Frost Point");
                CloseProfile();
            }
        }

        [Fact]
        public void AutoProfileRunsEachPointsPhasesOnTheGenerator()
        {
            StandIn standIn = Connect();
            // A 200 ms assurance delay lets point 2's assurance phase finish within the 30 s run.
            Settings.ProfileDelay_ms = 200;
            try
            {
                List<string> seen = new List<string>();
                List<double> frostPoints = new List<double>();
                m_main.Run(() =>
                {
                    Menu("profileNewCommand");
                    Point(1, "Purge", "-20", "0", "1");
                    Point(2, "Generate", "-10", "0", "1");
                    Point(3, "Generate", "-5", "2", "1");
                    Grid.Select(1, 1);
                    // Point 2 waits until the generator's frost point is within 0.5 °C of its setpoint.
                    int col = Grid.Cols["Condition Count"].Index;
                    // Nine cells from Condition Count: count, device, item, tolerance, tolerance
                    // unit, standard deviation, its unit, sample size and its unit, in the order
                    // the assurance editor test reads them back.
                    object[] condition = { 1, "3900", "Frost Point", 0.5, "°C", 0.0, null, 0.0, null };
                    for (int i = 0; i < condition.Length; i++)
                    {
                        Grid[2, col + i] = condition[i];
                    }
                });
                // Registered before the command, so the start dialog opened by Auto Profile is
                // answered by clicking Start.
                m_main.Answer(dialog => dialog.Controls.OfType<Button>().First(b => b.Text == "Start").PerformClick());
                m_main.Run(() => Menu("profileAutoProfileCommand"));
                Assert.True(m_main.Run(() => Profile.IsRunning));
                Assert.True(m_main.Run(() => m_main.Field<TimingTab>("m_systemTiming").IsSelected));

                Tick(() =>
                {
                    string status = Profile.Status;
                    // Each new non-empty status is recorded once, however many ticks it lasts, and
                    // must also appear on the timing tab's label.
                    if (status != "" && (seen.Count == 0 || seen.Last() != status))
                    {
                        seen.Add(status);
                        Assert.Contains(status, Label("superLabelSystemTiming"));
                    }
                    if (status.Contains("Point: 1 of 3"))
                    {
                        Assert.True(Generator.RequestedPurging);
                    }
                    if (status.Contains("Point: 3 of 3 - Phase: Ramp"))
                    {
                        // Frost point setpoints are sampled only while point 3 ramps.
                        frostPoints.Add(Setpoint("Frost Point"));
                    }
                    return !Profile.IsRunning;
                }, "the end of the profile", 30);

                // Only point 3 has a nonzero ramp time and only point 2 has a condition, so Ramp
                // appears for point 3 alone and Assurance for point 2 alone.
                Assert.Equal(new[]
                {
                    "Auto Profile: Purge - Point: 1 of 3 - Phase: Soak",
                    "Auto Profile: Generate - Point: 2 of 3 - Phase: Assurance",
                    "Auto Profile: Generate - Point: 2 of 3 - Phase: Soak",
                    "Auto Profile: Generate - Point: 3 of 3 - Phase: Ramp",
                    "Auto Profile: Generate - Point: 3 of 3 - Phase: Soak",
                }, seen.Select(s => s.Replace("Auto Profile:  -", "Auto Profile: Purge -")));
                // Point 2's assurance was met at its setpoint; point 3 ramped up from there.
                Assert.Contains("Profile Point 2 Assurance Phase Complete", Label("superLabelStatusLog"));
                // The ramp starts from point 2's -10, so the samples must lie between -10.5, which
                // allows the 0.5 slack, and point 3's -5.
                Assert.True(frostPoints.Count > 0 && frostPoints.All(fp => fp >= -10.5 && fp <= -5.0), string.Join(" ", frostPoints));
                // After the run ends, the generator stays at the last point's setpoint and keeps
                // generating.
                Tick(() => Setpoint("Frost Point") == -5 && Generator.IsGenerating, "the last point's setpoint at the generator");
                Assert.Equal("Frost Point", Generator.CurrentKnown);
            }
            finally
            {
                Settings.ProfileDelay_ms = 30000;
                m_main.Run(() => Profile.Stop());
                CloseProfile();
                Disconnect(standIn);
            }
        }

        [Fact]
        public void HoldResumeNextPointNextPhaseAndStopControlTheRun()
        {
            StandIn standIn = Connect();
            try
            {
                m_main.Run(() =>
                {
                    Menu("profileNewCommand");
                    Point(1, "Generate", "-20", "0", "60");
                    Point(2, "Generate", "-15", "60", "60");
                    Point(3, "Generate", "-12", "0", "60");
                    Grid.Select(1, 1);
                });
                // The run starts at the point chosen in the start dialog.
                m_main.Answer(dialog =>
                {
                    // Index 1 is the second entry, so the run starts at point 2.
                    dialog.Controls.OfType<ListBox>().Single().SelectedIndex = 1;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Start").PerformClick();
                });
                m_main.Run(() => Menu("profileAutoProfileCommand"));
                Tick(() => Profile.Status.EndsWith("Point: 2 of 3 - Phase: Ramp") && Generator.IsGenerating, "point 2 ramping");

                m_main.Run(() => Menu("profileHoldPointCommand"));
                Tick(() => Label("superLabelSystemTiming").Contains("(On Hold)"), "the hold shown on the timing tab");
                // Remaining is the phase time plus the hold less the elapsed time, read from two running
                // stopwatches, so it may slip a second at a boundary; counting down it would lose three.
                int remaining = Seconds(m_main.Run(() => Profile.PhaseRemainingTime));
                Thread.Sleep(3000);
                // A worked example: if 55 s remain at the hold, the reading 3 s later must be 54
                // or 55.
                Assert.InRange(Seconds(m_main.Run(() => Profile.PhaseRemainingTime)), remaining - 1, remaining);
                m_main.Run(() => Menu("profileHoldPointCommand"));
                // The hold command toggles, so a second click resumes the run.
                Assert.False(m_main.Run(() => Profile.IsOnHold));

                // Next Phase moves the point from Ramp to Soak without waiting for the 60 s ramp.
                m_main.Run(() => Menu("profileNextPhaseCommand"));
                Tick(() => Profile.Status.EndsWith("Point: 2 of 3 - Phase: Soak"), "point 2 soaking");
                Tick(() => Setpoint("Frost Point") == -15, "point 2's setpoint at the generator");
                m_main.Run(() => Menu("profileNextPointCommand"));
                Tick(() => Profile.Status.EndsWith("Point: 3 of 3 - Phase: Soak") && Setpoint("Frost Point") == -12, "point 3's setpoint at the generator");

                // While a run is active the Auto Profile command reads "Stop Auto Profile", and
                // clicking it ends the run and makes the grid editable again.
                Assert.Equal("Stop Auto Profile", m_main.Run(() => m_main.Field<C1Command>("profileAutoProfileCommand").Text));
                m_main.Run(() => Menu("profileAutoProfileCommand"));
                Assert.False(m_main.Run(() => Profile.IsRunning));
                Assert.True(m_main.Run(() => Grid.AllowEditing));
                Assert.Contains("Stopping Auto Profile", Label("superLabelStatusLog"));
            }
            finally
            {
                m_main.Run(() => Profile.Stop());
                CloseProfile();
                Disconnect(standIn);
            }
        }

        [Fact]
        public void APointRunsRampAssuranceSoakInOrderAndRampsItsSetpoints()
        {
            List<DataItem> start = new List<DataItem> { new DataItem("Frost Point", new Temperature(-20, Temperature.Unit.C)) };
            List<DataItem> end = new List<DataItem> { new DataItem("Frost Point", new Temperature(-10, Temperature.Unit.C)) };
            ProfilePoint point = new ProfilePoint(ProfilePoint.GeneratorModeType.Generate, start, end, new Time(2, Time.Unit.second),
                new List<AssuranceCondition>(), new Time(1, Time.Unit.second));
            ProfilePhase ramp = point.FirstPhase;
            // A point always has three phases. With no assurance conditions, Remaining is 2 s of
            // ramp plus 1 s of soak, which gives 3.
            Assert.Equal(new[] { "Ramp", "Assurance", "Soak" }, new[] { ramp.PhaseName, ramp.NextPhase.PhaseName, ramp.NextPhase.NextPhase.PhaseName });
            Assert.Same(point.LastPhase, ramp.NextPhase.NextPhase);
            Assert.Equal(3, point.Remaining.TotalSeconds);

            ramp.Start();
            Assert.Equal(-20, ControLogForm.SystemUnits.GetValue(ramp.Setpoints[0]), 0);
            Thread.Sleep(1000);
            double middle = ControLogForm.SystemUnits.GetValue(ramp.Setpoints[0]);
            // One second into a 2 s ramp from -20 to -10, the setpoint should be near -20 + 10 ×
            // 0.5 = -15.
            Assert.InRange(middle, -16, -14);
            Assert.False(ramp.IsComplete);
            // On hold the phase stops counting down.
            ramp.Hold();
            Thread.Sleep(1100);
            // Precision 0 compares values rounded to whole degrees, which absorbs timer drift.
            Assert.Equal(middle, ControLogForm.SystemUnits.GetValue(ramp.Setpoints[0]), 0);
            ramp.Resume();
            Thread.Sleep(1100);
            // After 1 s before the hold and 1.1 s after it, the 2 s ramp has run out.
            Assert.True(ramp.IsComplete);
            Assert.Equal(-10, ControLogForm.SystemUnits.GetValue(ramp.Setpoints[0]), 3);
            ramp.Stop();
            // Once stopped, the hold counts neither as ramp time nor as time remaining.
            Assert.InRange(point.RampTime.MilliSeconds, 2000, 3000);
            Assert.Equal(0, ramp.Remaining.TotalSeconds);
        }

        [Fact]
        public void AssuranceIsMetOnlyWhileTheActualIsWithinTolerance()
        {
            StandIn standIn = Connect();
            Settings.ProfileDelay_ms = 0;
            try
            {
                DataTab generatorData = m_main.Field<GeneratorDataTab>("m_generatorData");
                AssuranceCondition wide = new AssuranceCondition(generatorData, new DataItem("Frost Point", new TemperatureSpan(0.5, Temperature.Unit.C)));
                AssuranceCondition narrow = new AssuranceCondition(generatorData, new DataItem("Frost Point", new TemperatureSpan(1e-6, Temperature.Unit.C)));
                ProfilePoint point = new ProfilePoint(ProfilePoint.GeneratorModeType.Generate, new List<DataItem>(),
                    new List<AssuranceCondition> { wide }, new Time(1, Time.Unit.second));
                ProfilePhase assurance = point.FirstPhase;
                assurance.Start();
                // With ProfileDelay_ms at 0, the delay timer adds no wait before the condition is
                // checked.
                assurance.StartDelayTimer();

                // Shut down, the generator reports no frost point: not met.
                Assert.True(m_main.Run(() => wide.IsValid));
                Assert.False(m_main.Run(() => wide.AssuranceConditionMeet() || assurance.IsComplete));
                // Generating at its setpoint, the frost point comes within 0.5 °C but not within 1e-6 °C.
                standIn.Send("FP=-10.0004");
                standIn.Send("GEN");
                Tick(() => wide.AssuranceConditionMeet(), "the frost point within tolerance");
                Assert.True(m_main.Run(() => assurance.IsComplete));
                // narrow is never attached to the point; only its InTolerance is read, against the
                // same data as wide.
                Assert.False(m_main.Run(() => narrow.InTolerance));
            }
            finally
            {
                Settings.ProfileDelay_ms = 30000;
                Disconnect(standIn);
            }
        }

        [Fact]
        public void AssuranceEditorKeepsConditionsWithThePoint()
        {
            StandIn standIn = Connect();
            try
            {
                object[] reopened = null;
                string generator = m_main.Run(() => Generator.Name);
                // Registered before the Run; it answers the editor dialog that the first button
                // click opens, by adding one condition and accepting it.
                m_main.Answer(dialog =>
                {
                    Get<ListBox>(dialog, "listBoxDevices").SelectedItem = generator;
                    Get<ListBox>(dialog, "listBoxDeviceItems").SelectedItem = "Frost Point";
                    Get<C1NumericEdit>(dialog, "toleranceNumericEdit").Value = 0.5;
                    Get<C1NumericEdit>(dialog, "standardDeviationNumericEdit").Value = 0.1;
                    Get<ComboBox>(dialog, "sampleSizeUnitComboBox").SelectedItem = "minutes";
                    Get<C1NumericEdit>(dialog, "sampleSizeNumericEdit").Value = 2.0;
                    Get<C1Button>(dialog, "buttonAdd").PerformClick();
                    Get<C1Button>(dialog, "buttonOk").PerformClick();
                });
                object[] kept = m_main.Run(() =>
                {
                    Menu("profileNewCommand");
                    Type(1, "Generator Mode", "Generate");
                    Type(1, "Assurance", "Yes");
                    // The button acts only while the user sees it: the grid is shown in a window
                    // of its own, as the hidden test form cannot be shown past its licence check.
                    Control parent = Grid.Parent;
                    // The grid's position among its parent's controls is saved so that the finally
                    // block can put it back in the same order.
                    int index = parent.Controls.GetChildIndex(Grid);
                    using (Form window = new Form())
                    {
                        window.Controls.Add(Grid);
                        window.Show();
                        try
                        {
                            Get<C1Button>(Profile, "m_assuranceButton").PerformClick();
                            // Opened again, the editor lists the point's condition.
                            m_main.Answer(dialog =>
                            {
                                C1FlexGrid conditions = Get<C1FlexGrid>(dialog, "grid");
                                // Reads columns 1 to 8 of the editor's first row, the same
                                // condition without its count.
                                reopened = Enumerable.Range(1, 8).Select(c => conditions[1, c]).ToArray();
                                Get<C1Button>(dialog, "buttonCancel").PerformClick();
                            });
                            Get<C1Button>(Profile, "m_assuranceButton").PerformClick();
                        }
                        finally
                        {
                            parent.Controls.Add(Grid);
                            parent.Controls.SetChildIndex(Grid, index);
                        }
                    }
                    int col = Grid.Cols["Condition Count"].Index;
                    return Enumerable.Range(col, 9).Select(c => Grid[1, c]).ToArray();
                });

                // The point keeps the typed values; the editor shows them formatted: "±0.5", "0.1"
                // and "2".
                Assert.Equal(new object[] { 1, generator, "Frost Point", 0.5, "°C", 0.1, "°C", 2.0, "minutes" }, kept);
                Assert.Equal(new object[] { generator, "Frost Point", "±0.5", "°C", "0.1", "°C", "2", "minutes" }, reopened);
            }
            finally
            {
                CloseProfile();
                Disconnect(standIn);
            }
        }

        private static int Seconds(string time)
        {
            // Expects four colon-separated integers, days:hours:minutes:seconds. For example,
            // "0:00:01:05" gives ((0×24+0)×60+1)×60+5 = 65. Fewer parts throw
            // IndexOutOfRangeException, and a non-integer part throws FormatException.
            int[] parts = time.Split(':').Select(int.Parse).ToArray();
            return ((parts[0] * 24 + parts[1]) * 60 + parts[2]) * 60 + parts[3];
        }
    }
}
