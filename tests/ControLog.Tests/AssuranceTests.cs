using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Generator3900Library;
using Xunit;

namespace ControLog.Tests
{
    /// <summary>
    /// The assurance condition editor, opened from the profile grid's Assurance button with the
    /// generator connected, as a user opens it.
    /// </summary>
    [Collection("MainForm")]
    public class AssuranceTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly MainForm m_main;

        public AssuranceTests(MainForm main)
        {
            m_main = main;
        }

        private C1FlexGrid Grid
        {
            get { return m_main.Field<C1FlexGrid>("gridProfileData"); }
        }

        private static T Get<T>(object owner, string field)
        {
            Type type = owner.GetType();
            while (type.GetField(field, Private) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, Private).GetValue(owner);
        }

        private void Menu(string command)
        {
            C1Command c = m_main.Field<C1Command>(command);
            m_main.Call("MenuCommand_CommandClick", c, new CommandClickEventArgs(c));
        }

        private void Type(int row, string column, string text)
        {
            int col = Grid.Cols[column].Index;
            Grid.Select(row, col);
            typeof(C1FlexGridBase).GetMethod("StartEditing", Private).Invoke(Grid, new object[] { row, col, text });
            Grid.FinishEditing();
        }

        [Fact]
        public void AssuranceEditorKeepsConditionsWithThePoint()
        {
            StandIn standIn = new StandIn("3900 --tau 0.1");
            ProfileTab profile = m_main.Field<ProfileTab>("m_profile");
            try
            {
                m_main.Run(() =>
                {
                    Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
                    SerialPort port = config.CommPort;
                    port.PortName = standIn.Address;
                    config.CommPort = port;
                    config.AccessIntervalMilliSeconds = 100;
                    m_main.Call("ConnectToGenerator");
                });
                Stopwatch watch = Stopwatch.StartNew();
                while (!m_main.Run(() =>
                {
                    m_main.Call("ApplicationUpdateTimer_Tick", null, EventArgs.Empty);
                    return ControLogForm.Generator.CommunicationEstablished;
                }))
                {
                    Assert.True(watch.Elapsed.TotalSeconds < 15, "timed out waiting for communication");
                    Thread.Sleep(50);
                }

                object[] reopened = null;
                string generator = m_main.Run(() => ControLogForm.Generator.Name);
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
                    int index = parent.Controls.GetChildIndex(Grid);
                    using (Form window = new Form())
                    {
                        window.Controls.Add(Grid);
                        window.Show();
                        try
                        {
                            Get<C1Button>(profile, "m_assuranceButton").PerformClick();
                            // Opened again, the editor lists the point's condition.
                            m_main.Answer(dialog =>
                            {
                                C1FlexGrid conditions = Get<C1FlexGrid>(dialog, "grid");
                                reopened = Enumerable.Range(1, 8).Select(c => conditions[1, c]).ToArray();
                                Get<C1Button>(dialog, "buttonCancel").PerformClick();
                            });
                            Get<C1Button>(profile, "m_assuranceButton").PerformClick();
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

                Assert.Equal(new object[] { 1, generator, "Frost Point", 0.5, "°C", 0.1, "°C", 2.0, "minutes" }, kept);
                Assert.Equal(new object[] { generator, "Frost Point", "±0.5", "°C", "0.1", "°C", "2", "minutes" }, reopened);
            }
            finally
            {
                m_main.Run(() =>
                {
                    typeof(ProfileTab).GetField("m_needsToBeSaved", Private).SetValue(profile, false);
                    Menu("profileCloseCommand");
                });
                m_main.Run(() =>
                {
                    m_main.Call("DisconnectFromGenerator");
                    m_main.Field<System.Windows.Forms.Timer>("dataStorageTimer").Enabled = false;
                    m_main.Field<GeneratorDataTab>("m_generatorData").Clear();
                    Generator3900Configuration config = m_main.Field<Generator3900Configuration>("m_generatorConfig");
                    SerialPort port = config.CommPort;
                    port.PortName = "COM1";
                    config.CommPort = port;
                    config.AccessIntervalMilliSeconds = 1500;
                });
                standIn.Dispose();
            }
        }
    }
}
