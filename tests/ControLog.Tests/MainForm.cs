using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "controlog-tests-" + Guid.NewGuid().ToString("N"));

        private readonly Thread m_thread;
        public ControLogForm Form { get; private set; }

        public MainForm()
        {
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Directory.CreateDirectory(Path.Combine(Home, ".config", "Contoso Instruments", "3900 ControLog"));

            ManualResetEvent ready = new ManualResetEvent(false);
            m_thread = new Thread(() =>
            {
                Form = new ControLogForm();
                IntPtr handle = Form.Handle;
                ready.Set();
                Application.Run();
            });
            m_thread.SetApartmentState(ApartmentState.STA);
            m_thread.IsBackground = true;
            m_thread.Start();
            Assert.True(ready.WaitOne(60000), "the main form was not built");
        }

        /// <summary>Runs on the form's UI thread, as its timers and handlers do.</summary>
        public T Run<T>(Func<T> action)
        {
            return (T)Form.Invoke(action);
        }

        public void Run(Action action)
        {
            Form.Invoke(action);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(ControLogForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        public void Dispose()
        {
            Form.BeginInvoke(new Action(Application.ExitThread));
        }
    }

    [CollectionDefinition("MainForm")]
    public class MainFormCollection : ICollectionFixture<MainForm> { }
}
