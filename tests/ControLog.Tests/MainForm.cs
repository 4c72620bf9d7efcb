/*
 * Supplies one ControLogForm for every test in the "MainForm" collection, built on a dedicated STA
 * thread that runs a message loop, with its tabs, logs and menus set up by reflection. Tests reach
 * the form through Run, which marshals onto that thread with Control.Invoke, and through Field,
 * Set and Call, which read and write private members and call private methods by name. A 100 ms
 * timer on the same thread takes answers from the queue that Answer fills and hands them to modal
 * dialogs, recording each dialog's title and text in Dialogs. Dispose ends the message loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Ribbon;
using C1.Win.C1SuperTooltip;
using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;
using Xunit;

namespace ControLog.Tests
{
    /// <summary>
    /// One main form for the whole run, built as the start builds it (its constructor runs before the
    /// licence check, which is in Load and is never reached here), on its own UI thread. The settings
    /// folder, which an installer creates, is made in a temporary home.
    /// </summary>
    public class MainForm : IDisposable
    {
        /// <summary>
        /// A new GUID makes the folder unique to the run; the tests write their files here.
        /// </summary>
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "controlog-tests-" + Guid.NewGuid().ToString("N"));

        private readonly Thread m_thread;
        public ControLogForm Form { get; private set; }

        public MainForm()
        {
            // On Mono the application data folder follows XDG_CONFIG_HOME, so the form's settings
            // land under Home.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Directory.CreateDirectory(Path.Combine(Home, ".config", "Contoso Instruments", "3900 ControLog"));

            // ready is set only once the form is built and the dialog timer runs, so the
            // constructor returns only when the form can be used.
            ManualResetEvent ready = new ManualResetEvent(false);
            m_thread = new Thread(() =>
            {
                Form = new ControLogForm();
                // Reading Handle creates the window handle, which Invoke needs before any call
                // from the test thread can be marshalled.
                IntPtr handle = Form.Handle;
                BuildAsLoadDoes();
                System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer();
                dialogTimer.Interval = 100;
                dialogTimer.Tick += AnswerDialogs;
                dialogTimer.Start();
                ready.Set();
                // Runs with no main form until ExitThread; this loop serves the dialog timer and
                // every Invoke.
                Application.Run();
            });
            // Windows Forms needs an STA thread for its UI; as a background thread it does not
            // keep the test process alive.
            m_thread.SetApartmentState(ApartmentState.STA);
            m_thread.IsBackground = true;
            m_thread.Start();
            Assert.True(ready.WaitOne(60000), "the main form was not built");
        }

        /// <summary>Runs on the form's UI thread, as its timers and handlers do.</summary>
        public T Run<T>(Func<T> action)
        {
            // Invoke waits for the delegate on the UI thread and returns its result as object,
            // cast back to T; an exception thrown there comes back to the caller.
            return (T)Form.Invoke(action);
        }

        public void Run(Action action)
        {
            Form.Invoke(action);
        }

        public T Field<T>(string name)
        {
            // Searches ControLogForm for instance and static fields; GetValue ignores Form when
            // the field is static, and an unknown name ends in a NullReferenceException.
            return (T)typeof(ControLogForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        /// <summary>
        /// Answers waiting in order; the test thread adds them and the UI thread takes them, so
        /// both sides lock.
        /// </summary>
        private readonly List<Action<Form>> m_answers = new List<Action<Form>>();
        /// <summary>
        /// Dialogs whose answer is scheduled but has not yet run; only the UI thread uses this
        /// list.
        /// </summary>
        private readonly List<Form> m_answered = new List<Form>();

        /// <summary>Title and text of every modal dialog the program showed, in order.</summary>
        public readonly List<string> Dialogs = new List<string>();

        /// <summary>
        /// The next modal dialog is handed to answer (on the UI thread), as a user would answer it:
        /// for example set its DialogResult, or fill and click its controls.
        /// </summary>
        public void Answer(Action<Form> answer)
        {
            lock (m_answers) { m_answers.Add(answer); }
        }

        /// <summary>The next message box is answered with result.</summary>
        public void Answer(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it with that result.
            Answer(dialog => dialog.DialogResult = result);
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            // OpenForms is copied first because an answer can open or close forms. Each visible
            // modal form not yet answered takes the oldest answer; when none is queued, the tick
            // returns and the form stays open until Answer queues one.
            foreach (Form dialog in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (!dialog.Modal || !dialog.Visible || m_answered.Contains(dialog)) { continue; }
                Action<Form> answer;
                lock (m_answers)
                {
                    if (m_answers.Count == 0) { return; }
                    answer = m_answers[0];
                    m_answers.RemoveAt(0);
                }
                // msgbox_text is read only when the dialog's type has it; otherwise the record is
                // the title followed by ": ".
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (Dialogs) { Dialogs.Add(dialog.Text + ": " + (text != null ? text.GetValue(dialog) : "")); }
                m_answered.Add(dialog);
                // Answered after this tick returns, so that a dialog the answer opens in turn is
                // answered by a later tick; once the answer is done, the dialog may take another.
                dialog.BeginInvoke(new Action(() => { answer(dialog); m_answered.Remove(dialog); }));
            }
        }

        /// <summary>
        /// Whether the X server shows the window (xwininfo's map state), as a user sees it; Visible is
        /// only the form's own flag. Asked from the test's thread, so that the UI thread sends its requests.
        /// </summary>
        public bool OnScreen(Control window)
        {
            // The handle is read on the UI thread; xwininfo is then asked up to 20 times, 100 ms
            // apart (about 2 s), and the method returns true as soon as the map state reads
            // IsViewable.
            IntPtr handle = Run(() => window.Handle);
            for (int i = 0; i < 20; i++)
            {
                ProcessStartInfo start = new ProcessStartInfo("xwininfo", "-id " + handle);
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                using (Process xwininfo = Process.Start(start))
                {
                    if (xwininfo.StandardOutput.ReadToEnd().Contains("Map State: IsViewable")) { return true; }
                }
                Thread.Sleep(100);
            }
            return false;
        }

        public void Set(string name, object value)
        {
            // The write counterpart of Field; it looks up the name in the same way.
            typeof(ControLogForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).SetValue(Form, value);
        }

        public object Call(string method, params object[] arguments)
        {
            // Calls a private method of ControLogForm by name, passing null senders as they are;
            // an exception the method throws arrives wrapped in TargetInvocationException.
            return typeof(ControLogForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(Form, arguments);
        }

        private StatusMessage.CancelEventHandler Handler(string method)
        {
            // Binds the form's private method of that name, so a status message's cancel calls the
            // form's own disconnect handler.
            return (StatusMessage.CancelEventHandler)Delegate.CreateDelegate(typeof(StatusMessage.CancelEventHandler), Form, method);
        }

        private C1.Win.C1Command.ClickEventHandler Click(string method)
        {
            // Binds a menu command's Click to the form's private handler of that name.
            return (C1.Win.C1Command.ClickEventHandler)Delegate.CreateDelegate(typeof(C1.Win.C1Command.ClickEventHandler), Form, method);
        }

        /// <summary>
        /// Builds the tabs, logs, settings and menus as ControLogForm_Load builds them before its licence
        /// check; the timers are left off, and tests drive their handlers.
        /// </summary>
        private void BuildAsLoadDoes()
        {
            // Data and graph pages go in dockingTabDataGraph, logs in the tray, and parameter
            // pages in the side bar.
            C1DockingTab dataGraph = Field<C1DockingTab>("dockingTabDataGraph");
            C1DockingTab tray = Field<C1DockingTab>("dockingTabTray");
            C1DockingTab sideBar = Field<C1DockingTab>("dockingTabSideBar");
            GeneratorInterface generator = ControLogForm.Generator;

            // Backup and archive paths lie under the application data path; only the backup folder
            // is created.
            Set("m_backupPath", Path.Combine(ControLogForm.ApplicationDataPath, "Backup"));
            Set("m_archivePath", Path.Combine(ControLogForm.ApplicationDataPath, "Archive"));
            Directory.CreateDirectory(ControLogForm.BackupPath);
            // The graph update interval is taken from the timer's designer interval, in
            // milliseconds.
            Set("m_graphUpdateInterval", new Time(Field<System.Windows.Forms.Timer>("graphUpdateTimer").Interval, Time.Unit.milliSecond));
            StatusMessage.SetStatusBar(Field<RibbonLabel>("statusBarMessage"));
            Set("m_messageEstablishGeneratorCommunication", new StatusMessage("Connecting", "Establishing communication with the " + generator.Name, Handler("DisconnectFromGenerator")));

            // The status log also shows in the status bar and is selected first; the five log tabs
            // are collected in m_logs.
            LogTab statusLog = new LogTab(tray, Field<C1DockingTabPage>("dockingTabPageStatusLog"), Field<C1SuperLabel>("superLabelStatusLog"));
            statusLog.DisplayInStatusBar = true;
            statusLog.Select();
            LogTab errorLog = new LogTab(tray, Field<C1DockingTabPage>("dockingTabPageGeneratorErrorLog"), Field<C1SuperLabel>("superLabelGeneratorErrorLog"));
            errorLog.TabName = generator.Name + " Reported Errors";
            errorLog.KeepHistory = false;
            errorLog.ApplyTimeStamp = false;
            ConsoleTab console = new ConsoleTab(generator, tray, Field<C1DockingTabPage>("dockingTabPageInterfaceConsole"), Field<C1TextBox>("textBoxConsoleCommand"), Field<C1SuperLabel>("superLabelConsole"));
            console.TabName = generator.Name + " Interface Console";
            DebugTab debugConsole = new DebugTab(Field<ComboBox>("comboBoxDeviceInterfaceConsole"), tray, Field<C1DockingTabPage>("dockingTabPageDeviceInterfaceConsole"), Field<C1SuperLabel>("superLabelDeviceInterfaceConsole"));
            debugConsole.TabName = "Device Interface Console";
            // The device library's log output goes to the device interface console.
            DeviceInterfaceLibrary.BasicDevice.RegisterLogCallback(debugConsole.LogData);
            TimingTab timing = new TimingTab(tray, Field<C1DockingTabPage>("dockingTabPageSystemTiming"), Field<C1SuperLabel>("superLabelSystemTiming"));
            timing.TabName = "System Timing";
            Set("m_statusLog", statusLog);
            Set("m_generatorErrorLog", errorLog);
            Set("m_console", console);
            Set("m_debugConsole", debugConsole);
            Set("m_systemTiming", timing);
            Set("m_logs", new List<LogTab> { statusLog, errorLog, timing, console, debugConsole });

            Set("m_settings", new ControLogConfiguration(Path.Combine(ControLogForm.ApplicationDataPath, "ControLogConfig.xml")));
            Set("m_units", new Units(Path.Combine(ControLogForm.ApplicationDataPath, "Units.xml")));
            Set("m_tabularUnits", new Units(Path.Combine(ControLogForm.ApplicationDataPath, "TabularUnits.xml")));
            Set("m_analogConfig", new AnalogDeviceLibrary.AnalogConfiguration(Path.Combine(ControLogForm.ApplicationDataPath, "AnalogDeviceConfig.xml")));
            // The generator is initialised with m_generatorConfig, the same object the generator
            // test later points at another port.
            generator.Initialize(Field<GeneratorConfigurationInterface>("m_generatorConfig"));

            // m_dataTabs is filled in order: generator, devices 1–10, files 1–5, summaries 1–10,
            // recorded points, 27 tabs in all.
            List<DataTab> dataTabs = new List<DataTab>();
            GeneratorDataTab generatorData = new GeneratorDataTab(generator, dataGraph, Field<C1DockingTabPage>("dockingTabPageGeneratorData"), Field<C1FlexGrid>("gridGeneratorData"));
            Set("m_generatorData", generatorData);
            dataTabs.Add(generatorData);
            List<DeviceParameterTab> deviceParameters = new List<DeviceParameterTab>();
            for (int i = 1; i <= 10; i++)
            {
                // Each device i gets a data tab, a status message whose cancel calls
                // DisconnectFromDevice{i}, and stopwatches for establishing and lost
                // communication. All are stored in fields named with i and handed to its parameter
                // tab.
                DeviceDataTab deviceData = new DeviceDataTab(dataGraph, Field<C1DockingTabPage>("dockingTabPageDevice" + i + "Data"), Field<C1FlexGrid>("gridDevice" + i + "Data"));
                deviceData.CanClose = true;
                Set("m_device" + i + "Data", deviceData);
                dataTabs.Add(deviceData);
                StatusMessage message = new StatusMessage("Connecting", "Establishing communication with Device", Handler("DisconnectFromDevice" + i));
                Stopwatch establishing = new Stopwatch();
                Stopwatch lost = new Stopwatch();
                Set("m_messageEstablishDevice" + i + "Communication", message);
                Set("m_establishingDevice" + i + "CommunicationTimer", establishing);
                Set("m_lostDevice" + i + "CommunicationTimer", lost);
                DeviceParameterTab parameters = new DeviceParameterTab(deviceData, message, establishing, lost, Field<C1Command>("connectionsDevice" + i + "SettingsCommand"), sideBar, Field<C1DockingTabPage>("dockingTabPageDevice" + i + "Parameters"));
                Set("m_device" + i + "Parameters", parameters);
                deviceParameters.Add(parameters);
            }
            List<DataTab> fileTabs = new List<DataTab>();
            for (int i = 1; i <= 5; i++)
            {
                // m_file1Data … m_file5Data; the graph tests load into the fifth.
                DataTab fileData = new DataTab(dataGraph, Field<C1DockingTabPage>("dockingTabPageFile" + i + "Data"), Field<C1FlexGrid>("gridFile" + i + "Data"));
                fileData.CanClose = true;
                Set("m_file" + i + "Data", fileData);
                fileTabs.Add(fileData);
            }
            List<DataTab> summaryTabs = new List<DataTab>();
            for (int i = 1; i <= 10; i++)
            {
                SummaryDataTab summary = new SummaryDataTab(dataGraph, Field<C1DockingTabPage>("dockingTabPageSummary" + i + "Data"), Field<C1FlexGrid>("gridSummary" + i + "Data"));
                summary.CanClose = true;
                Set("m_summary" + i + "Data", summary);
                summaryTabs.Add(summary);
            }
            DataPointTab recorded = new DataPointTab(dataGraph, Field<C1DockingTabPage>("dockingTabPageRecordedDataPoints"), Field<C1FlexGrid>("gridRecordedDataPoints"));
            recorded.CanClose = true;
            Set("m_recordedDataPoints", recorded);
            dataTabs.AddRange(fileTabs);
            dataTabs.AddRange(summaryTabs);
            dataTabs.Add(recorded);
            Set("m_fileOnlyTabs", fileTabs);
            Set("m_summaryTabs", summaryTabs);
            Set("m_dataTabs", dataTabs);

            // Both time limits come from ControLogForm.Settings, read after m_settings is set
            // above.
            Set("m_establishCommunicationTimeLimit", ControLogForm.Settings.EstablishCommunicationTimeout);
            Set("m_lostCommunicationTimeLimit", ControLogForm.Settings.LostCommunicationTimeout);
            Set("m_establishingGeneratorCommunicationTimer", new Stopwatch());
            Set("m_lostGeneratorCommunicationTimer", new Stopwatch());

            GeneratorParameterTab generatorParameters = new GeneratorParameterTab(generatorData, sideBar, Field<C1DockingTabPage>("dockingTabPageGeneratorParameters"));
            generatorParameters.TabName = generator.Name + " Parameters";
            for (int i = 0; i < 5; i++)
            {
                // Parameters 0–4 each have a setpoint, actual value, uncertainty and unit;
                // parameter 5 has no uncertainty edit.
                generatorParameters.Add(new ParameterItem(Field<Label>("labelGeneratorParameter" + i), Field<C1NumericEdit>("setpointGeneratorParameter" + i), Field<C1NumericEdit>("actualGeneratorParameter" + i), Field<C1NumericEdit>("uncertaintyGeneratorParameter" + i), Field<Label>("unitGeneratorParameter" + i)));
            }
            generatorParameters.Add(new ParameterItem(Field<Label>("labelGeneratorParameter5"), Field<C1NumericEdit>("setpointGeneratorParameter5"), Field<C1NumericEdit>("actualGeneratorParameter5"), Field<Label>("unitGeneratorParameter5")));
            Set("m_generatorParameters", generatorParameters);
            Set("m_deviceParameters", deviceParameters);
            List<ParameterTab> parameterTabs = new List<ParameterTab> { generatorParameters };
            parameterTabs.AddRange(deviceParameters);
            Set("m_parameters", parameterTabs);

            List<GraphTab> graphs = new List<GraphTab>();
            for (int i = 1; i <= 10; i++)
            {
                // m_graph1 … m_graph10, each on its own page with chart graph{i}; GraphTests reads
                // the chart back through GraphTab's m_chart.
                GraphTab graph = new GraphTab(dataGraph, Field<C1DockingTabPage>("dockingTabPageGraph" + i), Field<C1.Win.C1Chart.C1Chart>("graph" + i));
                graph.CanClose = true;
                Set("m_graph" + i, graph);
                graphs.Add(graph);
            }
            Set("m_graphs", graphs);

            Field<C1Command>("runPurgeCommand").Visible = generator.SupportsPurgeMode;
            Field<C1Command>("runPurgeBypassCommand").Visible = generator.SupportsPurgeBypassMode;
            Hashtable modes = new Hashtable();
            foreach (string known in generator.SupportedKnownItems)
            {
                // Each known item the generator supports gets a mode command; the current one is
                // checked and kept as m_activeModeCommand, and the table maps the item name to its
                // command.
                C1Command mode = Command(known, "Mode", "ProcessModeMenuCommand", known == generator.CurrentKnown);
                Field<C1CommandMenu>("modeCommandMenu").CommandLinks.Add(new C1CommandLink(mode));
                if (mode.Checked) { Set("m_activeModeCommand", mode); }
                modes.Add(known, mode);
            }
            Set("m_modeMenuTable", modes);
            UnitMenu<Temperature.Unit>("Temperature", u => Temperature.UnitToString(u), ControLogForm.SystemUnits.TemperatureUnit);
            UnitMenu<Pressure.Unit>("Pressure", u => Pressure.UnitToString(u), ControLogForm.SystemUnits.PressureUnit);
            UnitMenu<FlowRate.Unit>("FlowRate", u => FlowRate.UnitToString(u), ControLogForm.SystemUnits.FlowRateUnit);
            UnitMenu<Density.Unit>("Density", u => Density.UnitToString(u), ControLogForm.SystemUnits.DensityUnit);
            UnitMenu<Enthalpy.Unit>("Enthalpy", u => Enthalpy.UnitToString(u), ControLogForm.SystemUnits.EnthalpyUnit);

            Set("m_calibrationDialog", CalibrationForm.Create());
            // With the connection marked off, each listed menu updates its availability through
            // Update{menu}MenuAvailability.
            generator.ConnectionEstablished = false;
            foreach (string menu in new[] { "File", "Mode", "Run", "Profile", "Graph", "Data", "Connection", "Utilities" })
            {
                Call("Update" + menu + "MenuAvailability");
            }
            SplashScreen.CloseSplashScreen();
        }

        private C1Command Command(string text, string category, string handler, bool isChecked)
        {
            C1Command command = new C1Command();
            // The command's name and text are both the label; CheckAutoToggle lets a click flip
            // its check.
            command.Name = command.Text = text;
            command.Category = category;
            command.CheckAutoToggle = true;
            command.Visible = true;
            command.Checked = isChecked;
            command.Click += Click(handler);
            return command;
        }

        private void UnitMenu<T>(string quantity, Func<T, string> text, T current)
        {
            // One command per value of T, labelled by text; the current unit is checked and kept
            // in m_active{quantity}MenuCommand. For example, "Pressure" binds
            // ProcessPressureUnitMenuCommand and fills unitsPressureCommand.
            foreach (T unit in Enum.GetValues(typeof(T)))
            {
                C1Command command = Command(text(unit), "Units", "Process" + quantity + "UnitMenuCommand", unit.Equals(current));
                if (command.Checked) { Set("m_active" + quantity + "MenuCommand", command); }
                Field<C1CommandMenu>("units" + quantity + "Command").CommandLinks.Add(new C1CommandLink(command));
            }
        }

        public void Dispose()
        {
            // BeginInvoke returns at once; ExitThread then ends the Application.Run loop on the UI
            // thread.
            Form.BeginInvoke(new Action(Application.ExitThread));
        }
    }

    /// <summary>
    /// xUnit creates one MainForm for all classes marked [Collection("MainForm")] and disposes it
    /// after the last; tests within a collection run one at a time.
    /// </summary>
    [CollectionDefinition("MainForm")]
    public class MainFormCollection : ICollectionFixture<MainForm> { }
}
