/*
 * Runs a polled text protocol over a transport that derived classes supply. Initialize loads a
 * device configuration, has the derived class create the handle, and builds three things: the
 * named readings, a rotating command queue and a setup queue. DoWork is called once per frame. It
 * first writes the setup commands one per call, then sends each data command in turn and times the
 * reply. ProcessReceivedData reads replies up to the command's terminator, parses them through the
 * command's tokens into the shared readings, and restarts the poll. Each step queues a
 * DoWorkStatus that Status drains, and m_lock guards all of this shared state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

using GeneratorInterfaceLibrary;

namespace DeviceInterfaceLibrary
{
    /// <summary>
    /// Every call this class makes to the abstract transport members happens while it holds m_lock.
    /// </summary>
    public abstract class BasicDevice : DeviceInterface
    {
        #region Types

        /// <summary>
        /// Receives the device's Name plus a label and data for each Log call.
        /// </summary>
        public delegate void LogEventHandler(string device, string label, string data);

        #endregion
        #region Constants

        /// <summary>
        /// How long DoWork waits for m_lock before dropping the frame and queuing an overrun
        /// status.
        /// </summary>
        public const int LOCK_WAIT_MILLISECOND_TIMEOUT =    100;   //  0.1 second

        /// <summary>
        /// Prefix for the extra relative humidity reading added beside a temperature token; for
        /// example, token "T1" gives "%RH@T1".
        /// </summary>
        private const string RH_LABEL = "%RH@";

        #endregion
        #region Abstract Property Declarations

        public abstract DeviceTypes DeviceType { get; }

        /// <summary>
        /// Milliseconds; Initialize sets the response limit to twice this value.
        /// </summary>
        public abstract int Interval    { get; }

        #endregion
        #region Abstract Method Declarations

        public abstract void        CreateHandle(DeviceConfiguration config);

        public abstract void        Open();
        public abstract void        Close();

        public abstract string      ReadExisting();
        public abstract string      ReadLine();
        public abstract string      ReadTo(string value);

        public abstract void        Write(string value);
        public abstract void        WriteLine(string value);

        /// <summary>
        /// DataReady and DataContains let ProcessReceivedData loop over buffered input without
        /// blocking on a read.
        /// </summary>
        public abstract bool        DataReady       { get; }

        public abstract bool        DataContains(string value);

        #endregion
        #region Member Variable Declarations

        /// <summary>
        /// Guards the queues, the timer, the current command and the configuration; DoWork only
        /// tries to take it for LOCK_WAIT_MILLISECOND_TIMEOUT.
        /// </summary>
        protected object                            m_lock;

        protected string                            m_deviceName;

        protected List<DeviceCommand>               m_dataCommands;

        /// <summary>
        /// Filled by DoWork and ProcessReceivedData and emptied one entry at a time through Status.
        /// </summary>
        protected Queue<DoWorkStatus>               m_statusQueue;

        /// <summary>
        /// Runs from the moment a command is sent until its reply is processed; while it runs,
        /// DoWork sends nothing new.
        /// </summary>
        protected Stopwatch                         m_responseTimer;

        protected TimeSpan                          m_responseTimeLimit;

        /// <summary>
        /// Rotating poll order: DoWork dequeues the head and enqueues it again at the back.
        /// </summary>
        private Queue<DeviceCommand>                m_commandQueue;

        /// <summary>
        /// Command and reply text for the current frame, encoded into statuses; "N/A" when there is
        /// none.
        /// </summary>
        private string                              m_cmdString             =   "";
        private string                              m_inputString           =   "N/A";

        protected Queue<string>                     m_setupQueue;
        /// <summary>
        /// Command awaiting a reply; while it is null, ProcessReceivedData ignores incoming data.
        /// </summary>
        protected DeviceCommand                     m_command;

        private DeviceConfiguration                 m_configuration;

        /// <summary>
        /// The list and the table hold the same DataItem objects. The list keeps configuration
        /// order for Actuals, and the table finds items by name while parsing.
        /// </summary>
        private List<DataItem>                      m_actualsList;
        private Hashtable                           m_actualsTable;

        /// <summary>
        /// Static, so one callback serves every device instance.
        /// </summary>
        private static LogEventHandler              LogCallback;

        private string                              m_tempFileName;

        private bool                                m_connected;
        /// <summary>
        /// Stays false until every setup command has been written; DoWork sends no data commands
        /// before then.
        /// </summary>
        protected bool                              m_setupComplete;

        #endregion

        #region Basic Device Setup

        public BasicDevice()
        {
            m_lock = new object();
            m_deviceName = "Basic Device";

            m_dataCommands = new List<DeviceCommand>();

            m_commandQueue = new Queue<DeviceCommand>();

            m_setupQueue = new Queue<string>();

            m_actualsList = new List<DataItem>();
            m_actualsTable = new Hashtable();

            m_statusQueue = new Queue<DoWorkStatus>();

            m_responseTimer = new Stopwatch();
            // The limit stays at zero until Initialize derives it from Interval.
            m_responseTimeLimit = new TimeSpan(0,0,0,0,0);

            m_connected = false;
            m_setupComplete = false;
        }

        /// <summary>
        /// Rebuilds all polling state from a configuration file. It closes the old handle and
        /// creates a new one through CreateHandle but does not open it.
        /// </summary>
        public virtual void Initialize(string fileName)
        {
            lock (m_lock)
            {
                this.Close();

                string cachedConfigFileName = "";

                // A path under the temp folder is read as the cached copy but keeps the previous
                // configuration's file name, so a configuration must already be loaded.
                if (fileName.Contains(Path.GetTempPath()))
                {
                    cachedConfigFileName = m_configuration.FileName;

                    m_configuration = new DeviceConfiguration(fileName);

                    m_configuration.FileName = cachedConfigFileName;
                }
                else
                {
                    // Any other path is copied to a new temp file, which
                    // TemporaryConfigurationFileName then returns; the configuration itself is
                    // read from the given path.
                    m_tempFileName = Path.GetTempFileName();

                    File.Copy(fileName, m_tempFileName, true);

                    m_configuration = new DeviceConfiguration(fileName);
                }

                CreateHandle(m_configuration);

                m_dataCommands = m_configuration.Commands;

                m_deviceName = m_configuration.DeviceName;

                m_actualsList = new List<DataItem>();

                // Each token yields one reading, plus a %RH@ double reading when
                // AlsoCalculateRelativeHumidity holds at this moment.
                foreach (DeviceCommand command in m_dataCommands)
                {
                    foreach (DeviceToken token in command.Tokens)
                    {
                        m_actualsList.Add(new DataItem(token.Name, token.DataType));

                        if (token.AlsoCalculateRelativeHumidity)
                        {
                            m_actualsList.Add(new DataItem(RH_LABEL + token.Name, DataItem.Type.Double));
                        }
                    }
                }

                m_actualsTable = new Hashtable();

                foreach (DataItem item in m_actualsList)
                {
                    // Hashtable.Add throws ArgumentException on a repeated name, so token names,
                    // including the %RH@ ones, must be unique across all commands.
                    m_actualsTable.Add(item.Name, item);
                }

                m_commandQueue = new Queue<DeviceCommand>();
                m_setupQueue = new Queue<string>();

                // Both queues follow command order; empty setup strings are skipped, so DoWork
                // never writes a blank setup line.
                foreach (DeviceCommand command in m_dataCommands)
                {
                    m_commandQueue.Enqueue(command);

                    foreach (string setupCommand in command.SetupCommands)
                    {
                        if (setupCommand != "")
                        {
                            m_setupQueue.Enqueue(setupCommand);
                        }
                    }
                }

                m_command = null;

                m_statusQueue = new Queue<DoWorkStatus>();

                m_responseTimer = new Stopwatch();
                // Example: an Interval of 250 gives a 500 ms response limit.
                m_responseTimeLimit = new TimeSpan(0, 0, 0, 0, (Interval * 2));

                m_connected = false;
                m_setupComplete = false;
            }
        }

        /// <summary>
        /// Each read removes and returns the oldest status, or null when the queue is empty, so a
        /// caller reads until null to see them all.
        /// </summary>
        public DoWorkStatus     Status
        {
            get
            {
                DoWorkStatus status;

                lock (m_lock)
                {
                    status = ((m_statusQueue.Count > 0) ? m_statusQueue.Dequeue() : null);
                }

                return status;
            }
        }

        #endregion
        #region Device Property Methods

        public string       Name
        {
            get
            {
                return m_deviceName;
            }
            set
            {
                lock (m_lock)
                {
                    m_deviceName = value;
                }
            }
        }

        /// <summary>
        /// Throws NullReferenceException until Initialize has set a configuration.
        /// </summary>
        public string       ConfigurationFileName
        {
            get
            {
                string fileName;

                lock (m_lock)
                {
                    fileName = m_configuration.FileName;
                }

                return fileName;
            }
        }

        public string       TemporaryConfigurationFileName
        {
            get
            {
                string fileName;

                lock (m_lock)
                {
                    fileName = m_tempFileName;
                }

                return fileName;
            }
        }

        /// <summary>
        /// Returns a new list holding the same DataItem objects, so a caller can iterate it without
        /// the lock while the values keep changing in place.
        /// </summary>
        public List<DataItem>   Actuals
        {
            get
            {
                List<DataItem> items;

                lock (m_lock)
                {
                    items = new List<DataItem>(m_actualsList);
                }

                return items;
            }
        }

        /// <summary>
        /// Returns null for a name not in the table, and for every name before Initialize.
        /// </summary>
        public DataItem     GetActualValue(string item)
        {
            DataItem actual;

            lock (m_lock)
            {
                actual = null;

                if (m_actualsTable.ContainsKey(item))
                {
                    actual = m_actualsTable[item] as DataItem;
                }
            }

            return actual;
        }

        #endregion
        #region Device IO Methods

        /// <summary>
        /// Runs one frame of the poll cycle. During setup it writes one setup command per call.
        /// After setup, if no reply is pending, it sends the next command in rotation and starts
        /// the timer, and it throws once the timer passes the limit.
        /// </summary>
        public virtual void DoWork()
        { 
            #region Implementation

            if (Monitor.TryEnter(m_lock, LOCK_WAIT_MILLISECOND_TIMEOUT))
            {
                m_cmdString     = ((m_command != null) && (m_command.Command != "")) ? m_command.Command : "N/A";
                m_inputString   = "N/A";

                try
                {
                    if (m_setupComplete == false)
                    {
                        if (m_setupQueue.Count > 0)
                        {
                            // Discards buffered input so the reply to this write is not mixed with
                            // earlier bytes.
                            ReadExisting();

                            string cmd = m_setupQueue.Dequeue();

                            Write(cmd);
                        }

                        // Setup ends on the call that writes the last command, or on the first
                        // call when the setup queue is empty.
                        m_setupComplete = (m_setupQueue.Count == 0);

                        m_responseTimer.Reset();
                    }
                    else if (m_commandQueue.Count > 0)
                    {
                        // A running timer means a reply is still pending.
                        if (m_responseTimer.IsRunning == false)
                        {
                            m_command = m_commandQueue.Dequeue();

                            m_commandQueue.Enqueue(m_command);

                            // A command with empty text writes nothing; it only starts the timer
                            // and waits for data the device sends without being asked.
                            if (m_command.Command != "")
                            {
                                ReadExisting();

                                Write(m_command.Command);
                            }

                            m_responseTimer.Start();
                        }

                        // Thrown so the general catch below records a timeout and resets the
                        // timer, which lets the next call send the next command.
                        if (m_responseTimer.Elapsed > m_responseTimeLimit)
                        {
                            throw new Exception("No response from the " + Name + " device after " + Convert.ToString(m_responseTimer.Elapsed.TotalSeconds) + " seconds" );
                        }
                    }
                }
                catch (TimeoutException exception)
                {
                    // Both catches drop the current command, so ProcessReceivedData ignores data
                    // until the next command is sent.
                    ReadExisting();

                    m_statusQueue.Enqueue(new DoWorkStatus(DeviceCommand.Encode(m_cmdString), DeviceCommand.Encode(m_inputString), exception.Message, true, false));

                    m_command = null;

                    m_responseTimer.Reset();
                }
                catch (Exception exception)
                {
                    ReadExisting();

                    // The fourth argument is true only when the response limit has passed.
                    m_statusQueue.Enqueue(new DoWorkStatus(DeviceCommand.Encode(m_cmdString), DeviceCommand.Encode(m_inputString), exception.Message, (m_responseTimer.Elapsed > m_responseTimeLimit), false));

                    m_command = null;

                    // The timer is reset only after the limit. A failure before then leaves it
                    // running, so DoWork sends nothing until a later call throws the timeout.
                    if (m_responseTimer.Elapsed > m_responseTimeLimit)
                    {
                        m_responseTimer.Reset();
                    }
                }
                finally
                {
                    Monitor.Exit(m_lock);
                }
            }
            else
            {
                Console.WriteLine("Basic Device Timer Frame Overrun!  Frame lost");

                // This enqueue waits for the lock, since the queue is shared.
                lock (m_lock)
                {
                    m_statusQueue.Enqueue(new DoWorkStatus("", "", "Timer Frame Overrun: Frame lost",true,false));
                }
            }

            #endregion
        }

        /// <summary>
        /// Drains replies for the current command while data is buffered. Each complete reply
        /// updates the readings and resets the timer, so the next DoWork sends the next command.
        /// </summary>
        public virtual void ProcessReceivedData()
        {
            #region Implementation

            lock (m_lock)
            {
                try
                {
                    if (m_command != null)
                    {
                        while (DataReady == true)
                        {
                            // Clearing here keeps only statuses from this read, discarding any
                            // DoWork statuses not yet taken through Status.
                            m_statusQueue.Clear();

                            m_inputString = ReadTo(m_command.DataEOT);

                            if (m_inputString != "")
                            {
                                // Skips the command echoed back; for example, command "R\r" with
                                // terminator "\r" and input "R" is ignored.
                                if (m_inputString + m_command.DataEOT != m_command.Command)
                                {
                                    // A reply to a command with no text is offered to every queued
                                    // command that also has no text.
                                    if (m_command.Command == "")
                                    {
                                        foreach (DeviceCommand command in m_commandQueue)
                                        {
                                            if (command.Command == m_command.Command)
                                            {
                                                ProcessEntry(command, m_inputString);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ProcessEntry(m_command, m_inputString);
                                    }

                                    m_statusQueue.Enqueue(new DoWorkStatus(DeviceCommand.Encode(m_cmdString), DeviceCommand.Encode(m_inputString), false));

                                    m_responseTimer.Reset();
                                }
                            }
                            else
                            {
                                m_statusQueue.Enqueue(new DoWorkStatus(DeviceCommand.Encode(m_cmdString), DeviceCommand.Encode(m_inputString), false));

                                // An empty read with no terminator left in the buffer ends the
                                // loop, so a partial reply waits for a later call.
                                if (DataContains(m_command.DataEOT) == false)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Failures become a status; the current command and the timer are left
                    // unchanged.
                    m_statusQueue.Enqueue(new DoWorkStatus(m_cmdString, m_inputString, exception.Message, (m_responseTimer.Elapsed > m_responseTimeLimit), false));
                }
            }

            #endregion
        }

        #endregion
        #region Hardware Details

        /// <summary>
        /// Initialize sets this to false; only the setter sets it to true.
        /// </summary>
        public bool     CommunicationEstablished
        {
            get
            {
                return m_connected;
            }
            set
            {
                lock (m_lock)
                {
                    m_connected = value;
                }
            }
        }

        #endregion
        #region Log

        /// <summary>
        /// Replaces any earlier callback for all devices.
        /// </summary>
        public static void RegisterLogCallback(LogEventHandler callBack)
        {
            LogCallback = callBack;
        }

        /// <summary>
        /// Does nothing while no callback is registered.
        /// </summary>
        protected void Log(string label, string data)
        {
            if (LogCallback != null)
            {
                LogCallback(Name, label, data);
            }
        }

        #endregion
        #region Helpers

        /// <summary>
        /// Offers the reply to each token of the command. A token that recognises it copies its
        /// value into the reading of the same name; a token that does not leaves the old value in
        /// place.
        /// </summary>
        private void ProcessEntry(DeviceCommand command, string inputString)
        {
            DataItem item;
            double relativeHumidity;

            foreach (DeviceToken token in command.Tokens)
            {
                if (token.TryParse(inputString, out item))
                {
                    (m_actualsTable[token.Name] as DataItem).SetValue(item);

                    // The %RH@ reading is computed from the parsed temperature, and a NaN result
                    // marks it invalid instead of storing a number.
                    if (token.AlsoCalculateRelativeHumidity)
                    {
                        relativeHumidity = token.RelativeHumidity(item.TemperatureValue());

                        if (!double.IsNaN(relativeHumidity))
                        {
                            (m_actualsTable[RH_LABEL + token.Name] as DataItem).SetValue(relativeHumidity); 
                        }
                        else
                        {
                            (m_actualsTable[RH_LABEL + token.Name] as DataItem).SetInvalid(); 
                        }
                    }
                }
            }
        }

        #endregion
    }
}
