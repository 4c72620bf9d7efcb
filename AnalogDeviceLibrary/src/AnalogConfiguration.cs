using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace AnalogDeviceLibrary
{
    /// <summary>
    /// Analog serial device configuration validates device configuration items before use
    /// </summary>
    public class AnalogConfiguration
    {
        private ConfigFile m_configFile;
        private string m_fileName;

        /// <summary>
        /// constructor to initialize the configuration
        /// </summary>
        /// <param name="fileName"></param>
        public AnalogConfiguration(string fileName)
        {
            // Start from the built-in defaults so that a missing file still yields a full
            // configuration, which is then written out below.
            m_configFile = new ConfigFile();
            m_fileName = fileName;

            //deserialize analog configuration data if file exists
            try
            {
                // When the file is absent nothing is read, and the defaults are saved to that path
                // at the end of the constructor.
                if (File.Exists(m_fileName))
                {
                    using (FileStream fs = new FileStream(m_fileName, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConfigFile));
                        // Elements missing from the file keep the default values set by the
                        // ConfigFile field initializers.
                        m_configFile = (ConfigFile)xmlSerializer.Deserialize(fs);
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is carried over; the original exception type and stack trace
                // are lost to callers.
                throw new Exception(e.Message);
            }

            //serialize configuration settings
            Save();
        }

        #region properties

        /// <summary>
        /// Device control name
        /// </summary>
        public string DeviceName
        {
            // Every property set rewrites the whole file at once, so a failed write surfaces from
            // the setter itself.
            set
            {
                m_configFile.DeviceName = value;
                Save();
            }
            get { return m_configFile.DeviceName; }
        }

        /// <summary>
        /// Device identification command string
        /// </summary>
        public string IdCommand
        {
            set
            {
                m_configFile.IdCommand = value;
                Save();
            }
            get { return m_configFile.IdCommand; }
        }

        /// <summary>
        /// Device identification reponse string
        /// </summary>
        public string IdResponse
        {
            set
            {
                m_configFile.IdResponse = value;
                Save();
            }
            get { return m_configFile.IdResponse; }
        }

        /// <summary>
        /// Device clear command string
        /// </summary>
        public string ClearCommand
        {
            set
            {
                m_configFile.ClearCommand = value;
                Save();
            }
            get { return m_configFile.ClearCommand; }
        }

        /// <summary>
        /// Device reset command string
        /// </summary>
        public string ResetCommand
        {
            set
            {
                m_configFile.ResetCommand = value;
                Save();
            }
            get { return m_configFile.ResetCommand; }
        }

        /// <summary>
        /// Astart of string containing list of analog device channels
        /// </summary>
        public string ChannelListStart
        {
            set
            {
                m_configFile.ChannelListStart = value;
                Save();
            }
            get { return m_configFile.ChannelListStart; }
        }

        /// <summary>
        /// Delimiter that will be placed between value device channels
        /// </summary>
        public string ChannelListDelimiter
        {
            set
            {
                m_configFile.ChannelListDelimiter = value;
                Save();
            }
            get { return m_configFile.ChannelListDelimiter; }
        }

        /// <summary>
        /// End of string containing list of analog device channels
        /// </summary>
        public string ChannelListEnd
        {
            set
            {
                m_configFile.ChannelListEnd = value;
                Save();
            }
            get { return m_configFile.ChannelListEnd; }
        }

        /// <summary>
        /// List of analog device channels
        /// </summary>
        public int[] AnalogChannels
        {
            // The array is returned by reference; changes to its elements are not saved until some
            // setter or the constructor calls Save.
            get { return m_configFile.AnalogChannels; }
        }

        /// <summary>
        /// List of analog device channels that support 4 wire analog
        /// </summary>
        public int[] Analog4WireChannels
        {
            get { return m_configFile.Analog4WireChannels; }
        }

        /// <summary>
        /// List of analog device channels that support input current analog
        /// </summary>
        public int[] AnalogCurrentChannels
        {
            get { return m_configFile.AnalogCurrentChannels; }
        }

        /// <summary>
        /// List of device function names
        /// </summary>
        public string[] AnalogFunction
        {
            get { return m_configFile.AnalogFunction; }
        }

        /// <summary>
        /// List of device function names setup strings
        /// </summary>
        public string[] AnalogFunctionSetup
        {
            // Entries line up by index with AnalogFunction, so both arrays must keep the same
            // length and order.
            get { return m_configFile.AnalogFunctionSetup; }
        }

        /// <summary>
        /// List of device function names config strings
        /// </summary>
        public string[] AnalogFunctionConfig
        {
            // Indexed the same way as AnalogFunction and AnalogFunctionSetup.
            get { return m_configFile.AnalogFunctionConfig; }
        }

        /// <summary>
        /// List of voltage range names
        /// </summary>
        public string[] AnalogVoltageRange
        {
            get { return m_configFile.AnalogVoltageRange; }
        }

        /// <summary>
        /// List of voltage range setup strings
        /// </summary>
        public string[] AnalogVoltageRangeSetup
        {
            // Indexed the same way as AnalogVoltageRange; adding a range name needs a matching
            // setup string at the same position.
            get { return m_configFile.AnalogVoltageRangeSetup; }
        }

        /// <summary>
        ///  List of resistance range names
        /// </summary>
        public string[] AnalogResistanceRange
        {
            get { return m_configFile.AnalogResistanceRange; }
        }

        /// <summary>
        /// List of resistance range setup strings
        /// </summary>
        public string[] AnalogResistanceRangeSetup
        {
            // Indexed the same way as AnalogResistanceRange.
            get { return m_configFile.AnalogResistanceRangeSetup; }
        }

        /// <summary>
        /// List of thermocouple range names
        /// </summary>
        public string[] AnalogThermocoupleRange
        {
            get { return m_configFile.AnalogThermocoupleRange; }
        }

        /// <summary>
        /// List of thermocouple range setup strings
        /// </summary>
        public string[] AnalogThermocoupleRangeSetup
        {
            // Indexed the same way as AnalogThermocoupleRange.
            get { return m_configFile.AnalogThermocoupleRangeSetup; }
        }

        /// <summary>
        /// List of RTD range names
        /// </summary>
        public string[] AnalogRTD_Range
        {
            get { return m_configFile.AnalogRTD_Range; }
        }

        /// <summary>
        /// List of RTD range setup strings
        /// </summary>
        public string[] AnalogRTD_RangeSetup
        {
            // Indexed the same way as AnalogRTD_Range.
            get { return m_configFile.AnalogRTD_RangeSetup; }
        }

        /// <summary>
        /// List of thermistor range names
        /// </summary>
        public string[] AnalogThermistorRange
        {
            get { return m_configFile.AnalogThermistorRange; }
        }

        /// <summary>
        /// List of thermistor range setup strings
        /// </summary>
        public string[] AnalogThermistorRangeSetup
        {
            // Indexed the same way as AnalogThermistorRange.
            get { return m_configFile.AnalogThermistorRangeSetup; }
        }

        /// <summary>
        /// List of current range names
        /// </summary>
        public string[] AnalogCurrentRange
        {
            get { return m_configFile.AnalogCurrentRange; }
        }

        /// <summary>
        /// List of current range setup strings
        /// </summary>
        public string[] AnalogCurrentRangeSetup
        {
            // Indexed the same way as AnalogCurrentRange.
            get { return m_configFile.AnalogCurrentRangeSetup; }
        }

        #endregion

        /// <summary>
        /// Serialize configuration settings to file
        /// </summary>
        void Save()
        {
            try
            {
                // FileMode.Create truncates an existing file, so a failure partway through the
                // write can leave it incomplete.
                using (FileStream fs = new FileStream(m_fileName, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConfigFile));
                    TextWriter textWriter = new StreamWriter(fs);
                    xmlSerializer.Serialize(textWriter, m_configFile);
                    // Closing the writer flushes the buffered XML before the stream is disposed;
                    // without the flush the file could end up empty or cut short.
                    textWriter.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
