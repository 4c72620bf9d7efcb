/*
 * Probes a serial port on a background thread as soon as the object is constructed. The worker
 * opens the port, writes a newline and clears any buffered input. Success empties m_portName under
 * m_lock, and PortIsInUse reads that as its answer after waiting for the worker.
 */
using System;
using System.Threading;
using System.IO.Ports;

namespace DeviceInterfaceLibrary
{
    public class CheckComPort
    {
        object m_lock;
        /// <summary>
        /// Holds the port name until the probe succeeds and is then emptied, so it doubles as the
        /// result.
        /// </summary>
        string m_portName;
        Thread m_thread;

        public CheckComPort(string portName)
        {
            m_lock      = new object();
            m_portName  = portName;

            m_thread = new Thread(new ParameterizedThreadStart(CheckPort));
            m_thread.Name = portName + " Check";
            m_thread.IsBackground = true;

            m_thread.Start(m_portName);
        }

        /// <summary>
        /// Blocks for up to 5 seconds for the probe; if the worker is still running, it aborts the
        /// thread and throws ArgumentException instead of answering.
        /// </summary>
        public bool PortIsInUse
        {
            get
            {
                if (m_thread.IsAlive)
                {
                    m_thread.Join(5000);

                    if (m_thread.IsAlive)
                    {
                        m_thread.Abort();

                        throw new ArgumentException("Unable to determine " + m_portName + " status");
                    }
                }

                bool inUse;

                lock (m_lock)
                {
                    // True whenever the probe did not complete, because only full success clears
                    // the name.
                    inUse = m_portName != "";
                }

                return inUse;
            }
        }

        private void CheckPort(object portName)
        {
            SerialPort port = new SerialPort((string)portName);

            try
            {
                port.Open();

                port.Write(Environment.NewLine);

                // Mono's ReadExisting waits for a byte when none has arrived; on .NET it returns at
                // once, so it is called only for bytes already there.
                if (port.BytesToRead > 0)
                    port.ReadExisting();

                lock (m_lock)
                {
                    m_portName = "";
                }
            }
            catch (UnauthorizedAccessException)
            {
                ;
            }
            catch (ThreadAbortException)
            {
                ;
            }
            catch (Exception)
            {
                ;
            }
            finally
            {
                // Runs whether or not the probe succeeded, so the port is released either way.
                port.Close();

                port.Dispose();
            }
        }
    }
}
