/*
 * Wraps a serial port as a device that buffers incoming text in a string and hands it out in
 * delimiter-based pieces. CreateHandle must run first to attach the port and hook the receive
 * handler, then Open starts the port and a polling timer, and Close tears both down. DataReceived
 * appends text and can be reached from both the port event and the timer; ReadExisting and ReadTo
 * consume it. Each member that touches the port or buffer takes m_lock, so the timer thread and
 * callers never interleave.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using DeviceInterfaceLibrary;
namespace SerialDeviceLibrary
{
    public class SerialDevice : BasicDevice
    {
        private SerialPort m_port;
        /// <summary>
        /// Starts and is reset as an empty string, so string calls on it never meet null.
        /// </summary>
        private string m_data = "";
        private System.Threading.Timer m_receiveTimer;
        public SerialDevice()
        {
            m_deviceName = "Serial Device"; // Reset default name
        }
        public override DeviceTypes DeviceType { get { return DeviceTypes.Serial; } }
        /// <summary>
        /// Reads the port's read timeout, so it needs CreateHandle to have set m_port.
        /// </summary>
        public override int Interval
        {
            get { lock (m_lock) { return m_port.ReadTimeout; } }
        }
        public override void CreateHandle(DeviceConfiguration config)
        {
            lock (m_lock)
            {
                // Just save the handle, we no longer connect here.
                this.m_port = config.CommPort;
                m_port.DataReceived += DataReceived;
            }
        }
        public override void Open()
        {
            lock (m_lock)
            {
                if (m_port != null)
                {
                    m_port.Open();
                    // Mono's SerialPort never raises DataReceived, so a timer looks for received
                    // bytes in its place.
                    m_receiveTimer = new System.Threading.Timer(state => { lock (m_lock) { if (m_port.IsOpen && m_port.BytesToRead > 0) { DataReceived(m_port, null); } } }, null, 50, 50);
                }
            }
        }

        public override void Close()
        {
            lock (m_lock)
            {
                if (m_port != null)
                {
                    if (m_receiveTimer != null) { m_receiveTimer.Dispose(); }
                    //No matter what happens the port will never be opened again, so clean up
                    if (m_port.IsOpen)
                    {
                        // The port is closed only if its name is still in the system's port list;
                        // otherwise it is just disposed below.
                        foreach (string port in SerialPort.GetPortNames())
                        {
                            if (port == m_port.PortName)
                            {
                                m_port.Close();
                                break;
                            }
                        }
                    }
                    m_port.Dispose();
                    m_data = "";
                }
            }
        }
        public override string ReadExisting()
        {
            lock (m_lock)
            {
                string data = m_data;
                m_data = "";
                return data;
            }
        }
        public override string ReadLine()
        {
            lock (m_lock)
            {
                // Monitor locks are reentrant, so ReadTo taking m_lock again on this thread does
                // not block.
                return ReadTo(Environment.NewLine);
            }
        }
        public override string ReadTo(string value)
        {
            lock (m_lock)
            {
                string data = "";
                // Example: with m_data "OK\r\nNEXT" and value "\r\n", pos is 2, so "OK" is
                // returned and "NEXT" stays buffered; without the delimiter nothing is removed and
                // "" is returned.
                int pos = m_data.IndexOf(value);
                if (pos >= 0)
                {
                    data = m_data.Substring(0, pos);
                    m_data = m_data.Remove(0, pos + value.Length);
                }
                return data;
            }
        }
        public override void Write(string value)
        {
            lock (m_lock)
            {
                // Writes are dropped without error when the port is missing or closed.
                if (m_port != null && m_port.IsOpen)
                {
                    m_port.Write(value);
                    Log("Sent:", value);
                }
            }
        }
        public override void WriteLine(string value)
        {
            lock (m_lock)
            {
                if(m_port != null && m_port.IsOpen)
                {
                    m_port.WriteLine(value);
                    Log("Sent:", value + Environment.NewLine);
                }
            }
        }
        /// <summary>
        /// True as soon as anything is buffered, even before a full line has arrived.
        /// </summary>
        public override bool DataReady { get { lock (m_lock) { return m_data.Length != 0; } } }
        public override bool DataContains(string value) { lock (m_lock) { return m_data.Contains(value); } }
        // Handle when data is received from the device
        private void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            lock (m_lock)
            {
                // Add all bytes in the buffer
                m_data += m_port.ReadExisting();
                // Since every message must finish with a newline character, we know to log now
                if (m_data.Contains("\n") || m_data.Contains("\r"))
                {
                    // Logs the whole buffer, so unread text can appear again on later calls.
                    Log("Received:", m_data);
                }
                // There may be listeners waiting for specific data
                ProcessReceivedData();
            }
        }
    }
}
