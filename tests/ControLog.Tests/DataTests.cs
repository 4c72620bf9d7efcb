/*
 * Drives the program's main form through its data commands as a user would, then checks the grids,
 * files, clipboard, status log and message boxes that result. Every test works on the shared
 * MainForm. Dialogs a command will show are answered ahead of time through Answer. Menu commands
 * are fired by calling the form's click handlers by reflection, and grid contents are read back as
 * text with Rows so they can be compared with files. Tests that need live readings connect the
 * form's generator to a StandIn at its address and tick the form's timers by hand. Each test
 * undoes what it opened in a finally block, so the next test on the same form starts from the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using Generator3900Library;
using Xunit;

namespace ControLog.Tests
{
    /// <summary>The data jobs: logging, crash recovery, save/open, print, copy, clear, recorded points, summaries.</summary>
    [Collection("MainForm")]
    public class DataTests
    {
        /// <summary>
        /// The form shared by the "MainForm" collection; xUnit runs the tests of one collection one
        /// at a time, so a test may change this form as long as its finally block puts it back.
        /// </summary>
        private readonly MainForm m_main;

        public DataTests(MainForm main) { m_main = main; }

        [Fact]
        public void LoggingStoresGeneratorRowsAndTheirBackup()
        {
            // The StandIn is disposed only after the finally block below has run, so Disconnect
            // always happens while the StandIn still exists.
            using (StandIn standIn = new StandIn("3900 --tau 1"))
            {
                GeneratorDataTab tab = m_main.Field<GeneratorDataTab>("m_generatorData");
                try
                {
                    Generate(standIn);
                    // Each of the three rounds waits 400 ms, longer than the 300 ms access
                    // interval that Generate sets, before ticking the update and storage timers.
                    StoreRows(3);
                    string[] backup = File.ReadAllLines(tab.BackupFileName);
                    string[][] grid = m_main.Run(() => Rows(Grid(tab)));

                    Assert.Equal(Path.Combine(ControLogForm.BackupPath, "3900.backup"), tab.BackupFileName);
                    // The header row plus one row per storage tick gives 4; more rows are allowed.
                    Assert.True(grid.Length >= 4, "rows stored: " + grid.Length);
                    // The backup holds one line per grid row, header included, and its last line
                    // is the last grid row joined by tabs, so the backup mirrors the grid row for
                    // row.
                    Assert.Equal(grid.Length, backup.Length);
                    Assert.Equal(string.Join("\t", grid[grid.Length - 1]), backup[backup.Length - 1]);
                    Assert.StartsWith("Date/Time Stamp\t", backup[0]);
                    // Beyond the time stamp, at least one reading in the newest row must be filled
                    // in.
                    Assert.Contains(grid[grid.Length - 1].Skip(1), cell => cell != "");
                }
                finally
                {
                    Disconnect(tab);
                }
            }
        }

        [Fact]
        public void StorageIntervalIsSetFromTheDataMenuButNotBelowTheAccessInterval()
        {
            // The storage interval is a static setting shared with later tests, so it is saved
            // here and restored in the finally block.
            Time generate = m_main.Run(() => ControLogForm.Settings.DataStorageIntervalDuringGenerate);
            Answer(dialog =>
            {
                C1.Win.C1Input.C1NumericEdit edit = Get<C1.Win.C1Input.C1NumericEdit>(dialog, "dataRateNumericEdit");
                ComboBox unit = Get<ComboBox>(dialog, "dataRateUnitComboBox");
                unit.Text = Time.UnitToString(Time.Unit.milliSecond, true);
                // 1 ms is below the access interval and is refused with the "Invalid Entry" box;
                // 5000 ms is then accepted.
                edit.Value = 1;
                edit.Value = 5000;
                // The rejected entry blocks the first Finish; the second one is taken.
                Get<Button>(dialog, "m_finishButton").PerformClick();
                Get<Button>(dialog, "m_finishButton").PerformClick();
            });
            // OK answers the "Invalid Entry" message box raised by the 1 ms entry.
            m_main.Answer(DialogResult.OK);
            try
            {
                Click("dataStorageIntervalCommand");

                Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Invalid Entry: The Storage Interval must be greater than or equal to"));
                Assert.Equal(5000, m_main.Run(() => ControLogForm.Settings.DataStorageIntervalDuringGenerate.MilliSeconds));
            }
            finally
            {
                m_main.Run(() =>
                {
                    ControLogForm.Settings.DataStorageIntervalDuringGenerate = generate;
                    // The storage timer is left disabled, so rows are stored only where a test
                    // ticks it by hand.
                    m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Enabled = false;
                });
            }
        }

        [Fact]
        public void BackupLeftAfterACrashIsLoadedIntoItsTab()
        {
            string file = Path.Combine(ControLogForm.BackupPath, "3900.backup");
            // A backup laid out as the program writes one: a tab-separated header and two rows,
            // under the generator's file name in BackupPath.
            File.WriteAllText(file, "Date/Time Stamp\tSaturation Pressure [kPa]\n12/13/2026 10:00:00\t101.5\n12/13/2026 10:00:30\t101.6\n");
            try
            {
                string[][] rows = m_main.Run(() =>
                {
                    C1DockingTab group = new C1DockingTab();
                    C1DockingTabPage page = new C1DockingTabPage();
                    group.TabPages.Add(page);
                    C1FlexGrid grid = new C1FlexGrid();
                    page.Controls.Add(grid);
                    // The tab is built on new controls rather than on the form's m_generatorData
                    // tab; its constructor finds the backup and loads it, so the tab is not empty.
                    GeneratorDataTab tab = new GeneratorDataTab(ControLogForm.Generator, group, page, grid);
                    Assert.False(tab.IsEmpty);
                    return Rows(grid);
                });

                // The header and the two backed-up rows.
                Assert.Equal(3, rows.Length);
                Assert.Equal("101.6", rows[2][1]);
                Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 30), DateTime.Parse(rows[2][0]));
            }
            finally
            {
                // Deleting the file keeps any later tab of the generator from loading these rows.
                File.Delete(file);
            }
        }

        [Fact]
        public void OpenLoadsAFileIntoAFileTabAndRefusesOneWithoutTimeStamps()
        {
            string good = WriteData("open.csv", ",", 0, 3);
            string bad = Path.Combine(MainForm.Home, "nostamp.csv");
            // This file has no "Date/Time Stamp" column, so the program must refuse it.
            File.WriteAllText(bad, "Reading,Value\n1,2\n3,4\n");
            Answer(dialog => OpenFile(dialog, good, 1));
            try
            {
                Click("dataOpenCommand");
                DataTab tab = FileTab("open.csv");
                Assert.NotNull(tab);
                // Rows puts the column captions first, so the file's header line is compared as
                // well.
                Assert.Equal(Rows(File.ReadAllLines(good), ','), m_main.Run(() => Rows(Grid(tab))));

                Answer(dialog => OpenFile(dialog, bad, 1));
                // OK answers the "Unable to Load Data File" box.
                m_main.Answer(DialogResult.OK);
                Click("dataOpenCommand");
                Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Unable to Load Data File: "));
                Assert.Null(FileTab("nostamp.csv"));
            }
            finally
            {
                CloseFileTabs();
            }
        }

        [Fact]
        public void SaveThenOpenGivesTheSameRowsInEveryFormat()
        {
            string source = WriteData("source.csv", ",", 0, 4);
            try
            {
                DataTab from = Load(source, FileFormatEnum.TextComma);
                string[][] expected = m_main.Run(() => Rows(Grid(from)));
                foreach (string extension in new[] { ".csv", ".txt", ".xlsx", ".xls" })
                {
                    string name = Path.Combine(MainForm.Home, "saved" + extension);
                    // .xlsx and .xls both go through the Excel format; Save takes the name and
                    // format by ref, because it may change them.
                    FileFormatEnum format = extension == ".csv" ? FileFormatEnum.TextComma : extension == ".txt" ? FileFormatEnum.TextTab : FileFormatEnum.Excel;
                    Assert.Equal(DialogResult.OK, m_main.Run(() => from.Save(ref name, ref format)));
                    DataTab to = Load(name, format);

                    Assert.Equal(expected, m_main.Run(() => Rows(Grid(to))));
                    // Each reloaded tab is closed again, so the file tabs do not pile up over the
                    // four formats.
                    m_main.Run(() => to.CloseTab());
                }
            }
            finally
            {
                CloseFileTabs();
            }
        }

        [Fact]
        public void SaveAllWritesEveryTabWithDataUnderItsOwnName()
        {
            DataTab tab = Load(WriteData("all.csv", ",", 0, 3), FileFormatEnum.TextComma);
            string folder = Directory.CreateDirectory(Path.Combine(MainForm.Home, "saveall")).FullName;
            // Filter 3 picks the third file type; the name typed is the base for every tab's file.
            Answer(dialog => OpenFile(dialog, Path.Combine(folder, "run.txt"), 3));
            try
            {
                Click("fileSaveAllCommand");

                // The saved name joins the typed name and the tab's name: "run.txt" with the tab
                // "all.csv" gives "run (all.csv).txt".
                string saved = Path.Combine(folder, "run (all.csv).txt");
                // The message lists the folder, the dialogs shown and the status log, which makes
                // a failing run readable.
                Assert.True(File.Exists(saved), string.Join(", ", Directory.GetFiles(folder)) + string.Join("|", m_main.Dialogs) + StatusText());
                Assert.Equal(m_main.Run(() => Rows(Grid(tab))), Rows(File.ReadAllLines(saved), '\t'));
                // The file type chosen in the dialog becomes the form's data file format.
                Assert.Equal(FileFormatEnum.TextTab, ControLogForm.DataFileFormat);
            }
            finally
            {
                CloseFileTabs();
            }
        }

        [Fact]
        public void PrintAsksForThePageSetupAndThePreviewShowsAndPrintsPages()
        {
            // Sixty rows are enough to need more than one printed page.
            DataTab tab = Load(WriteData("print.csv", ",", 0, 60), FileFormatEnum.TextComma);
            int pages = 0;
            bool printed = false;
            // Whether any printer is installed decides which path the print command takes below.
            bool printers = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0;
            // The page setup, then the preview; with no printer the preview reports it in a box of its own.
            for (int i = 0; i < 4; i++)
            {
                Answer(dialog =>
                {
                    if (dialog is PrintPreviewDialog)
                    {
                        System.Drawing.Printing.PrintDocument document = ((PrintPreviewDialog)dialog).Document;
                        pages = Pages(document);
                        // Its Print button sends the document to print (cancelled here, as there may be no printer).
                        document.BeginPrint += (sender, e) => { printed = !document.PrintController.IsPreview; e.Cancel = true; };
                        ToolBar tools = dialog.Controls.OfType<ToolBar>().Single();
                        // A ToolBarButton has no PerformClick, so the toolbar's protected
                        // OnButtonClick is invoked with the first button, which is the Print
                        // button.
                        typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tools, new object[] { new ToolBarButtonClickEventArgs(tools.Buttons[0]) });
                        dialog.Close();
                    }
                    else
                    {
                        // Any other dialog, here the page setup, is accepted with OK.
                        dialog.DialogResult = DialogResult.OK;
                    }
                });
            }
            try
            {
                m_main.Run(() => tab.Select());
                Click("dataPrintCommand");
                if (!printers)
                {
                    // With no printer the page setup refuses (the machine has none); the preview is then shown on its own.
                    Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Error: No printers are installed."));
                    // Opens the preview directly; one of the queued answers handles it.
                    m_main.Run(() => Grid(tab).PrintGrid(tab.TabName, PrintGridFlags.ShowPreviewDialog));
                }

                Assert.True(pages > 1, "pages in the preview: " + pages);
                Assert.True(printed, "the preview's Print button printed nothing: " + string.Join("|", m_main.Dialogs));
                // A successful print is reported in the status log under the tab's name.
                Assert.Contains("'print.csv' printed", m_main.Run(() => StatusText()));
            }
            finally
            {
                List<Action<Form>> answers = Get<List<Action<Form>>>(m_main, "m_answers");
                // Leftover answers are cleared under the list's lock, so none of them answers a
                // dialog in a later test.
                lock (answers) { answers.Clear(); }
                CloseFileTabs();
            }
        }

        [Fact]
        public void CopyAllCopySelectionAndSelectAllUseTheClipboard()
        {
            DataTab tab = Load(WriteData("copy.csv", ",", 0, 3), FileFormatEnum.TextComma);
            try
            {
                m_main.Run(() => tab.Select());
                Click("dataCopyAllCommand");
                string all = m_main.Run(() => Clipboard.GetText());
                string[][] rows = m_main.Run(() => Rows(Grid(tab)));
                // Copy All gives three lines, one per data row, separated by carriage returns; the
                // trailing one is trimmed before splitting.
                Assert.Equal(3, all.TrimEnd('\r').Split('\r').Length);
                // The last row's pressure must be among the copied text.
                Assert.Contains(rows[3][2], all);

                // The clipboard is cleared first, so a copy left from Copy All cannot pass the
                // check below.
                m_main.Run(() => { Grid(tab).Select(2, 1); Clipboard.Clear(); });
                ContextClick("Copy Selection");
                Assert.Equal(rows[2][1], m_main.Run(() => Clipboard.GetText()).Trim());

                ContextClick("Select All");
                int[] selection = m_main.Run(() => { CellRange r = Grid(tab).Selection; return new[] { r.TopRow, r.LeftCol, r.BottomRow, r.RightCol }; });
                // Select All runs from the first row under the header and the first non-fixed
                // column to the last data row; the right edge only has to reach column 2.
                Assert.Equal(new[] { 1, m_main.Run(() => Grid(tab).Cols.Fixed), 3 }, selection.Take(3));
                Assert.True(selection[3] >= 2);
            }
            finally
            {
                CloseFileTabs();
            }
        }

        [Fact]
        public void ClearEmptiesTheTabAndCloseHidesIt()
        {
            DataTab tab = Load(WriteData("clear.csv", ",", 0, 3), FileFormatEnum.TextComma);
            try
            {
                m_main.Run(() => tab.Select());
                // Yes answers the "Clear Data?" confirmation.
                m_main.Answer(DialogResult.Yes);
                Click("dataClearCommand");
                Assert.True(m_main.Run(() => tab.IsEmpty));
                Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Clear Data?: Are you sure you want to clear the clear.csv Data?"));

                Click("dataCloseCommand");
                // Close hides the tab, so it reports itself as no longer open.
                Assert.False(m_main.Run(() => tab.IsOpen));
            }
            finally
            {
                CloseFileTabs();
            }
        }

        [Fact]
        public void TakePointRecordsABlockWithAverageAndStandardDeviation()
        {
            using (StandIn standIn = new StandIn("3900 --tau 1"))
            {
                GeneratorDataTab tab = m_main.Field<GeneratorDataTab>("m_generatorData");
                DataPointTab points = m_main.Field<DataPointTab>("m_recordedDataPoints");
                try
                {
                    Generate(standIn);
                    StoreRows(3);
                    Answer(dialog =>
                    {
                        ListBox items = Get<ListBox>(dialog, "listBoxDeviceItems");
                        // The form's update timer enables Add once an item is selected, and the further pages once one is added.
                        Action tick = () => dialog.GetType().GetMethod("updateTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        // Supply Pressure is the device item to record.
                        items.SetSelected(items.Items.IndexOf("Supply Pressure"), true);
                        tick();
                        Get<Button>(dialog, "buttonAdd").PerformClick();
                        tick();
                        Get<C1.Win.C1Input.C1NumericEdit>(dialog, "numberOfPointsNumericEdit").Value = 3;
                        Button next = Get<Button>(dialog, "m_nextButton");
                        // Next is pressed until the last page turns it off; Finish then takes the
                        // settings.
                        while (next.Enabled) { next.PerformClick(); }
                        Get<Button>(dialog, "m_finishButton").PerformClick();
                    });
                    // Opens the data point settings through the menu item's handler, which shows
                    // the dialog answered above.
                    m_main.Run(() => m_main.Call("dataRecordDataPointToolStripMenuItem_Click", m_main.Field<ToolStripMenuItem>("dataDataPointSettingsToolStripMenuItem"), EventArgs.Empty));
                    Click("dataTakePointCommand");
                    // The recorded points are written when the storage timer ticks after Take
                    // Point.
                    m_main.Run(() => m_main.Call("DataStorageTimer_Tick", null, EventArgs.Empty));

                    double[] stored = m_main.Run(() => tab.Values("Supply Pressure"));
                    string[][] block = m_main.Run(() => Rows(Grid(points)));
                    // The three recorded points are stored readings of the tab.
                    double[] values = block.Skip(2).Take(3).Select(r => double.Parse(r[1])).ToArray();
                    Assert.All(values, v => Assert.Contains(stored, s => Math.Abs(s - v) < 1e-3));
                    string[] average = block.First(r => r[0] == "Average");
                    string[] deviation = block.First(r => r[0] == "Std Dev");
                    double mean = values.Average();

                    // Row 0 names the point block and the generator; row 1 is the header; rows 2
                    // to 4 hold the three points, then Average.
                    Assert.Equal(new[] { "Point 1", "3900" }, block[0].Take(2));
                    Assert.Equal(new[] { "Date/Time Stamp", "Supply Pressure [kPa]" }, block[1].Take(2));
                    Assert.Equal(average, block[5]);
                    Assert.Equal(mean, double.Parse(average[1]), 2);
                    // The sample standard deviation, divided by n − 1: values 101, 102 and 103
                    // have mean 102 and squared deviations summing to 2, so 2 / 2 = 1 and the
                    // deviation is 1.
                    Assert.Equal(Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / (values.Length - 1)), double.Parse(deviation[1]), 2);

                    // A block of three points, then one of a single point: the wider block keeps its third column.
                    Action take = () => { Click("dataTakePointCommand"); m_main.Run(() => m_main.Call("DataStorageTimer_Tick", null, EventArgs.Empty)); };
                    List<DataPoint> chosen = m_main.Run(() => points.Properties.DataPoints);
                    // The settings' DataPoints list is changed in place: two copies of the first
                    // item make three item columns; RemoveRange then leaves one.
                    m_main.Run(() => chosen.AddRange(new[] { chosen[0], chosen[0] }));
                    take();
                    m_main.Run(() => chosen.RemoveRange(1, 2));
                    take();
                    // Seven rows of the three-item block fill a fourth cell; the single-item block
                    // taken after it must leave them in place.
                    Assert.Equal(7, m_main.Run(() => Rows(Grid(points))).Count(r => r.Length > 3 && r[3] != ""));
                }
                finally
                {
                    // Empty properties and a hidden tab restore the recorded points; their backup
                    // file is deleted as well.
                    m_main.Run(() => { points.Properties = new DataPointProperties(); points.Hide(); });
                    File.Delete(Path.Combine(ControLogForm.BackupPath, "Recorded Data Points.backup"));
                    Disconnect(tab);
                }
            }
        }

        [Fact]
        public void SummaryPairsADeviceWithTheStandardOverTheTimeRangeAndInterval()
        {
            Load(WriteData("standard.csv", ",", 0, 10), FileFormatEnum.TextComma);
            // The device reads 0.5 °C above the standard in every row.
            Load(WriteData("device.csv", ",", 0.5, 10), FileFormatEnum.TextComma);
            SummaryDataTab summary = null;
            Answer(dialog =>
            {
                Button next = Get<Button>(dialog, "m_nextButton");
                Get<TextBox>(dialog, "textBoxSummaryName").Text = "Pairs";
                next.PerformClick();
                Get<ListBox>(dialog, "listBoxAvailableStandards").SelectedItem = "standard.csv";
                Get<Button>(dialog, "buttonAddStandard").PerformClick();
                next.PerformClick();
                // Moving on with no devices, then back to add one, still leads to the pairing page.
                next.PerformClick();
                Get<Button>(dialog, "m_backButton").PerformClick();
                Get<ListBox>(dialog, "listBoxAvailableDevices").SelectedItem = "device.csv";
                Get<Button>(dialog, "buttonAddDevice").PerformClick();
                next.PerformClick();
                for (int i = 0; i < 2; i++)
                {
                    // Temperature is chosen on each of the next two pages.
                    Get<ListBox>(dialog, "listBoxAvailableData").SelectedItem = "Temperature";
                    Get<Button>(dialog, "buttonAddData").PerformClick();
                    next.PerformClick();
                }
                Get<ListBox>(dialog, "listBoxStandardData").SelectedItem = "Temperature";
                Get<Button>(dialog, "buttonAddPairedData").PerformClick();
                next.PerformClick();
                Get<DateTimePicker>(dialog, "startTimePicker").Value = Stamp(2);
                Get<DateTimePicker>(dialog, "endTimePicker").Value = Stamp(8);
                Get<ComboBox>(dialog, "timeIntervalUnitComboBox").Text = Time.UnitToString(Time.Unit.second, true);
                // From minute 2 to minute 8 every 120 s gives the stamps at minutes 2, 4, 6 and 8.
                Get<C1.Win.C1Input.C1NumericEdit>(dialog, "timeIntervalNumericEdit").Value = 120;
                Get<Button>(dialog, "m_finishButton").PerformClick();
            });
            try
            {
                Click("dataCreateSummaryCommand");
                // The summary tab is polled up to 100 times, 100 ms apart, until an open, valid
                // tab named "Pairs" appears.
                for (int i = 0; i < 100 && (summary = SummaryTab("Pairs")) == null; i++) { Thread.Sleep(100); }
                Assert.NotNull(summary);
                string[][] rows = m_main.Run(() => Rows(Grid(summary)));

                Assert.Equal(new[] { "Date/Time Stamp", "standard.csv: Temperature [°C]", "device.csv: Temperature [°C]", "device.csv: Temperature Error [°C]" }, rows[0]);
                Assert.Equal(new[] { 2, 4, 6, 8 }.Select(Stamp), rows.Skip(1).Select(r => DateTime.Parse(r[0])));
                // The error column is device minus standard: (20 + i + 0.5) − (20 + i) = 0.5 in
                // every row.
                Assert.All(rows.Skip(1), r => Assert.Equal(0.5, double.Parse(r[3]), 6));
            }
            finally
            {
                // summary stays null if the tab never appeared.
                m_main.Run(() => { if (summary != null) summary.Hide(); });
                File.Delete(Path.Combine(ControLogForm.BackupPath, "Pairs.backup"));
                CloseFileTabs();
            }
        }

        // ---- helpers ----

        /// <summary>Queues a user's answer; an answer that fails cancels its dialog and is recorded, so the test ends.</summary>
        private void Answer(Action<Form> answer)
        {
            m_main.Answer(dialog =>
            {
                try { answer(dialog); }
                catch (Exception ex)
                {
                    // The exception text lands in Dialogs, which failure messages such as the Save
                    // All one print.
                    lock (m_main.Dialogs) { m_main.Dialogs.Add("answer failed: " + ex); }
                    // Cancel closes the modal dialog, so the command that is waiting on it returns
                    // and the test can fail rather than hang.
                    dialog.DialogResult = DialogResult.Cancel;
                }
            });
        }

        private static DateTime Stamp(int minute)
        {
            // Minutes after one fixed start, so expected stamps can be built from minute numbers.
            return new DateTime(2026, 12, 13, 10, 0, 0).AddMinutes(minute);
        }

        /// <summary>A data file as the program writes one: time stamps a minute apart, a temperature and a pressure.</summary>
        private static string WriteData(string name, string separator, double offset, int rows)
        {
            string file = Path.Combine(MainForm.Home, name);
            List<string> lines = new List<string> { string.Join(separator, "Date/Time Stamp", "Temperature [°C]", "Pressure [kPa]") };
            for (int i = 0; i < rows; i++)
            {
                // Row i holds 20 + i + offset °C and 100.25 + i kPa, so i = 3 with offset 0.5
                // gives 23.5 and 103.25; the stamp uses the same ToString as Cell, so file text
                // and grid text compare equal.
                lines.Add(string.Join(separator, Stamp(i).ToString(), (20 + i + offset).ToString(), (100.25 + i).ToString()));
            }
            File.WriteAllLines(file, lines);
            return file;
        }

        private DataTab Load(string file, FileFormatEnum format)
        {
            return m_main.Run(() =>
            {
                // NextFileTab hands out a free file tab; Show opens it, so FileTab and
                // CloseFileTabs find it.
                DataTab tab = (DataTab)m_main.Call("NextFileTab");
                tab.Load(file, format);
                tab.Show();
                return tab;
            });
        }

        private DataTab FileTab(string name)
        {
            // Only open tabs match, so tabs hidden by earlier tests are skipped.
            return m_main.Run(() => m_main.Field<List<DataTab>>("m_fileOnlyTabs").FirstOrDefault(t => t.IsOpen && t.TabName == name));
        }

        private SummaryDataTab SummaryTab(string name)
        {
            // A summary tab also has to be valid, so one still being built does not match.
            return m_main.Run(() => m_main.Field<List<DataTab>>("m_summaryTabs").Cast<SummaryDataTab>().FirstOrDefault(t => t.IsOpen && t.IsValid && t.TabName == name));
        }

        private void CloseFileTabs()
        {
            m_main.Run(() =>
            {
                foreach (DataTab tab in m_main.Field<List<DataTab>>("m_fileOnlyTabs"))
                {
                    // Hiding a tab makes its IsOpen false, which frees it for later tests.
                    tab.Hide();
                }
            });
        }

        private void Click(string command)
        {
            m_main.Run(() =>
            {
                C1Command c = m_main.Field<C1Command>(command);
                // Calls the handler the menu runs, with the command as sender, as a click would.
                m_main.Call("MenuCommand_CommandClick", c, new CommandClickEventArgs(c));
            });
        }

        private void ContextClick(string text)
        {
            m_main.Run(() =>
            {
                ContextMenuStrip menu = m_main.Field<ContextMenuStrip>("dataContextMenuStrip");
                ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => i.Text == text);
                m_main.Call("dataContextMenuStrip_ItemClicked", menu, new ToolStripItemClickedEventArgs(item));
            });
        }

        private string StatusText()
        {
            // The status log's queued body lines, one per line.
            return string.Join("\n", Get<Queue<string>>(m_main.Field<LogTab>("m_statusLog"), "m_bodyText"));
        }

        /// <summary>Answers a file dialog as a user does: picks the file type, types the name and clicks Open or Save.</summary>
        private static void OpenFile(Form dialog, string file, int filter)
        {
            // The file dialog window keeps its FileDialog in a field named "owner".
            FileDialog files = Get<FileDialog>(dialog, "owner");
            // filter counts from 1, like FileDialog.FilterIndex, while the combo box's index
            // counts from 0.
            Get<ComboBox>(files, "fileTypeComboBox").SelectedIndex = filter - 1;
            Get<ComboBox>(files, "fileNameComboBox").Text = file;
            Get<Button>(files, "openSaveButton").PerformClick();
        }

        /// <summary>Connects the form's generator to the stand-in as the program does, and puts it in generate.</summary>
        private void Generate(StandIn standIn)
        {
            m_main.Run(() =>
            {
                Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
                SerialPort port = config.CommPort;
                port.PortName = standIn.Address;
                // The port is assigned back, so the change goes through the CommPort setter.
                config.CommPort = port;
                config.AccessIntervalMilliSeconds = 300;
                m_main.Call("ConnectToGenerator");
            });
            // Waits for the link first; Generate is then asked for, and the second wait is for the
            // generator to run without having shut down.
            Tick(() => ControLogForm.Generator.CommunicationEstablished);
            m_main.Run(() => ControLogForm.Generator.Generate());
            Tick(() => ControLogForm.Generator.IsGenerating && !ControLogForm.Generator.WasShutdown);
        }

        private void Tick(Func<bool> done)
        {
            // Up to 100 rounds of 150 ms, about 15 s, each ticking the form's update timer by
            // hand; the assertion after the loop reports a timeout.
            for (int i = 0; i < 100 && !m_main.Run(done); i++)
            {
                m_main.Run(() => m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty));
                Thread.Sleep(150);
            }
            Assert.True(m_main.Run(done), "the generator did not get there");
        }

        private void StoreRows(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // 400 ms is longer than the 300 ms access interval set in Generate.
                Thread.Sleep(400);
                m_main.Run(() =>
                {
                    m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty);
                    m_main.Call("DataStorageTimer_Tick", null, EventArgs.Empty);
                });
            }
        }

        private void Disconnect(GeneratorDataTab tab)
        {
            m_main.Run(() =>
            {
                m_main.Call("DisconnectFromGenerator");
                // Disconnecting, stopping storage, clearing the tab and hiding every graph tab
                // returns the form to its state before the test.
                m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Enabled = false;
                tab.Clear();
                foreach (GraphTab graph in m_main.Field<List<GraphTab>>("m_graphs"))
                {
                    graph.Hide();
                }
            });
            // The backup is removed, so no later tab of the generator loads these rows.
            File.Delete(Path.Combine(ControLogForm.BackupPath, "3900.backup"));
        }

        /// <summary>Renders the document's pages as a preview does, on a bitmap (there may be no printer).</summary>
        private static int Pages(System.Drawing.Printing.PrintDocument document)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // OnBeginPrint and OnPrintPage are protected, so they are invoked by reflection, in
            // the order a print controller calls them.
            typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnBeginPrint", flags).Invoke(document, new object[] { new System.Drawing.Printing.PrintEventArgs() });
            int pages = 0;
            // 850 by 1100 is a letter page at 100 units to the inch; the margin bounds leave one
            // inch on each side: 100 + 650 + 100 = 850.
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(850, 1100))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                System.Drawing.Printing.PrintPageEventArgs page;
                do
                {
                    page = new System.Drawing.Printing.PrintPageEventArgs(graphics, new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
                    typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnPrintPage", flags).Invoke(document, new object[] { page });
                    pages++;
                } while (page.HasMorePages && pages < 100);
            }
            return pages;
        }

        private static C1FlexGrid Grid(DataTab tab)
        {
            return (C1FlexGrid)typeof(DataTab).GetField("m_grid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
        }

        /// <summary>The grid's cells as text, header row first; the spare last column is left out when empty.</summary>
        private static string[][] Rows(C1FlexGrid grid)
        {
            int cols = grid.Cols.Count;
            // Trailing columns are dropped while every cell is empty and, for the header row, the
            // caption is empty too; at least one column always stays.
            while (cols > 1 && Enumerable.Range(0, grid.Rows.Count).All(r => Convert.ToString(grid[r, cols - 1]) == "" && (r > 0 || (grid.Cols[cols - 1].Caption ?? "") == "")))
            {
                cols--;
            }
            // With a fixed header row, row 0 is read from the column captions rather than the
            // cells.
            return Enumerable.Range(0, grid.Rows.Count).Select(r => Enumerable.Range(0, cols).Select(c => r == 0 && grid.Rows.Fixed > 0 ? grid.Cols[c].Caption : Cell(grid[r, c])).ToArray()).ToArray();
        }

        private static string Cell(object value)
        {
            // DateTime cells use the same ToString as WriteData, so they match the file's text and
            // parse back with DateTime.Parse.
            return value is DateTime ? ((DateTime)value).ToString() : Convert.ToString(value);
        }

        private static string[][] Rows(string[] lines, char separator)
        {
            // A plain split by the separator; quoted fields are not handled.
            return lines.Select(l => l.Split(separator)).ToArray();
        }

        private static T Get<T>(object owner, string name)
        {
            // GetField does not return private fields declared on a base class, so each type up
            // the chain is searched in turn.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) { return (T)field.GetValue(owner); }
            }
            throw new MissingFieldException(name);
        }
    }
}
