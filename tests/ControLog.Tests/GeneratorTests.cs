/*
 * Drives the form's generator handling end to end against a StandIn reached at its address. The
 * form's handlers, timers and controls are reached by reflection, and the MainForm helper wraps
 * each form access in its Run. In every connected test, Connect points the form's configuration at
 * the StandIn and waits for communication. Tick then fires the application update timer repeatedly
 * until a condition holds. Disconnect, called from each finally, puts back the port, access
 * interval, storage timer, stored data and graphs, because the form is shared across the
 * "MainForm" collection. The last two tests build a Generator3900 of their own and call it
 * directly, without the form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1SuperTooltip;
using Generator3900Library;
using GeneratorInterfaceLibrary;
using Xunit;

namespace ControLog.Tests
{
    /// <summary>
    /// The generator jobs, run as the form's timers and handlers run them against the 3900 stand-in.
    /// </summary>
    [Collection("MainForm")]
    public class GeneratorTests
    {
        /// <summary>
        /// The form shared with the other tests of the collection; control reads and handler calls
        /// on it are wrapped in its Run.
        /// </summary>
        private readonly MainForm m_main;
        /// <summary>
        /// Graphs that were not open when Connect last ran. Disconnect hides whichever of them are
        /// open by then, so graphs opened by mode changes during a test do not carry over. Connect
        /// replaces the list each time.
        /// </summary>
        private System.Collections.Generic.List<GraphTab> m_closedGraphs = new System.Collections.Generic.List<GraphTab>();

        /// <summary>
        /// xUnit supplies the MainForm from the collection fixture, so every test here sees the
        /// same form, with whatever state earlier tests left in it.
        /// </summary>
        public GeneratorTests(MainForm main)
        {
            m_main = main;
        }

        private GeneratorInterface Generator
        {
            // The form's static generator, read here directly rather than through m_main.Run.
            get { return ControLogForm.Generator; }
        }

        private string StatusLog
        {
            // Read through m_main.Run. Tests check it with Contains because the label holds
            // several entries at once, such as both "Requested" and "Enabled".
            get { return m_main.Run(() => m_main.Field<C1SuperLabel>("superLabelStatusLog").Text); }
        }

        /// <summary>Starts a stand-in and connects to it as the settings dialog and ConnectToGenerator do.</summary>
        private StandIn Connect(string options = "")
        {
            // ToList copies the filtered list now, so a graph opened later by a mode change stays
            // in it, with IsOpen then true.
            m_closedGraphs = m_main.Field<System.Collections.Generic.List<GraphTab>>("m_graphs").Where(graph => !graph.IsOpen).ToList();
            // With no options the command line is "3900 --tau 0.1 " followed by nothing.
            StandIn standIn = new StandIn("3900 --tau 0.1 " + options);
            m_main.Run(() =>
            {
                Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
                SerialPort port = config.CommPort;
                port.PortName = standIn.Address;
                // The SerialPort is read, changed and assigned back, so the configuration's
                // CommPort setter runs with the new name.
                config.CommPort = port;
                // Polling every 100 ms keeps the waits short; Disconnect writes 1500 back.
                config.AccessIntervalMilliSeconds = 100;
                // Runs in the same Run call, after the configuration already holds the StandIn's
                // address.
                m_main.Call("ConnectToGenerator");
            });
            try
            {
                // Waits up to Tick's default of 15 s.
                Tick(() => Generator.CommunicationEstablished, "communication established");
            }
            catch (Exception)
            {
                // If the wait fails, the caller's using block has not started yet. The connection
                // and the StandIn are therefore cleaned up here before the failure is rethrown.
                Disconnect();
                standIn.Dispose();
                throw;
            }
            return standIn;
        }

        /// <summary>Runs the application update timer's tick until the condition holds.</summary>
        private void Tick(Func<bool> until, string what, int seconds = 15)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The tick and the condition run in one Run call, so the condition sees the state
            // right after that tick. The tick always runs at least once, even when the condition
            // already holds.
            while (!m_main.Run(() => { m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty); return until(); }))
            {
                // The timeout is checked only after a failed condition. With seconds at 15, a tick
                // started at 14.9 s can still succeed.
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting for " + what);
                // The test thread sleeps 50 ms between ticks, which leaves time for the
                // generator's own polling.
                Thread.Sleep(50);
            }
        }

        /// <summary>Disconnects as Connections › Close does, and puts the form back as it was.</summary>
        private void Disconnect()
        {
            m_main.Run(() =>
            {
                // Disconnects first, then tidies the form in the same Run call.
                m_main.Call("DisconnectFromGenerator");
                // Graphs the mode changes opened are closed again.
                foreach (GraphTab graph in m_closedGraphs.Where(graph => graph.IsOpen))
                {
                    graph.Hide();
                }
                // Storage is stopped and stored data emptied, so rows stored here do not carry
                // into the next test.
                m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Enabled = false;
                m_main.Field<GeneratorDataTab>("m_generatorData").Clear();
                Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
                SerialPort port = config.CommPort;
                port.PortName = "COM1";
                config.CommPort = port;
                // COM1 and 1500 ms are written back through the CommPort setter, so the next test
                // starts from the same configuration.
                config.AccessIntervalMilliSeconds = 1500;
            });
        }

        private static T Get<T>(Form form, string name)
        {
            // Walks up from the form's own type, because GetField with NonPublic does not return
            // private fields declared in base classes.
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                System.Reflection.FieldInfo field = type.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (field != null)
                {
                    // The cast throws InvalidCastException if the field holds another type.
                    return (T)field.GetValue(form);
                }
            }
            // No type in the chain declares the field; the exception carries its name.
            throw new ArgumentException(name);
        }

        /// <summary>Picks a command as a click on its menu entry does.</summary>
        private void Click(string command)
        {
            // Calls the form's shared menu handler directly with a null sender. The event args
            // carry the C1Command held in the named field.
            m_main.Run(() => m_main.Call("MenuCommand_CommandClick", null, new CommandClickEventArgs(m_main.Field<C1Command>(command))));
        }

        [Fact]
        public void ConnectShowsLiveDataAndStoresRows()
        {
            // The finally's Disconnect runs before the using disposes the StandIn, so the form
            // disconnects before the StandIn goes away.
            using (StandIn standIn = Connect())
            try
            {
                Assert.Contains("Communication established with the 3900", StatusLog);
                // Waiting for a valid supply pressure gives the form real actual values before the
                // status and the tab are checked.
                Tick(() => Generator.GetActualValue("Supply Pressure").Valid, "supply pressure");
                // Before GEN is sent, the generator reports that it is shut down.
                Assert.Equal("System is shutdown", StatusMessage.BaseMessage);
                m_main.Run(() =>
                {
                    // The parameter tab shows the saturation temperature's setpoint (?SP), actual (?) and ±U.
                    Assert.Equal("Saturation Temperature", m_main.Field<Label>("labelGeneratorParameter2").Text);
                    // The StandIn is expected to start with a setpoint of 10.0, compared here to
                    // three decimal places.
                    Assert.Equal(10.0, (double)m_main.Field<C1NumericEdit>("setpointGeneratorParameter2").Value, 3);
                    Assert.False(m_main.Field<C1NumericEdit>("actualGeneratorParameter2").ValueIsDbNull);
                    Assert.False(m_main.Field<C1NumericEdit>("uncertaintyGeneratorParameter2").ValueIsDbNull);
                });

                // Generating (here started from the front panel) stores rows at the storage interval.
                standIn.Send("GEN");
                Tick(() => Generator.IsGenerating, "generating");
                // A row count above 1 is taken as at least one stored row beyond the grid's first
                // row.
                Tick(() => m_main.Field<C1FlexGrid>("gridGeneratorData").Rows.Count > 1, "a stored row");
                m_main.Run(() =>
                {
                    // While generating, the storage timer runs at the
                    // DataStorageIntervalDuringGenerate setting, in milliseconds.
                    Assert.Equal(ControLogForm.Settings.DataStorageIntervalDuringGenerate.MilliSeconds, m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Interval);
                });
            }
            finally
            {
                Disconnect();
            }
        }

        [Fact]
        public void SettingsDialogSavesThePortAndReconnectsAndCloseEndsIt()
        {
            // Connect is not used here: the connection comes from finishing the settings dialog.
            using (StandIn standIn = new StandIn("3900 --tau 0.1"))
            {
                string[] listed = null;
                // The handler is registered before the click and runs against the dialog once it
                // opens; it fills listed from inside.
                m_main.Answer(dialog =>
                {
                    ComboBox ports = Get<ComboBox>(dialog, "portComboBox");
                    // The list is captured before the StandIn's address may be added below, so the
                    // later checks see only the dialog's own items.
                    listed = ports.Items.Cast<object>().Select(item => item.ToString()).ToArray();
                    // A port missing from the list is still picked, so that the dialog runs to its end; the list is checked below.
                    if (!ports.Items.Contains(standIn.Address)) { ports.Items.Add(standIn.Address); }
                    ports.SelectedItem = standIn.Address;
                    // Entered as 0.5 and saved as 500, so the field is in seconds and the file in
                    // milliseconds.
                    Get<C1NumericEdit>(dialog, "accessRateNumericEdit").Value = 0.5;
                    // Next is pressed until Finish becomes enabled, whatever the number of pages.
                    while (!Get<Button>(dialog, "m_finishButton").Enabled)
                    {
                        Get<Button>(dialog, "m_nextButton").PerformClick();
                    }
                    Get<Button>(dialog, "m_finishButton").PerformClick();
                });
                Click("connectionsGeneratorSettingsCommand");
                try
                {
                    // Items are compared by their text before the first space, so an item may
                    // carry more text after the port name. Both sides are sorted, so order does
                    // not matter.
                    Assert.Equal(SerialPort.GetPortNames().OrderBy(name => name), listed.Select(item => item.Split(' ')[0]).OrderBy(name => name));
                    // This needs an item equal to the address exactly. The StandIn's port must
                    // therefore have been in the captured list, not only added by the handler.
                    Assert.Contains(standIn.Address, listed);
                    // The settings are read back from GeneratorConfig.xml in the application data
                    // folder.
                    string saved = File.ReadAllText(Path.Combine(ControLogForm.ApplicationDataPath, "GeneratorConfig.xml"));
                    Assert.Contains("<PortName>" + standIn.Address + "</PortName>", saved);
                    Assert.Contains("<AccessInterval>500</AccessInterval>", saved);
                    // Finishing the dialog reconnects; the test waits for it as Connect does.
                    Tick(() => Generator.CommunicationEstablished, "communication established");

                    // Yes is queued for the dialog the Close command shows.
                    m_main.Answer(DialogResult.Yes);
                    Click("connectionsCloseGeneratorCommand");
                    // Checked without Tick, so the disconnect has to take effect within the click
                    // itself.
                    Assert.False(Generator.ConnectionEstablished);
                    Assert.Contains("Communication terminated with the 3900", StatusLog);
                    Assert.Equal("Disconnected", StatusMessage.BaseMessage);
                }
                finally
                {
                    // Also puts back the port and access interval that the dialog changed.
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Clicks a setpoint field of the parameter tab and types text into its drop-down entry; the
        /// entry is then accepted with its button (or, with pressEnter, the Enter key is pressed in it).
        /// </summary>
        private ParameterEntryDropDownForm EnterSetpoint(string field, string text, bool pressEnter)
        {
            ParameterEntryDropDownForm entry = m_main.Run(() =>
            {
                C1NumericEdit edit = m_main.Field<C1NumericEdit>(field);
                // OnClick is protected on Control, so it is invoked by reflection to open the
                // field's drop-down.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(edit, new object[] { EventArgs.Empty });
                // The cast throws if the field's drop-down is some other form.
                return (ParameterEntryDropDownForm)edit.DropDownForm;
            });
            // Checked between the two Run calls, after the first has opened the drop-down.
            Assert.True(m_main.OnScreen(entry), "the entry drop-down opens");
            m_main.Run(() =>
            {
                C1NumericEdit box = Get<C1NumericEdit>(entry, "EntryNumericEdit");
                // Text is set rather than Value, so the entry parses it as it would typed input;
                // this is how "abc" reaches the refusal path.
                box.Text = text;
                if (pressEnter)
                {
                    // ProcessDialogKey is protected; calling it with Keys.Enter acts as pressing
                    // Enter in the box.
                    typeof(C1TextBox).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { Keys.Enter });
                }
                else
                {
                    Get<Button>(entry, "AcceptEntryButton").PerformClick();
                }
            });
            // Returned so a caller can check that the drop-down stays open, or cancel it.
            return entry;
        }

        [Fact]
        public void SetpointEntryGoesToTheGeneratorClampedAndRefusesText()
        {
            using (StandIn standIn = Connect())
            try
            {
                // The frost point (the known item) makes the stand-in work out a new saturation pressure.
                double pressure = Generator.GetSetpointValue("Saturation Pressure").PressureValue().Value(HumidityEngineLibrary.Pressure.Unit.psia);
                Assert.Equal("Frost Point", m_main.Run(() => m_main.Field<Label>("labelGeneratorParameter0").Text));
                EnterSetpoint("setpointGeneratorParameter0", "-30", false);
                // Read back from the generator, so this shows the entry reached it and did not
                // only change the field.
                Assert.Equal(-30.0, Generator.GetSetpointValue("Frost Point").TemperatureValue().Celsius(), 6);
                // A rise of more than 1 psia over the baseline is taken as the StandIn's
                // recomputed pressure having arrived.
                Tick(() => Generator.GetSetpointValue("Saturation Pressure").PressureValue().Value(HumidityEngineLibrary.Pressure.Unit.psia) > pressure + 1, "the stand-in's new saturation pressure");
                Assert.Contains("Frost Point Setpoint set to -30", StatusLog);

                // A flow beyond the limit (5 l/min from ?MP) is clamped.
                EnterSetpoint("setpointGeneratorParameter5", "99", false);
                // 99 l/min is cut to the 5 l/min limit before sending, and the log shows the
                // clamped value.
                Assert.Contains("Mass Flow Rate Setpoint set to 5", StatusLog);
                Assert.Equal(5.0, Generator.GetSetpointValue("Mass Flow Rate").FlowRateValue().Value(FlowRate.Unit.l_m), 6);

                // Text that is no number is refused with the parsing message; the entry stays open.
                int dialogs = m_main.Dialogs.Count;
                // OK is queued for the error message. Its text lands in Dialogs at the index
                // counted just above.
                m_main.Answer(DialogResult.OK);
                ParameterEntryDropDownForm refused = EnterSetpoint("setpointGeneratorParameter5", "abc", true);
                // The text after the title is the .NET FormatException message from parsing "abc".
                Assert.Equal("Invalid Entry: Input string was not in a correct format.", m_main.Dialogs[dialogs]);
                m_main.Run(() =>
                {
                    // The refused entry is still visible, so Cancel is pressed to close it without
                    // sending anything.
                    Assert.True(refused.Visible);
                    Get<Button>(refused, "CancelEntryButton").PerformClick();
                });
                // Still 5 l/min: neither the refused text nor the Cancel changed the setpoint.
                Assert.Equal(5.0, Generator.GetSetpointValue("Mass Flow Rate").FlowRateValue().Value(FlowRate.Unit.l_m), 6);

                // The same field opens a third time, after the Cancel, and takes its value.
                EnterSetpoint("setpointGeneratorParameter5", "4", false);
                // A field reopened after a refusal and a Cancel still sends its value.
                Assert.Equal(4.0, Generator.GetSetpointValue("Mass Flow Rate").FlowRateValue().Value(FlowRate.Unit.l_m), 6);
            }
            finally
            {
                Disconnect();
            }
        }

        /// <summary>Runs the timer ticks for a while, as the program runs between two user actions.</summary>
        private void Run(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Uses Tick's default 15 s budget, so a call with more than 15000 ms always fails on
            // the timeout.
            Tick(() => watch.ElapsedMilliseconds > milliseconds, "time");
        }

        [Fact]
        public void ModeMenuSetsTheControlModeAndFollowsTheReportedMode()
        {
            using (StandIn standIn = Connect())
            try
            {
                // Maps mode names to their menu commands; the keys used here are Dew Point, Frost
                // Point and PPMv.
                System.Collections.Hashtable modes = m_main.Field<System.Collections.Hashtable>("m_modeMenuTable");
                C1Command dew = (C1Command)modes["Dew Point"];
                // PerformClick is not public on C1Command, so it is invoked by reflection.
                m_main.Run(() => typeof(C1Command).GetMethod("PerformClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dew, null));
                // Several ?SP replies later the stand-in still reports the dew point mode.
                Run(1500);
                // Checked after the wait, so later poll results have had their chance to change
                // it.
                Assert.Equal("Dew Point", Generator.CurrentKnown);
                Assert.True(dew.Checked);
                // Only the chosen entry is checked; the frost point entry that was checked before
                // loses its check.
                Assert.False(((C1Command)modes["Frost Point"]).Checked);
                Assert.Contains("Dew Point Setpoint set to", StatusLog);

                // A mode chosen at the generator itself moves the check.
                standIn.Send("PV=1000");
                // The StandIn is sent a PV value, after which the generator reports PPMv; the form
                // follows without any menu click.
                Tick(() => Generator.CurrentKnown == "PPMv", "the reported mode");
                Tick(() => ((C1Command)modes["PPMv"]).Checked, "the checked entry");
                Assert.False(dew.Checked);
                // m_activeModeCommand must be the very same command object as the PPMv entry.
                Assert.Same(modes["PPMv"], m_main.Field<C1Command>("m_activeModeCommand"));
                standIn.Send("FP=-20");
                // After FP is sent, the form's check follows the reported mode back to Frost
                // Point.
                Tick(() => ((C1Command)modes["Frost Point"]).Checked, "the frost point mode back");
            }
            finally
            {
                Disconnect();
            }
        }

        [Fact]
        public void RunMenuGeneratesPurgesAndShutsDown()
        {
            using (StandIn standIn = Connect())
            try
            {
                Click("runGenerateCommand");
                Tick(() => Generator.IsGenerating, "generating");
                Assert.Equal("System is generating", StatusMessage.BaseMessage);
                Assert.Contains("Generate Mode Requested", StatusLog);
                Assert.Contains("Generate Mode Enabled", StatusLog);
                // Pressed marks Generate as the active run command.
                Assert.True(m_main.Field<C1Command>("runGenerateCommand").Pressed);
                // The mode change selects the known item's graph and starts storage at once.
                Assert.Contains(m_main.Field<System.Collections.Generic.List<GraphTab>>("m_graphs"), graph => graph.IsSelected && graph.ContainsLine(m_main.Field<GeneratorDataTab>("m_generatorData"), "Frost Point"));
                // The stored row also gives the later shutdown unsaved data to ask about.
                Tick(() => m_main.Field<C1FlexGrid>("gridGeneratorData").Rows.Count > 1, "a stored row");

                Click("runPurgeCommand");
                Tick(() => Generator.IsPurging, "purging");
                Assert.Equal("System is purging", StatusMessage.BaseMessage);
                Assert.Contains("Purge Mode Enabled", StatusLog);
                // The storage interval changes once purging is seen, so Tick waits for it rather
                // than checking at once.
                Tick(() => m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Interval == ControLogForm.Settings.DataStorageIntervalDuringPurge.MilliSeconds, "the purge storage interval");

                // Shutting down with data unsaved asks to save it.
                m_main.Answer(DialogResult.No);
                // No was queued just before, so the save prompt that follows the shutdown is
                // declined.
                Click("runShutdownCommand");
                Tick(() => Generator.IsShutdown, "shut down");
                Assert.Equal("System is shutdown", StatusMessage.BaseMessage);
                Assert.Contains("Shutdown Requested", StatusLog);
                // Dialogs records each message as its title, a colon and its text, as in this one.
                Assert.Contains("Save Data?: Shutdown is complete.  Do you want to save the data now?", m_main.Dialogs);
            }
            finally
            {
                Disconnect();
            }
        }

        [Fact]
        public void ConsoleNeedsThePasswordAndSendsATypedLine()
        {
            using (StandIn standIn = Connect())
            try
            {
                ConsoleTab console = m_main.Field<ConsoleTab>("m_console");
                m_main.Answer(dialog =>
                {
                    // The password dialog must hold exactly one TextBox; Single throws otherwise.
                    dialog.Controls.OfType<TextBox>().Single().Text = "wrong";
                    dialog.DialogResult = DialogResult.OK;
                });
                // A second answer, queued after the first, closes the incorrect-password message
                // that follows the wrong password.
                m_main.Answer(DialogResult.OK);
                Click("connectionsOpenConsoleCommand");
                Assert.Contains("Incorrect password: The entered password is incorrect.", m_main.Dialogs);
                // A wrong password leaves the console tab closed.
                Assert.False(m_main.Run(() => console.IsOpen));

                m_main.Answer(dialog =>
                {
                    dialog.Controls.OfType<TextBox>().Single().Text = "3900.1";
                    dialog.DialogResult = DialogResult.OK;
                });
                Click("connectionsOpenConsoleCommand");
                Assert.True(m_main.Run(() => console.IsOpen));

                // The line ends in CR LF, as if typed with Enter.
                m_main.Run(() => m_main.Field<C1TextBox>("textBoxConsoleCommand").Text = "?PG\r\n");
                // The box being emptied is taken as the form having sent the line.
                Tick(() => m_main.Field<C1TextBox>("textBoxConsoleCommand").Text == "", "the reply");
                string shown = m_main.Run(() => m_main.Field<C1SuperLabel>("superLabelConsole").Text);
                // The console echoes the sent command in bold.
                Assert.Contains("<b>?PG</b>", shown);
                // Singleline lets .* cross line breaks, so 325 may be on any line after the echo,
                // and the word boundaries keep it from matching inside a longer number. The label
                // text is the failure message.
                Assert.True(System.Text.RegularExpressions.Regex.IsMatch(shown, @"</b>.*\b325\b", System.Text.RegularExpressions.RegexOptions.Singleline), shown);
            }
            finally
            {
                Disconnect();
            }
        }

        [Fact]
        public void ReportedErrorsAreListed()
        {
            using (StandIn standIn = Connect())
            try
            {
                // For this error code the generator is expected to list exactly two errors.
                standIn.Send("ER=0x24");
                Tick(() => Generator.Error.Count == 2, "the errors");
                // More ticks after the count changes give the error log label and the status log
                // time to show the errors.
                Run(300);
                string listed = m_main.Run(() => m_main.Field<C1SuperLabel>("superLabelGeneratorErrorLog").Text);
                Assert.Contains("Low Supply Pressure", listed);
                Assert.Contains("Reference Temperature Underrange", listed);
                // Only the two reported errors are listed.
                Assert.DoesNotContain("Reference Temperature Overrange", listed);
                Assert.Contains("3900 Reported Low Supply Pressure", StatusLog);

                standIn.Send("ER=0");
                Tick(() => Generator.Error.Count == 0, "the errors cleared");
                // More ticks again, so the status log can record the clearing.
                Run(300);
                Assert.Contains("3900 Cleared Low Supply Pressure", StatusLog);
                // With no errors left, the error log tab is empty.
                Assert.True(m_main.Run(() => m_main.Field<LogTab>("m_generatorErrorLog").IsEmpty));
            }
            finally
            {
                Disconnect();
            }
        }

        [Fact]
        public void LostCommunicationIsReportedAndRetried()
        {
            // No using here: the StandIn is disposed partway through the test to cut the
            // connection.
            StandIn standIn = Connect();
            // The form's own limit is kept so the finally can restore it, since the form outlives
            // this test.
            TimeSpan limit = m_main.Field<TimeSpan>("m_lostCommunicationTimeLimit");
            try
            {
                // A 1 s limit makes the loss show up quickly.
                m_main.Set("m_lostCommunicationTimeLimit", TimeSpan.FromSeconds(1));
                // Disposing the StandIn removes its port while the form is still connected.
                standIn.Dispose();
                // The program tries to connect again; the stand-in's port is gone, and the user is asked.
                m_main.Answer(DialogResult.No);
                // The wait allows 20 s, 5 more than Tick's default.
                Tick(() => StatusLog.Contains("Lost Communication with the 3900"), "lost communication", 20);
                Assert.Contains("3900 Communication Timed Out", StatusLog);
                Assert.Contains("Error establishing communication with the 3900 generator", StatusLog);
                // The last recorded dialog is the failed reconnect, answered with No.
                Assert.StartsWith("Connection Failed: ", m_main.Dialogs.Last());
                Assert.False(Generator.CommunicationEstablished);
            }
            finally
            {
                // The limit is restored before Disconnect, so the next test sees the form's own
                // value.
                m_main.Set("m_lostCommunicationTimeLimit", limit);
                Disconnect();
            }
        }

        /// <summary>
        /// Builds a Generator3900 outside the form. Its configuration file sits in a folder named
        /// for the test under MainForm.Home, apart from the form's file. CreateDirectory succeeds
        /// when the folder already exists.
        /// </summary>
        private static Generator3900 NewGenerator(string name)
        {
            string folder = Directory.CreateDirectory(Path.Combine(MainForm.Home, name)).FullName;
            Generator3900 generator = new Generator3900();
            generator.Initialize(new Generator3900Configuration(Path.Combine(folder, "GeneratorConfig.xml")));
            return generator;
        }

        [Fact]
        public void RepliesWithTheWrongItemCountAreRefused()
        {
            Generator3900 generator = NewGenerator("item-count");
            // ProcessResponse is private, so it is called by reflection; exceptions it throws
            // arrive wrapped in TargetInvocationException.
            System.Reflection.MethodInfo process = typeof(Generator3900).GetMethod("ProcessResponse", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Each pair is a command and a reply with the wrong number of items: 10 for ?, 12 for
            // ?SP and 2 for ?ER.
            foreach (string[] reply in new[] { new[] { "?", "1,2,3,4,5,6,7,8,9,10" }, new[] { "?SP", "1,2,3,4,5,6,7,8,9,10,0,0" }, new[] { "?ER", "0,0" } })
            {
                Exception error = Assert.Throws<System.Reflection.TargetInvocationException>(() => process.Invoke(generator, new object[] { reply[0], reply[1] }));
                Assert.Equal("Incorrect item total returned for \"" + reply[0] + "\" command", error.InnerException.Message);
            }
            // 0.0 shows that the refused replies left the actual values unchanged.
            Assert.Equal(0.0, generator.GetActualValue("Mass Flow Rate").FlowRateValue().Value(FlowRate.Unit.l_m));
            // This reply has 11 items and is accepted. Its only item equal to 2 is the tenth,
            // which shows up below as a flow of 2 l/min.
            process.Invoke(generator, new object[] { "?", "-20,-19,1000,1100,10,30,20,14.7,20,2,1" });
            Assert.Equal(2.0, generator.GetActualValue("Mass Flow Rate").FlowRateValue().Value(FlowRate.Unit.l_m));
        }

        [Fact]
        public void SetpointsAreLimitedToTheConfiguredRange()
        {
            Generator3900 generator = NewGenerator("limits");
            // -120 C lies below the range and is raised to -95 C.
            DataItem frost = new DataItem("Frost Point", new HumidityEngineLibrary.Temperature(-120, HumidityEngineLibrary.Temperature.Unit.C));
            generator.LimitSetpointValue(ref frost);
            Assert.Equal(-95.0, frost.TemperatureValue().Celsius(), 6);

            // A frost point above 0 C is a dew point, within the dew point's maximum.
            frost = new DataItem("Frost Point", new HumidityEngineLibrary.Temperature(5, HumidityEngineLibrary.Temperature.Unit.C));
            generator.LimitSetpointValue(ref frost);
            Assert.Equal("Dew Point", frost.Name);
            Assert.Equal(5.0, frost.TemperatureValue().Celsius(), 6);
            // The converted item keeps the original frost point as its corresponding value.
            Assert.Equal("Frost Point", frost.CorrespondingValue.Name);
            frost = new DataItem("Frost Point", new HumidityEngineLibrary.Temperature(35, HumidityEngineLibrary.Temperature.Unit.C));
            generator.LimitSetpointValue(ref frost);
            Assert.Equal("Dew Point", frost.Name);
            // 35 C is capped at the dew point's maximum of 20 C.
            Assert.Equal(20.0, frost.TemperatureValue().Celsius(), 6);

            DataItem pressure = new DataItem("Saturation Pressure", new HumidityEngineLibrary.Pressure(400, HumidityEngineLibrary.Pressure.Unit.psia));
            generator.LimitSetpointValue(ref pressure);
            // 400 psia is capped at 300 psia.
            Assert.Equal(300.0, pressure.PressureValue().Value(HumidityEngineLibrary.Pressure.Unit.psia), 6);
            DataItem humidity = new DataItem("%RH", 0.0);
            generator.LimitSetpointValue(ref humidity);
            // A %RH of 0 is raised to the lower limit of 0.0001.
            Assert.Equal(0.0001, humidity.DoubleValue(), 9);
            DataItem flow = new DataItem("Mass Flow Rate", new FlowRate(2.5, FlowRate.Unit.l_m));
            generator.LimitSetpointValue(ref flow);
            // 2.5 l/min lies inside the limits and comes back unchanged.
            Assert.Equal(2.5, flow.FlowRateValue().Value(FlowRate.Unit.l_m), 6);
        }
    }
}
