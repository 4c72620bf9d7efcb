/*
 * Drives the program's external-device connections end to end on the one MainForm that the
 * "MainForm" collection shares. Each test writes a .device file, or lets the wizard write one, in
 * a per-run folder, and often starts a StandIn that answers as the instrument. It answers the file
 * and wizard dialogs through private fields read by reflection, then fires a Connections menu
 * command through MenuCommand_CommandClick. It then calls ApplicationUpdateTimer_Tick, and at
 * times DataStorageTimer_Tick, until the device tab has valid readings, and checks the tab, its
 * grid, the saved file and the status log. The answers for a dialog are given before the command
 * that opens it, and each test disconnects its device at its end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Input;
using DeviceInterfaceLibrary;
using GeneratorInterfaceLibrary;
using Xunit;

namespace ControLog.Tests
{
    /// <summary>
    /// External devices (.device files, BasicDevice polling) as the Connections menu joins them,
    /// against the instrument stand-in.
    /// </summary>
    [Collection("MainForm")]
    public class DeviceTests : IDisposable
    {
        private readonly MainForm m_main;

        /// <summary>
        /// xUnit hands the collection's single MainForm to every test instance. A device left
        /// connected, or a tab still holding its Device, would therefore be found by later tests;
        /// Disconnect clears both.
        /// </summary>
        public DeviceTests(MainForm main) { m_main = main; }

        /// <summary>
        /// The Devices folder the program offers, one per run. It is outside the temporary folder (and so
        /// outside MainForm.Home), since Mono's Path.GetTempPath() stays /tmp/ and BasicDevice.Initialize
        /// takes any path containing it for its own working copy.
        /// </summary>
        private static readonly string m_folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".controlog-tests", Path.GetFileName(MainForm.Home));

        /// <summary>
        /// Each access creates the folder again, because Dispose deletes it after every test. It
        /// also points ControLogForm.DevicePath at it, so the dialogs the program opens afterwards
        /// offer this folder.
        /// </summary>
        private static string Folder
        {
            get
            {
                ControLogForm.DevicePath = Directory.CreateDirectory(m_folder).FullName;
                return ControLogForm.DevicePath;
            }
        }

        public void Dispose()
        {
            // The parent .controlog-tests folder is removed only when no other run's folder is
            // left in it, since Directory.Delete without recursion fails on a folder that is not
            // empty.
            if (Directory.Exists(m_folder)) { Directory.Delete(m_folder, true); }
            if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(m_folder)).Any()) { Directory.Delete(Path.GetDirectoryName(m_folder)); }
        }

        /// <summary>A serial device file: READ? answered by "temperature,pressure" lines.</summary>
        private static string SerialFile(string name, string port, DeviceTypes type = DeviceTypes.Serial)
        {
            // Deleting first makes DeviceConfiguration start from an empty file rather than from
            // one left over; File.Delete does nothing when the file is absent.
            string file = Path.Combine(Folder, name + ".device");
            File.Delete(file);
            DeviceConfiguration config = new DeviceConfiguration(file);
            DeviceCommand command = new DeviceCommand();
            // <CR> and <LF> are the encoded forms of carriage return and line feed: the wizard
            // test reads "UNIT C<CR>" back from SetupCommands as "UNIT C\r".
            command.EncodedCommands = new List<string> { "READ?<CR>" };
            command.EncodedSetupCommands = new List<string> { "UNIT C<CR>" };
            command.EncodedDataEOT = "<CR><LF>";
            command.EncodedDelimiter = ",";
            // Tokens 0 and 1 are the first and second fields of a reply split at the ","
            // delimiter, and each syntax gives the shape its field must have.
            // ReplyOutsideTheSyntaxLeavesTheReadingInvalid replaces the syntax of token 1.
            command.Tokens = new List<DeviceToken>
            {
                new DeviceToken(command, 0, "", "+NN.NN", new DataItemDictionary(), "Temperature", DataItem.Type.Temperature, "°C"),
                new DeviceToken(command, 1, "", "NNN.NN", new DataItemDictionary(), "Pressure", DataItem.Type.Pressure, "kPa"),
            };
            config.DeviceType = type;
            config.DeviceName = name;
            config.Commands = new List<DeviceCommand> { command };
            // The port object is taken, renamed and handed back through the CommPort setter, so
            // the name is set through the configuration and not only on the object the getter
            // returned. COM1 is only the starting name; the Open wizard replaces it with the
            // StandIn's address, which the first test reads back from the file.
            System.IO.Ports.SerialPort serial = config.CommPort;
            serial.PortName = port;
            config.CommPort = serial;
            // The wizard tests set the same 500 ms through Rate and check it as 500 in the saved
            // file.
            config.AccessIntervalMilliSeconds = 500;
            return file;
        }

        /// <summary>Sends a signal to this run's stand-in for the device file (a child of this process).</summary>
        private static void Signal(string signal, string file)
        {
            // Child processes are found through /proc, whose numeric entries are process IDs. Only
            // those whose parent is this process and whose command line holds the file path get
            // the signal, so StandIn processes of other tests or runs are left alone.
            string self = Process.GetCurrentProcess().Id.ToString();
            foreach (string proc in Directory.GetDirectories("/proc").Where(d => char.IsDigit(Path.GetFileName(d)[0])))
            {
                // A process can end between the listing and the reads; its /proc files then fail
                // with an IOException and that process is skipped.
                try
                {
                    string stat = File.ReadAllText(Path.Combine(proc, "stat"));
                    // The command name in stat sits in parentheses and may hold spaces or ')', so
                    // the text is cut after the last ')' and the space after it. In the rest,
                    // field 0 is the state and field 1 the parent ID: for "812 (mono) S 300 ..."
                    // this gives "S 300 ..." and the parent "300".
                    string parent = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1];
                    if (parent == self && File.ReadAllText(Path.Combine(proc, "cmdline")).Contains(file))
                    {
                        // kill -STOP holds the process and kill -CONT resumes it; WaitForExit
                        // waits only for kill itself, not for the process that gets the signal.
                        Process.Start("kill", "-" + signal + " " + Path.GetFileName(proc)).WaitForExit();
                    }
                }
                catch (IOException) { }
            }
        }

        private static T Control<T>(Form dialog, string name)
        {
            // The dialog's controls are private fields of ConnectionPropertiesForm, found by name.
            // A misspelt name makes GetField return null, and the call then fails with a
            // NullReferenceException.
            return (T)typeof(ConnectionPropertiesForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        /// <summary>
        /// Next and Finish are private fields of WizardForm; PerformClick runs their click handlers
        /// as a user's click would, including the page checks that can keep the wizard on its page.
        /// </summary>
        private static void Press(Form dialog, string button)
        {
            ((Button)typeof(WizardForm).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
        }

        /// <summary>
        /// The name of the selected tab page tells which wizard step is shown; the wizard test
        /// checks it against "tabPageDeviceName".
        /// </summary>
        private static string Page(Form dialog)
        {
            return ((WizardForm)dialog).SelectedTab.Name;
        }

        /// <summary>A port missing from the last port list shown, or marked in use there; Command fails on it.</summary>
        private static string s_portNotListed;

        /// <summary>The stand-in's port is picked from the list that the dialog built, as a user picks it.</summary>
        private static void SelectPort(Form dialog, string port)
        {
            ComboBox ports = Control<ComboBox>(dialog, "portComboBox");
            // A missing port is recorded and then added, so that the wizard can go on to its end
            // and the failure surfaces in Command. The message lists what the dialog offered, in
            // the form "X is not listed free: A, B".
            if (!ports.Items.Contains(port))
            {
                // Still picked, so that the dialog runs to its end before Command fails.
                s_portNotListed = port + " is not listed free: " + string.Join(", ", ports.Items.Cast<object>());
                ports.Items.Add(port);
            }
            ports.SelectedItem = port;
        }

        /// <summary>Next until the last page, then Finish, as a user accepting the settings shown.</summary>
        private static void NextToFinish(Form dialog, string port)
        {
            Button next = (Button)typeof(WizardForm).GetField("m_nextButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            // Next is pressed while it stays enabled, at most 40 times, so a wizard whose Next
            // never turns off cannot loop for ever. The port is chosen each time the port settings
            // page is shown, before leaving that page.
            for (int i = 0; i < 40 && next.Enabled; i++)
            {
                if (Page(dialog) == "tabPagePortSettings") { SelectPort(dialog, port); }
                Press(dialog, "m_nextButton");
            }
            Press(dialog, "m_finishButton");
        }

        /// <summary>The Open file dialog: the path is typed and Open pressed.</summary>
        private static void OpenFile(Form dialog, string path)
        {
            List<Control> controls = new List<Control>();
            Action<Control> walk = null;
            // walk is declared as null first so that the lambda can call itself on each child; it
            // collects every control of the dialog, depth first.
            walk = c => { controls.Add(c); foreach (Control child in c.Controls) { walk(child); } };
            walk(dialog);
            // The file name box is the first editable (DropDown style) combo box. The Open button
            // is found by its text with the mnemonic '&' removed, so "&Open" matches.
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        }

        private void Command(string name)
        {
            C1Command command = m_main.Field<C1Command>(name);
            // s_portNotListed is cleared before the command and checked after it. A port missing
            // from the wizard's list therefore fails the test here, once the dialogs have run and
            // closed, with the list in the failure message.
            s_portNotListed = null;
            // The menu command is passed as sender to the form's own click handler, as a menu
            // click would pass it.
            m_main.Run(() => m_main.Call("MenuCommand_CommandClick", command, new CommandClickEventArgs(command)));
            Assert.Null(s_portNotListed);
        }

        private DeviceParameterTab Tab(string name)
        {
            // In C#, | binds tighter than &&, so "timer running | established" acts as one
            // condition: a tab matches only if its device has this name and is connecting or
            // connected. Tabs emptied by Disconnect have no Device and are skipped, and no match
            // gives null.
            return m_main.Run(() => m_main.Field<List<DeviceParameterTab>>("m_deviceParameters").FirstOrDefault(t => t.Device != null && t.Device.Name == name && t.EstablishingCommunicationTimer.IsRunning | t.CommunicationEstablished));
        }

        /// <summary>Runs the application update tick (as its timer does) until done holds.</summary>
        private bool Until(Func<bool> done, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                // The tick and the done check run in one Run call, so done sees the state right
                // after that tick. Rounds are 100 ms apart; once the limit passes (15 s unless
                // given), false is returned so the assert fails with its message.
                if (m_main.Run(() => { m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty); return done(); })) { return true; }
                Thread.Sleep(100);
            }
            return false;
        }

        private string StatusLog()
        {
            // C1SuperLabel.Text keeps the HTML as set, so the Contains checks match the source
            // text, tags and entities included.
            return m_main.Run(() => m_main.Field<C1.Win.C1SuperTooltip.C1SuperLabel>("superLabelStatusLog").Text);
        }

        private void Disconnect(DeviceParameterTab tab)
        {
            m_main.Run(() =>
            {
                // After DisconnectFromDevice the tab's data is cleared and its Device dropped, so
                // Tab no longer finds it by name in later tests on the same form.
                m_main.Call("DisconnectFromDevice", tab);
                tab.DataTab.Clear();
                tab.Device = null;
            });
        }

        private static C1.Win.C1FlexGrid.C1FlexGrid Grid(DataTab tab)
        {
            // The grid's columns 1 and 2 are read by the tests as the first and second data items.
            return (C1.Win.C1FlexGrid.C1FlexGrid)typeof(DataTab).GetField("m_grid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
        }

        private static List<ParameterItem> Items(ParameterTab tab)
        {
            // m_actualsList holds the parameter items in tab order; the tests index them as 0 and
            // 1.
            return (List<ParameterItem>)typeof(ParameterTab).GetField("m_actualsList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
        }

        private static void Raise(Control control, string method)
        {
            // Calls the protected On... method of Control by name, raising the event as a user's
            // click or leaving the field would; the method must take a single EventArgs.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>A value typed on a manual device's parameter tab: click, type, accept, leave.</summary>
        private void Enter(ParameterItem item, string text)
        {
            // The value an item shows is its private C1NumericEdit m_actual; the drop-down form of
            // that edit holds the entry box and the accept button.
            C1NumericEdit actual = (C1NumericEdit)typeof(ParameterItem).GetField("m_actual", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
            ParameterEntryDropDownForm dropDown = (ParameterEntryDropDownForm)actual.DropDownForm;
            // The click opens the drop-down, and the entry is typed only after it is on screen.
            m_main.Run(() => Raise(actual, "OnClick"));
            Assert.True(m_main.OnScreen(dropDown), "the entry opens");
            m_main.Run(() =>
            {
                ((C1NumericEdit)typeof(ParameterEntryDropDownForm).GetField("EntryNumericEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dropDown)).Text = text;
                ((IButtonControl)typeof(ParameterEntryDropDownForm).GetField("AcceptEntryButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dropDown)).PerformClick();
                // Validated is raised last, as leaving the field would raise it after the entry
                // was accepted.
                Raise(actual, "OnValidated");
            });
        }

        /// <summary>Wizard pages: each action fills the page shown, then Next is pressed.</summary>
        private static void Walk(Form dialog, params Action[] pages)
        {
            // When a page refuses Next, the wizard stays on that page and the following action
            // fills the same page again. The wizard test uses this for its empty name and its
            // duplicate item name, queuing OK for each message box beforehand.
            foreach (Action page in pages)
            {
                page();
                Press(dialog, "m_nextButton");
            }
        }

        private static void Rate(Form dialog, double milliseconds = 500)
        {
            // The unit is chosen before the value, and the saved AccessIntervalMilliSeconds then
            // equals the number given: 500 by default and 750 in the settings test.
            Control<ComboBox>(dialog, "accessRateUnitComboBox").SelectedItem = Time.UnitToString(Time.Unit.milliSecond);
            Control<C1NumericEdit>(dialog, "accessRateNumericEdit").Value = milliseconds;
        }

        private static bool Valid(DeviceParameterTab tab, string item)
        {
            // A missing actual value counts as not valid, so Until keeps waiting instead of
            // failing on null.
            DataItem actual = tab.Device.GetActualValue(item);
            return actual != null && actual.Valid;
        }

        [Fact]
        public void OpenedDeviceConnectsAndShowsItsReadings()
        {
            // The StandIn is started from the same file whose COM1 port the Open wizard replaces
            // with the StandIn's address.
            string file = SerialFile("Open Meter", "COM1");
            using (StandIn standIn = new StandIn("serial \"" + file + "\""))
            {
                // There are two answers, in order: the Open file dialog gets the file's path, and
                // the device wizard is then accepted page by page with the StandIn's port.
                m_main.Answer(dialog => OpenFile(dialog, file));
                m_main.Answer(dialog => NextToFinish(dialog, standIn.Address));
                Command("connectionsOpenCommand");

                DeviceParameterTab tab = Tab("Open Meter");
                Assert.NotNull(tab);
                Assert.True(Until(() => tab.CommunicationEstablished && Valid(tab, "Temperature") && Valid(tab, "Pressure")), "readings");
                // The storage timer's handler is called twice directly, so the data tab and grid
                // get stored rows without waiting for that timer.
                m_main.Run(() => { m_main.Call("DataStorageTimer_Tick", null, EventArgs.Empty); m_main.Call("DataStorageTimer_Tick", null, EventArgs.Empty); });

                // The port chosen in the wizard is written back to the device file.
                Assert.Equal(standIn.Address, new DeviceConfiguration(file).CommPort.PortName);
                // The first two parameter items carry the labels of the file's tokens, in token
                // order.
                Assert.Equal(new[] { "Temperature", "Pressure" }, m_main.Run(() => Items(tab).Take(2).Select(i => i.Label).ToArray()));
                Assert.Equal(new List<string> { "Temperature", "Pressure" }, m_main.Run(() => tab.DataTab.DataItemNames));
                Assert.False(m_main.Run(() => tab.DataTab.IsEmpty));
                C1.Win.C1FlexGrid.C1FlexGrid grid = Grid(tab.DataTab);
                // The last grid row is the newest stored reading, with Temperature in column 1 and
                // Pressure in column 2, in DataItemNames order.
                Assert.InRange(m_main.Run(() => Convert.ToDouble(grid[grid.Rows.Count - 1, 1])), 20.0, 26.0);
                Assert.InRange(m_main.Run(() => Convert.ToDouble(grid[grid.Rows.Count - 1, 2])), 90.0, 110.0);
                Disconnect(tab);
            }
        }

        [Fact]
        public void WizardCreatesASerialDeviceRefusingIncompletePagesAndNamesInUse()
        {
            // The StandIn is started from a separate file, so the wizard has to write Wizard
            // Meter.device from nothing; any earlier copy is deleted first.
            string reference = SerialFile("Stand-in Meter", "COM1");
            string file = Path.Combine(Folder, "Wizard Meter.device");
            File.Delete(file);
            using (StandIn standIn = new StandIn("serial \"" + reference + "\""))
            {
                string stuck = null;
                m_main.Answer(dialog =>
                {
                    // The second page is left empty, and Next is pressed after OK is queued for
                    // the message box. The wizard stays on the device name page, which stuck
                    // records.
                    Walk(dialog,
                        () => Control<CheckBox>(dialog, "checkBoxSerialDevice").Checked = true,
                        () => m_main.Answer(DialogResult.OK));
                    stuck = Page(dialog);
                    Walk(dialog,
                        () => Control<C1TextBox>(dialog, "textBoxDeviceName").Text = "Wizard Meter",
                        () => Control<CheckBox>(dialog, "checkBoxSendSetupCommandYes").Checked = true,
                        () => Control<C1TextBox>(dialog, "textBoxSetupCommand").Text = "UNIT C<CR>",
                        () => { },
                        () => Control<CheckBox>(dialog, "checkBoxSendCommandYes").Checked = true,
                        () => Control<C1TextBox>(dialog, "textBoxCommand").Text = "READ?<CR>",
                        () => Control<CheckBox>(dialog, "checkBoxNeedDelimiterYes").Checked = true,
                        () => Control<C1TextBox>(dialog, "textBoxDelimiter").Text = ",",
                        () => Control<C1NumericEdit>(dialog, "responseDataItemCountNumericEdit").Value = 2,
                        () =>
                        {
                            Control<C1TextBox>(dialog, "textBoxSerialDataItem").Text = "Temperature";
                            Control<C1TextBox>(dialog, "textBoxDataItemSyntax").Text = "+NN.NN";
                            Control<ComboBox>(dialog, "comboBoxSerialDataItemUnitType").SelectedItem = "Temperature";
                        },
                        () =>
                        {
                            // A second item named Temperature is refused as a name already in use.
                            // With OK queued for that message the wizard stays on the item page,
                            // and the next action renames the item Pressure, with unit kPa.
                            Control<C1TextBox>(dialog, "textBoxSerialDataItem").Text = "Temperature";
                            Control<C1TextBox>(dialog, "textBoxDataItemSyntax").Text = "NNN.NN";
                            m_main.Answer(DialogResult.OK);
                        },
                        () =>
                        {
                            Control<C1TextBox>(dialog, "textBoxSerialDataItem").Text = "Pressure";
                            Control<C1TextBox>(dialog, "textBoxDataItemSyntax").Text = "NNN.NN";
                            Control<ComboBox>(dialog, "comboBoxSerialDataItemUnitType").SelectedItem = "Pressure";
                            Control<ComboBox>(dialog, "comboBoxSerialDataItemUnit").SelectedItem = "kPa";
                        },
                        () => Control<C1TextBox>(dialog, "textBoxEOT").Text = "<CR><LF>",
                        () => Control<C1TextBox>(dialog, "textBoxFileName").Text = "Wizard Meter",
                        () => Control<CheckBox>(dialog, "checkBoxConnectYes").Checked = true,
                        () => SelectPort(dialog, standIn.Address));
                    // The access rate is set on the page the walk ends on, then Finish is pressed.
                    // Because checkBoxConnectYes was checked, the device tab then appears.
                    Rate(dialog);
                    Press(dialog, "m_finishButton");
                });
                Command("connectionsNewConnectionCommand");

                DeviceParameterTab tab = Tab("Wizard Meter");
                // Both refusals are found in m_main.Dialogs: the empty name by its full text, the
                // duplicate by its opening words.
                Assert.Equal("tabPageDeviceName", stuck);
                Assert.Contains("Invalid Entry: Please enter a name for this device", m_main.Dialogs);
                Assert.Contains(m_main.Dialogs, d => d.StartsWith("Invalid Name: The selected name is already used"));
                Assert.NotNull(tab);
                Assert.True(Until(() => tab.CommunicationEstablished && Valid(tab, "Temperature") && Valid(tab, "Pressure")), "readings");
                DeviceConfiguration saved = new DeviceConfiguration(file);
                Assert.Equal(DeviceTypes.Serial, saved.DeviceType);
                Assert.Equal(500, saved.AccessIntervalMilliSeconds);
                Assert.Equal(new List<string> { "UNIT C\r" }, saved.Commands[0].SetupCommands);
                // Token 1 is the Pressure item of the third item page, with the kPa unit chosen
                // there; the refused duplicate left no token of its own.
                Assert.Equal("kPa", saved.Commands[0].Tokens[1].Unit);
                Disconnect(tab);
            }
        }

        [Fact]
        public void DeviceSettingsReconnectAndCloseDisconnects()
        {
            string file = SerialFile("Settings Meter", "COM1");
            using (StandIn standIn = new StandIn("serial \"" + file + "\""))
            {
                m_main.Answer(dialog => OpenFile(dialog, file));
                m_main.Answer(dialog => NextToFinish(dialog, standIn.Address));
                Command("connectionsOpenCommand");
                DeviceParameterTab tab = Tab("Settings Meter");
                Assert.True(Until(() => tab.CommunicationEstablished));
                // A device's menu commands are numbered from 1 by its place in m_deviceParameters,
                // so the first tab uses connectionsDevice1SettingsCommand.
                int slot = m_main.Run(() => m_main.Field<List<DeviceParameterTab>>("m_deviceParameters").IndexOf(tab)) + 1;

                // Yes answers the first dialog of the settings command, and the wizard, with a 750
                // ms rate, is answered next.
                m_main.Answer(DialogResult.Yes);
                m_main.Answer(dialog => { Rate(dialog, 750); NextToFinish(dialog, standIn.Address); });
                Command("connectionsDevice" + slot + "SettingsCommand");
                // The new rate reaches both the file and the running tab's Interval, and the tab
                // then establishes communication again.
                Assert.Equal(750, new DeviceConfiguration(file).AccessIntervalMilliSeconds);
                Assert.Equal(750, m_main.Run(() => tab.Interval));
                Assert.True(Until(() => tab.CommunicationEstablished));

                // Closing asks for a Yes as well. Afterwards the tab is not connected, and the
                // status log names the device.
                m_main.Answer(DialogResult.Yes);
                Command("connectionsCloseDevice" + slot + "Command");
                Assert.False(m_main.Run(() => tab.CommunicationEstablished));
                Assert.Contains("Communication terminated with the Settings Meter device", StatusLog());
                Disconnect(tab);
            }
        }

        [Fact]
        public void AnalogDeviceIdentifiesSetsUpItsChannelsAndScans()
        {
            string file = Path.Combine(Folder, "Scanner.device");
            File.Delete(file);
            // The StandIn is started as a 34970A with no device file; the wizard writes
            // Scanner.device.
            using (StandIn standIn = new StandIn("34970A"))
            {
                m_main.Answer(dialog =>
                {
                    // An empty action passes its page with the settings it shows.
                    Walk(dialog,
                        () => Control<CheckBox>(dialog, "checkBoxAnalogDevice").Checked = true,
                        () => Control<C1TextBox>(dialog, "textBoxDeviceName").Text = "Scanner",
                        () => Control<C1NumericEdit>(dialog, "analogSignalCountNumericEdit").Value = 2,
                        () =>
                        {
                            Control<C1TextBox>(dialog, "textBoxAnalogDataItem").Text = "Bath";
                            Control<ComboBox>(dialog, "comboBoxAnalogFunction").SelectedItem = "Temperature RTD (2 Wire)";
                            Control<ComboBox>(dialog, "comboBoxAnalogRange").SelectedIndex = 1;
                            Control<ComboBox>(dialog, "comboBoxAnalogDataItemUnitType").SelectedItem = "Temperature";
                        },
                        () =>
                        {
                            Control<C1TextBox>(dialog, "textBoxAnalogDataItem").Text = "Signal";
                            Control<ComboBox>(dialog, "comboBoxAnalogFunction").SelectedItem = "Volts DC";
                            Control<ComboBox>(dialog, "comboBoxAnalogRange").SelectedIndex = 2;
                        },
                        () => Control<C1TextBox>(dialog, "textBoxFileName").Text = "Scanner",
                        () => { },
                        () => SelectPort(dialog, standIn.Address));
                    Rate(dialog);
                    Press(dialog, "m_finishButton");
                });
                Command("connectionsNewConnectionCommand");

                DeviceParameterTab tab = Tab("Scanner");
                Assert.NotNull(tab);
                Assert.True(Until(() => tab.CommunicationEstablished && Valid(tab, "Bath") && Valid(tab, "Signal")), "readings");
                // Bath is read converted to °C, the unit type chosen for it; Signal has no unit
                // type and is read as its plain number.
                Assert.InRange(DataItem.GetValue(tab.Device.GetActualValue("Bath"), "°C"), 22.0, 24.0);
                Assert.InRange(tab.Device.GetActualValue("Signal").DoubleValue(), 0.99, 1.01);
                // Each signal's function and range become one setup command for its channel,
                // counted from 101. RTD at range index 1 with Celsius gives "Conf:Temp
                // RTD,85,(@101);:Unit:Temp C,(@101)", Volts DC at index 2 gives "Conf:volt:DC
                // 10,(@102);:Volt:DC:NPLC 10,(@102)", and each ends with "\r\n".
                Assert.Equal(new List<string> { "Conf:Temp RTD,85,(@101);:Unit:Temp C,(@101)\r\n", "Conf:volt:DC 10,(@102);:Volt:DC:NPLC 10,(@102)\r\n" },
                             new DeviceConfiguration(file).Commands[0].SetupCommands);
                Disconnect(tab);
            }
        }

        [Fact]
        public void GpibDeviceIsReachedThroughTheBoardReplacement()
        {
            // The serial commands are reused with the type set to GPIB at board 0, address 17. The
            // board replacement looks up the variable GPIB0_17, which is set to the StandIn's
            // address.
            string file = SerialFile("Bus Meter", "COM1", DeviceTypes.GPIB);
            DeviceConfiguration config = new DeviceConfiguration(file);
            config.Board_ID = 0;
            config.PrimaryAddress = 17;
            using (StandIn standIn = new StandIn("serial \"" + file + "\" --tcp 0"))
            {
                // The variable is set before the Open command, since the GPIB Device reads it when
                // it is constructed.
                Environment.SetEnvironmentVariable("GPIB0_17", standIn.Address);
                m_main.Answer(dialog => OpenFile(dialog, file));
                m_main.Answer(dialog => NextToFinish(dialog, null));
                Command("connectionsOpenCommand");

                DeviceParameterTab tab = Tab("Bus Meter");
                Assert.NotNull(tab);
                Assert.True(Until(() => tab.CommunicationEstablished && Valid(tab, "Temperature") && Valid(tab, "Pressure")), "readings");
                Assert.Equal(DeviceTypes.GPIB, tab.Device.DeviceType);
                Disconnect(tab);
            }
        }

        [Fact]
        public void ManualEntriesAreStoredAsOneRowOnceEveryItemIsFilled()
        {
            // A manual device needs no StandIn; the wizard writes Logbook.device.
            string file = Path.Combine(Folder, "Logbook.device");
            File.Delete(file);
            m_main.Answer(dialog =>
            {
                Walk(dialog,
                    () => Control<CheckBox>(dialog, "checkBoxManualDevice").Checked = true,
                    () => Control<C1TextBox>(dialog, "textBoxDeviceName").Text = "Logbook",
                    () => Control<C1NumericEdit>(dialog, "manualDeviceCountNumericEdit").Value = 2,
                    () => Control<C1TextBox>(dialog, "textBoxManualDataItem").Text = "Chilled Mirror",
                    () => Control<C1TextBox>(dialog, "textBoxManualDataItem").Text = "Barometer",
                    () => Control<C1TextBox>(dialog, "textBoxFileName").Text = "Logbook");
                Press(dialog, "m_finishButton");
            });
            Command("connectionsNewConnectionCommand");
            DeviceParameterTab tab = Tab("Logbook");
            Assert.NotNull(tab);
            // The tab is ready once both manual items have labels.
            Assert.True(Until(() => tab.CommunicationEstablished && Items(tab).Count(i => i.Label != "") == 2));
            C1.Win.C1FlexGrid.C1FlexGrid grid = Grid(tab.DataTab);
            // rows is the grid's row count before any entry; each pair of entries must add exactly
            // one row.
            int rows = m_main.Run(() => grid.Rows.Count);

            // Three rows in a row: each opens the same fields again.
            for (int row = 1; row <= 3; row++)
            {
                Enter(Items(tab)[0], "-12." + row);
                m_main.Run(() => { m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty); m_main.Call("DataStorageTimer_Tick", null, EventArgs.Empty); });
                // With only the first item filled, no row is stored: in round 1 the count is still
                // rows.
                Assert.Equal(rows + row - 1, m_main.Run(() => grid.Rows.Count));
                Enter(Items(tab)[1], "101." + row);
                m_main.Run(() => { m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty); m_main.Call("DataStorageTimer_Tick", null, EventArgs.Empty); });

                // Once both items are filled, one row is added holding both values. In round 2
                // these are -12.2 and 101.2, which -12.0 - 2/10.0 and 101.0 + 2/10.0 give,
                // compared to 6 decimal places.
                Assert.Equal(rows + row, m_main.Run(() => grid.Rows.Count));
                Assert.Equal(-12.0 - row / 10.0, m_main.Run(() => Convert.ToDouble(grid[grid.Rows.Count - 1, 1])), 6);
                Assert.Equal(101.0 + row / 10.0, m_main.Run(() => Convert.ToDouble(grid[grid.Rows.Count - 1, 2])), 6);
                // The backup file has one line per grid row. Its last line begins with the row's
                // first grid cell followed by the two entries as typed, separated by tabs.
                string[] backup = File.ReadAllLines(tab.DataTab.BackupFileName);
                Assert.Equal(rows + row, backup.Length);
                Assert.StartsWith(m_main.Run(() => grid[grid.Rows.Count - 1, 0] + "\t-12." + row + "\t101." + row), backup[backup.Length - 1]);
            }
            // Once the row is stored, the manual device has no entries left waiting.
            Assert.False(m_main.Run(() => ((ManualDeviceLibrary.ManualDevice)tab.Device).HasNewEntries));
            m_main.Run(() => m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Enabled = false);
            Disconnect(tab);
        }

        [Fact]
        public void DeviceInterfaceConsoleShowsTheTraffic()
        {
            string file = SerialFile("Console Meter", "COM1");
            using (StandIn standIn = new StandIn("serial \"" + file + "\""))
            {
                m_main.Answer(dialog => OpenFile(dialog, file));
                m_main.Answer(dialog => NextToFinish(dialog, standIn.Address));
                Command("connectionsOpenCommand");
                DeviceParameterTab tab = Tab("Console Meter");
                Command("connectionsDebugConsoleCommand");

                C1.Win.C1SuperTooltip.C1SuperLabel console = m_main.Field<C1.Win.C1SuperTooltip.C1SuperLabel>("superLabelDeviceInterfaceConsole");
                // console.Text is read inside done, which Until runs in the same Run call as the
                // update tick.
                Assert.True(Until(() => console.Text.Contains("Sent:") && console.Text.Contains("READ?")), "sent");
                Assert.True(Until(() => console.Text.Contains("Received:")), "received");
                Assert.Equal("Console Meter", m_main.Run(() => (string)m_main.Field<ComboBox>("comboBoxDeviceInterfaceConsole").SelectedItem));
                Disconnect(tab);
            }
        }

        [Fact]
        public void ReplyOutsideTheSyntaxLeavesTheReadingInvalid()
        {
            string file = SerialFile("Odd Meter", "COM1");
            using (StandIn standIn = new StandIn("serial \"" + file + "\""))
            {
                // Token 1 is rewritten in the file with a syntax the Pressure field does not fit,
                // after the StandIn has started and before the program opens the file. Assigning
                // Commands back stores the change.
                DeviceConfiguration config = new DeviceConfiguration(file);
                List<DeviceCommand> commands = config.Commands;
                commands[0].Tokens[1] = new DeviceToken(commands[0], 1, "", "XXXXXXXNN", new DataItemDictionary(), "Pressure", DataItem.Type.Pressure, "kPa");
                config.Commands = commands;
                m_main.Answer(dialog => OpenFile(dialog, file));
                m_main.Answer(dialog => NextToFinish(dialog, standIn.Address));
                Command("connectionsOpenCommand");
                DeviceParameterTab tab = Tab("Odd Meter");

                // Both items come from the same reply: the one that fits its syntax is read.
                Assert.True(Until(() => tab.CommunicationEstablished && Valid(tab, "Temperature")), "readings");
                Assert.False(Valid(tab, "Pressure"));
                Disconnect(tab);
            }
        }

        [Fact]
        public void DeviceThatStopsAnsweringTimesOutAndReconnects()
        {
            string file = SerialFile("Quiet Meter", "COM1");
            // The lost-communication limit is cut to 3 s so that the loss shows within Until's 15
            // s; finally puts the old value back.
            TimeSpan limit = m_main.Field<TimeSpan>("m_lostCommunicationTimeLimit");
            m_main.Set("m_lostCommunicationTimeLimit", TimeSpan.FromSeconds(3));
            try
            {
                DeviceParameterTab tab;
                using (StandIn standIn = new StandIn("serial \"" + file + "\""))
                {
                    m_main.Answer(dialog => OpenFile(dialog, file));
                    m_main.Answer(dialog => NextToFinish(dialog, standIn.Address));
                    Command("connectionsOpenCommand");
                    tab = Tab("Quiet Meter");
                    Assert.True(Until(() => tab.CommunicationEstablished));
                    // The stand-in is held still (its pseudo-terminal stays open), as a device that stops answering.
                    Signal("STOP", file);
                    // The request first times out. After the limit, communication is reported
                    // lost, and the tab starts establishing it again.
                    Assert.True(Until(() => StatusLog().Contains("Quiet Meter Communication Timed Out: No response from the Quiet Meter device after")), "timed out");
                    Assert.True(Until(() => StatusLog().Contains("Lost Communication with the Quiet Meter device")), "lost");
                    Assert.True(m_main.Run(() => tab.EstablishingCommunicationTimer.IsRunning), "reconnecting");
                    Disconnect(tab);
                }
            }
            finally
            {
                // The process is resumed even when an assertion fails, so no held process is left
                // behind.
                Signal("CONT", file);
                m_main.Set("m_lostCommunicationTimeLimit", limit);
            }
        }
    }
}
