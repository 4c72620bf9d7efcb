/*
 * Holds values that are set from outside rather than read from hardware. Initialize loads a
 * configuration file and builds one DataItem per token of every command, kept both in a list and
 * in a table keyed by name. Callers write values through SetEntryValue, and HasNewEntries turns
 * true once every item is valid. Open, Close and ResetEntryValues mark all items invalid again.
 * Initialize must precede ConfigurationFileName, since m_configuration is only set there.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using DeviceInterfaceLibrary;
using GeneratorInterfaceLibrary;

namespace ManualDeviceLibrary
{
    public class ManualDevice : DeviceInterface
    {
        /// <summary>
        /// Guards the fields below; Monitor locks are reentrant, so locked members may call each
        /// other.
        /// </summary>
        private object m_lock = new object();
        private string m_deviceName = "Manual Device";
        private List<DeviceCommand> m_dataCommands;
        private DeviceConfiguration m_configuration;

        /// <summary>
        /// The list and the table hold the same DataItem objects, so a value set through the table
        /// is seen when iterating the list.
        /// </summary>
        private List<DataItem> m_actualsList = new List<DataItem>();
        private Hashtable m_actualsTable = new Hashtable();

        private bool m_connected = false;

        public void Initialize(string fileName)
        {
            lock (m_lock)
            {
                m_configuration = new DeviceConfiguration(fileName);

                m_dataCommands = m_configuration.Commands;
                m_deviceName = m_configuration.DeviceName;

                m_actualsList = new List<DataItem>();
                foreach (DeviceCommand dataCommand in m_dataCommands)
                {
                    foreach (DeviceToken token in dataCommand.Tokens)
                    {
                        // A token name repeated anywhere in the configuration makes the
                        // Hashtable.Add below throw ArgumentException, so names must be unique
                        // across all commands.
                        m_actualsList.Add(new DataItem(token.Name, token.DataType));
                    }
                }

                m_actualsTable = new Hashtable();
                foreach (DataItem entry2 in m_actualsList)
                {
                    m_actualsTable.Add(entry2.Name, entry2);
                }

                // Only the CommunicationEstablished setter changes this flag afterwards.
                m_connected = false;
            }
        }

        public void Open()
        {
            lock (m_lock)
            {
                ResetEntryValues();
            }
        }

        public void Close()
        {
            lock (m_lock)
            {
                ResetEntryValues();
            }
        }

        public void DoWork()
        { }

        public DeviceTypes DeviceType
        {
            get { return DeviceTypes.Manual; }
        }

        public int Interval
        {
            get
            {
                lock (m_lock)
                {
                    return -1;
                }
            }
        }

        public DoWorkStatus Status
        {
            get
            {
                lock (m_lock)
                {
                    return new DoWorkStatus("", "", false);
                }
            }
        }

        public string Name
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

        public string ConfigurationFileName
        {
            get
            {
                lock (m_lock)
                {
                    return m_configuration.FileName;
                }
            }
        }

        public string TemporaryConfigurationFileName
        {
            get
            {
                lock (m_lock)
                {
                    // Returns the same name as ConfigurationFileName; taking m_lock again inside
                    // it works because the same thread already holds it.
                    return this.ConfigurationFileName;
                }
            }
        }        

        public List<DataItem> Actuals
        {
            get
            {
                lock (m_lock)
                {
                    // The list is a new copy but its items are the stored objects, so a caller
                    // changing an item changes device state.
                    return new List<DataItem>(m_actualsList);
                }
            }
        }

        public DataItem GetActualValue(string item)
        {
            DataItem entry;

            lock (m_lock)
            {
                entry = null;

                // Unknown names yield null rather than an exception.
                if (m_actualsTable.ContainsKey(item))
                {
                    entry = (DataItem)m_actualsTable[item];
                }

                return entry;
            }
        }

        public void SetEntryValue(DataItem entry)
        {
            lock (m_lock)
            {
                // Unlike GetActualValue, an unknown name is an error here. The caller's object is
                // not stored; its data is handed to the existing item's SetValue.
                if (!m_actualsTable.ContainsKey(entry.Name))
                {
                    throw new ArgumentException(entry.Name + " is not a valid " + this.Name + " entry");
                }
                ((DataItem)m_actualsTable[entry.Name]).SetValue(entry);
            }
        }

        public void ResetEntryValues()
        {
            lock (m_lock)
            {
                foreach (DataItem entry in m_actualsList)
                {
                    entry.SetInvalid();
                }
            }
        }

        public bool CommunicationEstablished
        {
            get
            {
                lock (m_lock)
                {
                    return m_connected;
                }
            }
            set
            {
                lock (m_lock)
                {
                    m_connected = value;
                }
            }
        }

        public bool HasNewEntries
        {
            get
            {
                int n_valid = 0;
                // Reads the list without m_lock, unlike the other members.
                foreach (DataItem entry in m_actualsList)
                {
                    if (entry.Valid)
                    {
                        n_valid++;
                    }
                }
                // True only when at least one item exists and all are valid: 3 items with 2 valid
                // gives false, and an empty list also gives false.
                return (((n_valid > 0) && (n_valid == m_actualsList.Count)) ? true : false);
            }
        }
    }
}   // end namespace
