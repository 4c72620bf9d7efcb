/*
 * Keeps the program's settings in a ConfigFile object that is stored as XML at the path given to
 * the constructor. The constructor loads the file if it exists and then writes it back at once.
 * Each setter changes the in-memory object and rewrites the whole file, so the disk copy follows
 * every change. Getters turn stored millisecond counts and format strings into typed values, and
 * fall back to defaults when a stored string is not recognised. Backup file names are kept in two
 * lists that callers address with one-based indexes.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ControLog
{
    public class ControLogConfiguration
    {
        private ConfigFile m_configFile;

        private String m_fileName;

        public ControLogConfiguration(String fileName)
        {
            // The default object stays in place if the file is missing or cannot be read, so the
            // instance can still be used after a failed load.
            m_configFile = new ConfigFile();

            m_fileName = fileName;

            try
            {
                if (File.Exists(m_fileName))
                {
                    FileStream stream = new FileStream(m_fileName, FileMode.Open, FileAccess.Read);

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(ConfigFile));

                        XmlReaderSettings settings = new XmlReaderSettings();
                        // Prohibiting DTDs and clearing the resolver stops the reader from
                        // processing document type definitions or resolving external resources
                        // while the file is loaded.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;

                        XmlReader reader = XmlReader.Create(stream, settings);

                        m_configFile = (ConfigFile)serializer.Deserialize(reader);
                    }
                    finally
                    {
                        // The stream is closed even when Deserialize throws, and the exception
                        // then goes on to the outer catch.
                        stream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // A load error is logged, not rethrown, and m_configFile stays the default object
                // because the assignment never ran.
                ControLogForm.StatusLog.Add(ex.Message);
            }

            // Writing straight after loading creates the file on first run and rewrites an
            // existing file in the serializer's own layout.
            Save();
        }

        public Time DataStorageIntervalDuringPurge
        {
            get
            {
                // The interval is stored as a whole number of milliseconds and is wrapped in a
                // Time on each read.
                return new Time(m_configFile.DataStorageIntervalDuringPurge_ms, Time.Unit.milliSecond);
            }

            set
            {
                m_configFile.DataStorageIntervalDuringPurge_ms = value.MilliSeconds;

                Save();
            }
        }

        public Time DataStorageIntervalDuringGenerate
        {
            get
            {
                return new Time(m_configFile.DataStorageIntervalDuringGenerate_ms, Time.Unit.milliSecond);
            }

            set
            {
                m_configFile.DataStorageIntervalDuringGenerate_ms = value.MilliSeconds;

                Save();
            }
        }

        public TimeSpan LostCommunicationTimeout
        {
            get
            {
                // The argument order is days, hours, minutes, seconds and milliseconds, so a
                // stored 5000 gives a five-second span.
                return new TimeSpan(0, 0, 0, 0, m_configFile.LostCommunicationTimeout_ms);
            }

            set
            {
                // TotalMilliseconds is a double, and the cast drops the fraction, so 2500.7 ms is
                // stored as 2500.
                m_configFile.LostCommunicationTimeout_ms = (Int32)value.TotalMilliseconds;

                Save();
            }
        }

        public TimeSpan EstablishCommunicationTimeout
        {
            get
            {
                return new TimeSpan(0, 0, 0, 0, m_configFile.EstablishCommunicationTimeout_ms);
            }

            set
            {
                m_configFile.EstablishCommunicationTimeout_ms = (Int32)value.TotalMilliseconds;

                Save();
            }
        }

        /// <summary>
        /// ProfileInterval and ProfileDelay have no setter here, so they change only when the file
        /// itself is edited.
        /// </summary>
        public Time ProfileInterval
        {
            get
            {
                return new Time(m_configFile.ProfileInterval_ms, Time.Unit.milliSecond);
            }
        }

        public Time ProfileDelay
        {
            get
            {
                return new Time(m_configFile.ProfileDelay_ms, Time.Unit.milliSecond);
            }
        }

        public String DataPath
        {
            get
            {
                return m_configFile.DataPath;
            }
            set
            {
                m_configFile.DataPath = value;

                Save();
            }
        }

        public String ProfilePath
        {
            get
            {
                return m_configFile.ProfilePath;
            }

            set
            {
                m_configFile.ProfilePath = value;

                Save();
            }
        }

        public String DevicePath
        {
            get
            {
                return m_configFile.DevicePath;
            }

            set
            {
                m_configFile.DevicePath = value;

                Save();
            }
        }

        public String DataFileExtension
        {
            get
            {
                return m_configFile.DataFileExtension;
            }

            set
            {
                m_configFile.DataFileExtension = value;

                Save();
            }
        }

        public FileFormatEnum DataFileFormat
        {
            get
            {
                // TextComma is returned when the stored string exactly matches no enum member
                // name; the match is case-sensitive.
                FileFormatEnum ret = FileFormatEnum.TextComma;

                foreach (FileFormatEnum e in Enum.GetValues(typeof(FileFormatEnum)))
                {
                    if (e.ToString() == m_configFile.DataFileFormat)
                    {
                        ret = e;

                        break;
                    }
                }

                return ret;
            }

            set
            {
                m_configFile.DataFileFormat = value.ToString();

                Save();
            }
        }

        public global::System.Drawing.Imaging.ImageFormat GraphFileFormat
        {
            get
            {
                // Bmp is the fallback, so a stored name that is none of Gif, Jpeg, Png or Emf
                // reads back as Bmp, even though the setter accepts any format.
                global::System.Drawing.Imaging.ImageFormat ret = global::System.Drawing.Imaging.ImageFormat.Bmp;

                if (m_configFile.GraphFileFormat == global::System.Drawing.Imaging.ImageFormat.Gif.ToString())
                {
                    ret = global::System.Drawing.Imaging.ImageFormat.Gif;
                }
                else if (m_configFile.GraphFileFormat == global::System.Drawing.Imaging.ImageFormat.Jpeg.ToString())
                {
                    ret = global::System.Drawing.Imaging.ImageFormat.Jpeg;
                }
                else if (m_configFile.GraphFileFormat == global::System.Drawing.Imaging.ImageFormat.Png.ToString())
                {
                    ret = global::System.Drawing.Imaging.ImageFormat.Png;
                }
                else if (m_configFile.GraphFileFormat == global::System.Drawing.Imaging.ImageFormat.Emf.ToString())
                {
                    ret = global::System.Drawing.Imaging.ImageFormat.Emf;
                }

                return ret;
            }

            set
            {
                m_configFile.GraphFileFormat = value.ToString();

                Save();
            }
        }

        /// <summary>
        /// The index is one-based, and any index outside 1 to Count returns an empty string without
        /// throwing; with two names stored, index 3 gives "".
        /// </summary>
        public String GetDeviceBackupFileName(Int32 deviceIndex)
        {
            String ret = "";

            if (deviceIndex > 0 && deviceIndex <= m_configFile.DeviceBackupFileNames.Count)
            {
                ret = m_configFile.DeviceBackupFileNames[deviceIndex - 1];
            }
            
            return ret;
        }

        public void SetDeviceBackupFileName(Int32 deviceIndex, String fileName)
        {
            // Zero or negative indexes are ignored, and nothing is saved.
            if (deviceIndex > 0)
            {
                // The list is padded with empty strings up to deviceIndex entries; with Count 1
                // and index 3, two entries are added and then slot 2 is set.
                for (Int32 i = m_configFile.DeviceBackupFileNames.Count; i < deviceIndex; i++)
                {
                    m_configFile.DeviceBackupFileNames.Add("");
                }

                m_configFile.DeviceBackupFileNames[deviceIndex - 1] = fileName;

                Save();
            }
        }

        public String GetSummaryBackupFileName(Int32 summaryIndex)
        {
            String ret = "";

            if (summaryIndex > 0 && summaryIndex <= m_configFile.SummaryBackupFileNames.Count)
            {
                ret = m_configFile.SummaryBackupFileNames[summaryIndex - 1];
            }

            return ret;
        }

        public void SetSummaryBackupFileName(Int32 summaryIndex, String fileName)
        {
            if (summaryIndex > 0)
            {
                // The summary list is padded in the same way as the device list, so any positive
                // index can be set.
                for (Int32 i = m_configFile.SummaryBackupFileNames.Count; i < summaryIndex; i++)
                {
                    m_configFile.SummaryBackupFileNames.Add("");
                }

                m_configFile.SummaryBackupFileNames[summaryIndex - 1] = fileName;

                Save();
            }
        }

        /// <summary>
        /// Both lists are emptied together, and the file is written once.
        /// </summary>
        public void ClearBackupFileNames()
        {
            m_configFile.DeviceBackupFileNames.Clear();

            m_configFile.SummaryBackupFileNames.Clear();

            Save();
        }

        /// <summary>
        /// FileMode.Create truncates an existing file, and the whole object is serialized again on
        /// every call.
        /// </summary>
        private void Save()
        {
            try
            {
                FileStream stream = new FileStream(m_fileName, FileMode.Create, FileAccess.Write);

                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ConfigFile));

                    TextWriter writer = new StreamWriter(stream);

                    serializer.Serialize(writer, m_configFile);

                    // Closing the writer flushes its buffered text into the stream before the
                    // stream is closed.
                    writer.Close();
                }
                finally
                {
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                // Save errors are logged and swallowed, so setters never throw, and the new value
                // stays in memory even when the file was not written.
                ControLogForm.StatusLog.ApplicationError(ex);
            }
        }
    }
}
