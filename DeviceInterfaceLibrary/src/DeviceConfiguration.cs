/*
 * Keeps one device's settings in an XML file and exposes them as properties. The file is loaded
 * with XmlSerializer when the object is constructed. Setters that call Save write the whole file
 * back before they return. Commands are translated between the serialized ConfigFile.CommandFile
 * and TokenFile records and live DeviceCommand and DeviceToken objects, and each token's
 * DataItemDictionary and calibration are rebuilt. CommPort and GPIB build fresh connection objects
 * from the stored settings, using the access interval in milliseconds as the I/O timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.IO.Ports;
using GeneratorInterfaceLibrary;

namespace DeviceInterfaceLibrary
{
    public class DeviceConfiguration
    {
        /// <summary>
        /// This is the serialized state. It starts as a default ConfigFile so the properties work
        /// when no file exists yet.
        /// </summary>
        private ConfigFile m_deviceFile;
        private string m_fileName;

        public DeviceConfiguration(string fileName)
        {
            m_deviceFile = new ConfigFile();
            m_fileName = fileName;

            try
            {
                // A missing file is not an error: the defaults stay in place, and the first Save
                // creates the file.
                if (File.Exists(m_fileName))
                {
                    FileStream fs = new FileStream(m_fileName, FileMode.Open, FileAccess.Read);
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(ConfigFile));
                        m_deviceFile = (ConfigFile)serializer.Deserialize(fs);
                    }
                    finally
                    {
                        fs.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(e.Message);
            }
        }

        public string FileName
        {
            get { return m_fileName; }
            // Setting this does not save; it only changes where the next Save writes.
            set { m_fileName = value; }
        }

        public DeviceTypes  DeviceType
        {
            get { return m_deviceFile.DeviceType; }
            set { 
                m_deviceFile.DeviceType = value;
                Save();
            }
        }

        public string DeviceName
        {
            get { return m_deviceFile.DeviceName; }
            set { 
                m_deviceFile.DeviceName = value;
                Save();
            }
        }

        public List<DeviceCommand> Commands
        {
            get {
                // New DeviceCommand and DeviceToken objects are built on every read, so edits to
                // the returned objects reach the file only when the list is assigned back through
                // the setter.
                List<DeviceCommand> retValue = new List<DeviceCommand>();

                foreach (ConfigFile.CommandFile commands in m_deviceFile.Commands)
                {
                    DeviceCommand dCMD = new DeviceCommand();

                    dCMD.EncodedCommands = commands.Commands;
                    dCMD.EncodedSetupCommands = commands.SetupCommands;
                    dCMD.EncodedDataEOT = commands.DataEOT;
                    dCMD.EncodedDelimiter = commands.Delimiter;


                    dCMD.Tokens = new List<DeviceToken>();
                    foreach (ConfigFile.TokenFile token in commands.Tokens)
                    {
                        DataItemDictionary dict = new DataItemDictionary();
                        // HardwarePhrases, Meanings and UserPhrases are parallel lists read by the
                        // same index, so Meanings and UserPhrases need at least as many entries as
                        // HardwarePhrases.
                        for (int ii = 0; ii < token.HardwarePhrases.Count; ii++)
                        {
                            dict.Add(token.HardwarePhrases[ii], token.Meanings[ii], token.UserPhrases[ii]);
                        }


                        // Calibration is applied only when there are at least two points and the X
                        // and Y counts match; for example, three X values with two Y values leave
                        // the dictionary uncalibrated.
                        if( (token.X.Count > 1) && 
                            (token.X.Count == token.Y.Count))
                        {
                            dict.Calibration.X = token.X;
                            dict.Calibration.Y = token.Y;
                        }

                        DeviceToken dToken;

                        // A channel of -1 selects the constructor that takes an identifier and
                        // syntax; any other value builds a token tied to that channel.
                        if( token.Channel == -1)
                        {
                            dToken = new DeviceToken(dCMD, token.Index, token.Identifier,
                                token.Syntax, dict, token.Name, token.DataType, token.Unit);
                        }
                        else
                        {
                            dToken = new DeviceToken(dCMD, token.Index, token.Channel, dict, token.Name, token.DataType, token.Unit);
                        }

                        dToken.UserRequestToCalculateRelativeHumidity = token.UserRequestToCalculateRelativeHumidity;
                        dCMD.Tokens.Add(dToken);
                    }

                    retValue.Add(dCMD);
                }

                return retValue;
            }
            set
            {
                // Every stored command is replaced rather than merged, so commands absent from
                // value are dropped from the file.
                m_deviceFile.Commands = new List<ConfigFile.CommandFile>();

                foreach (DeviceCommand command in value)
                {
                    ConfigFile.CommandFile cmd = new ConfigFile.CommandFile();
                    cmd.Commands = command.EncodedCommands;
                    cmd.SetupCommands = command.EncodedSetupCommands;
                    cmd.DataEOT = command.EncodedDataEOT;
                    cmd.Delimiter = command.EncodedDelimiter;
                    cmd.Tokens = new List<ConfigFile.TokenFile>();

                    foreach(DeviceToken token in command.Tokens)
                    {
                        ConfigFile.TokenFile tokenFile = new ConfigFile.TokenFile();

                        tokenFile.Index = token.Index;
                        tokenFile.Channel = token.Channel;

                        tokenFile.Identifier = token.Identifier;
                        tokenFile.Name = token.Name;

                        tokenFile.Syntax = token.Syntax;
                        tokenFile.DataType = token.DataType;
                        tokenFile.Unit = token.Unit;

                        tokenFile.UserRequestToCalculateRelativeHumidity = token.UserRequestToCalculateRelativeHumidity;

                        tokenFile.HardwarePhrases = new List<string>();
                        tokenFile.Meanings = new List<double>();
                        tokenFile.UserPhrases = new List<string>();
                        foreach(string key in token.Dictionary.HardwareDefinitions.Keys)
                        {
                            tokenFile.HardwarePhrases.Add(key);

                            // Each hardware phrase maps to a numeric meaning, and that meaning is
                            // the key for the user phrase, so the three parallel lists are rebuilt
                            // in step.
                            double meaning = (double)token.Dictionary.HardwareDefinitions[key];
                            tokenFile.Meanings.Add(meaning);

                            tokenFile.UserPhrases.Add((string)token.Dictionary.UserDefinitions[meaning]);
                        }
                        tokenFile.X = token.Dictionary.X;
                        tokenFile.Y = token.Dictionary.Y;

                        cmd.Tokens.Add(tokenFile);
                    }

                    m_deviceFile.Commands.Add(cmd);
                }

                // The file is written once, after all commands have been converted.
                Save();
            }
        }

        public SerialPort CommPort
        {
            get
            {
                // A new SerialPort is made on every read and is not kept by this class.
                SerialPort comPort = new SerialPort();

                comPort.PortName = m_deviceFile.PortName;
                comPort.BaudRate = m_deviceFile.BaudRate;
                comPort.DataBits = m_deviceFile.DataBits;
                comPort.Parity = m_deviceFile.Parity;
                comPort.StopBits = m_deviceFile.StopBits;
                comPort.Handshake = m_deviceFile.Handshake;
                comPort.RtsEnable = m_deviceFile.RtsEnable;
                comPort.DtrEnable = m_deviceFile.DtrEnable;
                // Both the read and the write timeout take the access interval in milliseconds.
                comPort.ReadTimeout = comPort.WriteTimeout = m_deviceFile.AccessInterval;

                return comPort;

            }
            set
            {
                m_deviceFile.PortName = value.PortName;
                m_deviceFile.BaudRate = value.BaudRate;
                m_deviceFile.DataBits = value.DataBits;
                m_deviceFile.Parity = value.Parity;
                m_deviceFile.StopBits = value.StopBits;
                m_deviceFile.Handshake = value.Handshake;
                m_deviceFile.RtsEnable = value.RtsEnable;
                m_deviceFile.DtrEnable = value.DtrEnable;
                // Only ReadTimeout is stored; the getter later applies it to both timeouts.
                m_deviceFile.AccessInterval = value.ReadTimeout;

                Save();
            }
        }

        public NationalInstruments.NI4882.Device GPIB
        {
            get
            {
                // A new device object is created on every read from the stored board ID and the
                // primary and secondary addresses.
                NationalInstruments.NI4882.Device dev = new NationalInstruments.NI4882.Device(
                    m_deviceFile.Board_ID, m_deviceFile.PrimaryAddress, m_deviceFile.SecondaryAddress);

                // This picks the smallest timeout step at least as long as the access interval.
                // For example, 2500 ms gives T3s, zero or a negative value gives T300ms, and
                // anything above 300000 ms gives T1000s.
                if (m_deviceFile.AccessInterval <= 300) 
                {
                    dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T300ms;
                }
                else if (m_deviceFile.AccessInterval <= 1000) 
                {
                    dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T1s;
                }
                else if (m_deviceFile.AccessInterval <= 3000) 
                {
                    dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T3s;
                }
                else if (m_deviceFile.AccessInterval <= 10000) 
                {
                    dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T10s;
                }
                else if (m_deviceFile.AccessInterval <= 30000) 
                {
                    dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T30s;
                }
                else if (m_deviceFile.AccessInterval <= 100000) 
                {
                    dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T100s;
                }
                else if (m_deviceFile.AccessInterval <= 300000) 
                {
                    dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T300s;
                }
                else 
                {
                    dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T1000s;
                }

                return dev;
            }
        }

        public int Board_ID
        {
            get { return m_deviceFile.Board_ID; }
            set { 
                m_deviceFile.Board_ID = value;
                Save();
            }
        }

        public byte PrimaryAddress
        {
            get { return m_deviceFile.PrimaryAddress; }
            set
            {
                m_deviceFile.PrimaryAddress = value;
                Save();
            }
        }

        public byte SecondaryAddress
        {
            get { return m_deviceFile.SecondaryAddress; }
            set 
            {
                m_deviceFile.SecondaryAddress = value;
                Save();
            }
        }

        public int AccessIntervalMilliSeconds
        {
            get { return m_deviceFile.AccessInterval; }
            set 
            {
                m_deviceFile.AccessInterval = value;
                Save();
            }
        }



        private void Save()
        {
            try
            {
                // FileMode.Create creates or truncates the file, so the full ConfigFile is
                // rewritten on every save.
                FileStream fs = new FileStream(m_fileName, FileMode.Create, FileAccess.Write);
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ConfigFile));
                    TextWriter writer = new StreamWriter(fs);
                    serializer.Serialize(writer, m_deviceFile);
                    // Closing the writer flushes the buffered XML before the stream is closed in
                    // finally.
                    writer.Close();
                }
                finally
                {
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


    }
}
