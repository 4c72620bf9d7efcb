using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ControLog.Tests
{
    /// <summary>
    /// Runs an instrument stand-in (stubs/instruments/standin.py) for one test; its first output line
    /// is the pseudo-terminal (or host:port) it answers on. A pseudo-terminal is linked as
    /// /dev/ttyUSB<n>, so that it is among the system's serial ports, and the link is its Address.
    /// Closing its input ends it.
    /// </summary>
    public class StandIn : IDisposable
    {
        private static int s_lastLink = 50;
        private readonly Process m_process;

        public StandIn(string arguments)
        {
            string link = arguments.Contains("--tcp") ? null : "/dev/ttyUSB" + Interlocked.Increment(ref s_lastLink);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "instruments", "standin.py");
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.GetFullPath(script) + "\" --stdin-exit " + arguments + (link != null ? " --link " + link : ""));
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            m_process = Process.Start(start);
            Address = m_process.StandardOutput.ReadLine();
            Address = link ?? Address;
        }

        public string Address { get; private set; }

        /// <summary>A command typed on the stand-in's own console, for example "ER=0x30".</summary>
        public void Send(string command)
        {
            m_process.StandardInput.WriteLine(command);
            m_process.StandardInput.Flush();
        }

        public void Dispose()
        {
            m_process.StandardInput.Close();
            m_process.WaitForExit(5000);
        }
    }
}
