using System;
using System.Threading;
using System.Xml.Serialization;
using DeviceInterfaceLibrary;
using SerialDeviceLibrary;
using GeneratorInterfaceLibrary;

namespace AnalogDeviceLibrary
{
    /// <summary>
    /// Analog serial device parses and formats device interface communication
    /// strings and, persists and restores device data to a file
    /// </summary>
    public class AnalogDevice : SerialDevice
    {
        /// <summary>
        /// Analog configuration settings
        /// </summary>
        private AnalogConfiguration m_analogConfiguration;

        /// <summary>
        /// If true, device id confirmed
        /// if false, not found or not confired
        /// </summary>
        private bool m_deviceConfirmed;

        /// <summary>
        /// True if a confirmation was requested
        /// on this dowork cycle.
        /// </summary>
        private bool m_deviceRequested;

        /// <summary>
        /// Constructor identifies and erial device as a specific device
        /// </summary>
        /// <param name="config"></param>
        public AnalogDevice(AnalogConfiguration config)
        {
            //load configuration
            m_analogConfiguration = config;

            //set the device name for comparison purposes
            m_deviceName = m_analogConfiguration.DeviceName;

            //device not yet connected
            m_deviceConfirmed = false;
            m_deviceRequested = false;
        }

        /// <summary>
        /// Identify the instantiated serial device
        /// </summary>
        public override void Initialize(string fileName)
        {
            string setupString;

            //only one dowork cycle allowed at a time
            //the lock object is shared by the device library
            lock (m_lock)
            {
                //initialize the serial device
                base.Initialize(fileName);

                // Scan setup commands are built only when both the start and the end strings are
                // set; otherwise no setup commands are queued.
                if (m_analogConfiguration.ChannelListStart != ""
                    && m_analogConfiguration.ChannelListEnd != "")
                {
                    //create the setup commands from the list of defined analog channels
                    //only include analog channels that are assigned a data commands
                    foreach (DeviceCommand deviceCommand in m_dataCommands)
                    {
                        // One setup command is queued per data command, listing only the channels
                        // of that command's tokens.
                        setupString = m_analogConfiguration.ChannelListStart;
                        foreach (DeviceToken deviceToken in deviceCommand.Tokens)
                        {
                            // The delimiter follows every channel, including the last. With the
                            // defaults, channels 101 and 102 give "Route:Scan
                            // (@101,102,)<CR><LF>".
                            setupString += deviceToken.Channel + m_analogConfiguration.ChannelListDelimiter;
                        }
                        setupString += m_analogConfiguration.ChannelListEnd;
                        // The "<CR><LF>" text in the end string goes through DeviceCommand.Decode
                        // before it is queued.
                        m_setupQueue.Enqueue(DeviceCommand.Decode(setupString));
                    }
                }

                // Reinitializing forces the unit to be identified again on the next DoWork cycle.
                m_deviceConfirmed = false;
                m_deviceRequested = false;
            }
        }

        /// <summary>
        /// Device type for reporting purposes
        /// </summary>
        public override DeviceTypes DeviceType
        {
            get
            {
                return DeviceTypes.Analog;
            }
        }

        /// <summary>
        /// Confirm the connected serial device by its identification
        /// response, then process the device commands.
        /// </summary>
        public override void DoWork()
        {
            string response = "";

            // Wait up to 100 ms for the shared lock; on failure this cycle is dropped and reported
            // as an overrun rather than queued.
            if (Monitor.TryEnter(m_lock, 100))
            {
                try
                {
                    if (m_deviceConfirmed == true)
                    {
                        //the device has already been identified
                        base.DoWork();
                    }
                    else
                    {
                        if (m_deviceRequested == true)
                        {
                            if (this.DataReady == true)
                            {
                                //See if this is a response to the device serial number or id request
                                response = ReadLine();
                                // A substring match, so the ID reply only has to contain
                                // IdResponse; an empty IdResponse matches any line that is read.
                                if (response.Contains(m_analogConfiguration.IdResponse) == true)
                                {
                                    m_deviceConfirmed = true;
                                    // Clears the identification time so the timer starts from zero
                                    // for later command traffic in base.DoWork.
                                    m_responseTimer.Reset();
                                }
                                else
                                {
                                    // A reply that does not match clears the request, so the next
                                    // cycle sends reset, clear and ID again.
                                    m_deviceRequested = false;
                                }
                            }
                            else
                            {
                                // With no data ready on the cycle after the request, the request
                                // is cleared and resent on the following cycle.
                                m_deviceRequested = false;
                            }
                        }
                        else
                        {
                            //no requests activated so send a device identification command
                            //this could happen because this is the first doWork cycle
                            //or data may not be available during the doWork cycle where the
                            //device request was made.
                            ReadExisting();
                            // Order matters: reset and clear come before the ID query, so the ID
                            // reply is the one the next cycle reads.
                            WriteLine(m_analogConfiguration.ResetCommand);
                            WriteLine(m_analogConfiguration.ClearCommand);
                            WriteLine(m_analogConfiguration.IdCommand);
                            m_deviceRequested = true;

                        }

                        // The timer is not reset between retries, so the time limit covers every
                        // identification attempt together.
                        if (m_deviceConfirmed == false)
                        {
                            //start and update the response timer
                            m_responseTimer.Start();

                            //check for timeout
                            if (m_responseTimer.Elapsed > m_responseTimeLimit)
                            {
                                // The timeout is handled by the catch below and becomes a status
                                // entry; the timer keeps running, so each later unconfirmed cycle
                                // reports again.
                                throw new Exception("No response from the " + Name + " device after " +
                                    Convert.ToString(m_responseTimer.Elapsed.TotalSeconds) + " seconds");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    //if a serial port timeout the device may no be readable
                    ReadExisting();

                    //something may have been wrong with the response from the device
                    //application may have to decide what to do with the error
                    string command = (m_command != null) ? m_command.EncodedCommand : "";
                    // On a timeout the response is still empty, so an empty encoded response goes
                    // into the status entry.
                    m_statusQueue.Enqueue(new DoWorkStatus(command,
                        DeviceCommand.Encode(response), e.Message, true, false));
                }
                finally
                {
                    // The lock is released only on the path that took it; the overrun branch never
                    // holds it.
                    Monitor.Exit(m_lock);
                }
            }
            else
            {
                //the dowork cycle was locked out for too long
                //in devices that use periodic traffic make sure the timer is set long enough
                //when connecting a new device that has a response time longer than anticipated
                //for number crunching or a timer interval that is too short.
                System.Console.WriteLine("Analog Device Timer Frame Overrun!  Frame lost");
                m_statusQueue.Enqueue(new DoWorkStatus("", "", "Timer Frame Overrun: Frame lost", true, false));
            }
        }
    }
}
