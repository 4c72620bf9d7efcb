/*
 * Adapts an NI-488.2 GPIB `Device` to the `BasicDevice` interface, with received text collected in
 * one string buffer. `CreateHandle` takes the device and access interval from the configuration,
 * and must run before `Open`, `Write` or `Close`, which do nothing while no device is held. Once
 * setup is complete, each write starts an asynchronous read whose callback appends the reply to
 * the buffer. The read methods consume that buffer, and every access goes through the base class's
 * lock, so the callback and readers never touch it at the same time.
 */
using System;

using NationalInstruments.NI4882;


namespace GPIB_DeviceLibrary
{
    public class GPIB_Device : DeviceInterfaceLibrary.BasicDevice
    {
        private Device m_device = null;
        private string m_data = "";
        /// <summary>
        /// Reported through `Interval`; this default holds until `CreateHandle` copies the value
        /// from the configuration.
        /// </summary>
        private int m_accessIntervalMilliSeconds = 1500;


        public GPIB_Device() : base()
        {
            m_deviceName = "GPIB Device";
        }
        public override DeviceInterfaceLibrary.DeviceTypes DeviceType
        {
            get
            {
                return DeviceInterfaceLibrary.DeviceTypes.GPIB;
            }
        }
        public override int Interval
        {
            get
            {
                lock (m_lock) { return m_accessIntervalMilliSeconds; }
            }
        }

        public override void CreateHandle(DeviceInterfaceLibrary.DeviceConfiguration config)
        {
            lock (m_lock)
            {
                m_device = config.GPIB;
                m_accessIntervalMilliSeconds = config.AccessIntervalMilliSeconds;
            }
        }
        public override void Open()
        {
            lock (m_lock)
            {
                if (m_device != null) { m_device.Clear(); }
            }
        }
        public override void Close()
        {
            lock (m_lock)
            {
                if (m_device != null)
                {
                    // Errors from waiting or disposing are swallowed, and `finally` still drops
                    // the reference, so later calls see no device.
                    try
                    {
                        m_device.Wait(GpibStatusFlags.IOComplete);
                        m_device.Dispose();
                    }
                    catch (Exception) { }
                    finally
                    {
                        m_device = null;
                    }
                }
            }
        }
        public override string ReadExisting()
        {
            string buffer;

            lock (m_lock)
            {
                // Swapping the buffer out under the lock hands the caller everything received so
                // far, and no callback text is lost between the read and the reset.
                buffer = m_data;
                m_data = "";
            }
            return buffer;
        }
        public override string ReadLine()
        {
            lock (m_lock)
            {
                // The lock is reentrant, so `ReadTo` taking it again on the same thread does not
                // block.
                return ReadTo(System.Environment.NewLine);
            }
        }
        public override string ReadTo(string value)
        {
            string buffer;
            int index;

            lock (m_lock)
            {
                buffer = "";
                // For example, with the buffer "1.5\r\nOK" and value "\r\n", the method returns
                // "1.5" and leaves "OK". Without a match it returns "" and keeps the buffer, so
                // partial replies wait for more data.
                index = m_data.IndexOf(value);
                if (index >= 0)
                {
                    buffer = m_data.Substring(0, index);
                    m_data = m_data.Remove(0, index + value.Length);
                }
            }
            return buffer;
        }
        public override void Write(string value)
        {
            lock (m_lock)
            {
                if (m_device != null)
                {
                    m_device.Write(value);
                    Log("Sent:", value);
                    // Before setup is complete, writes go out but no read is started, so no reply
                    // is collected.
                    if (m_setupComplete)
                    {
                        m_device.BeginRead(OnDataReady, m_device);
                    }
                }
            }
        }
        public override void WriteLine(string value)
        {
            lock (m_lock)
            {
                Write(value + System.Environment.NewLine);
            }
        }

        public override bool DataReady
        {
            get
            {
                bool status;

                lock (m_lock) { status = (m_data.Length != 0); }
                return status;
            }
        }
        public override bool DataContains(string value)
        {
            bool status;

            lock (m_lock) { status = m_data.Contains(value); }
            return status;
        }
        private void OnDataReady(IAsyncResult result)
        {
            lock (m_lock)
            {
                if (m_device != null)
                {
                    try
                    {
                        m_data += m_device.EndReadString(result);
                        // Logging waits for a line ending, but `ProcessReceivedData` runs after
                        // every chunk, complete or not.
                        if (m_data.Contains("\n") || m_data.Contains("\r"))
                        {
                            Log("Received:", m_data);
                        }
                        ProcessReceivedData();
                    }
                    catch (Exception error)
                    {
                        string command = "";

                        // On a read failure, pending I/O is aborted and a status records the
                        // current command, the encoded buffer, the error text and whether the
                        // response limit was exceeded. The command is then cleared.
                        m_device.AbortAsynchronousIO();
                        if (m_command != null) { command = m_command.EncodedCommand; }
                        m_statusQueue.Enqueue(new GeneratorInterfaceLibrary.DoWorkStatus(command, DeviceInterfaceLibrary.DeviceCommand.Encode(m_data), error.Message, m_responseTimer.Elapsed > m_responseTimeLimit, false));
                        m_command = null;
                        // The timer restarts from zero only after exceeding the limit; otherwise
                        // it resumes from its elapsed time.
                        if (m_responseTimer.Elapsed > m_responseTimeLimit)
                        {
                            m_responseTimer.Reset();
                        }
                        m_responseTimer.Start();
                    }
                }
            }
        }
    }
}
