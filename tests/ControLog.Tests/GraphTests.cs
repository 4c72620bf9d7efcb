/*
 * Runs the Graph menu jobs of the main form on a small CSV file loaded into the fifth file tab,
 * using the shared MainForm fixture. Each test gets a graph from GraphOf or a menu command, then
 * reads its chart back by reflection (Chart, Points) on the UI thread through m_main.Run. Dialogs
 * that a command opens are answered ahead of time with m_main.Answer, and their titles are checked
 * in m_main.Dialogs. xUnit builds a new instance for each test, so the constructor rewrites and
 * reloads the file every time. Dispose hides every graph in m_graphs and the data tab, so each
 * test starts with no graph open.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using Xunit;

namespace ControLog.Tests
{
    /// <summary>
    /// The Graph jobs, on a data file loaded into a file tab as Data › Open loads it, with new rows
    /// added to its grid as the data tabs store them.
    /// </summary>
    [Collection("MainForm")]
    public class GraphTests : IDisposable
    {
        /// <summary>
        /// File name under MainForm.Home; it is also the device the wizard lists and the prefix of
        /// line labels, as in "graph-test.csv: Dew Point ±U (k=2) [°C]".
        /// </summary>
        private const string DEVICE = "graph-test.csv";
        private readonly MainForm m_main;
        private readonly DataTab m_data;
        /// <summary>
        /// The file rows are stamped m_start, +1, … +4 minutes; the row a test adds takes +5, and
        /// the X-axis checks are bounded by these stamps.
        /// </summary>
        private readonly DateTime m_start = DateTime.Now.AddMinutes(-10);

        /// <summary>
        /// The MainForm comes from the "MainForm" collection fixture; the file is written on the
        /// test thread, then loaded on the UI thread that owns the tab's grid.
        /// </summary>
        public GraphTests(MainForm main)
        {
            m_main = main;
            string file = Path.Combine(MainForm.Home, DEVICE);
            // Each column header is the item name plus its unit in brackets; tests pick items by
            // name alone ("Dew Point"), and the Y axis text is expected to be "°C".
            string rows = "Date/Time Stamp,Dew Point [°C],Dew Point ±U (k=2) [°C],Flow Rate [l/min]\r\n";
            for (int i = 0; i < 5; i++)
            {
                // Row i holds dew point -10+i, uncertainty 0.1 and flow 2+0.1i, so i=0 gives -10
                // and 2 and i=4 gives -6 and 2.4; the wizard test expects -10 … -6 as its Y
                // values.
                rows += m_start.AddMinutes(i).ToString() + "," + (-10 + i) + ",0.1," + (2 + 0.1 * i) + "\r\n";
            }
            File.WriteAllText(file, rows);
            m_data = m_main.Run(() =>
            {
                // m_file5Data is the fifth of the file tabs that BuildAsLoadDoes creates; the
                // loaded tab is returned out of Run as m_data.
                DataTab tab = m_main.Field<DataTab>("m_file5Data");
                tab.Load(file, FileFormatEnum.TextComma);
                return tab;
            });
        }

        /// <summary>
        /// Without this, a graph left open would be counted or reselected by a later test
        /// (AGraphAlreadyHolding… counts open graphs).
        /// </summary>
        public void Dispose()
        {
            m_main.Run(() =>
            {
                foreach (GraphTab graph in m_main.Field<System.Collections.Generic.List<GraphTab>>("m_graphs")) { graph.Hide(); }
                m_data.Hide();
            });
        }

        [Fact]
        public void NewGraphWizardDrawsTheChosenItemAndFollowsNewRows()
        {
            // Queued before the menu click; MainForm's dialog timer hands it the wizard once the
            // modal form is visible.
            m_main.Answer(dialog =>
            {
                Control<ListBox>(dialog, "listBoxDevices").SelectedItem = DEVICE;
                Control<ListBox>(dialog, "listBoxDeviceItems").SelectedItems.Add("Dew Point");
                // The form's own poll enables Add for the selection.
                dialog.GetType().GetMethod("updateTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Control<Button>(dialog, "buttonAdd").PerformClick();
                // Buttons are found by caption through Button; Next > moves past the item page to
                // the last one, where Finish closes the wizard.
                Button(dialog, "Next >").PerformClick();
                Button(dialog, "Finish").PerformClick();
            });

            GraphTab graph = Menu("newGraphCommand");
            // Skip(Count - 1) keeps only the last recorded dialog; the wizard has no msgbox_text
            // field, so its entry is the title and ": " with nothing after it.
            Assert.Equal(new[] { "New Graph Wizard: " }, m_main.Dialogs.Skip(m_main.Dialogs.Count - 1));
            Assert.NotNull(graph);
            m_main.Run(() =>
            {
                Assert.Equal("Dew Point", graph.TabName);
                Assert.True(graph.ContainsLine(m_data, "Dew Point"));
                // The form's timers are left off, so the update handler is called directly to copy
                // the tab's rows into the chart.
                m_main.Call("graphUpdateTimer_Tick", null, EventArgs.Empty);
                // Series 0 of group 0 is the graph's first line, here the dew point column.
                Assert.Equal(new double[] { -10, -9, -8, -7, -6 }, Points(Chart(graph), 0, "Y"));
                Assert.Equal("°C", Chart(graph).ChartArea.AxisY.Text);

                // A row stored as the data tabs store it is drawn on the next update.
                C1FlexGrid grid = m_main.Field<C1FlexGrid>("gridFile5Data");
                // The row is written straight into the tab's grid: column 0 holds the stamp as
                // text and column 1 the value; the next update then reads it.
                Row row = grid.Rows.Add();
                row[0] = m_start.AddMinutes(5).ToString();
                row[1] = 20.0;
                m_main.Call("graphUpdateTimer_Tick", null, EventArgs.Empty);
                Assert.Equal(20, Points(Chart(graph), 0, "Y").Last());
                // X values are OLE Automation dates, so FromOADate turns the last one back into a
                // DateTime; comparing ToString texts leaves out the fractions of a second that the
                // stamp text drops.
                Assert.Equal(m_start.AddMinutes(5).ToString(), DateTime.FromOADate(Points(Chart(graph), 0, "X").Last()).ToString());
                // The new value 20 lies above the file's -6, so the Y maximum must have grown to
                // take it in.
                Assert.True(Chart(graph).ChartArea.AxisY.Max >= 20, "the axis follows the new row");
            });
        }

        [Fact]
        public void PropertiesAndAnAxisDoubleClickApplyToTheGraphAndReadBack()
        {
            // With two items, the test expects line settings on group 0 and the ±U line in group
            // 1.
            GraphTab graph = GraphOf("Dew Point", "Dew Point ±U (k=2)");
            m_main.Answer(dialog =>
            {
                // Fields are reached by their private names through Control, which also searches
                // base types.
                Control<ComboBox>(dialog, "colorComboBox").SelectedItem = "Red";
                Control<ComboBox>(dialog, "symbolComboBox").SelectedItem = "Diamond";
                Control<CheckBox>(dialog, "showHeaderCheckBox").Checked = true;
                Control<TextBox>(dialog, "headerTextBox").Text = "Stand";
                Control<TextBox>(dialog, "tabNameTextBox").Text = "Humidity";
                // Auto Y is cleared, so the dialog's upper and lower edits become the fixed axis
                // range that is read back as -50 and 50.
                Control<CheckBox>(dialog, "YautoCheckBox").Checked = false;
                Control<C1.Win.C1Input.C1NumericEdit>(dialog, "YupperNumericEdit").Value = 50.0;
                Control<C1.Win.C1Input.C1NumericEdit>(dialog, "YlowerNumericEdit").Value = -50.0;
                Button(dialog, "Finish").PerformClick();
            });

            // Properties acts on the selected graph, and the same graph is still the selected one
            // after Finish.
            Assert.Same(graph, Menu("propertiesGraphCommand"));
            m_main.Run(() =>
            {
                C1Chart chart = Chart(graph);
                ChartDataSeries line = chart.ChartGroups[0].ChartData[0];
                Assert.Equal(Color.Red, line.LineStyle.Color);
                Assert.Equal(SymbolShapeEnum.Diamond, line.SymbolStyle.Shape);
                Assert.Equal("graph-test.csv: Dew Point ±U (k=2) [°C]", chart.ChartGroups[1].ChartData[0].Label);
                Assert.Equal(new[] { -50.0, 50.0 }, new[] { chart.ChartArea.AxisY.Min, chart.ChartArea.AxisY.Max });
                Assert.Equal("Stand", chart.Header.Text);
                Assert.Equal("Humidity", graph.TabName);
                // graph.Properties is read back after the dialog; the test expects it to match
                // what the dialog set, with both lines listed.
                GraphProperties back = graph.Properties;
                Assert.False(back.AutoY);
                Assert.Equal(new[] { -50.0, 50.0 }, new[] { back.MinY, back.MaxY });
                Assert.Equal(new[] { "Humidity", "Stand" }, new[] { back.TabName, back.Header });
                Assert.Equal(2, back.Lines.Count);
            });

            // A double-click on the Y axis band opens the axis page only.
            m_main.Answer(dialog => Button(dialog, "Cancel").PerformClick());
            m_main.Run(() =>
            {
                C1Chart chart = Chart(graph);
                // The band runs from the chart area's left edge to the plot's left edge, level
                // with the plot and as tall; for example, a chart area at x 0 and a plot at x 60
                // give a band 60 wide. It is turned into screen coordinates because
                // Cursor.Position uses them.
                Rectangle band = chart.RectangleToScreen(new Rectangle(chart.ChartArea.Location.X, chart.ChartArea.PlotArea.Location.Y,
                    chart.ChartArea.PlotArea.Location.X - chart.ChartArea.Location.X, chart.ChartArea.PlotArea.Size.Height));
                // EventArgs carries no position, so the cursor is placed at the middle of the band
                // for the handler to read.
                Cursor.Position = new Point(band.Left + band.Width / 2, band.Top + band.Height / 2);
                m_main.Call("graph_DoubleClick", chart, EventArgs.Empty);
            });
            // The axis dialog records only its title, with no message text.
            Assert.Equal("Graph Axis: ", m_main.Dialogs.Last());
            Assert.Equal(new[] { -50.0, 50.0 }, m_main.Run(() => new[] { Chart(graph).ChartArea.AxisY.Min, Chart(graph).ChartArea.AxisY.Max }));
        }

        [Fact]
        public void ZoomAndScaleTakeTheLeftDragAndAutoScaleCoversTheData()
        {
            GraphTab graph = GraphOf("Dew Point");
            // Each row holds the command name, the expected left-button action and the expected
            // axis text.
            string[][] commands =
            {
                new[] { "zoomGraphCommand", "Zoom", "AxisXY" }, new[] { "zoomXGraphCommand", "Zoom", "AxisX" }, new[] { "zoomYGraphCommand", "Zoom", "AxisY" },
                new[] { "scaleGraphCommand", "Scale", "AxisXY" }, new[] { "scaleXGraphCommand", "Scale", "AxisX" }, new[] { "scaleYGraphCommand", "Scale", "AxisY" },
            };
            foreach (string[] command in commands)
            {
                Menu(command[0]);
                m_main.Run(() =>
                {
                    // Single also asserts that exactly one action is bound to the left button
                    // after each command.
                    C1.Win.C1Chart.Action left = Chart(graph).Interaction.Actions.Cast<C1.Win.C1Chart.Action>().Single(a => a.MouseButton == MouseButtons.Left);
                    // AxisXY is matched by value and given as a name; the other axes compare by
                    // their enum text.
                    Assert.Equal(command[1] + " " + command[2], left.Name + " " + (left.Axis == AxisFlagEnum.AxisXY ? "AxisXY" : left.Axis.ToString()));
                    Assert.True(m_main.Field<C1Command>(command[0]).Checked);
                });
            }

            // Zoom Y, then a left drag over the upper half of the plot narrows the Y axis alone.
            Menu("zoomYGraphCommand");
            m_main.Run(() =>
            {
                C1Chart chart = Chart(graph);
                double xMin = chart.ChartArea.AxisX.Min, xMax = chart.ChartArea.AxisX.Max;
                Rectangle plot = new Rectangle(chart.ChartArea.PlotArea.Location, chart.ChartArea.PlotArea.Size);
                // Mouse calls the chart's protected handlers directly with the left button. The
                // drag runs from 5 px below the plot's top down to half its height, which is the
                // upper half.
                Mouse(chart, "OnMouseDown", plot.Left + 10, plot.Top + 5);
                Mouse(chart, "OnMouseMove", plot.Left + 50, plot.Top + plot.Height / 2);
                Mouse(chart, "OnMouseUp", plot.Left + 50, plot.Top + plot.Height / 2);
                Assert.False(chart.ChartArea.AxisY.AutoMin || chart.ChartArea.AxisY.AutoMax);
                // The data spans about -10 … -6, so zooming on the upper half puts the new Y
                // minimum above -10.
                Assert.True(chart.ChartArea.AxisY.Min > -10, "zoomed in on the upper half");
                // Only Y is zoomed, so the X range read before the drag must be unchanged.
                Assert.Equal(new[] { xMin, xMax }, new[] { chart.ChartArea.AxisX.Min, chart.ChartArea.AxisX.Max });
            });

            // Auto scale returns both axes to the full data and the left button to panning on both
            // axes.
            Menu("autoGraphCommand");
            m_main.Run(() =>
            {
                // Built from the two flags so that its text matches how a.Axis prints in the
                // comparison below.
                AxisFlagEnum both = AxisFlagEnum.AxisX | AxisFlagEnum.AxisY;
                ChartArea area = Chart(graph).ChartArea;
                Assert.True(area.AxisY.Min <= -10 && area.AxisY.Max >= -6, "the Y axis covers the data");
                // The X axis holds OLE dates, so the first and fifth file stamps, as OLE dates,
                // bound the data.
                Assert.True(area.AxisX.Min <= m_start.ToOADate() && area.AxisX.Max >= m_start.AddMinutes(4).ToOADate(), "the X axis covers the data");
                Assert.Equal("Translate " + both, Chart(graph).Interaction.Actions.Cast<C1.Win.C1Chart.Action>().Where(a => a.MouseButton == MouseButtons.Left).Select(a => a.Name + " " + a.Axis).Single());
                Assert.False(m_main.Field<C1Command>("zoomYGraphCommand").Checked);
            });
        }

        [Fact]
        public void SaveWritesEachImageFormatAndEmfShowsUnableToSave()
        {
            GraphTab graph = GraphOf("Flow Rate");
            // DataPath and GraphFileFormat are static settings that other tests share; they are
            // kept here and put back at the end.
            string dataPath = m_main.Run(() => ControLogForm.DataPath);
            ImageFormat lastFormat = m_main.Run(() => ControLogForm.GraphFileFormat);
            string[] extensions = { "bmp", "gif", "jpg", "png" };
            ImageFormat[] formats = { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png };
            for (int i = 0; i < extensions.Length; i++)
            {
                // The dialog offers the type last saved.
                string file = Path.Combine(MainForm.Home, "graph." + extensions[i]);
                // Setting the format first makes the dialog offer that type; SaveAs leaves the
                // type as chosen, so the file should be written as formats[i].
                m_main.Run(() => ControLogForm.GraphFileFormat = formats[i]);
                SaveAs(file);
                Menu("saveGraphCommand");
                // RawFormat comes from the file's contents, so it shows the format that was
                // written, not just the extension.
                using (Image image = Image.FromFile(file))
                {
                    Assert.Equal(formats[i], image.RawFormat);
                }
                Assert.Equal(formats[i], m_main.Run(() => ControLogForm.GraphFileFormat));
            }

            string emf = Path.Combine(MainForm.Home, "graph.emf");
            m_main.Run(() => ControLogForm.GraphFileFormat = ImageFormat.Emf);
            // true queues an OK for the message box that follows the failed save.
            SaveAs(emf, true);
            Menu("saveGraphCommand");
            Assert.StartsWith("Unable to Save Graph: ", m_main.Dialogs.Last());
            Assert.False(File.Exists(emf));
            m_main.Run(() => { ControLogForm.DataPath = dataPath; ControLogForm.GraphFileFormat = lastFormat; });
        }

        [Fact]
        public void PrintRendersTheGraphOnALandscapePageAndCloseAndCloseAllHideGraphs()
        {
            GraphTab graph = GraphOf("Dew Point");
            // Cancel closes the print dialog; only its title prefix is checked.
            m_main.Answer(dialog => dialog.DialogResult = DialogResult.Cancel);
            Menu("printGraphCommand");
            Assert.StartsWith("Print", m_main.Dialogs.Last());

            // The page the print document hands to the graph: Mono's printer page (PostScript, in
            // hundredths of an inch), made as its print controller makes it, then rendered at 100 dpi.
            string file = Path.Combine(MainForm.Home, "graph.ps");
            m_main.Run(() =>
            {
                // Invoke copies by-ref results back into this array, so the context handle comes
                // back in slot 5. 1100*72/100 = 792 and 850*72/100 = 612 points make an 11 by 8.5
                // inch landscape page.
                object[] context = { file, 1100 * 72 / 100, 850 * 72 / 100, 300.0, 300.0, IntPtr.Zero };
                typeof(Graphics).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix").GetMethod("GdipGetPostScriptGraphicsContext", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, context);
                // Graphics' non-public constructor wraps the native context, so the graph draws
                // into the PostScript file.
                using (Graphics g = (Graphics)typeof(Graphics).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr) }, null).Invoke(new object[] { context[5] }))
                {
                    // The Display unit on a printer is a hundredth of an inch, matching the page
                    // and margin rectangles that PrintPageEventArgs builds.
                    g.PageUnit = GraphicsUnit.Display;
                    PrintPageEventArgs(graph, g);
                }
            });
            // gs renders the page at 100 dpi, so the PNG is 1100 by 850 pixels and one pixel
            // equals the page rectangles' hundredth of an inch.
            System.Diagnostics.Process.Start("gs", "-q -dBATCH -dNOPAUSE -sDEVICE=png16m -r100 -sOutputFile=\"" + file + ".png\" \"" + file + "\"").WaitForExit();
            using (Bitmap page = new Bitmap(file + ".png"))
            {
                Func<int, int, bool> inked = (x, y) => page.GetPixel(x, y).ToArgb() != Color.White.ToArgb();
                // Every fifth pixel of the margin rectangle (25,75)–(1075,775) is sampled: 210
                // columns by 140 rows, 29400 points, of which more than 100 must be non-white.
                Assert.True(Enumerable.Range(0, 1050 / 5).Sum(i => Enumerable.Range(0, 700 / 5).Count(j => inked(25 + i * 5, 75 + j * 5))) > 100, "the graph is drawn on the page");
                // Row 10 lies above the top margin at 75 and row 840 below the bottom at 775; both
                // are checked across the full 1100-pixel width.
                Assert.False(Enumerable.Range(0, 1100).Any(x => inked(x, 10) || inked(x, 840)), "only within the margins");
                // The X axis labels and title lie under the plot, in the margins' bottom band (only texts are there).
                Assert.True(Enumerable.Range(25, 1050).Any(x => Enumerable.Range(775 - 28, 22).Any(y => page.GetPixel(x, y).GetBrightness() < 0.3f)), "the X axis is labelled");
            }

            // Close acts on the selected graph, which is the one printed.
            Menu("closeGraphCommand");
            Assert.False(m_main.Run(() => graph.IsOpen));
            GraphTab first = GraphOf("Dew Point");
            GraphTab second = GraphOf("Flow Rate");
            Assert.NotSame(first, second);
            // Yes answers the confirmation whose title and text are checked after the command.
            m_main.Answer(DialogResult.Yes);
            Menu("closeAllGraphCommand");
            Assert.Equal("Close All Graphs?: Are you sure you want to close all graphs?", m_main.Dialogs.Last());
            Assert.False(m_main.Run(() => first.IsOpen || second.IsOpen));
        }

        [Fact]
        public void GeneratingOnTheStandInOpensTheGraphOfTheKnownWithItsStoredRows()
        {
            // The port name and access interval belong to the shared configuration; they are saved
            // here and restored in finally.
            GeneratorInterfaceLibrary.GeneratorInterface generator = ControLogForm.Generator;
            Generator3900Library.Generator3900Configuration config = m_main.Field<Generator3900Library.Generator3900Configuration>("m_generatorConfig");
            SerialPort port = config.CommPort;
            string portName = port.PortName;
            int interval = config.AccessIntervalMilliSeconds;
            using (StandIn standIn = new StandIn("3900 --tau 0.1"))
            {
                try
                {
                    // The StandIn's Address becomes the port name, so the generator connects to
                    // it.
                    port.PortName = standIn.Address;
                    config.CommPort = port;
                    // A 200 ms access interval; each Tick waits at most 20 s for its condition.
                    config.AccessIntervalMilliSeconds = 200;
                    // The connection is made on the UI thread and then advanced by Tick, which
                    // runs the application update handler every 100 ms.
                    m_main.Run(() => m_main.Call("ConnectToGenerator"));
                    Tick(() => generator.CommunicationEstablished);
                    Menu("runGenerateCommand");
                    // The mode change selects the graph, and the storage it triggers stores a row.
                    Tick(() => Selected() != null && m_main.Field<DataTab>("m_generatorData").NumberOfPoints > 0);
                    m_main.Run(() =>
                    {
                        GraphTab graph = Selected();
                        DataTab generatorData = m_main.Field<DataTab>("m_generatorData");
                        Assert.True(generator.IsGenerating);
                        Assert.Equal(generator.CurrentKnown, graph.TabName);
                        Assert.True(graph.ContainsLine(generatorData, generator.CurrentKnown));
                        m_main.Call("graphUpdateTimer_Tick", null, EventArgs.Empty);
                        // The graph's Y values must equal the values that the generator tab stored
                        // for the current known item.
                        Assert.Equal(generatorData.Values(generator.CurrentKnown), Points(Chart(graph), 0, "Y"));
                    });
                }
                finally
                {
                    // Runs even after a failed assertion: the generator is disconnected, storage
                    // is stopped and stored rows are cleared before other tests use the shared
                    // form.
                    m_main.Run(() =>
                    {
                        m_main.Call("DisconnectFromGenerator");
                        m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Enabled = false;
                        m_main.Field<DataTab>("m_generatorData").Clear();
                    });
                    // port is the object read from config; its name is put back and it is assigned
                    // again, as when it was changed.
                    port.PortName = portName;
                    config.CommPort = port;
                    config.AccessIntervalMilliSeconds = interval;
                }
            }
        }

        [Fact]
        public void AGraphAlreadyHoldingTheLinesIsSelectedRatherThanOpenedAgain()
        {
            // The whole test runs in one UI-thread call; GraphOf calls Run again from that thread,
            // and Control.Invoke then runs the delegate directly.
            m_main.Run(() =>
            {
                GraphTab graph = GraphOf("Dew Point", "Flow Rate");
                // Selecting the data tab moves the selection off the graph, so Same below shows
                // that GraphOf found and reselected it.
                m_data.Select();
                Assert.Same(graph, GraphOf("Flow Rate"));
                // Flow Rate is already a line of the graph, so nothing new opened; the count
                // relies on Dispose having hidden earlier tests' graphs.
                Assert.Equal(1, m_main.Field<System.Collections.Generic.List<GraphTab>>("m_graphs").Count(g => g.IsOpen));
                // ±U is not among its lines, so a different graph is expected.
                Assert.NotSame(graph, GraphOf("Dew Point ±U (k=2)"));
            });
        }

        // Runs the application update timer, as the form does, until done (at most 20 s).
        private void Tick(Func<bool> done)
        {
            // At most 200 rounds of 100 ms, 20 s in all. done is checked on the UI thread before
            // each round, and the sleep happens on the test thread, so the UI thread stays free
            // meanwhile.
            for (int i = 0; i < 200 && !m_main.Run(done); i++)
            {
                m_main.Run(() => m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty));
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(m_main.Run(done), "not reached in time");
        }

        // A graph of the test file's items, made through the program's own SelectOrCreateGraph.
        private GraphTab GraphOf(params string[] items)
        {
            return m_main.Run(() =>
            {
                // The graph is named after the first item; one data tab pairs with one list of
                // items, so ("Dew Point", "Flow Rate") asks for two lines from the file tab. The
                // update tick then fills them, and the selected graph is returned.
                ControLogForm.SelectOrCreateGraph(items[0], new System.Collections.Generic.List<DataTab> { m_data },
                    new System.Collections.Generic.List<System.Collections.Generic.List<string>> { items.ToList() });
                m_main.Call("graphUpdateTimer_Tick", null, EventArgs.Empty);
                return Selected();
            });
        }

        private GraphTab Selected()
        {
            // Returns null when no graph is selected; it is not wrapped in Run, and each caller
            // here is already on the UI thread.
            return m_main.Field<System.Collections.Generic.List<GraphTab>>("m_graphs").FirstOrDefault(g => g.IsSelected);
        }

        // Clicks a Graph menu command and returns the graph selected afterwards.
        private GraphTab Menu(string command)
        {
            return m_main.Run(() =>
            {
                // The shared handler receives the clicked command through CommandClickEventArgs,
                // with the form as sender.
                m_main.Call("MenuCommand_CommandClick", m_main.Form, new CommandClickEventArgs(m_main.Field<C1Command>(command)));
                return Selected();
            });
        }

        // The next file dialog is given the file name, then Save, once it has listed the folder
        // (Mono's dialog can hang if typed into while it lists). Its file type is left as the
        // program chose it. The message that follows, if any, is then acknowledged.
        private void SaveAs(string file, bool message = false)
        {
            m_main.Answer(dialog =>
            {
                // This is the Windows Forms timer, so its Tick runs on the UI thread 500 ms after
                // the answer starts.
                Timer later = new Timer();
                later.Interval = 500;
                later.Tick += (sender, e) =>
                {
                    // Disposed at its first tick, so it fires only once.
                    later.Dispose();
                    // Queued before Save is clicked, so it is first in line for the message box
                    // that follows.
                    if (message) { m_main.Answer(DialogResult.OK); }
                    CommonDialog fileDialog = Control<CommonDialog>(dialog, "owner");
                    Control<ComboBox>(fileDialog, "fileNameComboBox").Text = file;
                    Control<Button>(fileDialog, "openSaveButton").PerformClick();
                };
                later.Start();
            });
        }

        private static void PrintPageEventArgs(GraphTab graph, Graphics g)
        {
            System.Drawing.Printing.PageSettings settings = new System.Drawing.Printing.PageSettings();
            // Margins (25,75,1050,700) inside a 1100 by 850 page leave 25 on the left and right
            // and 75 at the top and bottom, in hundredths of an inch. The graph's private
            // PrintPageEvent is then called with a null sender.
            System.Drawing.Printing.PrintPageEventArgs e = new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(25, 75, 1050, 700), new Rectangle(0, 0, 1100, 850), settings);
            typeof(GraphTab).GetMethod("PrintPageEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graph, new object[] { null, e });
        }

        private static C1Chart Chart(GraphTab graph)
        {
            // Reads GraphTab's private m_chart field.
            return (C1Chart)typeof(GraphTab).GetField("m_chart", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graph);
        }

        private static double[] Points(C1Chart chart, int series, string array)
        {
            // The series index counts within group 0 only; array names the series property to
            // read, "X" or "Y".
            ChartDataSeries data = chart.ChartGroups[0].ChartData[series];
            object values = typeof(ChartDataSeries).GetProperty(array).GetValue(data);
            // The property's value keeps its numbers in a non-public Values property, read here as
            // double[].
            return (double[])values.GetType().GetProperty("Values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(values);
        }

        private static void Mouse(C1Chart chart, string handler, int x, int y)
        {
            // Calls one of C1Chart's protected mouse handlers by name with a single left-button
            // click at (x, y) in the chart's client coordinates.
            typeof(C1Chart).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static T Control<T>(object owner, string name)
        {
            // GetField with NonPublic does not return private fields declared in base classes, so
            // each base type is searched in turn. When no level has the field,
            // MissingFieldException names the owner's type.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) { return (T)field.GetValue(owner); }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static Button Button(Form dialog, string text)
        {
            // Only the dialog's direct child controls are searched; First throws when no button
            // has that caption.
            return dialog.Controls.OfType<Button>().First(b => b.Text == text);
        }
    }
}
